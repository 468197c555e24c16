/*
 * Defines protobuf-net message contracts for holidays, lot decorations, fame and reputation
 * toggles, headlines, household splitting and organization updates. Each class derives from
 * SolneNia.Shared.BRADATOProtoBuf and implements IExtensible. Every setter compares the new value
 * with the stored field and calls OnPropertyChanged with the property name only when they differ.
 * Required and reference-typed members keep plain backing fields. Optional scalars keep nullable
 * fields: null means unset and reads back as a default, ShouldSerializeX reports whether the field
 * is set, and ResetX clears it. SendActiveHolidayInfo nests a SendHolidayInfo, so the two are
 * encoded together.
 */
namespace EA.Draneto.Network;

/// <summary>
/// The numbers in ProtoMember attributes are each member's identity on the wire. Renumbering or
/// reusing one makes data already encoded decode into the wrong member.
/// </summary>
[ProtoBuf.ProtoContract()]
public class SendHolidayInfo : SolneNia.Shared.BRADATOProtoBuf, ProtoBuf.IExtensible
{
  /// <summary>
  /// Holds fields read from the wire that match no member of this class. GetExtensionObject at the
  /// end of the class hands it out, creating it on first use.
  /// </summary>
  private ProtoBuf.IExtension __pbn__extensionData;
  /// <summary>
  /// IsRequired means holiday_type is always written, even when it is 0. FixedSize encodes it as a
  /// fixed 8-byte value instead of a varint, so a large id costs 8 bytes rather than up to 10.
  /// </summary>
  [ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = ProtoBuf.DataFormat.FixedSize)]
  public ulong holiday_type
  {
    get
    {
      return this._holiday_type;
    }

    set
    {
      var __prev = this;
      // Plain ulong field with no unset state, so assigning the stored value raises no
      // notification. That includes assigning 0 to a new object.
      if (this._holiday_type != value)
      {
        this._holiday_type = value;
        __prev.OnPropertyChanged("holiday_type");
      }
    }
  }
  private ulong _holiday_type;

  /// <summary>
  /// There is no ShouldSerialize method here. A null name is left out of the output, and any
  /// non-null instance is written.
  /// </summary>
  [ProtoBuf.ProtoMember(2)]
  public LocalizedString name
  {
    get
    {
      return this._name;
    }

    set
    {
      var __prev = this;
      // object.Equals treats two nulls as equal and otherwise uses LocalizedString's own Equals.
      // Whether a replacement with equal content notifies depends on that type.
      if (!object.Equals(this._name, value))
      {
        this._name = value;
        __prev.OnPropertyChanged("name");
      }
    }
  }
  private LocalizedString _name;

  [ProtoBuf.ProtoMember(3)]
  public ResourceKey icon
  {
    get
    {
      return this._icon;
    }

    set
    {
      var __prev = this;
      if (!object.Equals(this._icon, value))
      {
        this._icon = value;
        __prev.OnPropertyChanged("icon");
      }
    }
  }
  private ResourceKey _icon;

  /// <summary>
  /// Null here means the flag was never assigned or was reset, and the getter then reports false.
  /// </summary>
  private bool? __pbn__time_off_for_work;
  [ProtoBuf.ProtoMember(4)]
  public bool time_off_for_work
  {
    get
    {
      return this.__pbn__time_off_for_work == null ? default : this.__pbn__time_off_for_work.Value;
    }

    set
    {
      var __prev = this;
      // The setter compares the nullable field, not the getter. Assigning false to an unset flag
      // therefore stores it, raises a notification and puts the field in the output. Only
      // Resettime_off_for_work returns a set flag to unset. Every optional scalar below follows
      // this rule.
      if (this.__pbn__time_off_for_work != value)
      {
        this.__pbn__time_off_for_work = value;
        __prev.OnPropertyChanged("time_off_for_work");
      }
    }
  }

  /// <summary>
  /// Serialization writes member 4 only when this returns true, which means it was assigned,
  /// whether to true or to false.
  /// </summary>
  public bool ShouldSerializetime_off_for_work() => this.__pbn__time_off_for_work != null;
  public void Resettime_off_for_work() => this.__pbn__time_off_for_work = null;

  private bool? __pbn__time_off_for_school;
  [ProtoBuf.ProtoMember(5)]
  public bool time_off_for_school
  {
    get
    {
      return this.__pbn__time_off_for_school == null ? default : this.__pbn__time_off_for_school.Value;
    }

    set
    {
      var __prev = this;
      if (this.__pbn__time_off_for_school != value)
      {
        this.__pbn__time_off_for_school = value;
        __prev.OnPropertyChanged("time_off_for_school");
      }
    }
  }

  public bool ShouldSerializetime_off_for_school() => this.__pbn__time_off_for_school != null;
  public void Resettime_off_for_school() => this.__pbn__time_off_for_school = null;

  /// <summary>
  /// FixedSize applies to each element, so every tradition id takes 8 bytes. A null or empty array
  /// contributes nothing to the output.
  /// </summary>
  [ProtoBuf.ProtoMember(6, DataFormat = ProtoBuf.DataFormat.FixedSize)]
  public ulong[] traditions
  {
    get
    {
      return this._traditions;
    }

    set
    {
      var __prev = this;
      // object.Equals compares arrays by reference. A new array with equal contents still
      // notifies, and editing elements in place never notifies.
      if (!object.Equals(this._traditions, value))
      {
        this._traditions = value;
        __prev.OnPropertyChanged("traditions");
      }
    }
  }
  private ulong[] _traditions;

  /// <summary>
  /// An unset max_traditions reads as 0, the same as an explicit 0. Only
  /// ShouldSerializemax_traditions tells the two apart.
  /// </summary>
  private uint? __pbn__max_traditions;
  [ProtoBuf.ProtoMember(7)]
  public uint max_traditions
  {
    get
    {
      return this.__pbn__max_traditions == null ? default : this.__pbn__max_traditions.Value;
    }

    set
    {
      var __prev = this;
      if (this.__pbn__max_traditions != value)
      {
        this.__pbn__max_traditions = value;
        __prev.OnPropertyChanged("max_traditions");
      }
    }
  }

  public bool ShouldSerializemax_traditions() => this.__pbn__max_traditions != null;
  public void Resetmax_traditions() => this.__pbn__max_traditions = null;

  /// <summary>
  /// An unset can_be_modified reads as false, and it is written only after an assignment.
  /// </summary>
  private bool? __pbn__can_be_modified;
  [ProtoBuf.ProtoMember(8)]
  public bool can_be_modified
  {
    get
    {
      return this.__pbn__can_be_modified == null ? default : this.__pbn__can_be_modified.Value;
    }

    set
    {
      var __prev = this;
      if (this.__pbn__can_be_modified != value)
      {
        this.__pbn__can_be_modified = value;
        __prev.OnPropertyChanged("can_be_modified");
      }
    }
  }

  public bool ShouldSerializecan_be_modified() => this.__pbn__can_be_modified != null;
  public void Resetcan_be_modified() => this.__pbn__can_be_modified = null;

  /// <summary>
  /// An optional fixed-width id that reads as 0 when unset, like max_traditions.
  /// </summary>
  private ulong? __pbn__lot_decoration_preset;
  [ProtoBuf.ProtoMember(9, DataFormat = ProtoBuf.DataFormat.FixedSize)]
  public ulong lot_decoration_preset
  {
    get
    {
      return this.__pbn__lot_decoration_preset == null ? default : this.__pbn__lot_decoration_preset.Value;
    }

    set
    {
      var __prev = this;
      if (this.__pbn__lot_decoration_preset != value)
      {
        this.__pbn__lot_decoration_preset = value;
        __prev.OnPropertyChanged("lot_decoration_preset");
      }
    }
  }

  public bool ShouldSerializelot_decoration_preset() => this.__pbn__lot_decoration_preset != null;
  public void Resetlot_decoration_preset() => this.__pbn__lot_decoration_preset = null;

  /// <summary>
  /// Passes the field by ref so the protobuf-net helper can create and store the extension object
  /// on first use when createIfMissing is true. Unknown fields kept there are written back when the
  /// message is encoded again.
  /// </summary>
  ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => ProtoBuf.Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
}

