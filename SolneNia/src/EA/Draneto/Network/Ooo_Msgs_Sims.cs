/*
 * Declares protobuf-net message contracts for several simulation notifications, each a data holder
 * whose only logic is change notification through the base type's OnPropertyChanged. Optional
 * scalar and enum members keep a nullable backing field, so an unset value and an explicit zero
 * stay distinct: the getter substitutes a fallback, ShouldSerialize reports whether a value was
 * assigned, and Reset clears it. Required members use plain fields and are written every time, and
 * nested-message members are left out of the output when null. BuffUpdate carries a list of
 * MotiveOverlay items. Each class also keeps an extension store, so fields it does not declare
 * survive a read followed by a write.
 */
#region Imports

using ProtoBuf;
using ProtoBuf.Meta;
using SolneNia.Shared;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DRASANEX.Draneto.Network;

#endregion

namespace EA.Draneto.Network
{
    #region Messages

    /// <summary>
    /// Holds one balloon message. Its optional scalars track presence, so a receiver can tell "not
    /// sent" from "sent as zero" only through the ShouldSerialize methods, not through the
    /// properties.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public class AddBalloon : SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// This explicit IExtensible implementation lets protobuf-net keep fields the contract does
        /// not declare. The store is created only when createIfMissing is true, so a message
        /// without unknown fields leaves it null.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        private global::ProtoBuf.IExtension __pbn__extensionData;


        /// <summary>
        /// The numeric values, not the names, are what go on the wire. Renumbering or reusing a
        /// value changes how already-encoded messages are read.
        /// </summary>
        [global::ProtoBuf.ProtoContract]
        public enum BalloonType
        {
            [global::ProtoBuf.ProtoEnum(Name = @"THOUGHT_TYPE")]
            THOUGHT_TYPE = 0,
            [global::ProtoBuf.ProtoEnum(Name = @"SPEECH_TYPE")]
            SPEECH_TYPE = 1,
            [global::ProtoBuf.ProtoEnum(Name = @"DISTRESS_TYPE")]
            DISTRESS_TYPE = 2,
            [global::ProtoBuf.ProtoEnum(Name = @"SENTIMENT_TYPE")]
            SENTIMENT_TYPE = 3,
            [global::ProtoBuf.ProtoEnum(Name = @"SENTIMENT_INFANT_TYPE")]
            SENTIMENT_INFANT_TYPE = 4,
        }
        /// <summary>
        /// Nothing in this type ranks these priorities. Their only meaning here is the number
        /// written for the priority member, and 0 is also the fallback when that member is absent.
        /// </summary>
        [global::ProtoBuf.ProtoContract]
        public enum BalloonPriority
        {
            [global::ProtoBuf.ProtoEnum(Name = @"MOTIVE_FAILURE_PRIORITY")]
            MOTIVE_FAILURE_PRIORITY = 0,
            [global::ProtoBuf.ProtoEnum(Name = @"SPEECH_PRIORITY")]
            SPEECH_PRIORITY = 1,
            [global::ProtoBuf.ProtoEnum(Name = @"THOUGHT_PRIORITY")]
            THOUGHT_PRIORITY = 2,
            [global::ProtoBuf.ProtoEnum(Name = @"SENTIMENT_PRIORITY")]
            SENTIMENT_PRIORITY = 3,
            [global::ProtoBuf.ProtoEnum(Name = @"SENTIMENT_INFANT_PRIORITY")]
            SENTIMENT_INFANT_PRIORITY = 4,
        }

        private ulong? __pbn__sim_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"sim_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong sim_id
        {
            get => __pbn__sim_id ?? default(ulong);
            set
            {
                // The check reads the backing field, not the getter that yields 0 while the field
                // is unset. So assigning 0 to an unset sim_id stores it: a notification is raised
                // and it is written.
                if (__pbn__sim_id == value)
                    return;
                __pbn__sim_id = value;
                OnPropertyChanged(nameof(sim_id));
            }
        }
        /// <summary>
        /// protobuf-net calls this to decide whether to write the member. It turns true after any
        /// assignment, including 0, and stays false on a new instance or after Resetsim_id.
        /// </summary>
        public bool ShouldSerializesim_id() => __pbn__sim_id != null;
        /// <summary>
        /// Clearing the field makes the getter return 0 again and drops the member from output, but
        /// unlike the setter it raises no change notification.
        /// </summary>
        public void Resetsim_id() => __pbn__sim_id = null;

