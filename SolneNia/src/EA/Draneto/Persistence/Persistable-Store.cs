/*
 * Defines the protobuf-net message classes that hold saved settings, records and calendars. Each
 * class derives from a shared base that supplies OnPropertyChanged, and implements IExtensible so
 * unknown tags survive a read-then-write round trip. Most scalar members keep a nullable backing
 * field. Presence is tracked that way, and only members that were set are written. Each setter
 * returns early when the value is unchanged and otherwise stores it and reports the property name.
 * Repeated members are read-only lists filled in place, which nest LotDecorationSetting →
 * DecorationState → DecoratedLocation and HolidayCalendar → HolidayTimeData. The two holiday time
 * classes instead use plain required fields, which are always written.
 */
namespace EA.Draneto.Persistence
{
  /// <summary>
  /// The numbers in ProtoMember are the wire tags. Renaming a property leaves saved bytes readable,
  /// but changing a tag makes existing data decode into a different member or into the extension
  /// store.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public class PersistableGlobalPolicy : global::SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Holds fields read from input whose tags this class does not declare, so they are written
    /// back on the next serialize instead of being dropped. It stays null until something asks for
    /// it with createIfMissing true.
    /// </summary>
    private global::ProtoBuf.IExtension __pbn__extensionData;
    /// <summary>
    /// This is an explicit interface implementation, so it is reachable only through an IExtensible
    /// reference. With createIfMissing false it hands back the current field, which is null if no
    /// unknown fields were read.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    /// <summary>
    /// Null means never set or reset. The getter maps that to 0, so the public value alone cannot
    /// tell an unset member from a stored 0.
    /// </summary>
    private uint? __pbn__progress_state;
    [global::ProtoBuf.ProtoMember(1)]
    public uint progress_state
    {
      // Reading never touches the backing field, so calling the getter never makes the member
      // serializable.
      get => __pbn__progress_state ?? default(uint);
      // The comparison uses the backing field, so assigning 0 to an unset field stores it: it is
      // written and raises a change notification.
      set { var a = this; if (__pbn__progress_state == value) return; __pbn__progress_state = value; a.OnPropertyChanged("progress_state"); }
    }
    /// <summary>
    /// protobuf-net finds this by naming convention to decide whether to write tag 1. It is false
    /// only while the backing field is null, so an explicitly assigned 0 is still written.
    /// </summary>
    public bool ShouldSerializeprogress_state() => __pbn__progress_state != null;
    /// <summary>
    /// Returns the member to the unset state by writing the field directly, so OnPropertyChanged is
    /// not called and listeners are not told of the reset.
    /// </summary>
    public void Resetprogress_state() => __pbn__progress_state = null;

    private uint? __pbn__progress_value;
    [global::ProtoBuf.ProtoMember(2)]
    public uint progress_value
    {
      get => __pbn__progress_value ?? default(uint);
      set { var a = this; if (__pbn__progress_value == value) return; __pbn__progress_value = value; a.OnPropertyChanged("progress_value"); }
    }
    public bool ShouldSerializeprogress_value() => __pbn__progress_value != null;
    public void Resetprogress_value() => __pbn__progress_value = null;

    private uint? __pbn__decay_days;
    [global::ProtoBuf.ProtoMember(3)]
    public uint decay_days
    {
      get => __pbn__decay_days ?? default(uint);
      set { var a = this; if (__pbn__decay_days == value) return; __pbn__decay_days = value; a.OnPropertyChanged("decay_days"); }
    }
    public bool ShouldSerializedecay_days() => __pbn__decay_days != null;
    public void Resetdecay_days() => __pbn__decay_days = null;