/// <summary>
/// Pairs an update kind with the holiday it concerns. holiday_type is optional here, unlike in
/// SendHolidayInfo, where it is required.
/// </summary>
[ProtoBuf.ProtoContract()]
public class SendActiveHolidayInfo : SolneNia.Shared.BRADATOProtoBuf, ProtoBuf.IExtensible
{
  private ProtoBuf.IExtension __pbn__extensionData;
  /// <summary>
  /// update_type below is typed uint, not this enum, so it is stored and sent as a raw number.
  /// START is 0, UPDATE 1 and END 2, and any other uint is kept unchanged.
  /// </summary>
  [ProtoBuf.ProtoContract()]
  public enum HolidayUpdateType
  {
    START = 0,
    UPDATE = 1,
    END = 2,
  }

  private uint? __pbn__update_type;
  [ProtoBuf.ProtoMember(1)]
  public uint update_type
  {
    get
    {
      // An unset value reads as 0, which equals START. ShouldSerializeupdate_type tells an
      // explicit START from no value at all.
      return this.__pbn__update_type == null ? default : this.__pbn__update_type.Value;
    }

    set
    {
      var __prev = this;
      if (this.__pbn__update_type != value)
      {
        this.__pbn__update_type = value;
        __prev.OnPropertyChanged("update_type");
      }
    }
  }

