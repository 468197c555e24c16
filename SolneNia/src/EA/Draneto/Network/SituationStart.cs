/*
 * Defines the protobuf-net message sent when a situation starts: a required score and icon, ids
 * and times, audio keys, display settings, localized strings, boolean switches, an array of sim
 * ids and repeated participant, level, meter and job entries. Optional scalars use a nullable
 * backing field, so whether a field is present is tracked separately from its value. Each of these
 * has a ShouldSerialize method that protobuf-net consults before writing, and a Reset method that
 * clears the field without notifying. Nested messages and the id array are compared with
 * object.Equals before storing, and the four lists are get-only collections filled in place. Every
 * setter calls the inherited OnPropertyChanged with the wire name, but only when the stored value
 * changes.
 */
using EA.Draneto.Network;
using ProtoBuf;
using SolneNia.Shared;
using System;
using System.Collections.Generic;

namespace EA.Draneto.Network;

[ProtoContract]
public class SituationStart : BRADATOProtoBuf, IExtensible
{
    /// <summary>
    /// Holds wire fields that match no member, so a read-then-write round trip keeps them;
    /// protobuf-net reaches it through the explicit GetExtensionObject at the end of the class.
    /// </summary>
    private IExtension __pbn__extensionData;
    /// <summary>
    /// The score has no nullable backing field, so never set and 0 read the same; both are written
    /// because field 1 is IsRequired.
    /// </summary>
    private uint _score;
    private IconInfo _iconInfo;
    private OperationList _operationList;
    /// <summary>
    /// Each nullable field backs one optional scalar property: null means absent and is what the
    /// matching Reset method restores, while any stored value, including 0 or false, counts as
    /// present.
    /// </summary>
    private ulong? __pbn__end_time;
    private ulong? __pbn__situation_id;
    private SituationLevelUpdate _currentLevel;
    /// <summary>
    /// The array is held by reference: the setter stores the caller's array and the getter hands it
    /// out. Element edits through either reference therefore change what is serialized without any
    /// notification.
    /// </summary>
    private ulong[] _simIds;
    private ulong? __pbn__start_time;
    private ResourceKey _startAudioSting;
    private bool? __pbn__scoring_enabled;
    private bool? __pbn__is_active_career;
    private bool? __pbn__has_stayed_late;
    private uint? __pbn__display_type;
    private ulong? __pbn__linked_sim_id;
    private bool? __pbn__force_goals_enabled;
    private uint? __pbn__user_facing_type;
    private bool? __pbn__allow_non_prestige_events;
    private uint? __pbn__display_priority;
    private ulong? __pbn__display_delay;
    private bool? __pbn__from_load;
    private ulong? __pbn__situation_guid;
    private ResourceKey _backgroundAudio;
    private uint? __pbn__situation_display_flags;
    private uint? __pbn__situation_display_style;
    private LocalizedString _situationEndTimeString;
    private LocalizedString _cancelTooltipOverride;
    private ulong? __pbn__live_event_id;
    private uint? __pbn__pivotal_moment_background_style;
    private LocalizedString _situationDisplayDescription;
    private ulong? __pbn__tutorial_id;