    /// <summary>
    /// A ulong with no DataFormat is written as a varint: a value like 5 takes one byte, while
    /// values near ulong.MaxValue take ten.
    /// </summary>
    private ulong? __pbn__snippet;
    [global::ProtoBuf.ProtoMember(4)]
    public ulong snippet
    {
      get => __pbn__snippet ?? default(ulong);
      set { var a = this; if (__pbn__snippet == value) return; __pbn__snippet = value; a.OnPropertyChanged("snippet"); }
    }
    public bool ShouldSerializesnippet() => __pbn__snippet != null;
    public void Resetsnippet() => __pbn__snippet = null;
  }

  [global::ProtoBuf.ProtoContract()]
  public class PersistableGlobalPolicyBillReduction : global::SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension __pbn__extensionData;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    private uint? __pbn__bill_reduction_reason;
    [global::ProtoBuf.ProtoMember(1)]
    public uint bill_reduction_reason
    {
      get => __pbn__bill_reduction_reason ?? default(uint);
      set { var a = this; if (__pbn__bill_reduction_reason == value) return; __pbn__bill_reduction_reason = value; a.OnPropertyChanged("bill_reduction_reason"); }
    }
    public bool ShouldSerializebill_reduction_reason() => __pbn__bill_reduction_reason != null;
    public void Resetbill_reduction_reason() => __pbn__bill_reduction_reason = null;

    /// <summary>
    /// The float is written as a fixed four-byte value whatever its magnitude.
    /// </summary>
    private float? __pbn__bill_reduction_amount;
    [global::ProtoBuf.ProtoMember(2)]
    public float bill_reduction_amount
    {
      get => __pbn__bill_reduction_amount ?? default(float);
      // NaN never compares equal, even to itself, so assigning NaN stores it and notifies every
      // time, even when NaN is already held.
      set { var a = this; if (__pbn__bill_reduction_amount == value) return; __pbn__bill_reduction_amount = value; a.OnPropertyChanged("bill_reduction_amount"); }
    }
    public bool ShouldSerializebill_reduction_amount() => __pbn__bill_reduction_amount != null;
    public void Resetbill_reduction_amount() => __pbn__bill_reduction_amount = null;
  }

  [global::ProtoBuf.ProtoContract()]
  public class PersistableGlobalUtilityEffect : global::SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension __pbn__extensionData;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    private ulong? __pbn__global_policy_snippet_guid64;
    [global::ProtoBuf.ProtoMember(1)]
    public ulong global_policy_snippet_guid64
    {
      get => __pbn__global_policy_snippet_guid64 ?? default(ulong);
      set { var a = this; if (__pbn__global_policy_snippet_guid64 == value) return; __pbn__global_policy_snippet_guid64 = value; a.OnPropertyChanged("global_policy_snippet_guid64"); }
    }
    public bool ShouldSerializeglobal_policy_snippet_guid64() => __pbn__global_policy_snippet_guid64 != null;
    public void Resetglobal_policy_snippet_guid64() => __pbn__global_policy_snippet_guid64 = null;
  }

  [global::ProtoBuf.ProtoContract()]
  public class AdoptableSimData : global::SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension __pbn__extensionData;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    private ulong? __pbn__adoptable_sim_id;
    /// <summary>
    /// FixedSize writes this id as eight bytes regardless of magnitude, unlike creation_time at tag
    /// 2, which is a varint. Changing either format changes the wire type, and bytes written under
    /// the other format would not read back into this member.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public ulong adoptable_sim_id
    {
      get => __pbn__adoptable_sim_id ?? default(ulong);
      set { var a = this; if (__pbn__adoptable_sim_id == value) return; __pbn__adoptable_sim_id = value; a.OnPropertyChanged("adoptable_sim_id"); }
    }
    public bool ShouldSerializeadoptable_sim_id() => __pbn__adoptable_sim_id != null;
    public void Resetadoptable_sim_id() => __pbn__adoptable_sim_id = null;

    private ulong? __pbn__creation_time;
    [global::ProtoBuf.ProtoMember(2)]
    public ulong creation_time
    {
      get => __pbn__creation_time ?? default(ulong);
      set { var a = this; if (__pbn__creation_time == value) return; __pbn__creation_time = value; a.OnPropertyChanged("creation_time"); }
    }
    public bool ShouldSerializecreation_time() => __pbn__creation_time != null;
    public void Resetcreation_time() => __pbn__creation_time = null;
  }

  [global::ProtoBuf.ProtoContract()]
  public class HiddenSimData : global::SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension __pbn__extensionData;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    private ulong? __pbn__sim_id;
    [global::ProtoBuf.ProtoMember(1)]
    public ulong sim_id
    {
      get => __pbn__sim_id ?? default(ulong);
      set { var a = this; if (__pbn__sim_id == value) return; __pbn__sim_id = value; a.OnPropertyChanged("sim_id"); }
    }
    public bool ShouldSerializesim_id() => __pbn__sim_id != null;
    public void Resetsim_id() => __pbn__sim_id = null;

    private ulong? __pbn__away_action;
    [global::ProtoBuf.ProtoMember(2)]
    public ulong away_action
    {
      get => __pbn__away_action ?? default(ulong);
      set { var a = this; if (__pbn__away_action == value) return; __pbn__away_action = value; a.OnPropertyChanged("away_action"); }
    }
    public bool ShouldSerializeaway_action() => __pbn__away_action != null;
    public void Resetaway_action() => __pbn__away_action = null;
  }

  [global::ProtoBuf.ProtoContract()]
  public class PersistableSeasonService : global::SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension __pbn__extensionData;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    private ulong? __pbn__current_season;
    [global::ProtoBuf.ProtoMember(1)]
    public ulong current_season
    {
      get => __pbn__current_season ?? default(ulong);
      set { var a = this; if (__pbn__current_season == value) return; __pbn__current_season = value; a.OnPropertyChanged("current_season"); }
    }
    public bool ShouldSerializecurrent_season() => __pbn__current_season != null;
    public void Resetcurrent_season() => __pbn__current_season = null;

    /// <summary>
    /// Both season members are optional, so a message may carry either one, both, or neither. A
    /// missing one reads back as 0.
    /// </summary>
    private ulong? __pbn__season_start_time;
    [global::ProtoBuf.ProtoMember(2)]
    public ulong season_start_time
    {
      get => __pbn__season_start_time ?? default(ulong);
      set { var a = this; if (__pbn__season_start_time == value) return; __pbn__season_start_time = value; a.OnPropertyChanged("season_start_time"); }
    }
    public bool ShouldSerializeseason_start_time() => __pbn__season_start_time != null;
    public void Resetseason_start_time() => __pbn__season_start_time = null;
  }

  #region HOLIDAY
  [global::ProtoBuf.ProtoContract()]
  public class DecorationState : global::SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension __pbn__extensionData;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    private ulong? __pbn__decoration_type_id;
    [global::ProtoBuf.ProtoMember(1)]
    public ulong decoration_type_id
    {
      get => __pbn__decoration_type_id ?? default(ulong);
      set { var a = this; if (__pbn__decoration_type_id == value) return; __pbn__decoration_type_id = value; a.OnPropertyChanged("decoration_type_id"); }
    }
    public bool ShouldSerializedecoration_type_id() => __pbn__decoration_type_id != null;
    public void Resetdecoration_type_id() => __pbn__decoration_type_id = null;

    /// <summary>
    /// The list is created once and never replaced. Deserializing adds decoded DecoratedLocation
    /// entries to it, so reading into an instance that already holds entries keeps them and appends
    /// the new ones.
    /// </summary>
    private readonly global::System.Collections.Generic.List<EA.Draneto.Persistence.DecoratedLocation> _decorated_locations = new global::System.Collections.Generic.List<EA.Draneto.Persistence.DecoratedLocation>();
    /// <summary>
    /// There is no setter and no ShouldSerialize method. An empty list writes nothing for tag 2,
    /// and adding or removing entries does not go through OnPropertyChanged.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2)]
    public global::System.Collections.Generic.List<EA.Draneto.Persistence.DecoratedLocation> decorated_locations => _decorated_locations;
  }

  [global::ProtoBuf.ProtoContract()]
  public class LotDecorationSetting : global::SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension __pbn__extensionData;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    /// <summary>
    /// Like the other nullable members, zone_id stays unwritten until its setter runs once, even
    /// when the value assigned is 0.
    /// </summary>
    private ulong? __pbn__zone_id;
    [global::ProtoBuf.ProtoMember(1)]
    public ulong zone_id
    {
      get => __pbn__zone_id ?? default(ulong);
      set { var a = this; if (__pbn__zone_id == value) return; __pbn__zone_id = value; a.OnPropertyChanged("zone_id"); }
    }
    public bool ShouldSerializezone_id() => __pbn__zone_id != null;
    public void Resetzone_id() => __pbn__zone_id = null;

    /// <summary>
    /// Each DecorationState carries its own list of DecoratedLocation, so this member serializes as
    /// a two-level tree of sub-messages under tag 2.
    /// </summary>
    private readonly global::System.Collections.Generic.List<EA.Draneto.Persistence.DecorationState> _decoration_states = new global::System.Collections.Generic.List<EA.Draneto.Persistence.DecorationState>();
    [global::ProtoBuf.ProtoMember(2)]
    public global::System.Collections.Generic.List<EA.Draneto.Persistence.DecorationState> decoration_states => _decoration_states;

    private ulong? __pbn__active_decoration_state;
    [global::ProtoBuf.ProtoMember(3)]
    public ulong active_decoration_state
    {
      get => __pbn__active_decoration_state ?? default(ulong);
      set { var a = this; if (__pbn__active_decoration_state == value) return; __pbn__active_decoration_state = value; a.OnPropertyChanged("active_decoration_state"); }
    }
    public bool ShouldSerializeactive_decoration_state() => __pbn__active_decoration_state != null;
    public void Resetactive_decoration_state() => __pbn__active_decoration_state = null;
  }

  [global::ProtoBuf.ProtoContract()]
  public class DecoratedLocation : global::SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension __pbn__extensionData;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    private uint? __pbn__location;
    [global::ProtoBuf.ProtoMember(1)]
    public uint location
    {
      get => __pbn__location ?? default(uint);
      set { var a = this; if (__pbn__location == value) return; __pbn__location = value; a.OnPropertyChanged("location"); }
    }
    public bool ShouldSerializelocation() => __pbn__location != null;
    public void Resetlocation() => __pbn__location = null;

    private ulong? __pbn__decoration;
    [global::ProtoBuf.ProtoMember(2)]
    public ulong decoration
    {
      get => __pbn__decoration ?? default(ulong);
      set { var a = this; if (__pbn__decoration == value) return; __pbn__decoration = value; a.OnPropertyChanged("decoration"); }
    }
    public bool ShouldSerializedecoration() => __pbn__decoration != null;
    public void Resetdecoration() => __pbn__decoration = null;
  }

  [global::ProtoBuf.ProtoContract()]
  public class HolidayDecorationSetting : global::SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension __pbn__extensionData;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    private ulong? __pbn__holiday;
    [global::ProtoBuf.ProtoMember(1)]
    public ulong holiday
    {
      get => __pbn__holiday ?? default(ulong);
      set { var a = this; if (__pbn__holiday == value) return; __pbn__holiday = value; a.OnPropertyChanged("holiday"); }
    }
    public bool ShouldSerializeholiday() => __pbn__holiday != null;
    public void Resetholiday() => __pbn__holiday = null;

    private ulong? __pbn__decoration_preset;
    [global::ProtoBuf.ProtoMember(2)]
    public ulong decoration_preset
    {
      get => __pbn__decoration_preset ?? default(ulong);
      set { var a = this; if (__pbn__decoration_preset == value) return; __pbn__decoration_preset = value; a.OnPropertyChanged("decoration_preset"); }
    }
    public bool ShouldSerializedecoration_preset() => __pbn__decoration_preset != null;
    public void Resetdecoration_preset() => __pbn__decoration_preset = null;
  }

  [global::ProtoBuf.ProtoContract()]
  public class WorldDecorationSetting : global::SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension __pbn__extensionData;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    private ulong? __pbn__world_id;
    [global::ProtoBuf.ProtoMember(1)]
    public ulong world_id
    {
      get => __pbn__world_id ?? default(ulong);
      set { var a = this; if (__pbn__world_id == value) return; __pbn__world_id = value; a.OnPropertyChanged("world_id"); }
    }
    public bool ShouldSerializeworld_id() => __pbn__world_id != null;
    public void Resetworld_id() => __pbn__world_id = null;

    private ulong? __pbn__set_decorations;
    [global::ProtoBuf.ProtoMember(2)]
    public ulong set_decorations
    {
      get => __pbn__set_decorations ?? default(ulong);
      set { var a = this; if (__pbn__set_decorations == value) return; __pbn__set_decorations = value; a.OnPropertyChanged("set_decorations"); }
    }
    public bool ShouldSerializeset_decorations() => __pbn__set_decorations != null;
    public void Resetset_decorations() => __pbn__set_decorations = null;
  }

  [global::ProtoBuf.ProtoContract()]
  public class HolidayTimeData : global::SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension __pbn__extensionData;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    /// <summary>
    /// A plain field rather than a nullable one. With IsRequired the member is always written, 0
    /// included, so there are no ShouldSerialize or Reset companions here.
    /// </summary>
    private ulong _holiday_id;
    /// <summary>
    /// FixedSize together with IsRequired means every HolidayTimeData carries exactly eight payload
    /// bytes for tag 1.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.FixedSize, IsRequired = true)]
    public ulong holiday_id
    {
      get => _holiday_id;
      // EqualityComparer<ulong>.Default compares values directly. A new instance starts at 0, so
      // assigning 0 first is a no-op with no notification. With the nullable members above, the
      // first 0 is stored and notified.
      set { var a = this; if (global::System.Collections.Generic.EqualityComparer<ulong>.Default.Equals(_holiday_id, value)) return; _holiday_id = value; a.OnPropertyChanged("holiday_id"); }
    }

    private uint _day;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
    public uint day
    {
      get => _day;
      set { var a = this; if (global::System.Collections.Generic.EqualityComparer<uint>.Default.Equals(_day, value)) return; _day = value; a.OnPropertyChanged("day"); }
    }

    private uint _season;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
    public uint season
    {
      get => _season;
      set { var a = this; if (global::System.Collections.Generic.EqualityComparer<uint>.Default.Equals(_season, value)) return; _season = value; a.OnPropertyChanged("season"); }
    }
  }

  [global::ProtoBuf.ProtoContract()]
  public class HolidayCalendar : global::SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension __pbn__extensionData;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    /// <summary>
    /// Required like the HolidayTimeData fields, so season_length is written even when it is 0.
    /// </summary>
    private uint _season_length;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public uint season_length
    {
      get => _season_length;
      set { var a = this; if (global::System.Collections.Generic.EqualityComparer<uint>.Default.Equals(_season_length, value)) return; _season_length = value; a.OnPropertyChanged("season_length"); }
    }

    /// <summary>
    /// Each entry writes all three of its required fields, so every holiday costs the same set of
    /// tags. As with decorated_locations, the list is filled by appending during a read.
    /// </summary>
    private readonly global::System.Collections.Generic.List<EA.Draneto.Persistence.HolidayTimeData> _holidays = new global::System.Collections.Generic.List<EA.Draneto.Persistence.HolidayTimeData>();
    [global::ProtoBuf.ProtoMember(2)]
    public global::System.Collections.Generic.List<EA.Draneto.Persistence.HolidayTimeData> holidays => _holidays;
  }
  #endregion HOLIDAY

  #region OUTFIT
  [global::ProtoBuf.ProtoContract()]
  public class StyleOutfitInfo : global::SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension __pbn__extensionData;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    /// <summary>
    /// Holds a reference to a sub-message. While it is null protobuf-net writes nothing for tag 1,
    /// and a non-null value is written as a nested message.
    /// </summary>
    private MannequinSimData _outfit_info_data;
    [global::ProtoBuf.ProtoMember(1)]
    public MannequinSimData outfit_info_data
    {
      get => _outfit_info_data;
      // object.Equals returns true for the same reference or for two nulls, and otherwise calls
      // the held instance's Equals. Whether an equal but distinct MannequinSimData suppresses the
      // notification therefore depends on that type's Equals.
      set { var a = this; if (global::System.Object.Equals(_outfit_info_data, value)) return; _outfit_info_data = value; a.OnPropertyChanged("outfit_info_data"); }
    }
  }
  #endregion OUTFIT
}