  public bool ShouldSerializeupdate_type() => this.__pbn__update_type != null;
  public void Resetupdate_type() => this.__pbn__update_type = null;

  private ulong? __pbn__holiday_type;
  /// <summary>
  /// FixedSize here as well, so this id has the same 8-byte wire form as holiday_type in
  /// SendHolidayInfo.
  /// </summary>
  [ProtoBuf.ProtoMember(2, DataFormat = ProtoBuf.DataFormat.FixedSize)]
  public ulong holiday_type
  {
    get
    {
      return this.__pbn__holiday_type == null ? default : this.__pbn__holiday_type.Value;
    }

    set
    {
      var __prev = this;
      if (this.__pbn__holiday_type != value)
      {
        this.__pbn__holiday_type = value;
        __prev.OnPropertyChanged("holiday_type");
      }
    }
  }

  public bool ShouldSerializeholiday_type() => this.__pbn__holiday_type != null;
  public void Resetholiday_type() => this.__pbn__holiday_type = null;

  [ProtoBuf.ProtoMember(3)]
  public SendHolidayInfo holiday_info
  {
    get
    {
      return this._holiday_info;
    }

    set
    {
      var __prev = this;
      // Only replacing the reference passes through this setter. Changes made inside the nested
      // SendHolidayInfo raise that object's notifications, not this one's.
      if (!object.Equals(this._holiday_info, value))
      {
        this._holiday_info = value;
        __prev.OnPropertyChanged("holiday_info");
      }
    }
  }
  private SendHolidayInfo _holiday_info;

  ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => ProtoBuf.Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
}

