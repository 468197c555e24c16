/*
 * Defines protobuf-net message contracts for stored service state: regions, A/B tests, live
 * events, animal assignments, purchase picker groups, a lunar cycle and clans. Service classes are
 * containers that expose get-only lists of record classes, and the records hold scalar values.
 * Each scalar lives in a nullable backing field, so "never set" stays distinct from zero or an
 * empty string. A matching ShouldSerialize method lets protobuf-net skip unset fields. Setters
 * return early when the value is unchanged and otherwise call OnPropertyChanged with the property
 * name. Every class keeps fields it does not declare through IExtensible, so a read followed by a
 * write keeps them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using ProtoBuf;
using SolneNia.Shared;
namespace EA.Draneto.Persistence
{
    /// <summary>
    /// Container whose only declared content is repeated field 1 of region records.
    /// </summary>
    [ProtoContract]
    public class PersistableRegionService : BRADATOProtoBuf, IExtensible
    {
        /// <summary>
        /// The list is created once and has no setter, so it is never null. protobuf-net fills a
        /// get-only collection by adding to it, so each decoded record is appended. An empty list
        /// writes no field 1 at all.
        /// </summary>
        private readonly List<PersistableRegionData> _region_data = new List<PersistableRegionData>();
        [ProtoMember(1)]
        public List<PersistableRegionData> region_data => _region_data;

        /// <summary>
        /// Holds any tag this contract does not declare, so it survives a read-then-write round
        /// trip. GetExtensionObject creates it lazily, only when createIfMissing is true.
        /// </summary>
        private IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    /// <summary>
    /// Repeated field 1 of ABTestData entries, each pairing a name with a two-value status.
    /// </summary>
    [ProtoContract]
    public class PersistableABTestService : BRADATOProtoBuf, IExtensible
    {

        private readonly List<ABTestData> _ab_test_data = new List<ABTestData>();

        /// <summary>
        /// An absent field 1 reads as an empty name and an absent field 2 reads as COMPLETED.
        /// ShouldSerializename and ShouldSerializestate are what tell those cases apart from
        /// explicit values.
        /// </summary>
        [ProtoContract]
        public class ABTestData : BRADATOProtoBuf, IExtensible
        {
            /// <summary>
            /// The numeric values are what goes on the wire, so renumbering COMPLETED or ACTIVE
            /// changes the meaning of stored entries. COMPLETED is 0 and is also what an absent
            /// state reads as.
            /// </summary>
            [ProtoContract]
            public enum ABTestState
            {
                COMPLETED = 0,
                ACTIVE = 1
            }

            private string __pbn__name;
            [ProtoMember(1)]
            [DefaultValue("")]
            public string name
            {
                // Example: after name = "abc" and then name = null, the backing field is null
                // again, so this getter returns "" and ShouldSerializename is false.
                get => __pbn__name ?? "";
                set
                {
                    // This compares the raw backing field, not the getter. Setting "" on an unset
                    // name therefore stores "", marks the field as set and raises a change.
                    if (string.Equals(__pbn__name, value, StringComparison.Ordinal))
                    {
                        return;
                    }
                    __pbn__name = value;
                    OnPropertyChanged("name");
                }
            }
            /// <summary>
            /// protobuf-net consults this before writing field 1. It is true once any non-null
            /// string was assigned, "" included, and false after Resetname or an assignment of
            /// null.
            /// </summary>
            public bool ShouldSerializename() => __pbn__name != null;
            /// <summary>
            /// Clears the field without calling OnPropertyChanged, so listeners are not told that
            /// name went back to "".
            /// </summary>
            public void Resetname() => __pbn__name = null;

            private ABTestState? __pbn__state;
            [ProtoMember(2)]
            [DefaultValue(ABTestState.COMPLETED)]
            public ABTestState state
            {
                get => __pbn__state ?? ABTestState.COMPLETED;
                set
                {
                    // This compares the backing field, not the getter. Assigning COMPLETED to an
                    // unset state stores it, so it is serialized and raises a change.
                    if (__pbn__state == value)
                    {
                        return;
                    }
                    __pbn__state = value;
                    OnPropertyChanged("state");
                }
            }
            /// <summary>
            /// The getter returns COMPLETED both for unset and for an explicit COMPLETED, so this
            /// is the only way to tell them apart. It decides whether field 2 is written.
            /// </summary>
            public bool ShouldSerializestate() => __pbn__state != null;
            public void Resetstate() => __pbn__state = null;

            private IExtension __pbn__extensionData;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
                => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        /// <summary>
        /// Entries stay in decoded order, and nothing in this class merges or rejects two entries
        /// with the same name.
        /// </summary>
        [ProtoMember(1)]
        public List<ABTestData> ab_test_data => _ab_test_data;
        private IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    /// <summary>
    /// Same shape as PersistableABTestService, but each entry is identified by a numeric event_id
    /// instead of a name.
    /// </summary>
    [ProtoContract]
    public class PersistableLiveEventService : BRADATOProtoBuf, IExtensible
    {

        private readonly List<LiveEventData> _live_event_data = new List<LiveEventData>();

        [ProtoContract]
        public class LiveEventData : BRADATOProtoBuf, ProtoBuf.IExtensible
        {
            /// <summary>
            /// Carries the same two values as ABTestState but is a separate type, so the two cannot
            /// be assigned to each other without a cast.
            /// </summary>
            [ProtoContract]
            public enum LiveEventState
            {
                COMPLETED = 0,
                ACTIVE = 1
            }

            /// <summary>
            /// Unset reads as 0. Writing 0 to an unset id stores it and marks the field as set,
            /// because the setter compares the backing field.
            /// </summary>
            private uint? __pbn__event_id;
            [ProtoMember(1)]
            public uint event_id
            {
                get => __pbn__event_id ?? 0;
                set
                {
                    if (__pbn__event_id == value)
                    {
                        return;
                    }
                    __pbn__event_id = value;
                    OnPropertyChanged("event_id");
                }
            }
            /// <summary>
            /// Because any assignment sets the backing field, an explicit event_id of 0 is written
            /// while a never-assigned one is skipped. Both read back as 0.
            /// </summary>
            public bool ShouldSerializeevent_id() => __pbn__event_id != null;
            public void Resetevent_id() => __pbn__event_id = null;

            private LiveEventState? __pbn__state;
            [ProtoMember(2)]
            [DefaultValue(LiveEventState.COMPLETED)]
            public LiveEventState state
            {
                get => __pbn__state ?? LiveEventState.COMPLETED;
                set
                {
                    if (__pbn__state == value)
                    {
                        return;
                    }
                    __pbn__state = value;
                    OnPropertyChanged("state");
                }
            }
            public bool ShouldSerializestate() => __pbn__state != null;
            public void Resetstate() => __pbn__state = null;

            private IExtension __pbn__extensionData;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
                => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        /// <summary>
        /// The list may hold several entries with the same event_id; no check for that exists here.
        /// </summary>
        [ProtoMember(1)]
        public List<LiveEventData> live_event_data => _live_event_data;

        private IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    /// <summary>
    /// Holds six 64-bit ids tagged 1 to 6 in declaration order. It is the element type of
    /// PersistableAnimalService.animal_data.
    /// </summary>
    [ProtoContract]
    public class PersistableAssignedAnimals : BRADATOProtoBuf, IExtensible
    {
        /// <summary>
        /// All six ids follow one pattern. A null backing field means the id was absent and reads
        /// as 0UL. A field becomes "set" through any setter call, 0 included.
        /// </summary>
        private ulong? __pbn__obj_id;
        [ProtoMember(1)]
        public ulong obj_id
        {
            get => __pbn__obj_id ?? 0UL;
            set
            {
                if (__pbn__obj_id == value)
                {
                    return;
                }
                __pbn__obj_id = value;
                // The string passed is the property name. A listener that filters on "obj_id" has
                // to be changed along with the property if it is renamed.
                OnPropertyChanged("obj_id");
            }
        }
        public bool ShouldSerializeobj_id() => __pbn__obj_id != null;
        /// <summary>
        /// Example: after obj_id = 7, calling Resetobj_id makes the getter return 0 and
        /// ShouldSerializeobj_id return false, and no change notification is raised.
        /// </summary>
        public void Resetobj_id() => __pbn__obj_id = null;

        private ulong? __pbn__home_id;
        [ProtoMember(2)]
        public ulong home_id
        {
            get => __pbn__home_id ?? 0UL;
            set
            {
                if (__pbn__home_id == value)
                {
                    return;
                }
                __pbn__home_id = value;
                OnPropertyChanged("home_id");
            }
        }
        public bool ShouldSerializehome_id() => __pbn__home_id != null;
        public void Resethome_id() => __pbn__home_id = null;

        private ulong? __pbn__animal_type;
        [ProtoMember(3)]
        public ulong animal_type
        {
            get => __pbn__animal_type ?? 0UL;
            set
            {
                if (__pbn__animal_type == value)
                {
                    return;
                }
                __pbn__animal_type = value;
                OnPropertyChanged("animal_type");
            }
        }
        public bool ShouldSerializeanimal_type() => __pbn__animal_type != null;
        public void Resetanimal_type() => __pbn__animal_type = null;

        private ulong? __pbn__owner_household_id;
        [ProtoMember(4)]
        public ulong owner_household_id
        {
            get => __pbn__owner_household_id ?? 0UL;
            set
            {
                if (__pbn__owner_household_id == value)
                {
                    return;
                }
                __pbn__owner_household_id = value;
                OnPropertyChanged("owner_household_id");
            }
        }
        public bool ShouldSerializeowner_household_id() => __pbn__owner_household_id != null;
        public void Resetowner_household_id() => __pbn__owner_household_id = null;

        private ulong? __pbn__zone_id;
        [ProtoMember(5)]
        public ulong zone_id
        {
            get => __pbn__zone_id ?? 0UL;
            set
            {
                if (__pbn__zone_id == value)
                {
                    return;
                }
                __pbn__zone_id = value;
                OnPropertyChanged("zone_id");
            }
        }
        public bool ShouldSerializezone_id() => __pbn__zone_id != null;
        public void Resetzone_id() => __pbn__zone_id = null;
        /// <summary>
        /// Early-return example: setting open_street_id to 9 twice stores 9 and raises one
        /// notification; the second call returns before touching anything.
        /// </summary>
        private ulong? __pbn__open_street_id;
        [ProtoMember(6)]
        public ulong open_street_id
        {
            get => __pbn__open_street_id ?? 0UL;
            set
            {
                if (__pbn__open_street_id == value)
                {
                    return;
                }
                __pbn__open_street_id = value;
                OnPropertyChanged("open_street_id");
            }
        }
        public bool ShouldSerializeopen_street_id() => __pbn__open_street_id != null;
        public void Resetopen_street_id() => __pbn__open_street_id = null;

        private IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    /// <summary>
    /// Container for repeated field 1 of PersistableAssignedAnimals records, appended in decoded
    /// order.
    /// </summary>
    [ProtoContract]
    public class PersistableAnimalService : BRADATOProtoBuf, IExtensible
    {
        private readonly List<PersistableAssignedAnimals> _animal_data = new List<PersistableAssignedAnimals>();
        [ProtoMember(1)]
        public List<PersistableAssignedAnimals> animal_data => _animal_data;

        private IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    /// <summary>
    /// One line of a picker group: a count in field 1 and a 64-bit object definition id in field 2.
    /// </summary>
    [ProtoContract]
    public class PresistablePurchasePickerGroupItem : BRADATOProtoBuf, IExtensible
    {
        private uint? __pbn__quantity;
        [ProtoMember(1)]
        public uint quantity
        {
            // Unset reads as quantity 0; an explicit 0 assigned to a fresh item is stored.
            get => __pbn__quantity ?? 0;
            set
            {
                if (__pbn__quantity == value)
                {
                    return;
                }
                __pbn__quantity = value;
                OnPropertyChanged("quantity");
            }
        }
        public bool ShouldSerializequantity() => __pbn__quantity != null;
        public void Resetquantity() => __pbn__quantity = null;

        private ulong? __pbn__object_definition;
        [ProtoMember(2)]
        public ulong object_definition
        {
            get => __pbn__object_definition ?? 0UL;
            set
            {
                if (__pbn__object_definition == value)
                {
                    return;
                }
                __pbn__object_definition = value;
                OnPropertyChanged("object_definition");
            }
        }
        /// <summary>
        /// True only when object_definition has been assigned, so an id of 0 is written only if it
        /// was set explicitly.
        /// </summary>
        public bool ShouldSerializeobject_definition() => __pbn__object_definition != null;
        public void Resetobject_definition() => __pbn__object_definition = null;

        private IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    /// <summary>
    /// Members are declared as items, picker_group, timestamp but tagged 2, 3 and 1. The tag
    /// numbers, not the declaration order, identify each value in stored data. Moving members is
    /// harmless, but renumbering makes existing data decode into the wrong members.
    /// </summary>
    [ProtoContract]
    public class PersistablePurchasePickerGroupData : BRADATOProtoBuf, IExtensible
    {
        private readonly List<PresistablePurchasePickerGroupItem> _items = new List<PresistablePurchasePickerGroupItem>();
        [ProtoMember(2)]
        public List<PresistablePurchasePickerGroupItem> items => _items;

        /// <summary>
        /// Unset reads as group 0, which the getter alone cannot tell apart from an explicit group
        /// 0.
        /// </summary>
        private uint? __pbn__picker_group;
        [ProtoMember(3)]
        public uint picker_group
        {
            get => __pbn__picker_group ?? 0;
            set
            {
                if (__pbn__picker_group == value)
                {
                    return;
                }
                __pbn__picker_group = value;
                OnPropertyChanged("picker_group");
            }
        }
        public bool ShouldSerializepicker_group() => __pbn__picker_group != null;
        public void Resetpicker_group() => __pbn__picker_group = null;
        /// <summary>
        /// Plain 64-bit number with varint encoding. Unset reads as 0, and only
        /// ShouldSerializetimestamp reveals whether it was stored.
        /// </summary>
        private ulong? __pbn__timestamp;
        [ProtoMember(1)]
        public ulong timestamp
        {
            get => __pbn__timestamp ?? 0UL;
            set
            {
                if (__pbn__timestamp == value)
                {
                    return;
                }
                __pbn__timestamp = value;
                OnPropertyChanged("timestamp");
            }
        }
        public bool ShouldSerializetimestamp() => __pbn__timestamp != null;
        public void Resettimestamp() => __pbn__timestamp = null;

        private IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    /// <summary>
    /// Container for repeated field 1 of picker groups. Nothing here keeps picker_group values
    /// unique across entries.
    /// </summary>
    [ProtoContract]
    public class PersistablePurchasePickerService : BRADATOProtoBuf, IExtensible
    {
        private readonly List<PersistablePurchasePickerGroupData> _picker_group_data = new List<PersistablePurchasePickerGroupData>();
        [ProtoMember(1)]
        public List<PersistablePurchasePickerGroupData> picker_group_data => _picker_group_data;

        private IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    /// <summary>
    /// Holds a single pair of scalars rather than a list: current_phase in field 1 and
    /// phase_start_time in field 2.
    /// </summary>
    [ProtoContract]
    public class PersistableLunarCycleService : BRADATOProtoBuf, IExtensible
    {
        private uint? __pbn__current_phase;
        [ProtoMember(1)]
        public uint current_phase
        {
            get => __pbn__current_phase ?? 0;
            set
            {
                if (__pbn__current_phase == value)
                {
                    return;
                }
                __pbn__current_phase = value;
                OnPropertyChanged("current_phase");
            }
        }
        public bool ShouldSerializecurrent_phase() => __pbn__current_phase != null;
        /// <summary>
        /// Like the other Reset methods, this clears the value without a change notification, so
        /// current_phase then reads 0.
        /// </summary>
        public void Resetcurrent_phase() => __pbn__current_phase = null;

        private ulong? __pbn__phase_start_time;
        [ProtoMember(2)]
        public ulong phase_start_time
        {
            get => __pbn__phase_start_time ?? 0UL;
            set
            {
                if (__pbn__phase_start_time == value)
                {
                    return;
                }
                __pbn__phase_start_time = value;
                OnPropertyChanged("phase_start_time");
            }
        }
        public bool ShouldSerializephase_start_time() => __pbn__phase_start_time != null;
        public void Resetphase_start_time() => __pbn__phase_start_time = null;

        private IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    /// <summary>
    /// Holds two independent lists, leaders in field 1 and members in field 2. Both record types
    /// carry clan_guid, but nothing here links a member list to a leader or checks that every clan
    /// has both.
    /// </summary>
    [ProtoContract]
    public class PersistableClanService : BRADATOProtoBuf, IExtensible
    {
        private readonly List<ClanLeaderData> _clan_leaders = new List<ClanLeaderData>();
        [ProtoMember(1)]
        public List<ClanLeaderData> clan_leaders => _clan_leaders;

        private readonly List<ClanMembersData> _clan_members = new List<ClanMembersData>();
        [ProtoMember(2)]
        public List<ClanMembersData> clan_members => _clan_members;

        private IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    /// <summary>
    /// Pairs a clan id, encoded as a varint, with one leader id.
    /// </summary>
    [ProtoContract]
    public class ClanLeaderData : BRADATOProtoBuf, IExtensible
    {
        private ulong? __pbn__clan_guid;
        [ProtoMember(1)]
        public ulong clan_guid
        {
            get => __pbn__clan_guid ?? 0UL;
            set
            {
                if (__pbn__clan_guid == value)
                {
                    return;
                }
                __pbn__clan_guid = value;
                OnPropertyChanged("clan_guid");
            }
        }
        public bool ShouldSerializeclan_guid() => __pbn__clan_guid != null;
        public void Resetclan_guid() => __pbn__clan_guid = null;

        private ulong? __pbn__leader_sim_id;
        /// <summary>
        /// FixedSize writes the id as 8 bytes every time instead of a varint. For example, 1 takes
        /// 8 bytes rather than 1, while values at or above 2^63 take 8 bytes rather than 10.
        /// Changing the format changes the wire type of stored values.
        /// </summary>
        [ProtoMember(2, DataFormat = DataFormat.FixedSize)]
        public ulong leader_sim_id
        {
            get => __pbn__leader_sim_id ?? 0UL;
            set
            {
                if (__pbn__leader_sim_id == value)
                {
                    return;
                }
                __pbn__leader_sim_id = value;
                OnPropertyChanged("leader_sim_id");
            }
        }
        public bool ShouldSerializeleader_sim_id() => __pbn__leader_sim_id != null;
        public void Resetleader_sim_id() => __pbn__leader_sim_id = null;

        private IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    [ProtoContract]
    public class ClanMembersData : BRADATOProtoBuf, IExtensible
    {
        private ulong? __pbn__clan_guid;
        [ProtoMember(1)]
        public ulong clan_guid
        {
            get => __pbn__clan_guid ?? 0UL;
            set
            {
                if (__pbn__clan_guid == value)
                {
                    return;
                }
                __pbn__clan_guid = value;
                OnPropertyChanged("clan_guid");
            }
        }
        public bool ShouldSerializeclan_guid() => __pbn__clan_guid != null;
        public void Resetclan_guid() => __pbn__clan_guid = null;

        /// <summary>
        /// Unlike the list members, this array has no initializer and no ShouldSerialize method. It
        /// stays null until something assigns it, and a null array writes no field 2.
        /// </summary>
        private ulong[] __pbn__member_sim_ids;
        /// <summary>
        /// With FixedSize, each element of the array is written as its own 8-byte value under tag
        /// 2.
        /// </summary>
        [ProtoMember(2, DataFormat = DataFormat.FixedSize)]
        public ulong[] member_sim_ids
        {
            get => __pbn__member_sim_ids;
            set
            {
                // Equals(object, object) on arrays compares references. A new array with the same
                // ids still counts as a change, and editing elements of the current array in place
                // raises no notification.
                if (Equals(__pbn__member_sim_ids, value))
                {
                    return;
                }
                __pbn__member_sim_ids = value;
                OnPropertyChanged("member_sim_ids");
            }
        }

        private IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }
}
