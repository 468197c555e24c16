/*
 * Carries a zone id and a new owner id as optional unsigned 64-bit protobuf fields 1 and 2. Each
 * backing value is nullable, so the field is written only when set, and reading an unset one gives
 * 0.
 */
using ProtoBuf;
using SolneNia.Shared;

namespace DRASANEX.Draneto.Network
{
  [ProtoContract]
  public class VenueUpdateOwnerRequest : BRADATOProtoBuf, IExtensible
  {
    private IExtension __pbn__extensionData;
    private ulong? __pbn__zone_id;
    private ulong? __pbn__new_owner_id;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

    [ProtoMember(1)]
    public ulong zone_id
    {
      get
      {
        return (this.__pbn__zone_id ?? 0UL)!;
      }
      set
      {
        ulong? nullable1 = this.__pbn__zone_id;
        ulong num = value;
        // Compared with the backing field, so 0 on an unset id is stored.
        if (nullable1.GetValueOrDefault() == num & nullable1.HasValue)
          return;
        __pbn__zone_id = value;
		OnPropertyChanged();
      }
    }

    public bool ShouldSerializezone_id() => this.__pbn__zone_id.HasValue;

    public void Resetzone_id() => this.__pbn__zone_id = new ulong?();

    [ProtoMember(2)]
    public ulong new_owner_id
    {
      get
      {
        return (this.__pbn__new_owner_id ?? 0UL)!;
      }
      set
      {
        ulong? nullable1 = this.__pbn__new_owner_id;
        ulong num = value;
        // When the backing value is unset, HasValue makes the & false, so a first assignment, even
        // of 0, stores and calls OnPropertyChanged; assigning the stored value again returns
        // early.
        if (nullable1.GetValueOrDefault() == num & nullable1.HasValue)
          return;
        __pbn__new_owner_id = value;
		OnPropertyChanged();
      }
    }

    public bool ShouldSerializenew_owner_id() => this.__pbn__new_owner_id.HasValue;

    public void Resetnew_owner_id() => this.__pbn__new_owner_id = new ulong?();
  }
}