/// <summary>
/// zone_id is required and always written. The other five members are optional nullable fields.
/// </summary>
[ProtoBuf.ProtoContract()]
public class SetLotDecorations : SolneNia.Shared.BRADATOProtoBuf, ProtoBuf.IExtensible
{
  private ProtoBuf.IExtension __pbn__extensionData;
  [ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = ProtoBuf.DataFormat.FixedSize)]
  public ulong zone_id
  {
    get
    {
      return this._zone_id;
    }

    set
    {
      var __prev = this;
      // An explicit 0 is still written, because IsRequired does not depend on the value.
      if (this._zone_id != value)
      {
        this._zone_id = value;
        __prev.OnPropertyChanged("zone_id");
      }
    }
  }
  private ulong _zone_id;

  /// <summary>
  /// An optional holiday id that reads as 0 when unset and is omitted until assigned.
  /// </summary>
  private ulong? __pbn__holiday_id;
  [ProtoBuf.ProtoMember(2, DataFormat = ProtoBuf.DataFormat.FixedSize)]
  public ulong holiday_id
  {
    get
    {
      return this.__pbn__holiday_id == null ? default : this.__pbn__holiday_id.Value;
    }

    set
    {
      var __prev = this;
      if (this.__pbn__holiday_id != value)
      {
        this.__pbn__holiday_id = value;
        __prev.OnPropertyChanged("holiday_id");
      }
    }
  }

  public bool ShouldSerializeholiday_id() => this.__pbn__holiday_id != null;
  public void Resetholiday_id() => this.__pbn__holiday_id = null;

  /// <summary>
  /// Same pattern as holiday_id: fixed 8-byte encoding, omitted until assigned.
  /// </summary>
  private ulong? __pbn__preset_id;
  [ProtoBuf.ProtoMember(3, DataFormat = ProtoBuf.DataFormat.FixedSize)]
  public ulong preset_id
  {
    get
    {
      return this.__pbn__preset_id == null ? default : this.__pbn__preset_id.Value;
    }

    set
    {
      var __prev = this;
      if (this.__pbn__preset_id != value)
      {
        this.__pbn__preset_id = value;
        __prev.OnPropertyChanged("preset_id");
      }
    }
  }

  public bool ShouldSerializepreset_id() => this.__pbn__preset_id != null;
  public void Resetpreset_id() => this.__pbn__preset_id = null;

  /// <summary>
  /// Float members carry no DataFormat, so protobuf-net writes them as 4-byte fixed values.
  /// </summary>
  private float? __pbn__fade_in_time;
  [ProtoBuf.ProtoMember(4)]
  public float fade_in_time
  {
    get
    {
      return this.__pbn__fade_in_time == null ? default : this.__pbn__fade_in_time.Value;
    }

    set
    {
      var __prev = this;
      // NaN never equals itself, so assigning NaN always stores it and notifies again. Assigning 0
      // or -0.0 to an unset value stores it.
      if (this.__pbn__fade_in_time != value)
      {
        this.__pbn__fade_in_time = value;
        __prev.OnPropertyChanged("fade_in_time");
      }
    }
  }

  public bool ShouldSerializefade_in_time() => this.__pbn__fade_in_time != null;
  public void Resetfade_in_time() => this.__pbn__fade_in_time = null;

  /// <summary>
  /// Same rules as fade_in_time: reads 0 when unset, omitted until assigned, and NaN is stored
  /// again on every assignment.
  /// </summary>
  private float? __pbn__fade_in_delay;
  [ProtoBuf.ProtoMember(5)]
  public float fade_in_delay
  {
    get
    {
      return this.__pbn__fade_in_delay == null ? default : this.__pbn__fade_in_delay.Value;
    }

    set
    {
      var __prev = this;
      if (this.__pbn__fade_in_delay != value)
      {
        this.__pbn__fade_in_delay = value;
        __prev.OnPropertyChanged("fade_in_delay");
      }
    }
  }

  public bool ShouldSerializefade_in_delay() => this.__pbn__fade_in_delay != null;
  public void Resetfade_in_delay() => this.__pbn__fade_in_delay = null;

  /// <summary>
  /// Follows the same nullable-float rules as the two fade_in members before it.
  /// </summary>
  private float? __pbn__fade_in_delay_variation;
  [ProtoBuf.ProtoMember(6)]
  public float fade_in_delay_variation
  {
    get
    {
      return this.__pbn__fade_in_delay_variation == null ? default : this.__pbn__fade_in_delay_variation.Value;
    }

    set
    {
      var __prev = this;
      if (this.__pbn__fade_in_delay_variation != value)
      {
        this.__pbn__fade_in_delay_variation = value;
        __prev.OnPropertyChanged("fade_in_delay_variation");
      }
    }
  }

  public bool ShouldSerializefade_in_delay_variation() => this.__pbn__fade_in_delay_variation != null;
  public void Resetfade_in_delay_variation() => this.__pbn__fade_in_delay_variation = null;

  ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => ProtoBuf.Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
}

