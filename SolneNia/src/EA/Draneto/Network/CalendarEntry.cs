/*
 * Defines the protobuf-net message for one calendar entry. It has seventeen tagged fields: ids,
 * times, flags, an icon, two id arrays and a list of festival activities. Each scalar keeps a
 * nullable backing value so the message can tell never set apart from set to zero or false. The
 * getter turns unset into 0 or false, ShouldSerialize{name} lets protobuf-net skip an unset field
 * on write, and Reset{name} returns it to unset. Setters store only on change and then call
 * OnPropertyChanged from BRADATOProtoBuf with the member name. Fields read from the wire but not
 * declared here are kept in the extension object, so they survive a round trip.
 */
using global::System;
using global::System.Collections;
using global::System.Collections.Concurrent;
using global::System.Collections.Generic;
using global::System.ComponentModel;
using global::System.IO;
using global::System.Runtime.CompilerServices;
using global::System.Runtime.InteropServices;
using global::System.Threading;
using global::System.Threading.Tasks;
using global::ProtoBuf;
using global::ProtoBuf.Meta;
using global::SolneNia.Shared;

namespace EA.Draneto.Network
{
  /// <summary>
  /// ProtoContract marks the class for protobuf-net. Each ProtoMember number is the field's wire
  /// tag, so renumbering or reusing a tag breaks reading of data written under the current numbers.
  /// </summary>
  [ProtoContract]
  public class CalendarEntry : BRADATOProtoBuf, IExtensible
  {
    /// <summary>
    /// Holds wire fields this class does not declare. It stays null until protobuf-net meets such a
    /// field or something asks with createIfMissing set.
    /// </summary>
    private IExtension __pbn__extensionData;
    /// <summary>
    /// A null backing value means the field is absent from the message; every nullable field below
    /// follows the same rule.
    /// </summary>
    private uint? __pbn__entry_type;
    private ulong? __pbn__entry_id;
    /// <summary>
    /// Reference-typed fields have no separate presence flag: null itself means absent, and a null
    /// field is not written.
    /// </summary>
    private IconInfo __pbn__icon_info;
    private ulong? __pbn__start_time;
    private ulong? __pbn__end_time;
    private bool? __pbn__scoring_enabled;
    private ulong? __pbn__lot_id;
    /// <summary>
    /// Stays null when no ids are read, so readers must handle null as well as an empty array.
    /// </summary>
    private ulong[] __pbn__household_sim_ids;
    private ulong[] __pbn__tradition_ids;
    private ulong? __pbn__holiday_id;
    private ulong? __pbn__zone_id;
    private bool? __pbn__deletable;
    private bool? __pbn__favorited;
    private ulong? __pbn__entry_guid;
    private bool? __pbn__show_go_to_event_button;
    private bool? __pbn__in_progress;

    /// <summary>
    /// Explicit IExtensible implementation that protobuf-net calls. Passing the field by ref lets
    /// the helper create the extension and store it in place when createIfMissing is true.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
    }

    [ProtoMember(1)]
    public uint entry_type
    {
      // An unset field and a stored 0 both read as 0 here, so only ShouldSerializeentry_type can
      // tell them apart.
      get
      {
        uint? nullable = this.__pbn__entry_type;
        if (!nullable.HasValue)
          return 0;
        return nullable.GetValueOrDefault();
      }
      set
      {
        // The comparison reads the backing field, so assigning 0 to an unset field stores it,
        // raises a notification and it is serialized. The uint-to-int casts keep the bit pattern,
        // so equality is unaffected.
        if ((int?) this.__pbn__entry_type == (int) value)
          return;
        this.__pbn__entry_type = new uint?(value);
        this.OnPropertyChanged(nameof (entry_type));
      }
    }

    /// <summary>
    /// protobuf-net calls ShouldSerialize{member} to decide whether to write the field. This is
    /// true only while the backing value is present, so an explicit 0 read from the wire is written
    /// back.
    /// </summary>
    public bool ShouldSerializeentry_type()
    {
      return this.__pbn__entry_type.HasValue;
    }

    /// <summary>
    /// Returns the field to unset without calling OnPropertyChanged. The getter then yields 0 and
    /// the field is left out of the next write.
    /// </summary>
    public void Resetentry_type()
    {
      this.__pbn__entry_type = new uint?();
    }

    [ProtoMember(2)]
    public ulong entry_id
    {
      get
      {
        // Same pattern as entry_type: absent reads as 0, and presence is reported by
        // ShouldSerializeentry_id.
        ulong? nullable = this.__pbn__entry_id;
        if (!nullable.HasValue)
          return 0;
        return nullable.GetValueOrDefault();
      }
      set
      {
        // The casts to long reinterpret all 64 bits, so 18446744073709551615 becomes -1 on both
        // sides and the check matches a ulong comparison. A null field never equals a value, so
        // the first assignment, even of 0, stores it.
        if ((long?) this.__pbn__entry_id == (long) value)
          return;
        this.__pbn__entry_id = new ulong?(value);
        this.OnPropertyChanged(nameof (entry_id));
      }
    }

    public bool ShouldSerializeentry_id()
    {
      return this.__pbn__entry_id.HasValue;
    }