    [ProtoMember(1, IsRequired = true)]
    public uint score
    {
        get
        {
            return _score;
        }
        set
        {
            if (_score == value)
            {
                return;
            }
            _score = value;
            OnPropertyChanged("score");
        }
    }
    [ProtoMember(3, IsRequired = true)]
    public IconInfo icon_info
    {
        get
        {
            return _iconInfo;
        }
        set
        {
            // object.Equals returns true for two nulls and otherwise uses IconInfo's own Equals,
            // so storing an equal instance is skipped and raises no notification.
            if (object.Equals(_iconInfo, value))
            {
                return;
            }
            _iconInfo = value;
            OnPropertyChanged("icon_info");
        }
    }
    [ProtoMember(5)]
    public OperationList operation_list
    {
        get
        {
            return _operationList;
        }
        set
        {
            if (object.Equals(_operationList, value))
            {
                return;
            }
            _operationList = value;
            OnPropertyChanged("operation_list");
        }
    }
    [ProtoMember(6)]
    public ulong end_time
    {
        get
        {
            if (__pbn__end_time != null)
            {
                return __pbn__end_time.GetValueOrDefault();
            }
            return 0uL;
        }
        set
        {
            // The setter compares the backing field, not the getter that reads 0 while unset.
            // Assigning 0 to an unset field therefore stores it, raises a notification and it is
            // written as 0.
            if (__pbn__end_time != value)
            {
                __pbn__end_time = value;
                OnPropertyChanged("end_time");
            }
        }
    }
    public bool ShouldSerializeend_time()
    {
        return __pbn__end_time != null;
    }
    /// <summary>
    /// Goes straight to the backing field, so no OnPropertyChanged is raised even when the visible
    /// value drops from nonzero to 0; every Reset method in this class behaves this way.
    /// </summary>
    public void Resetend_time()
    {
        __pbn__end_time = null;
    }
    [ProtoMember(7)]
    public ulong situation_id
    {
        get
        {
            if (__pbn__situation_id != null)
            {
                return __pbn__situation_id.GetValueOrDefault();
            }
            return 0uL;
        }
        set
        {
            if (__pbn__situation_id != value)
            {
                __pbn__situation_id = value;
                OnPropertyChanged("situation_id");
            }
        }
    }
    /// <summary>
    /// Only this method tells an unset id from an explicit 0, since both read as 0 through the
    /// getter.
    /// </summary>
    public bool ShouldSerializesituation_id()
    {
        return __pbn__situation_id != null;
    }
    public void Resetsituation_id()
    {
        __pbn__situation_id = null;
    }
    [ProtoMember(8)]
    public SituationLevelUpdate current_level
    {
        get
        {
            return _currentLevel;
        }
        set
        {
            if (object.Equals(_currentLevel, value))
            {
                return;
            }
            _currentLevel = value;
            OnPropertyChanged("current_level");
        }
    }
    /// <summary>
    /// Repeated fixed64 field: each id costs 8 bytes of payload regardless of size, and a null or
    /// empty array contributes nothing to the output.
    /// </summary>
    [ProtoMember(9, DataFormat = DataFormat.FixedSize)]
    public ulong[] sim_ids
    {
        get
        {
            return _simIds;
        }
        set
        {
            // Arrays do not override Equals, so this is reference equality. A new array with
            // identical contents is stored and notifies, while changing elements of the current
            // array notifies nothing.
            if (object.Equals(_simIds, value))
            {
                return;
            }
            _simIds = value;
            OnPropertyChanged("sim_ids");
        }
    }
    /// <summary>
    /// Get-only and created with the object, so it is never null. protobuf-net adds decoded entries
    /// to this same instance, and adding or removing entries raises no notification.
    /// </summary>
    [ProtoMember(10)]
    public List<SituationJobAssignment> sim_jobs { get; } = new List<SituationJobAssignment>();

    [ProtoMember(11)]
    public ulong start_time
    {
        get
        {
            if (__pbn__start_time != null)
            {
                return __pbn__start_time.GetValueOrDefault();
            }
            return 0uL;
        }
        set
        {
            if (__pbn__start_time != value)
            {
                __pbn__start_time = value;
                OnPropertyChanged("start_time");
            }
        }
    }
    /// <summary>
    /// Trace: on a new message start_time reads 0 and this returns false, so field 11 is omitted.
    /// Setting start_time to 500 stores it, notifies and makes it written. Resetstart_time returns
    /// it to null, so it reads 0 again with no notification.
    /// </summary>
    public bool ShouldSerializestart_time()
    {
        return __pbn__start_time != null;
    }
    public void Resetstart_time()
    {
        __pbn__start_time = null;
    }
    [ProtoMember(12)]
    public ResourceKey start_audio_sting
    {
        get
        {
            return _startAudioSting;
        }
        set
        {
            if (object.Equals(_startAudioSting, value))
            {
                return;
            }
            _startAudioSting = value;
            OnPropertyChanged("start_audio_sting");
        }
    }