        private ResourceKey __pbn__icon;
        /// <summary>
        /// No member of this contract uses field number 2, so the numbers run 1, then 3 to 12. A
        /// new member must take a number not already used here.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"icon")]
        public ResourceKey icon
        {
            get => __pbn__icon;
            set
            {
                // object.Equals treats two nulls as equal and otherwise defers to the key type's
                // own Equals. Reassigning an equal key therefore stores nothing and raises no
                // notification.
                if (object.Equals(__pbn__icon, value))
                    return;
                __pbn__icon = value;
                OnPropertyChanged(nameof(icon));
            }
        }

        private ulong? __pbn__icon_sim_id;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"icon_sim_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong icon_sim_id
        {
            // The value is tracked separately from sim_id, so setting one leaves the other's
            // presence untouched. Each one's own ShouldSerialize decides whether it is written.
            get => __pbn__icon_sim_id ?? default(ulong);
            set
            {
                if (__pbn__icon_sim_id == value)
                    return;
                __pbn__icon_sim_id = value;
                OnPropertyChanged(nameof(icon_sim_id));
            }
        }
        public bool ShouldSerializeicon_sim_id() => __pbn__icon_sim_id != null;
        public void Reseticon_sim_id() => __pbn__icon_sim_id = null;

        private ResourceKey __pbn__overlay;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"overlay")]
        public ResourceKey overlay
        {
            get => __pbn__overlay;
            set
            {
                if (object.Equals(__pbn__overlay, value))
                    return;
                __pbn__overlay = value;
                OnPropertyChanged(nameof(overlay));
            }
        }

        private BalloonType? __pbn__type;
        /// <summary>
        /// The getter's fallback and the DefaultValue attribute both name THOUGHT_TYPE. If either
        /// is changed alone, an absent field would read differently from the declared default.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(BalloonType.THOUGHT_TYPE)]
        public BalloonType type
        {
            get => __pbn__type ?? BalloonType.THOUGHT_TYPE;
            set
            {
                // The getter falls back to THOUGHT_TYPE; assigning THOUGHT_TYPE to an unset field
                // stores it, so it is written.
                if (__pbn__type == value)
                    return;
                __pbn__type = value;
                OnPropertyChanged(nameof(type));
            }
        }
        public bool ShouldSerializetype() => __pbn__type != null;
        public void Resettype() => __pbn__type = null;

        private BalloonPriority? __pbn__priority;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"priority", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(BalloonPriority.MOTIVE_FAILURE_PRIORITY)]
        public BalloonPriority priority
        {
            // A received balloon with no priority field reports MOTIVE_FAILURE_PRIORITY (0).
            // ShouldSerializepriority stays false, so writing that same object out again still
            // leaves the field out.
            get => __pbn__priority ?? BalloonPriority.MOTIVE_FAILURE_PRIORITY;
            set
            {
                if (__pbn__priority == value)
                    return;
                __pbn__priority = value;
                OnPropertyChanged(nameof(priority));
            }
        }
        public bool ShouldSerializepriority() => __pbn__priority != null;
        public void Resetpriority() => __pbn__priority = null;

        private float? __pbn__duration;
        /// <summary>
        /// FixedSize writes the float as four bytes whenever it is present, whatever its value.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"duration", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float duration
        {
            get => __pbn__duration ?? default(float);
            set
            {
                // NaN never compares equal to anything, itself included. Assigning NaN therefore
                // stores it and raises a notification every time, even when NaN is already held.
                if (__pbn__duration == value)
                    return;
                __pbn__duration = value;
                OnPropertyChanged(nameof(duration));
            }
        }
        public bool ShouldSerializeduration() => __pbn__duration != null;
        public void Resetduration() => __pbn__duration = null;

        private ManagerObjectId __pbn__icon_object;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"icon_object")]
        public ManagerObjectId icon_object
        {
            get => __pbn__icon_object;
            set
            {
                if (object.Equals(__pbn__icon_object, value))
                    return;
                __pbn__icon_object = value;
                OnPropertyChanged(nameof(icon_object));
            }
        }

        /// <summary>
        /// This nested-message member has no presence pair: null means absent, and nothing is
        /// written for field 10.
        /// </summary>
        private IconInfo __pbn__category_icon;
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"category_icon")]
        public IconInfo category_icon
        {
            get => __pbn__category_icon;
            set
            {
                if (object.Equals(__pbn__category_icon, value))
                    return;
                __pbn__category_icon = value;
                OnPropertyChanged(nameof(category_icon));
            }
        }

        private Vector3 __pbn__view_offset_override;
        /// <summary>
        /// Reference members such as this one have no Reset method. Assigning null is the way to
        /// stop the field being written, and it raises a notification when a value was held.
        /// </summary>
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"view_offset_override")]
        public Vector3 view_offset_override
        {
            get => __pbn__view_offset_override;
            set
            {
                if (object.Equals(__pbn__view_offset_override, value))
                    return;
                __pbn__view_offset_override = value;
                OnPropertyChanged(nameof(view_offset_override));
            }
        }

        private RelationshipTrack __pbn__rel_track;
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"rel_track")]
        public RelationshipTrack rel_track
        {
            get => __pbn__rel_track;
            set
            {
                if (object.Equals(__pbn__rel_track, value))
                    return;
                __pbn__rel_track = value;
                OnPropertyChanged(nameof(rel_track));
            }
        }
    }

    /// <summary>
    /// Carries ids, a bone index and two offsets, with the same presence scheme as the balloon
    /// message. The three scalars fall back to 0 when unset, and the two offsets are absent when
    /// null.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public class ReslotPlumbbob : SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        private global::ProtoBuf.IExtension __pbn__extensionData;

        private ulong? __pbn__sim_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"sim_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong sim_id
        {
            get => __pbn__sim_id ?? default(ulong);
            set
            {
                if (__pbn__sim_id == value)
                    return;
                __pbn__sim_id = value;
                OnPropertyChanged(nameof(sim_id));
            }
        }
        public bool ShouldSerializesim_id() => __pbn__sim_id != null;
        public void Resetsim_id() => __pbn__sim_id = null;

        private ulong? __pbn__obj_id;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"obj_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong obj_id
        {
            get => __pbn__obj_id ?? default(ulong);
            set
            {
                // An unset obj_id reads as 0, so through the property an absent id and an explicit
                // 0 look the same. ShouldSerializeobj_id is what tells them apart.
                if (__pbn__obj_id == value)
                    return;
                __pbn__obj_id = value;
                OnPropertyChanged(nameof(obj_id));
            }
        }
        public bool ShouldSerializeobj_id() => __pbn__obj_id != null;
        public void Resetobj_id() => __pbn__obj_id = null;

        private uint? __pbn__bone;
        /// <summary>
        /// The bone index is written as a varint: the value part of 5 takes one byte and that of
        /// 300 takes two.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"bone", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint bone
        {
            get => __pbn__bone ?? default(uint);
            set
            {
                if (__pbn__bone == value)
                    return;
                __pbn__bone = value;
                OnPropertyChanged(nameof(bone));
            }
        }
        public bool ShouldSerializebone() => __pbn__bone != null;
        public void Resetbone() => __pbn__bone = null;

        private Vector3 __pbn__offset;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"offset")]
        public Vector3 offset
        {
            get => __pbn__offset;
            set
            {
                // Both offsets use object.Equals, so reassigning an offset that compares equal
                // leaves the field as it is and raises no notification.
                if (object.Equals(__pbn__offset, value))
                    return;
                __pbn__offset = value;
                OnPropertyChanged(nameof(offset));
            }
        }

        private Vector3 __pbn__balloon_view_offset;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"balloon_view_offset")]
        public Vector3 balloon_view_offset
        {
            get => __pbn__balloon_view_offset;
            set
            {
                if (object.Equals(__pbn__balloon_view_offset, value))
                    return;
                __pbn__balloon_view_offset = value;
                OnPropertyChanged(nameof(balloon_view_offset));
            }
        }
    }

    /// <summary>
    /// Only buff_id is required. Every other scalar tracks presence, and the nested list of motive
    /// overlays is written item by item.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public class BuffUpdate : SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        private global::ProtoBuf.IExtension __pbn__extensionData;


        [global::ProtoBuf.ProtoContract]
        public enum BuffDisplayType
        {
            [global::ProtoBuf.ProtoEnum(Name = @"DEFAULT")]
            DEFAULT = 0,
            [global::ProtoBuf.ProtoEnum(Name = @"BURNOUT")]
            BURNOUT = 1,
        }

        /// <summary>
        /// This field is non-nullable because the member is required. There is no ShouldSerialize
        /// or Reset pair, and protobuf-net writes the value even when it is 0.
        /// </summary>
        private ulong __pbn__buff_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"buff_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong buff_id
        {
            get => __pbn__buff_id;
            set
            {
                // On a new instance the field already holds 0, so assigning 0 first returns early
                // and raises no notification, unlike the optional members around it.
                if (__pbn__buff_id == value)
                    return;
                __pbn__buff_id = value;
                OnPropertyChanged(nameof(buff_id));
            }
        }

        private ulong? __pbn__sim_id;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"sim_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong sim_id
        {
            get => __pbn__sim_id ?? default(ulong);
            set
            {
                if (__pbn__sim_id == value)
                    return;
                __pbn__sim_id = value;
                OnPropertyChanged(nameof(sim_id));
            }
        }
        public bool ShouldSerializesim_id() => __pbn__sim_id != null;
        public void Resetsim_id() => __pbn__sim_id = null;

        private LocalizedString __pbn__reason;
        /// <summary>
        /// Field number 3 is not used by any member of this contract; reason takes number 4.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"reason")]
        public LocalizedString reason
        {
            get => __pbn__reason;
            set
            {
                if (object.Equals(__pbn__reason, value))
                    return;
                __pbn__reason = value;
                OnPropertyChanged(nameof(reason));
            }
        }

        private ulong? __pbn__timeout;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"timeout", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong timeout
        {
            get => __pbn__timeout ?? default(ulong);
            set
            {
                if (__pbn__timeout == value)
                    return;
                __pbn__timeout = value;
                OnPropertyChanged(nameof(timeout));
            }
        }
        public bool ShouldSerializetimeout() => __pbn__timeout != null;
        public void Resettimeout() => __pbn__timeout = null;

        private bool? __pbn__is_mood_buff;
        /// <summary>
        /// The flag is written as a varint 0 or 1 once assigned. An explicitly assigned false is
        /// sent, while a never-assigned flag is omitted and reads as false.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"is_mood_buff", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public bool is_mood_buff
        {
            get => __pbn__is_mood_buff ?? default(bool);
            set
            {
                if (__pbn__is_mood_buff == value)
                    return;
                __pbn__is_mood_buff = value;
                OnPropertyChanged(nameof(is_mood_buff));
            }
        }
        public bool ShouldSerializeis_mood_buff() => __pbn__is_mood_buff != null;
        public void Resetis_mood_buff() => __pbn__is_mood_buff = null;

        private BuffProgressArrow? __pbn__buff_progress;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"buff_progress", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(BuffProgressArrow.BUFF_PROGRESS_NONE)]
        public BuffProgressArrow buff_progress
        {
            // When the member is absent, the getter reports BUFF_PROGRESS_NONE, matching the
            // DefaultValue attribute.
            get => __pbn__buff_progress ?? BuffProgressArrow.BUFF_PROGRESS_NONE;
            set
            {
                if (__pbn__buff_progress == value)
                    return;
                __pbn__buff_progress = value;
                OnPropertyChanged(nameof(buff_progress));
            }
        }
        public bool ShouldSerializebuff_progress() => __pbn__buff_progress != null;
        public void Resetbuff_progress() => __pbn__buff_progress = null;

        private ulong? __pbn__commodity_guid;
        /// <summary>
        /// FixedSize writes the guid as eight bytes every time. A guid of 1 takes eight bytes where
        /// a varint would take one, and a value with its top bit set takes eight where a varint
        /// would take ten.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"commodity_guid", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong commodity_guid
        {
            get => __pbn__commodity_guid ?? default(ulong);
            set
            {
                if (__pbn__commodity_guid == value)
                    return;
                __pbn__commodity_guid = value;
                OnPropertyChanged(nameof(commodity_guid));
            }
        }
        public bool ShouldSerializecommodity_guid() => __pbn__commodity_guid != null;
        public void Resetcommodity_guid() => __pbn__commodity_guid = null;

        private float? __pbn__rate_multiplier;
        /// <summary>
        /// An unset multiplier reads as 1, not 0. Assigning 1f or 0f while unset marks the field
        /// set and writes it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"rate_multiplier", DataFormat = global::ProtoBuf.DataFormat.FixedSize), global::System.ComponentModel.DefaultValue(1f)]
        public float rate_multiplier
        {
            get => __pbn__rate_multiplier ?? 1f;
            set
            {
                if (__pbn__rate_multiplier == value)
                    return;
                __pbn__rate_multiplier = value;
                OnPropertyChanged(nameof(rate_multiplier));
            }
        }
        /// <summary>
        /// This returns true after any assignment, so even the default 1f is sent once it has been
        /// set, and a receiver then sees the field as present.
        /// </summary>
        public bool ShouldSerializerate_multiplier() => __pbn__rate_multiplier != null;
        public void Resetrate_multiplier() => __pbn__rate_multiplier = null;

        /// <summary>
        /// The list is created with the instance and never replaced. Callers add, remove or clear
        /// items in place, and protobuf-net fills it on read by adding to what it already holds.
        /// Changes to the items raise no notification, and an empty list writes nothing.
        /// </summary>
        private readonly List<MotiveOverlay> __pbn__motive_overlays = new List<MotiveOverlay>();
        /// <summary>
        /// Field 12 is declared ahead of 10 and 11. The field numbers, not the declaration order,
        /// fix where each value sits on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(12, Name = @"motive_overlays")]
        public List<MotiveOverlay> motive_overlays => __pbn__motive_overlays;

        private ulong? __pbn__mood_type_override;
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"mood_type_override", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong mood_type_override
        {
            // An unset override reads as 0, the same as an explicit 0, so readers must use
            // ShouldSerializemood_type_override to tell them apart.
            get => __pbn__mood_type_override ?? default(ulong);
            set
            {
                if (__pbn__mood_type_override == value)
                    return;
                __pbn__mood_type_override = value;
                OnPropertyChanged(nameof(mood_type_override));
            }
        }
        public bool ShouldSerializemood_type_override() => __pbn__mood_type_override != null;
        public void Resetmood_type_override() => __pbn__mood_type_override = null;

        private ulong? __pbn__transition_into_buff_id;
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"transition_into_buff_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong transition_into_buff_id
        {
            get => __pbn__transition_into_buff_id ?? default(ulong);
            set
            {
                if (__pbn__transition_into_buff_id == value)
                    return;
                __pbn__transition_into_buff_id = value;
                OnPropertyChanged(nameof(transition_into_buff_id));
            }
        }
        public bool ShouldSerializetransition_into_buff_id() => __pbn__transition_into_buff_id != null;
        public void Resettransition_into_buff_id() => __pbn__transition_into_buff_id = null;

        private uint? __pbn__update_type;
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"update_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint update_type
        {
            // update_type is a raw number with no enum behind it. An unset value reads as 0, and
            // any uint is accepted unchanged.
            get => __pbn__update_type ?? default(uint);
            set
            {
                if (__pbn__update_type == value)
                    return;
                __pbn__update_type = value;
                OnPropertyChanged(nameof(update_type));
            }
        }
        public bool ShouldSerializeupdate_type() => __pbn__update_type != null;
        public void Resetupdate_type() => __pbn__update_type = null;

        private BuffDisplayType? __pbn__display_type;
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name = @"display_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(BuffDisplayType.DEFAULT)]
        public BuffDisplayType display_type
        {
            // An absent display type reads as DEFAULT (0), matching the DefaultValue attribute. An
            // explicitly assigned DEFAULT is still written.
            get => __pbn__display_type ?? BuffDisplayType.DEFAULT;
            set
            {
                if (__pbn__display_type == value)
                    return;
                __pbn__display_type = value;
                OnPropertyChanged(nameof(display_type));
            }
        }
        public bool ShouldSerializedisplay_type() => __pbn__display_type != null;
        public void Resetdisplay_type() => __pbn__display_type = null;

        private LocalizedString __pbn__pack_specific_description;
        /// <summary>
        /// Field 15 is a nested message like reason at field 4, and is left out of the output when
        /// null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name = @"pack_specific_description")]
        public LocalizedString pack_specific_description
        {
            get => __pbn__pack_specific_description;
            set
            {
                if (object.Equals(__pbn__pack_specific_description, value))
                    return;
                __pbn__pack_specific_description = value;
                OnPropertyChanged(nameof(pack_specific_description));
            }
        }
    }

    /// <summary>
    /// Element type of BuffUpdate.motive_overlays. Each item has one required overlay type, always
    /// written, and an optional fixed-width guid.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public class MotiveOverlay : SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        private global::ProtoBuf.IExtension __pbn__extensionData;

        /// <summary>
        /// This required enum has no presence tracking. An item built without assigning it is
        /// written with the enum's zero value.
        /// </summary>
        private MotiveOverlayType __pbn__overlay_type;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"overlay_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public MotiveOverlayType overlay_type
        {
            get => __pbn__overlay_type;
            set
            {
                if (__pbn__overlay_type == value)
                    return;
                __pbn__overlay_type = value;
                OnPropertyChanged(nameof(overlay_type));
            }
        }

        private ulong? __pbn__commodity_guid;
        /// <summary>
        /// As in BuffUpdate, FixedSize makes the guid take eight bytes whenever it has been
        /// assigned.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"commodity_guid", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong commodity_guid
        {
            get => __pbn__commodity_guid ?? default(ulong);
            set
            {
                if (__pbn__commodity_guid == value)
                    return;
                __pbn__commodity_guid = value;
                OnPropertyChanged(nameof(commodity_guid));
            }
        }
        public bool ShouldSerializecommodity_guid() => __pbn__commodity_guid != null;
        public void Resetcommodity_guid() => __pbn__commodity_guid = null;
    }

    /// <summary>
    /// Its single sim_id is required, so unlike the optional sim_id members elsewhere it has no
    /// presence state, and 0 is written when nothing was assigned.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public class BuffClearAll : SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        private global::ProtoBuf.IExtension __pbn__extensionData;

        private ulong __pbn__sim_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"sim_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong sim_id
        {
            get => __pbn__sim_id;
            set
            {
                if (__pbn__sim_id == value)
                    return;
                __pbn__sim_id = value;
                OnPropertyChanged(nameof(sim_id));
            }
        }
    }

    /// <summary>
    /// Its one required id is always written; a new instance sends 0.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public class TutorialUpdate : SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        private global::ProtoBuf.IExtension __pbn__extensionData;

        private ulong __pbn__tutorial_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"tutorial_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong tutorial_id
        {
            get => __pbn__tutorial_id;
            set
            {
                if (__pbn__tutorial_id == value)
                    return;
                __pbn__tutorial_id = value;
                OnPropertyChanged(nameof(tutorial_id));
            }
        }
    }

    /// <summary>
    /// The array has no ShouldSerialize pair, so null writes nothing. Because IsPacked is not set,
    /// each id is written as its own tagged varint.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public class TutorialViewedList : SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        private global::ProtoBuf.IExtension __pbn__extensionData;

        /// <summary>
        /// A new instance holds null rather than an empty array, so code that reads tutorial_ids
        /// before any assignment must handle null.
        /// </summary>
        private ulong[] __pbn__tutorial_ids;
        [global::ProtoBuf.ProtoMember(1, Name = @"tutorial_ids", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong[] tutorial_ids
        {
            get => __pbn__tutorial_ids;
            set
            {
                // object.Equals compares arrays by reference. A new array with the same ids is
                // still stored and raises a notification, and changing elements in place raises
                // none.
                if (object.Equals(__pbn__tutorial_ids, value))
                    return;
                __pbn__tutorial_ids = value;
                OnPropertyChanged(nameof(tutorial_ids));
            }
        }
    }

    /// <summary>
    /// Pairs two required members, which are always written, with two optional ones that track
    /// presence.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public class MemoryTriggerUpdate : SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        private global::ProtoBuf.IExtension __pbn__extensionData;

        private ulong __pbn__sim_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"sim_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong sim_id
        {
            get => __pbn__sim_id;
            set
            {
                if (__pbn__sim_id == value)
                    return;
                __pbn__sim_id = value;
                OnPropertyChanged(nameof(sim_id));
            }
        }

        private bool __pbn__trigger_memory;
        /// <summary>
        /// This required bool is written even when false, so a message built without setting it
        /// sends false.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"trigger_memory", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public bool trigger_memory
        {
            get => __pbn__trigger_memory;
            set
            {
                // Because the field starts false, assigning false first returns early with no
                // notification.
                if (__pbn__trigger_memory == value)
                    return;
                __pbn__trigger_memory = value;
                OnPropertyChanged(nameof(trigger_memory));
            }
        }

        private ulong? __pbn__timeout;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"timeout", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong timeout
        {
            // timeout and memory_id fall back to 0 when unset; only their ShouldSerialize methods
            // show whether they were sent.
            get => __pbn__timeout ?? default(ulong);
            set
            {
                if (__pbn__timeout == value)
                    return;
                __pbn__timeout = value;
                OnPropertyChanged(nameof(timeout));
            }
        }
        public bool ShouldSerializetimeout() => __pbn__timeout != null;
        public void Resettimeout() => __pbn__timeout = null;

        private ulong? __pbn__memory_id;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"memory_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong memory_id
        {
            get => __pbn__memory_id ?? default(ulong);
            set
            {
                if (__pbn__memory_id == value)
                    return;
                __pbn__memory_id = value;
                OnPropertyChanged(nameof(memory_id));
            }
        }
        public bool ShouldSerializememory_id() => __pbn__memory_id != null;
        public void Resetmemory_id() => __pbn__memory_id = null;
    }

    /// <summary>
    /// Carries a single optional signed amount.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public class SetLoan : SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        private global::ProtoBuf.IExtension __pbn__extensionData;

        private int? __pbn__amount;
        /// <summary>
        /// With TwosComplement a negative int is sign-extended to 64 bits before varint encoding:
        /// -1 takes ten bytes on the wire, while 1 takes one.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"amount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int amount
        {
            get => __pbn__amount ?? default(int);
            set
            {
                // Assigning 0 to an unset amount stores it, so an explicit zero is sent.
                if (__pbn__amount == value)
                    return;
                __pbn__amount = value;
                OnPropertyChanged(nameof(amount));
            }
        }
        /// <summary>
        /// This is true after any assignment, including the zero noted in the setter, and false on
        /// a new instance or after Resetamount.
        /// </summary>
        public bool ShouldSerializeamount() => __pbn__amount != null;
        public void Resetamount() => __pbn__amount = null;
    }
    #endregion
}