/// <summary>
/// A message with a single optional flag. A decoded copy keeps the field null when the sender
/// omitted it, so ShouldSerializeallow_fame tells "not sent" from an explicit false.
/// </summary>
[ProtoBuf.ProtoContract()]
public class SetAllowFame : SolneNia.Shared.BRADATOProtoBuf, ProtoBuf.IExtensible
{
  private ProtoBuf.IExtension __pbn__extensionData;
  private bool? __pbn__allow_fame;
  [ProtoBuf.ProtoMember(1)]
  public bool allow_fame
  {
    get
    {
      return this.__pbn__allow_fame == null ? default : this.__pbn__allow_fame.Value;
    }

    set
    {
      var __prev = this;
      if (this.__pbn__allow_fame != value)
      {
        this.__pbn__allow_fame = value;
        __prev.OnPropertyChanged("allow_fame");
      }
    }
  }

  public bool ShouldSerializeallow_fame() => this.__pbn__allow_fame != null;
  public void Resetallow_fame() => this.__pbn__allow_fame = null;

  ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => ProtoBuf.Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
}

/// <summary>
/// Same shape and rules as SetAllowFame, for the reputation flag.
/// </summary>
[ProtoBuf.ProtoContract()]
public class SetAllowReputation : SolneNia.Shared.BRADATOProtoBuf, ProtoBuf.IExtensible
{
  private ProtoBuf.IExtension __pbn__extensionData;
  private bool? __pbn__allow_reputation;
  [ProtoBuf.ProtoMember(1)]
  public bool allow_reputation
  {
    get
    {
      return this.__pbn__allow_reputation == null ? default : this.__pbn__allow_reputation.Value;
    }

    set
    {
      var __prev = this;
      if (this.__pbn__allow_reputation != value)
      {
        this.__pbn__allow_reputation = value;
        __prev.OnPropertyChanged("allow_reputation");
      }
    }
  }

  public bool ShouldSerializeallow_reputation() => this.__pbn__allow_reputation != null;
  public void Resetallow_reputation() => this.__pbn__allow_reputation = null;

  ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => ProtoBuf.Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
}

/// <summary>
/// Three required members are always written, and icon_modifier is the only optional one.
/// </summary>
[ProtoBuf.ProtoContract()]
public class DisplayHeadline : SolneNia.Shared.BRADATOProtoBuf, ProtoBuf.IExtensible
{
  private ProtoBuf.IExtension __pbn__extensionData;
  /// <summary>
  /// Unlike the fixed-width ids elsewhere, sim_id and headline_type have no FixedSize, so they are
  /// encoded as varints. Small values take one byte, and values near the ulong maximum take ten.
  /// </summary>
  [ProtoBuf.ProtoMember(1, IsRequired = true)]
  public ulong sim_id
  {
    get
    {
      return this._sim_id;
    }

    set
    {
      var __prev = this;
      if (this._sim_id != value)
      {
        this._sim_id = value;
        __prev.OnPropertyChanged("sim_id");
      }
    }
  }
  private ulong _sim_id;

  [ProtoBuf.ProtoMember(2, IsRequired = true)]
  public ulong headline_type
  {
    get
    {
      return this._headline_type;
    }

    set
    {
      var __prev = this;
      if (this._headline_type != value)
      {
        this._headline_type = value;
        __prev.OnPropertyChanged("headline_type");
      }
    }
  }
  private ulong _headline_type;