    /// <summary>
    /// Booleans follow the same presence rule. Assigning false while the field is unset stores it,
    /// so it is written.
    /// </summary>
    [ProtoMember(13)]
    public bool scoring_enabled
    {
        get
        {
            if (__pbn__scoring_enabled != null)
            {
                return __pbn__scoring_enabled.GetValueOrDefault();
            }
            return false;
        }
        set
        {
            if (__pbn__scoring_enabled != value)
            {
                __pbn__scoring_enabled = value;
                OnPropertyChanged("scoring_enabled");
            }
        }
    }
    public bool ShouldSerializescoring_enabled()
    {
        return __pbn__scoring_enabled != null;
    }
    /// <summary>
    /// Afterwards the getter reads false and field 13 is omitted, the same as on a fresh message.
    /// </summary>
    public void Resetscoring_enabled()
    {
        __pbn__scoring_enabled = null;
    }
    [ProtoMember(14)]
    public bool is_active_career
    {
        get
        {
            if (__pbn__is_active_career != null)
            {
                return __pbn__is_active_career.GetValueOrDefault();
            }
            return false;
        }
        set
        {
            if (__pbn__is_active_career != value)
            {
                __pbn__is_active_career = value;
                OnPropertyChanged("is_active_career");
            }
        }
    }
    public bool ShouldSerializeis_active_career()
    {
        return __pbn__is_active_career != null;
    }
    public void Resetis_active_career()
    {
        __pbn__is_active_career = null;
    }
    [ProtoMember(15)]
    public bool has_stayed_late
    {
        get
        {
            if (__pbn__has_stayed_late != null)
            {
                return __pbn__has_stayed_late.GetValueOrDefault();
            }
            return false;
        }
        set
        {
            if (__pbn__has_stayed_late != value)
            {
                __pbn__has_stayed_late = value;
                OnPropertyChanged("has_stayed_late");
            }
        }
    }
    public bool ShouldSerializehas_stayed_late()
    {
        return __pbn__has_stayed_late != null;
    }
    public void Resethas_stayed_late()
    {
        __pbn__has_stayed_late = null;
    }
    /// <summary>
    /// Unset and 0 read the same through the getter; only ShouldSerializedisplay_type tells them
    /// apart.
    /// </summary>
    [ProtoMember(17)]
    public uint display_type
    {
        get
        {
            if (__pbn__display_type != null)
            {
                return __pbn__display_type.GetValueOrDefault();
            }
            return 0u;
        }
        set
        {
            if (__pbn__display_type != value)
            {
                __pbn__display_type = value;
                OnPropertyChanged("display_type");
            }
        }
    }
    public bool ShouldSerializedisplay_type()
    {
        return __pbn__display_type != null;
    }
    public void Resetdisplay_type()
    {
        __pbn__display_type = null;
    }
    /// <summary>
    /// Uses fixed64 like the other sim ids, so it always takes 8 bytes when present. A varint would
    /// take 1 byte for a value of 1 but 10 bytes for values at or above 2^63.
    /// </summary>
    [ProtoMember(18, DataFormat = DataFormat.FixedSize)]
    public ulong linked_sim_id
    {
        get
        {
            if (__pbn__linked_sim_id != null)
            {
                return __pbn__linked_sim_id.GetValueOrDefault();
            }
            return 0uL;
        }
        set
        {
            if (__pbn__linked_sim_id != value)
            {
                __pbn__linked_sim_id = value;
                OnPropertyChanged("linked_sim_id");
            }
        }
    }
    public bool ShouldSerializelinked_sim_id()
    {
        return __pbn__linked_sim_id != null;
    }
    public void Resetlinked_sim_id()
    {
        __pbn__linked_sim_id = null;
    }
    /// <summary>
    /// Works like the other booleans: an explicit false is stored and written, while
    /// Resetforce_goals_enabled makes it absent again.
    /// </summary>
    [ProtoMember(19)]
    public bool force_goals_enabled
    {
        get
        {
            if (__pbn__force_goals_enabled != null)
            {
                return __pbn__force_goals_enabled.GetValueOrDefault();
            }
            return false;
        }
        set
        {
            if (__pbn__force_goals_enabled != value)
            {
                __pbn__force_goals_enabled = value;
                OnPropertyChanged("force_goals_enabled");
            }
        }
    }
    public bool ShouldSerializeforce_goals_enabled()
    {
        return __pbn__force_goals_enabled != null;
    }
    public void Resetforce_goals_enabled()
    {
        __pbn__force_goals_enabled = null;
    }
    [ProtoMember(20)]
    public uint user_facing_type
    {
        get
        {
            if (__pbn__user_facing_type != null)
            {
                return __pbn__user_facing_type.GetValueOrDefault();
            }
            return 0u;
        }
        set
        {
            if (__pbn__user_facing_type != value)
            {
                __pbn__user_facing_type = value;
                OnPropertyChanged("user_facing_type");
            }
        }
    }
    public bool ShouldSerializeuser_facing_type()
    {
        return __pbn__user_facing_type != null;
    }
    public void Resetuser_facing_type()
    {
        __pbn__user_facing_type = null;
    }
    [ProtoMember(21)]
    public bool allow_non_prestige_events
    {
        get
        {
            if (__pbn__allow_non_prestige_events != null)
            {
                return __pbn__allow_non_prestige_events.GetValueOrDefault();
            }
            return false;
        }
        set
        {
            if (__pbn__allow_non_prestige_events != value)
            {
                __pbn__allow_non_prestige_events = value;
                OnPropertyChanged("allow_non_prestige_events");
            }
        }
    }
    public bool ShouldSerializeallow_non_prestige_events()
    {
        return __pbn__allow_non_prestige_events != null;
    }
    public void Resetallow_non_prestige_events()
    {
        __pbn__allow_non_prestige_events = null;
    }
    [ProtoMember(22)]
    public uint display_priority
    {
        get
        {
            if (__pbn__display_priority != null)
            {
                return __pbn__display_priority.GetValueOrDefault();
            }
            return 0u;
        }
        set
        {
            if (__pbn__display_priority != value)
            {
                __pbn__display_priority = value;
                OnPropertyChanged("display_priority");
            }
        }
    }
    public bool ShouldSerializedisplay_priority()
    {
        return __pbn__display_priority != null;
    }
    public void Resetdisplay_priority()
    {
        __pbn__display_priority = null;
    }
    /// <summary>
    /// Written as a varint, so small delays are short on the wire, and it is omitted entirely while
    /// unset.
    /// </summary>
    [ProtoMember(23)]
    public ulong display_delay
    {
        get
        {
            if (__pbn__display_delay != null)
            {
                return __pbn__display_delay.GetValueOrDefault();
            }
            return 0uL;
        }
        set
        {
            if (__pbn__display_delay != value)
            {
                __pbn__display_delay = value;
                OnPropertyChanged("display_delay");
            }
        }
    }
    public bool ShouldSerializedisplay_delay()
    {
        return __pbn__display_delay != null;
    }
    public void Resetdisplay_delay()
    {
        __pbn__display_delay = null;
    }
    [ProtoMember(24)]
    public bool from_load
    {
        get
        {
            if (__pbn__from_load != null)
            {
                return __pbn__from_load.GetValueOrDefault();
            }
            return false;
        }
        set
        {
            if (__pbn__from_load != value)
            {
                __pbn__from_load = value;
                OnPropertyChanged("from_load");
            }
        }
    }
    public bool ShouldSerializefrom_load()
    {
        return __pbn__from_load != null;
    }
    public void Resetfrom_load()
    {
        __pbn__from_load = null;
    }
    /// <summary>
    /// Encoded as a varint, unlike the fixed64 ids. A value of 300 takes 2 bytes, values from 2^56
    /// up to just below 2^63 take 9, and larger ones take 10.
    /// </summary>
    [ProtoMember(25)]
    public ulong situation_guid
    {
        get
        {
            if (__pbn__situation_guid != null)
            {
                return __pbn__situation_guid.GetValueOrDefault();
            }
            return 0uL;
        }
        set
        {
            if (__pbn__situation_guid != value)
            {
                __pbn__situation_guid = value;
                OnPropertyChanged("situation_guid");
            }
        }
    }

