/*
 * Describes a small-business setup message with four optional flags and two optional integer fees,
 * protobuf fields 1 to 6. Each field has a nullable backing value: the getter maps unset to false
 * or 0, and the setter stores the value and calls the base OnPropertyChanged only when it differs
 * from what is stored. ShouldSerialize tells protobuf-net to write the field only when it is set,
 * and Reset clears it silently. Unknown fields from incoming data are kept through the IExtensible
 * extension object.
 */
using ProtoBuf;
using SolneNia.Shared;


namespace DRASANEX.Draneto.Network
{
  [ProtoContract]
  public class ShowSmallBusinessConfigurator : BRADATOProtoBuf, IExtensible
  {
    private IExtension __pbn__extensionData;
    private bool? __pbn__has_ticket_machine;
    private bool? __pbn__is_edit;
    private int? __pbn__base_entry_fee;
    private int? __pbn__base_hourly_fee;
    private bool? __pbn__is_current_zone_allowed_for_small_business;
    private bool? __pbn__is_home_zone_allowed_for_small_business;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

    /// <summary>
    /// The numbers in ProtoMember are the wire tags, and changing one breaks compatibility with
    /// data or peers that use the old numbering.
    /// </summary>
    [ProtoMember(1)]
    public bool has_ticket_machine
    {
      get
      {
        return (this.__pbn__has_ticket_machine ?? false)!;
      }
      set
      {
        // Assigning the default false or 0 to an unset field stores it, so it is serialized.
        if (this.__pbn__has_ticket_machine == value)
          return;
        __pbn__has_ticket_machine = value;
		OnPropertyChanged();
      }
    }

    public bool ShouldSerializehas_ticket_machine() => this.__pbn__has_ticket_machine.HasValue;

    public void Resethas_ticket_machine() => this.__pbn__has_ticket_machine = new bool?();

    [ProtoMember(2)]
    public bool is_edit
    {
      get
      {
        return (this.__pbn__is_edit ?? false)!;
      }
      set
      {
        if (this.__pbn__is_edit == value)
          return;
        __pbn__is_edit = value;
		OnPropertyChanged();
      }
    }

    public bool ShouldSerializeis_edit() => this.__pbn__is_edit.HasValue;

    public void Resetis_edit() => this.__pbn__is_edit = new bool?();

    [ProtoMember(3)]
    public int base_entry_fee
    {
      get
      {
        return (this.__pbn__base_entry_fee ?? 0)!;
      }
      set
      {
        // Same here: a fee of 0 assigned while unset is recorded as set.
        if (this.__pbn__base_entry_fee == value)
          return;
        __pbn__base_entry_fee = value;
		OnPropertyChanged();
      }
    }

    /// <summary>
    /// An assigned 0 is stored and serialized, whether or not the field held a value before.
    /// </summary>
    public bool ShouldSerializebase_entry_fee() => this.__pbn__base_entry_fee.HasValue;

    public void Resetbase_entry_fee() => this.__pbn__base_entry_fee = new int?();

    [ProtoMember(4)]
    public int base_hourly_fee
    {
      get
      {
        // Unset and 0 both read as 0 here, so a sender that must send an explicit zero fee has to
        // assign it, and one that wants it omitted has to call Resetbase_hourly_fee.
        return (this.__pbn__base_hourly_fee ?? 0)!;
      }
      set
      {
        if (this.__pbn__base_hourly_fee == value)
          return;
        __pbn__base_hourly_fee = value;
		OnPropertyChanged();
      }
    }

    public bool ShouldSerializebase_hourly_fee() => this.__pbn__base_hourly_fee.HasValue;

    /// <summary>
    /// Clears without calling OnPropertyChanged, unlike the setter.
    /// </summary>
    public void Resetbase_hourly_fee() => this.__pbn__base_hourly_fee = new int?();

    [ProtoMember(5)]
    public bool is_current_zone_allowed_for_small_business
    {
      get
      {
        // Unset reads as false, the same as an explicit false, and only
        // ShouldSerializeis_current_zone_allowed_for_small_business tells them apart.
        return (this.__pbn__is_current_zone_allowed_for_small_business ?? false)!;
      }
      set
      {
        if (this.__pbn__is_current_zone_allowed_for_small_business == value)
          return;
        __pbn__is_current_zone_allowed_for_small_business = value;
		OnPropertyChanged();
      }
    }

    public bool ShouldSerializeis_current_zone_allowed_for_small_business() => this.__pbn__is_current_zone_allowed_for_small_business.HasValue;

    public void Resetis_current_zone_allowed_for_small_business() => this.__pbn__is_current_zone_allowed_for_small_business = new bool?();

    [ProtoMember(6)]
    public bool is_home_zone_allowed_for_small_business
    {
      get
      {
        return (this.__pbn__is_home_zone_allowed_for_small_business ?? false)!;
      }
      set
      {
        if (this.__pbn__is_home_zone_allowed_for_small_business == value)
          return;
        __pbn__is_home_zone_allowed_for_small_business = value;
		OnPropertyChanged();
      }
    }

    /// <summary>
    /// protobuf-net finds this by naming convention, so the method name must stay ShouldSerialize
    /// plus the exact property name or protobuf-net no longer consults it.
    /// </summary>
    public bool ShouldSerializeis_home_zone_allowed_for_small_business() => this.__pbn__is_home_zone_allowed_for_small_business.HasValue;

    public void Resetis_home_zone_allowed_for_small_business() => this.__pbn__is_home_zone_allowed_for_small_business = new bool?();
  }
}
