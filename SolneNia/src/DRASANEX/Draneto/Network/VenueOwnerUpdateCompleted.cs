/*
 * Reports a lot id and a previous owner id as optional protobuf fields 1 and 2. Both are
 * nullable-backed, so an unset id reads as 0 yet is left off the wire.
 */
using ProtoBuf;
using SolneNia.Shared;


namespace DRASANEX.Draneto.Network
{
  [ProtoContract]
  public class VenueOwnerUpdateCompleted : BRADATOProtoBuf, IExtensible
  {
    private IExtension __pbn__extensionData;
    private uint? __pbn__lot_id;
    private ulong? __pbn__previous_owner_id;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

    [ProtoMember(1)]
    public uint lot_id
    {
      get
      {
        return (this.__pbn__lot_id ?? 0U)!;
      }
      set
      {
        uint? nullable1 = this.__pbn__lot_id;
        uint num = value;
        // Assigning 0 to an unset lot_id stores it, so it is serialized.
        if ((int) nullable1.GetValueOrDefault() == (int) num & nullable1.HasValue)
          return;
        __pbn__lot_id = value;
		OnPropertyChanged();
      }
    }

    public bool ShouldSerializelot_id() => this.__pbn__lot_id.HasValue;

    /// <summary>
    /// Clears lot_id without calling OnPropertyChanged, so the field is dropped from the output
    /// silently.
    /// </summary>
    public void Resetlot_id() => this.__pbn__lot_id = new uint?();

    [ProtoMember(2)]
    public ulong previous_owner_id
    {
      get
      {
        // Returns 0 for an unset id, so 0 alone can't show whether a previous owner was sent;
        // check ShouldSerializeprevious_owner_id instead.
        return (this.__pbn__previous_owner_id ?? 0UL)!;
      }
      set
      {
        ulong? nullable1 = this.__pbn__previous_owner_id;
        ulong num = value;
        // Assigning 0 stores and sends 0, whether or not an id was stored before; Reset is needed
        // to unset it.
        if (nullable1.GetValueOrDefault() == num & nullable1.HasValue)
          return;
        __pbn__previous_owner_id = value;
		OnPropertyChanged();
      }
    }

    public bool ShouldSerializeprevious_owner_id() => this.__pbn__previous_owner_id.HasValue;

    public void Resetprevious_owner_id() => this.__pbn__previous_owner_id = new ulong?();
  }
}