    public void Resetentry_id()
    {
      // Clears presence only; OnPropertyChanged is not called, so listeners are not told the value
      // now reads as 0.
      this.__pbn__entry_id = new ulong?();
    }

    [ProtoMember(3)]
    public IconInfo icon_info
    {
      get
      {
        return this.__pbn__icon_info;
      }
      set
      {
        // object.Equals is true for the same reference or two nulls, and otherwise defers to the
        // stored IconInfo's Equals. Assigning null over a value clears the field and notifies.
        if (object.Equals((object) this.__pbn__icon_info, (object) value))
          return;
        this.__pbn__icon_info = value;
        this.OnPropertyChanged(nameof (icon_info));
      }
    }

    /// <summary>
    /// Stored as a bare ulong with no unit or range check, and nothing in this class relates
    /// start_time to end_time.
    /// </summary>
    [ProtoMember(4)]
    public ulong start_time
    {
      get
      {
        ulong? nullable = this.__pbn__start_time;
        if (!nullable.HasValue)
          return 0;
        return nullable.GetValueOrDefault();
      }
      set
      {
        if ((long?) this.__pbn__start_time == (long) value)
          return;
        this.__pbn__start_time = new ulong?(value);
        this.OnPropertyChanged(nameof (start_time));
      }
    }

    public bool ShouldSerializestart_time()
    {
      return this.__pbn__start_time.HasValue;
    }

    public void Resetstart_time()
    {
      this.__pbn__start_time = new ulong?();
    }

    [ProtoMember(5)]
    public ulong end_time
    {
      get
      {
        ulong? nullable = this.__pbn__end_time;
        if (!nullable.HasValue)
          return 0;
        return nullable.GetValueOrDefault();
      }
      set
      {
        if ((long?) this.__pbn__end_time == (long) value)
          return;
        this.__pbn__end_time = new ulong?(value);
        this.OnPropertyChanged(nameof (end_time));
      }
    }

    public bool ShouldSerializeend_time()
    {
      return this.__pbn__end_time.HasValue;
    }

    public void Resetend_time()
    {
      this.__pbn__end_time = new ulong?();
    }

    [ProtoMember(6)]
    public bool scoring_enabled
    {
      get
      {
        // Unset reads as false, so a missing flag and an explicit false look alike to callers.
        bool? nullable = this.__pbn__scoring_enabled;
        if (!nullable.HasValue)
          return false;
        return nullable.GetValueOrDefault();
      }
      set
      {
        // Lifted comparison: null equals neither true nor false, so the first assignment of either
        // value stores it and raises a change.
        if (this.__pbn__scoring_enabled == value)
          return;
        this.__pbn__scoring_enabled = new bool?(value);
        this.OnPropertyChanged(nameof (scoring_enabled));
      }
    }

    public bool ShouldSerializescoring_enabled()
    {
      return this.__pbn__scoring_enabled.HasValue;
    }

    public void Resetscoring_enabled()
    {
      this.__pbn__scoring_enabled = new bool?();
    }

    [ProtoMember(7)]
    public ulong lot_id
    {
      get
      {
        ulong? nullable = this.__pbn__lot_id;
        if (!nullable.HasValue)
          return 0;
        return nullable.GetValueOrDefault();
      }
      set
      {
        if ((long?) this.__pbn__lot_id == (long) value)
          return;
        this.__pbn__lot_id = new ulong?(value);
        this.OnPropertyChanged(nameof (lot_id));
      }
    }

    public bool ShouldSerializelot_id()
    {
      return this.__pbn__lot_id.HasValue;
    }

    public void Resetlot_id()
    {
      this.__pbn__lot_id = new ulong?();
    }

    [ProtoMember(8)]
    public ulong[] household_sim_ids
    {
      get
      {
        return this.__pbn__household_sim_ids;
      }
      set
      {
        // For arrays object.Equals compares references. Assigning a new array with the same ids
        // still replaces the field and notifies, while editing the stored array in place raises
        // nothing.
        if (object.Equals((object) this.__pbn__household_sim_ids, (object) value))
          return;
        this.__pbn__household_sim_ids = value;
        this.OnPropertyChanged(nameof (household_sim_ids));
      }
    }

    [ProtoMember(9)]
    public ulong[] tradition_ids
    {
      get
      {
        return this.__pbn__tradition_ids;
      }
      set
      {
        // Same reference check as household_sim_ids: new arrays always notify, and in-place edits
        // never do.
        if (object.Equals((object) this.__pbn__tradition_ids, (object) value))
          return;
        this.__pbn__tradition_ids = value;
        this.OnPropertyChanged(nameof (tradition_ids));
      }
    }

    [ProtoMember(10)]
    public ulong holiday_id
    {
      get
      {
        ulong? nullable = this.__pbn__holiday_id;
        if (!nullable.HasValue)
          return 0;
        return nullable.GetValueOrDefault();
      }
      set
      {
        // Unset holiday_id reads as 0; check ShouldSerializeholiday_id to learn whether a value
        // was actually given.
        if ((long?) this.__pbn__holiday_id == (long) value)
          return;
        this.__pbn__holiday_id = new ulong?(value);
        this.OnPropertyChanged(nameof (holiday_id));
      }
    }