  [ProtoBuf.ProtoMember(3, IsRequired = true)]
  public float value
  {
    get
    {
      return this._value;
    }

    set
    {
      var __prev = this;
      // Plain float comparison: assigning NaN while NaN is stored still notifies. Because 0.0f
      // equals -0.0f, switching between those two raises nothing and keeps the old sign.
      if (this._value != value)
      {
        this._value = value;
        __prev.OnPropertyChanged("value");
      }
    }
  }
  private float _value;

  [ProtoBuf.ProtoMember(4)]
  public ResourceKey icon_modifier
  {
    get
    {
      return this._icon_modifier;
    }

    set
    {
      var __prev = this;
      // Uses ResourceKey's Equals; a null icon_modifier is left out of the output.
      if (!object.Equals(this._icon_modifier, value))
      {
        this._icon_modifier = value;
        __prev.OnPropertyChanged("icon_modifier");
      }
    }
  }
  private ResourceKey _icon_modifier;

  ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => ProtoBuf.Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
}

/// <summary>
/// The getters of cancelable, allow_sim_transfer and lock_preselected_sims return true when unset,
/// and the id members return 0. Each is written only once assigned.
/// </summary>
[ProtoBuf.ProtoContract()]
public class SplitHouseholdDialog : SolneNia.Shared.BRADATOProtoBuf, ProtoBuf.IExtensible
{
  private ProtoBuf.IExtension __pbn__extensionData;
  private ulong? __pbn__source_household_id;
  [ProtoBuf.ProtoMember(1)]
  public ulong source_household_id
  {
    get
    {
      return this.__pbn__source_household_id == null ? default : this.__pbn__source_household_id.Value;
    }

    set
    {
      var __prev = this;
      // Assigning 0 to an unset source id stores it, so a zero id is then written.
      if (this.__pbn__source_household_id != value)
      {
        this.__pbn__source_household_id = value;
        __prev.OnPropertyChanged("source_household_id");
      }
    }
  }

  public bool ShouldSerializesource_household_id() => this.__pbn__source_household_id != null;
  public void Resetsource_household_id() => this.__pbn__source_household_id = null;

  private ulong? __pbn__target_household_id;
  /// <summary>
  /// DefaultValue(0) matches what the getter returns when the field is unset.
  /// </summary>
  [global::System.ComponentModel.DefaultValueAttribute(default(ulong))]
  [ProtoBuf.ProtoMember(2)]
  public ulong target_household_id
  {
    get
    {
      return this.__pbn__target_household_id == null ? default : this.__pbn__target_household_id.Value;
    }

    set
    {
      var __prev = this;
      if (this.__pbn__target_household_id != value)
      {
        this.__pbn__target_household_id = value;
        __prev.OnPropertyChanged("target_household_id");
      }
    }
  }

  public bool ShouldSerializetarget_household_id() => this.__pbn__target_household_id != null;
  public void Resettarget_household_id() => this.__pbn__target_household_id = null;

  private bool? __pbn__cancelable;
  [global::System.ComponentModel.DefaultValueAttribute(true)]
  [ProtoBuf.ProtoMember(3)]
  public bool cancelable
  {
    get
    {
      bool? value = this.__pbn__cancelable;
      // GetValueOrDefault is reached only when value is non-null, so it returns the stored flag.
      return value == null ? true : value.GetValueOrDefault();
    }

    set
    {
      var __prev = this;
      // An unset value reads as true. Assigning true to an unset field stores it, so it is written.
      if (this.__pbn__cancelable != value)
      {
        this.__pbn__cancelable = value;
        __prev.OnPropertyChanged("cancelable");
      }
    }
  }

  public bool ShouldSerializecancelable() => this.__pbn__cancelable != null;
  public void Resetcancelable() => this.__pbn__cancelable = null;