    public bool ShouldSerializesituation_guid()
    {
        return __pbn__situation_guid != null;
    }
    public void Resetsituation_guid()
    {
        __pbn__situation_guid = null;
    }
    [ProtoMember(26)]
    public ResourceKey background_audio
    {
        get
        {
            return _backgroundAudio;
        }
        set
        {
            if (object.Equals(_backgroundAudio, value))
            {
                return;
            }
            _backgroundAudio = value;
            OnPropertyChanged("background_audio");
        }
    }
    /// <summary>
    /// The setter compares whole numbers, so assigning the same value again raises no notification,
    /// whichever bits it holds.
    /// </summary>
    [ProtoMember(27)]
    public uint situation_display_flags
    {
        get
        {
            if (__pbn__situation_display_flags != null)
            {
                return __pbn__situation_display_flags.GetValueOrDefault();
            }
            return 0u;
        }
        set
        {
            if (__pbn__situation_display_flags != value)
            {
                __pbn__situation_display_flags = value;
                OnPropertyChanged("situation_display_flags");
            }
        }
    }
    public bool ShouldSerializesituation_display_flags()
    {
        return __pbn__situation_display_flags != null;
    }
    public void Resetsituation_display_flags()
    {
        __pbn__situation_display_flags = null;
    }
    [ProtoMember(28)]
    public uint situation_display_style
    {
        get
        {
            if (__pbn__situation_display_style != null)
            {
                return __pbn__situation_display_style.GetValueOrDefault();
            }
            return 0u;
        }
        set
        {
            if (__pbn__situation_display_style != value)
            {
                __pbn__situation_display_style = value;
                OnPropertyChanged("situation_display_style");
            }
        }
    }
    public bool ShouldSerializesituation_display_style()
    {
        return __pbn__situation_display_style != null;
    }
    public void Resetsituation_display_style()
    {
        __pbn__situation_display_style = null;
    }
    /// <summary>
    /// Like the other nested messages, this has no presence flag of its own: a null reference is
    /// what leaves field 29 out.
    /// </summary>
    [ProtoMember(29)]
    public LocalizedString situation_end_time_string
    {
        get
        {
            return _situationEndTimeString;
        }
        set
        {
            if (object.Equals(_situationEndTimeString, value))
            {
                return;
            }
            _situationEndTimeString = value;
            OnPropertyChanged("situation_end_time_string");
        }
    }

