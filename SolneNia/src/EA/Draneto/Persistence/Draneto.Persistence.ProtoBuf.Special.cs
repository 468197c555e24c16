/*
 * Defines protobuf-net message contracts for persisted state: rabbit hole records, narratives with
 * their progression entries, a narrative service record, scheduled event callbacks, and
 * organizations with their members and events. Each optional scalar sits in a nullable backing
 * field. Its property reads a default while that field is null, its ShouldSerialize method tells
 * protobuf-net whether to write it, and its Reset method nulls it again without raising a change.
 * Setters return early on a value equal to the stored field, and otherwise store it and call the
 * inherited OnPropertyChanged with the wire name. Repeated numbers are plain arrays, nested
 * messages live in read-only lists filled in place, and each class keeps unknown fields in its own
 * extension object.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace EA.Draneto.Persistence
{
    /// <summary>
    /// One persisted rabbit hole record, tags 1 to 10. Scalar members follow the nullable-field
    /// pattern, and the three id arrays hold sim and rabbit hole ids.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class RabbitHoleData : SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Holds fields read from input whose tags this class does not declare, so protobuf-net can
        /// write them back out. It stays null until the library asks for it with createIfMissing
        /// set.
        /// </summary>
        private global::ProtoBuf.IExtension __pbn__extensionData;
        /// <summary>
        /// Explicit interface implementation, so the extension object is reachable only through
        /// IExtensible and not from the class's public surface.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        private ulong? __pbn__sim_id;
        /// <summary>
        /// FixedSize writes sim_id as a fixed 8-byte value rather than a varint. Small ids such as
        /// 5 cost 8 bytes instead of 1, but ids of 2^56 and above cost 8 instead of 9 or 10.
        /// Changing the format changes the wire type, so data written with it would no longer
        /// match.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong sim_id
        {
            // A null field reads as 0, so an unset id and a stored 0 look the same here; only
            // ShouldSerializesim_id tells them apart.
            get => __pbn__sim_id.GetValueOrDefault();
            // The check compares the backing field, so assigning 0 to an unset field stores it: a
            // change is raised and ShouldSerialize reports true.
            set { if (this.__pbn__sim_id == value) return; __pbn__sim_id = value; OnPropertyChanged("sim_id"); }
        }
        /// <summary>
        /// protobuf-net calls this to decide whether tag 1 is written, so a stored 0 is written and
        /// a null field is not.
        /// </summary>
        public bool ShouldSerializesim_id() => __pbn__sim_id != null;
        /// <summary>
        /// Reset clears the field without calling OnPropertyChanged, so listeners see no change.
        /// </summary>
        public void Resetsim_id() => __pbn__sim_id = null;

        private ulong? __pbn__rabbit_hole_id;
        /// <summary>
        /// Without a DataFormat this id is written as a varint, so its size grows with its value,
        /// unlike sim_id.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2)]
        public ulong rabbit_hole_id
        {
            get => __pbn__rabbit_hole_id.GetValueOrDefault();
            // Comparing a null field with any value gives false, so the first assignment is always
            // stored and raises a change, even when it is 0.
            set { if (this.__pbn__rabbit_hole_id == value) return; __pbn__rabbit_hole_id = value; OnPropertyChanged("rabbit_hole_id"); }
        }
        public bool ShouldSerializerabbit_hole_id() => __pbn__rabbit_hole_id != null;
        public void Resetrabbit_hole_id() => __pbn__rabbit_hole_id = null;

        /// <summary>
        /// Only the raw number is stored; nothing here fixes its unit or range.
        /// </summary>
        private ulong? __pbn__time_remaining;
        [global::ProtoBuf.ProtoMember(3)]
        public ulong time_remaining
        {
            get => __pbn__time_remaining.GetValueOrDefault();
            set { if (this.__pbn__time_remaining == value) return; __pbn__time_remaining = value; OnPropertyChanged("time_remaining"); }
        }
        public bool ShouldSerializetime_remaining() => __pbn__time_remaining != null;
        public void Resettime_remaining() => __pbn__time_remaining = null;

        /// <summary>
        /// Arrays have no ShouldSerialize or Reset pair; null stands for no ids at all.
        /// </summary>
        private ulong[] __pbn__linked_sim_ids;
        [global::ProtoBuf.ProtoMember(4)]
        public ulong[] linked_sim_ids
        {
            get => __pbn__linked_sim_ids;
            // object.Equals on arrays compares references. Assigning a different array with the
            // same contents raises a change, while editing the stored array in place raises none.
            set { if (object.Equals(__pbn__linked_sim_ids, value)) return; __pbn__linked_sim_ids = value; OnPropertyChanged("linked_sim_ids"); }
        }

        /// <summary>
        /// Tag 5 uses the same nullable pattern: it reads 0 until set.
        /// </summary>
        private ulong? __pbn__picked_stat_id;
        [global::ProtoBuf.ProtoMember(5)]
        public ulong picked_stat_id
        {
            get => __pbn__picked_stat_id.GetValueOrDefault();
            set { if (this.__pbn__picked_stat_id == value) return; __pbn__picked_stat_id = value; OnPropertyChanged("picked_stat_id"); }
        }
        public bool ShouldSerializepicked_stat_id() => __pbn__picked_stat_id != null;
        public void Resetpicked_stat_id() => __pbn__picked_stat_id = null;

        /// <summary>
        /// The instance id sits at tag 6, separate from rabbit_hole_id at tag 2, and both can be
        /// set independently.
        /// </summary>
        private ulong? __pbn__rabbit_hole_instance_id;
        [global::ProtoBuf.ProtoMember(6)]
        public ulong rabbit_hole_instance_id
        {
            get => __pbn__rabbit_hole_instance_id.GetValueOrDefault();
            set { if (this.__pbn__rabbit_hole_instance_id == value) return; __pbn__rabbit_hole_instance_id = value; OnPropertyChanged("rabbit_hole_instance_id"); }
        }
        public bool ShouldSerializerabbit_hole_instance_id() => __pbn__rabbit_hole_instance_id != null;
        public void Resetrabbit_hole_instance_id() => __pbn__rabbit_hole_instance_id = null;

        /// <summary>
        /// Same reference-compare rule as linked_sim_ids applies to this array.
        /// </summary>
        private ulong[] __pbn__linked_rabbit_hole_ids;
        [global::ProtoBuf.ProtoMember(7)]
        public ulong[] linked_rabbit_hole_ids
        {
            get => __pbn__linked_rabbit_hole_ids;
            set { if (object.Equals(__pbn__linked_rabbit_hole_ids, value)) return; __pbn__linked_rabbit_hole_ids = value; OnPropertyChanged("linked_rabbit_hole_ids"); }
        }

        /// <summary>
        /// Stored as a raw ulong; no set of allowed phases is enforced here.
        /// </summary>
        private ulong? __pbn__phase;
        [global::ProtoBuf.ProtoMember(8)]
        public ulong phase
        {
            get => __pbn__phase.GetValueOrDefault();
            set { if (this.__pbn__phase == value) return; __pbn__phase = value; OnPropertyChanged("phase"); }
        }
        public bool ShouldSerializephase() => __pbn__phase != null;
        public void Resetphase() => __pbn__phase = null;

        /// <summary>
        /// Tag 9 reads 0 when unset; set it explicitly if 0 must be written.
        /// </summary>
        private ulong? __pbn__career_uid;
        [global::ProtoBuf.ProtoMember(9)]
        public ulong career_uid
        {
            get => __pbn__career_uid.GetValueOrDefault();
            set { if (this.__pbn__career_uid == value) return; __pbn__career_uid = value; OnPropertyChanged("career_uid"); }
        }
        public bool ShouldSerializecareer_uid() => __pbn__career_uid != null;
        public void Resetcareer_uid() => __pbn__career_uid = null;

        /// <summary>
        /// Tag 10 array; the getter hands back the stored reference itself, so callers editing it
        /// bypass the change notification.
        /// </summary>
        private ulong[] __pbn__all_participant_sim_ids;
        [global::ProtoBuf.ProtoMember(10)]
        public ulong[] all_participant_sim_ids
        {
            get => __pbn__all_participant_sim_ids;
            set { if (object.Equals(__pbn__all_participant_sim_ids, value)) return; __pbn__all_participant_sim_ids = value; OnPropertyChanged("all_participant_sim_ids"); }
        }

    }

    /// <summary>
    /// A single progression entry nested inside NarrativeData, with an event number and a
    /// progression value.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class NarrativeProgressionData : SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        private uint? __pbn__event;
        [global::ProtoBuf.ProtoMember(1)]
        public uint @event
        {
            get => __pbn__event.GetValueOrDefault();
            set { if (this.__pbn__event == value) return; __pbn__event = value; OnPropertyChanged("event"); }
        }
        public bool ShouldSerializeevent() => __pbn__event != null;
        public void Resetevent() => __pbn__event = null;

        /// <summary>
        /// Written as a varint at tag 2; reads 0 when the field is null.
        /// </summary>
        private ulong? __pbn__progression;
        [global::ProtoBuf.ProtoMember(2)]
        public ulong progression
        {
            get => __pbn__progression.GetValueOrDefault();
            set { if (this.__pbn__progression == value) return; __pbn__progression = value; OnPropertyChanged("progression"); }
        }
        public bool ShouldSerializeprogression() => __pbn__progression != null;
        public void Resetprogression() => __pbn__progression = null;

    }

    /// <summary>
    /// One narrative record: its id, whether its introduction was shown, and its list of
    /// progression entries.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class NarrativeData : SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        private ulong? __pbn__narrative_id;
        [global::ProtoBuf.ProtoMember(1)]
        public ulong narrative_id
        {
            get => __pbn__narrative_id.GetValueOrDefault();
            set { if (this.__pbn__narrative_id == value) return; __pbn__narrative_id = value; OnPropertyChanged("narrative_id"); }
        }
        public bool ShouldSerializenarrative_id() => __pbn__narrative_id != null;
        public void Resetnarrative_id() => __pbn__narrative_id = null;

        /// <summary>
        /// The list has no setter and is never null, so deserialization appends to it. Adding or
        /// removing entries raises no property change, and an empty list writes nothing.
        /// </summary>
        private readonly global::System.Collections.Generic.List<NarrativeProgressionData> _narrative_progression_entries = new global::System.Collections.Generic.List<NarrativeProgressionData>();
        /// <summary>
        /// Tag numbers, not declaration order, name fields on the wire, so this tag 3 list being
        /// declared before tag 2 does not change how data is read.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3)]
        public global::System.Collections.Generic.List<NarrativeProgressionData> narrative_progression_entries => _narrative_progression_entries;

        /// <summary>
        /// A null field reads as false, so an unset flag and a stored false differ only through
        /// ShouldSerializeintroduction_shown.
        /// </summary>
        private bool? __pbn__introduction_shown;
        [global::ProtoBuf.ProtoMember(2)]
        public bool introduction_shown
        {
            get => __pbn__introduction_shown.GetValueOrDefault();
            set { if (this.__pbn__introduction_shown == value) return; __pbn__introduction_shown = value; OnPropertyChanged("introduction_shown"); }
        }
        public bool ShouldSerializeintroduction_shown() => __pbn__introduction_shown != null;
        public void Resetintroduction_shown() => __pbn__introduction_shown = null;

    }

    /// <summary>
    /// The top-level narrative service record: active and completed narrative id arrays, the
    /// narrative and layer data lists, and street cleanup state.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class PersistableNarrativeService : SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        /// <summary>
        /// Tag 3 list of NarrativeData, each with its own nested progression list; filled in place
        /// and never replaced.
        /// </summary>
        private readonly global::System.Collections.Generic.List<NarrativeData> _narratives = new global::System.Collections.Generic.List<NarrativeData>();
        [global::ProtoBuf.ProtoMember(3)]
        public global::System.Collections.Generic.List<NarrativeData> narratives => _narratives;

        /// <summary>
        /// Tag 4 list, read-only like narratives, so it is emptied with Clear rather than by
        /// assignment.
        /// </summary>
        private readonly global::System.Collections.Generic.List<NarrativeLayerData> _layer_data = new global::System.Collections.Generic.List<NarrativeLayerData>();
        [global::ProtoBuf.ProtoMember(4)]
        public global::System.Collections.Generic.List<NarrativeLayerData> layer_data => _layer_data;

        /// <summary>
        /// Tag 1 array of narrative ids; null means none were stored.
        /// </summary>
        private ulong[] __pbn__active_narratives;
        [global::ProtoBuf.ProtoMember(1)]
        public ulong[] active_narratives
        {
            get => __pbn__active_narratives;
            set { if (object.Equals(__pbn__active_narratives, value)) return; __pbn__active_narratives = value; OnPropertyChanged("active_narratives"); }
        }

        /// <summary>
        /// Tag 2 array; as with the others, only a new array instance raises a change.
        /// </summary>
        private ulong[] __pbn__completed_narratives;
        [global::ProtoBuf.ProtoMember(2)]
        public ulong[] completed_narratives
        {
            get => __pbn__completed_narratives;
            set { if (object.Equals(__pbn__completed_narratives, value)) return; __pbn__completed_narratives = value; OnPropertyChanged("completed_narratives"); }
        }

        /// <summary>
        /// Null means absent, which the getter below reads as true.
        /// </summary>
        private bool? __pbn__streets_need_cleanup;
        [global::System.ComponentModel.DefaultValue(true)]
        [global::ProtoBuf.ProtoMember(5)]
        public bool streets_need_cleanup
        {
            // An absent value reads as true, not false, matching the DefaultValue attribute, so
            // Reset brings back true. Assigning true while the field is absent stores it, so it is
            // written.
            get => __pbn__streets_need_cleanup ?? true;
            set { if (this.__pbn__streets_need_cleanup == value) return; __pbn__streets_need_cleanup = value; OnPropertyChanged("streets_need_cleanup"); }
        }
        /// <summary>
        /// True whenever a value is stored, including an explicit true, so presence and not the
        /// value decides writing.
        /// </summary>
        public bool ShouldSerializestreets_need_cleanup() => __pbn__streets_need_cleanup != null;
        public void Resetstreets_need_cleanup() => __pbn__streets_need_cleanup = null;

        /// <summary>
        /// Tag 6 array of street ids, kept apart from the streets_need_cleanup flag; nothing here
        /// keeps the two consistent.
        /// </summary>
        private ulong[] __pbn__streets_to_cleanup;
        [global::ProtoBuf.ProtoMember(6)]
        public ulong[] streets_to_cleanup
        {
            get => __pbn__streets_to_cleanup;
            set { if (object.Equals(__pbn__streets_to_cleanup, value)) return; __pbn__streets_to_cleanup = value; OnPropertyChanged("streets_to_cleanup"); }
        }

    }

    /// <summary>
    /// Pairs an organization event id with a venue event time, both optional ulongs.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class ScheduleEventCallbackData : SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        /// <summary>
        /// Reads 0 when unset; 0 is still written once assigned.
        /// </summary>
        private ulong? __pbn__org_event_id;
        [global::ProtoBuf.ProtoMember(1)]
        public ulong org_event_id
        {
            get => __pbn__org_event_id.GetValueOrDefault();
            set { if (this.__pbn__org_event_id == value) return; __pbn__org_event_id = value; OnPropertyChanged("org_event_id"); }
        }
        public bool ShouldSerializeorg_event_id() => __pbn__org_event_id != null;
        public void Resetorg_event_id() => __pbn__org_event_id = null;

        /// <summary>
        /// Stored as a raw ulong with no unit fixed by this class.
        /// </summary>
        private ulong? __pbn__schedule_venue_event_time;
        [global::ProtoBuf.ProtoMember(2)]
        public ulong schedule_venue_event_time
        {
            get => __pbn__schedule_venue_event_time.GetValueOrDefault();
            set { if (this.__pbn__schedule_venue_event_time == value) return; __pbn__schedule_venue_event_time = value; OnPropertyChanged("schedule_venue_event_time"); }
        }
        public bool ShouldSerializeschedule_venue_event_time() => __pbn__schedule_venue_event_time != null;
        public void Resetschedule_venue_event_time() => __pbn__schedule_venue_event_time = null;

    }

    /// <summary>
    /// An organization event record holding the organization uid and its name.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class OrganizationEventData : SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        /// <summary>
        /// Tag 1 varint, reads 0 while the field is null.
        /// </summary>
        private ulong? __pbn__org_uid;
        [global::ProtoBuf.ProtoMember(1)]
        public ulong org_uid
        {
            get => __pbn__org_uid.GetValueOrDefault();
            set { if (this.__pbn__org_uid == value) return; __pbn__org_uid = value; OnPropertyChanged("org_uid"); }
        }
        public bool ShouldSerializeorg_uid() => __pbn__org_uid != null;
        public void Resetorg_uid() => __pbn__org_uid = null;

        private string __pbn__org_name;
        /// <summary>
        /// The getter maps a null field to "", matching this DefaultValue, so callers never get
        /// null back from org_name.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMember(2)]
        public string org_name
        {
            get => __pbn__org_name ?? "";
            // This compares the stored field rather than the getter. Assigning "" to an absent name
            // stores it, raises a change and makes it written. Assigning null to a set name clears
            // it as Reset does, but with a change raised.
            set { if (string.Equals(__pbn__org_name, value, global::System.StringComparison.Ordinal)) return; __pbn__org_name = value; OnPropertyChanged("org_name"); }
        }
        /// <summary>
        /// Presence-based like the scalar fields: a stored "" is written, a null field is not.
        /// </summary>
        public bool ShouldSerializeorg_name() => __pbn__org_name != null;
        public void Resetorg_name() => __pbn__org_name = null;

    }

    /// <summary>
    /// An organization record with its id and its member list.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class OrganizationData : SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        private ulong? __pbn__organization_id;
        [global::ProtoBuf.ProtoMember(1)]
        public ulong organization_id
        {
            get => __pbn__organization_id.GetValueOrDefault();
            set { if (this.__pbn__organization_id == value) return; __pbn__organization_id = value; OnPropertyChanged("organization_id"); }
        }
        public bool ShouldSerializeorganization_id() => __pbn__organization_id != null;
        public void Resetorganization_id() => __pbn__organization_id = null;

        /// <summary>
        /// Members are added to this list in place during deserialization; the reference never
        /// changes and list edits raise no property change.
        /// </summary>
        private readonly global::System.Collections.Generic.List<OrganizationMemberData> _organization_members = new global::System.Collections.Generic.List<OrganizationMemberData>();
        [global::ProtoBuf.ProtoMember(2)]
        public global::System.Collections.Generic.List<OrganizationMemberData> organization_members => _organization_members;

    }

    /// <summary>
    /// One organization member, holding only its member id at tag 1.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class OrganizationMemberData : SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        /// <summary>
        /// Reads 0 until set; use ShouldSerializeorganization_member_id to tell an unset id from a
        /// stored 0.
        /// </summary>
        private ulong? __pbn__organization_member_id;
        [global::ProtoBuf.ProtoMember(1)]
        public ulong organization_member_id
        {
            get => __pbn__organization_member_id.GetValueOrDefault();
            set { if (this.__pbn__organization_member_id == value) return; __pbn__organization_member_id = value; OnPropertyChanged("organization_member_id"); }
        }
        public bool ShouldSerializeorganization_member_id() => __pbn__organization_member_id != null;
        public void Resetorganization_member_id() => __pbn__organization_member_id = null;

    }
}
