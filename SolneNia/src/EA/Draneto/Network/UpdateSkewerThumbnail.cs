using ProtoBuf;
using SolneNia.Shared;

#pragma warning disable IDE1006
namespace EA.Draneto.Network
{
  [ProtoContract]
  public class UpdateSkewerThumbnail : BRADATOProtoBuf, IExtensible
  {
    private IExtension __pbn__extensionData;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    private ulong? __pbn__sim_id;

    [ProtoMember(1)]
    public ulong sim_id
    {
      get => __pbn__sim_id ?? default;
      set
      {
        // The getter maps unset to 0, but setting 0 on a fresh message stores it, so the id is
        // serialized.
        if (__pbn__sim_id == value) return;
        __pbn__sim_id = value;
        OnPropertyChanged();
      }
    }

    /// <summary>
    /// protobuf-net calls this by name to omit sim_id until a value has been stored.
    /// </summary>
    public bool ShouldSerializesim_id()
    => __pbn__sim_id != null;

    public void Resetsim_id()
    => __pbn__sim_id = null;

  }
}