    public bool ShouldSerializeholiday_id()
    {
      return this.__pbn__holiday_id.HasValue;
    }

    public void Resetholiday_id()
    {
      this.__pbn__holiday_id = new ulong?();
    }

    [ProtoMember(11)]
    public ulong zone_id
    {
      get
      {
        ulong? nullable = this.__pbn__zone_id;
        if (!nullable.HasValue)
          return 0;
        return nullable.GetValueOrDefault();
      }
      set
      {
        // Same bit-preserving long comparison as the other ulong fields.
        if ((long?) this.__pbn__zone_id == (long) value)
          return;
        this.__pbn__zone_id = new ulong?(value);
        this.OnPropertyChanged(nameof (zone_id));
      }
    }

    public bool ShouldSerializezone_id()
    {
      return this.__pbn__zone_id.HasValue;
    }

    public void Resetzone_id()
    {
      this.__pbn__zone_id = new ulong?();
    }

    [ProtoMember(12)]
    public bool deletable
    {
      get
      {
        bool? nullable = this.__pbn__deletable;
        if (!nullable.HasValue)
          return false;
        return nullable.GetValueOrDefault();
      }
      set
      {
        // Once deletable is set, Resetdeletable is the only way back to absent; assigning false
        // keeps the field present.
        if (this.__pbn__deletable == value)
          return;
        this.__pbn__deletable = new bool?(value);
        this.OnPropertyChanged(nameof (deletable));
      }
    }

    public bool ShouldSerializedeletable()
    {
      return this.__pbn__deletable.HasValue;
    }

    public void Resetdeletable()
    {
      this.__pbn__deletable = new bool?();
    }

    /// <summary>
    /// Has no setter, so the list is created with the object and filled in place, by callers and by
    /// protobuf-net when reading. It is never null, an empty list writes no entries, and adding
    /// items does not call OnPropertyChanged.
    /// </summary>
    [ProtoMember(13)]
    public List<FestivalActivityData> festival_activities { get; } = new List<FestivalActivityData>();

    [ProtoMember(14)]
    public bool favorited
    {
      get
      {
        bool? nullable = this.__pbn__favorited;
        if (!nullable.HasValue)
          return false;
        return nullable.GetValueOrDefault();
      }
      set
      {
        if (this.__pbn__favorited == value)
          return;
        this.__pbn__favorited = new bool?(value);
        this.OnPropertyChanged(nameof (favorited));
      }
    }

    public bool ShouldSerializefavorited()
    {
      return this.__pbn__favorited.HasValue;
    }

    public void Resetfavorited()
    {
      this.__pbn__favorited = new bool?();
    }

    [ProtoMember(15)]
    public ulong entry_guid
    {
      get
      {
        ulong? nullable = this.__pbn__entry_guid;
        if (!nullable.HasValue)
          return 0;
        return nullable.GetValueOrDefault();
      }
      set
      {
        // entry_guid (tag 15) is tracked separately from entry_id (tag 2); each has its own
        // presence flag and its own 0 default.
        if ((long?) this.__pbn__entry_guid == (long) value)
          return;
        this.__pbn__entry_guid = new ulong?(value);
        this.OnPropertyChanged(nameof (entry_guid));
      }
    }

    public bool ShouldSerializeentry_guid()
    {
      return this.__pbn__entry_guid.HasValue;
    }

    public void Resetentry_guid()
    {
      this.__pbn__entry_guid = new ulong?();
    }

    [ProtoMember(16)]
    public bool show_go_to_event_button
    {
      get
      {
        bool? nullable = this.__pbn__show_go_to_event_button;
        if (!nullable.HasValue)
          return false;
        return nullable.GetValueOrDefault();
      }
      set
      {
        // Like the other flags, the first assignment of false stores it, so the button flag is
        // then written as false.
        if (this.__pbn__show_go_to_event_button == value)
          return;
        this.__pbn__show_go_to_event_button = new bool?(value);
        this.OnPropertyChanged(nameof (show_go_to_event_button));
      }
    }

    public bool ShouldSerializeshow_go_to_event_button()
    {
      return this.__pbn__show_go_to_event_button.HasValue;
    }

    public void Resetshow_go_to_event_button()
    {
      this.__pbn__show_go_to_event_button = new bool?();
    }

    [ProtoMember(17)]
    public bool in_progress
    {
      get
      {
        bool? nullable = this.__pbn__in_progress;
        if (!nullable.HasValue)
          return false;
        return nullable.GetValueOrDefault();
      }
      set
      {
        // A null in_progress reads as false and is omitted; after Resetin_progress the field
        // behaves as if never assigned.
        if (this.__pbn__in_progress == value)
          return;
        this.__pbn__in_progress = new bool?(value);
        this.OnPropertyChanged(nameof (in_progress));
      }
    }

    public bool ShouldSerializein_progress()
    {
      return this.__pbn__in_progress.HasValue;
    }

    public void Resetin_progress()
    {
      this.__pbn__in_progress = new bool?();
    }
  }
}