    [ProtoMember(30)]
    public LocalizedString cancel_tooltip_override
    {
        get
        {
            return _cancelTooltipOverride;
        }
        set
        {
            if (object.Equals(_cancelTooltipOverride, value))
            {
                return;
            }
            _cancelTooltipOverride = value;
            OnPropertyChanged("cancel_tooltip_override");
        }
    }
    [ProtoMember(31)]
    public ulong live_event_id
    {
        get
        {
            if (__pbn__live_event_id != null)
            {
                return __pbn__live_event_id.GetValueOrDefault();
            }
            return 0uL;
        }
        set
        {
            if (__pbn__live_event_id != value)
            {
                __pbn__live_event_id = value;
                OnPropertyChanged("live_event_id");
            }
        }
    }
    public bool ShouldSerializelive_event_id()
    {
        return __pbn__live_event_id != null;
    }
    public void Resetlive_event_id()
    {
        __pbn__live_event_id = null;
    }
    [ProtoMember(32)]
    public uint pivotal_moment_background_style
    {
        get
        {
            if (__pbn__pivotal_moment_background_style != null)
            {
                return __pbn__pivotal_moment_background_style.GetValueOrDefault();
            }
            return 0u;
        }
        set
        {
            if (__pbn__pivotal_moment_background_style != value)
            {
                __pbn__pivotal_moment_background_style = value;
                OnPropertyChanged("pivotal_moment_background_style");
            }
        }
    }
    public bool ShouldSerializepivotal_moment_background_style()
    {
        return __pbn__pivotal_moment_background_style != null;
    }
    public void Resetpivotal_moment_background_style()
    {
        __pbn__pivotal_moment_background_style = null;
    }
    [ProtoMember(33)]
    public LocalizedString situation_display_description
    {
        get
        {
            return _situationDisplayDescription;
        }
        set
        {
            if (object.Equals(_situationDisplayDescription, value))
            {
                return;
            }
            _situationDisplayDescription = value;
            OnPropertyChanged("situation_display_description");
        }
    }
    [ProtoMember(34)]
    public ulong tutorial_id
    {
        get
        {
            if (__pbn__tutorial_id != null)
            {
                return __pbn__tutorial_id.GetValueOrDefault();
            }
            return 0uL;
        }
        set
        {
            if (__pbn__tutorial_id != value)
            {
                __pbn__tutorial_id = value;
                OnPropertyChanged("tutorial_id");
            }
        }
    }
    /// <summary>
    /// protobuf-net skips field 34 when this returns false, which holds only on a fresh message or
    /// after Resettutorial_id.
    /// </summary>
    public bool ShouldSerializetutorial_id()
    {
        return __pbn__tutorial_id != null;
    }
    public void Resettutorial_id()
    {
        __pbn__tutorial_id = null;
    }

    /// <summary>
    /// The repeated fields 2, 4 and 16 are declared after the rest. protobuf-net matches members by
    /// field number, so their position in the class does not affect reading or writing them.
    /// </summary>
    [ProtoMember(2)]
    public List<SituationSimScore> participants { get; } = new List<SituationSimScore>();

    [ProtoMember(4)]
    public List<SituationLevelData> level_data { get; } = new List<SituationLevelData>();

    [ProtoMember(16)]
    public List<SituationMeterData> meter_data { get; } = new List<SituationMeterData>();

    /// <summary>
    /// With createIfMissing false this can return null when no unknown fields were read; with true
    /// it creates and stores the extension object first.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }
}