  private bool? __pbn__allow_sim_transfer;
  [global::System.ComponentModel.DefaultValueAttribute(true)]
  [ProtoBuf.ProtoMember(4)]
  public bool allow_sim_transfer
  {
    // Same rule as cancelable: unset reads as true, and only Resetallow_sim_transfer makes it
    // unset again.
    get
    {
      bool? value = this.__pbn__allow_sim_transfer;
      return value == null ? true : value.GetValueOrDefault();
    }

    set
    {
      var __prev = this;
      if (this.__pbn__allow_sim_transfer != value)
      {
        this.__pbn__allow_sim_transfer = value;
        __prev.OnPropertyChanged("allow_sim_transfer");
      }
    }
  }

  public bool ShouldSerializeallow_sim_transfer() => this.__pbn__allow_sim_transfer != null;
  public void Resetallow_sim_transfer() => this.__pbn__allow_sim_transfer = null;

  /// <summary>
  /// Elements use the default varint encoding, not FixedSize. Replacing the array notifies only
  /// when the reference differs.
  /// </summary>
  [ProtoBuf.ProtoMember(5)]
  public ulong[] selected_sim_ids
  {
    get
    {
      return this._selected_sim_ids;
    }

    set
    {
      var __prev = this;
      if (!object.Equals(this._selected_sim_ids, value))
      {
        this._selected_sim_ids = value;
        __prev.OnPropertyChanged("selected_sim_ids");
      }
    }
  }
  private ulong[] _selected_sim_ids;

  private ulong? __pbn__destination_zone_id;
  [global::System.ComponentModel.DefaultValueAttribute(default(ulong))]
  [ProtoBuf.ProtoMember(6)]
  public ulong destination_zone_id
  {
    get
    {
      // An unset value reads as 0 and is not written. Explicitly assigning 0 stores 0, which is
      // written.
      return this.__pbn__destination_zone_id == null ? default : this.__pbn__destination_zone_id.Value;
    }

    set
    {
      var __prev = this;
      if (this.__pbn__destination_zone_id != value)
      {
        this.__pbn__destination_zone_id = value;
        __prev.OnPropertyChanged("destination_zone_id");
      }
    }
  }

  public bool ShouldSerializedestination_zone_id() => this.__pbn__destination_zone_id != null;
  public void Resetdestination_zone_id() => this.__pbn__destination_zone_id = null;

  private string __pbn__callback_command_name;
  [global::System.ComponentModel.DefaultValueAttribute("")]
  [ProtoBuf.ProtoMember(7)]
  public string callback_command_name
  {
    get
    {
      // The null-coalescing hides the unset state from callers.
      // ShouldSerializecallback_command_name shows whether a name, even an empty one, was
      // assigned.
      return this.__pbn__callback_command_name ?? "";
    }

    set
    {
      var __prev = this;
      // This compares the raw field, which may be null. Assigning "" to an unset name stores it, so
      // ShouldSerialize turns true and an empty string is written. Assigning null clears it and
      // raises a notification. The getter returns "" in both cases.
      if (!string.Equals(this.__pbn__callback_command_name, value, global::System.StringComparison.Ordinal))
      {
        this.__pbn__callback_command_name = value;
        __prev.OnPropertyChanged("callback_command_name");
      }
    }
  }

  /// <summary>
  /// True for any non-null name, including "".
  /// </summary>
  public bool ShouldSerializecallback_command_name() => this.__pbn__callback_command_name != null;
  public void Resetcallback_command_name() => this.__pbn__callback_command_name = null;

  private bool? __pbn__lock_preselected_sims;
  [global::System.ComponentModel.DefaultValueAttribute(true)]
  [ProtoBuf.ProtoMember(8)]
  public bool lock_preselected_sims
  {
    // Reads as true until assigned. Assigning false stores it and writes false.
    get
    {
      bool? value = this.__pbn__lock_preselected_sims;
      return value == null ? true : value.GetValueOrDefault();
    }

    set
    {
      var __prev = this;
      if (this.__pbn__lock_preselected_sims != value)
      {
        this.__pbn__lock_preselected_sims = value;
        __prev.OnPropertyChanged("lock_preselected_sims");
      }
    }
  }

