/*
 * Defines a protobuf message with three optional fields: a 64-bit sim_id as field 1 and two 32-bit
 * keys as fields 2 and 3. Each value sits in a nullable backing field, so unset stays distinct
 * from zero. The getter reads unset as 0, the matching ShouldSerialize method lets protobuf-net
 * write only fields that are set, and the Reset method returns a field to unset. Setters call
 * OnPropertyChanged only when the stored value changes.
 */
using ProtoBuf;
using SolneNia.Shared;

#pragma warning disable IDE1006
namespace EA.Draneto.Network
{
  [ProtoContract]
  public class SetBusinessNameAndDescriptionKey : BRADATOProtoBuf, IExtensible
  {
    private IExtension __pbn__extensionData;

    /// <summary>
    /// During deserialization, fields not in this contract are kept in __pbn__extensionData, which
    /// is created on demand when createIfMissing is true.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    private ulong? __pbn__sim_id;

    [ProtoMember(1)]
    public ulong sim_id
    {
      get => __pbn__sim_id ?? default;
      set
      {
        // Compares the backing field, so assigning 0 to an unset field stores it and it is then
        // serialized.
        if (__pbn__sim_id == value) return;
        __pbn__sim_id = value;
        OnPropertyChanged();
      }
    }

    public bool ShouldSerializesim_id()
    => __pbn__sim_id != null;

    public void Resetsim_id()
    => __pbn__sim_id = null;

    private uint? __pbn__name_key;

    [ProtoMember(2)]
    public uint name_key
    {
      get => __pbn__name_key ?? default;
      set
      {
        if (__pbn__name_key == value) return;
        __pbn__name_key = value;
        OnPropertyChanged();
      }
    }

    public bool ShouldSerializename_key()
    => __pbn__name_key != null;

    public void Resetname_key()
    => __pbn__name_key = null;

    private uint? __pbn__description_key;

    [ProtoMember(3)]
    public uint description_key
    {
      get => __pbn__description_key ?? default;
      set
      {
        if (__pbn__description_key == value) return;
        __pbn__description_key = value;
        OnPropertyChanged();
      }
    }

    public bool ShouldSerializedescription_key()
    => __pbn__description_key != null;

    public void Resetdescription_key()
    => __pbn__description_key = null;

  }
}