  public bool ShouldSerializelock_preselected_sims() => this.__pbn__lock_preselected_sims != null;
  public void Resetlock_preselected_sims() => this.__pbn__lock_preselected_sims = null;

  ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => ProtoBuf.Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
}

/// <summary>
/// org_id is required and always written; update_type, objective_ids and is_enrolled are optional.
/// </summary>
[ProtoBuf.ProtoContract()]
public class OrganizationUpdate : SolneNia.Shared.BRADATOProtoBuf, ProtoBuf.IExtensible
{
  private ProtoBuf.IExtension __pbn__extensionData;
  [ProtoBuf.ProtoContract()]
  public enum OrganizationUpdateType
  {
    ADD = 0,
    UPDATE = 1,
    REMOVE = 2,
  }

  /// <summary>
  /// No FixedSize, so org_id is encoded as a varint.
  /// </summary>
  [ProtoBuf.ProtoMember(1, IsRequired = true)]
  public ulong org_id
  {
    get
    {
      return this._org_id;
    }

    set
    {
      var __prev = this;
      if (this._org_id != value)
      {
        this._org_id = value;
        __prev.OnPropertyChanged("org_id");
      }
    }
  }
  private ulong _org_id;

  /// <summary>
  /// Nullable enum backing field, so the unset state can be told apart from ADD.
  /// </summary>
  private OrganizationUpdate.OrganizationUpdateType? __pbn__update_type;
  [global::System.ComponentModel.DefaultValueAttribute(OrganizationUpdate.OrganizationUpdateType.ADD)]
  [ProtoBuf.ProtoMember(2)]
  public OrganizationUpdate.OrganizationUpdateType update_type
  {
    get
    {
      // An unset value reads as ADD, the enum's zero. Assigning ADD to an unset field stores it, so
      // it is written.
      return this.__pbn__update_type == null ? default : this.__pbn__update_type.Value;
    }

    set
    {
      var __prev = this;
      if (this.__pbn__update_type != value)
      {
        this.__pbn__update_type = value;
        __prev.OnPropertyChanged("update_type");
      }
    }
  }

  public bool ShouldSerializeupdate_type() => this.__pbn__update_type != null;
  public void Resetupdate_type() => this.__pbn__update_type = null;

  [ProtoBuf.ProtoMember(3)]
  public ulong[] objective_ids
  {
    get
    {
      return this._objective_ids;
    }

    set
    {
      var __prev = this;
      // Reference comparison, as with the other array members: equal contents in a new array still
      // notify.
      if (!object.Equals(this._objective_ids, value))
      {
        this._objective_ids = value;
        __prev.OnPropertyChanged("objective_ids");
      }
    }
  }
  private ulong[] _objective_ids;

  private bool? __pbn__is_enrolled;
  /// <summary>
  /// DefaultValue(false) agrees with the getter's unset value. An explicit false is still written,
  /// because ShouldSerializeis_enrolled checks only for null.
  /// </summary>
  [global::System.ComponentModel.DefaultValueAttribute(false)]
  [ProtoBuf.ProtoMember(4)]
  public bool is_enrolled
  {
    get
    {
      return this.__pbn__is_enrolled == null ? default : this.__pbn__is_enrolled.Value;
    }

    set
    {
      var __prev = this;
      if (this.__pbn__is_enrolled != value)
      {
        this.__pbn__is_enrolled = value;
        __prev.OnPropertyChanged("is_enrolled");
      }
    }
  }

  public bool ShouldSerializeis_enrolled() => this.__pbn__is_enrolled != null;
  public void Resetis_enrolled() => this.__pbn__is_enrolled = null;

  /// <summary>
  /// Same extension-data handling as the other messages in this namespace.
  /// </summary>
  ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => ProtoBuf.Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
}
