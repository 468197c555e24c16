/*
 * Declares protobuf-net message contracts for persisted data: a tracker of holidays and
 * situations, per-sim preferences grouped under zone preferences, and deliveries. Each scalar
 * member keeps a nullable backing field, so the serializer can tell unset from zero. The getter
 * reports 0 when a field is unset. The matching ShouldSerialize method makes protobuf-net skip
 * unset fields, and the Reset method returns a field to unset. Setters notify through
 * OnPropertyChanged only when the stored value changes, while Reset methods and list edits notify
 * nothing. Each class also keeps an extension slot where protobuf-net stores fields it does not
 * recognise.
 */
using EA.Draneto.Persistence;
namespace DRASANEX.Draneto.Persistence {
    /// <summary>
    /// Field numbers, not declaration order, identify members on the wire: the two lists are tags 1
    /// and 2 even though they are declared last, and tags 3 to 6 carry the scalars.
    /// </summary>
    [ProtoBuf.ProtoContractAttribute()]
    public class HolidayTracker : SolneNia.Shared.BRADATOProtoBuf, ProtoBuf.IExtensible {
        /// <summary>
        /// Holds unknown fields read during deserialization, so writing the object again keeps
        /// them; it stays null until protobuf-net asks for it with createIfMissing set.
        /// </summary>
        private ProtoBuf.IExtension __pbn__extensionData;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) 
              => ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        private ulong? __pbn__situation_holiday_type;
        /// <summary>
        /// FixedSize writes this value as an 8-byte fixed64 rather than a varint: a value of 1
        /// costs 8 bytes instead of 1, but a value with the top bit set costs 8 bytes instead of
        /// 10.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(3, DataFormat=global::ProtoBuf.DataFormat.FixedSize)]
        public ulong situation_holiday_type
        {
            // An unset type reads as 0, so only ShouldSerializesituation_holiday_type can tell it
            // apart from a stored zero.
            get => __pbn__situation_holiday_type ?? default;
            // The check compares the backing field, so assigning 0 to an unset field stores it, it
            // is written and the change is announced.
            set { var _ = this; if (__pbn__situation_holiday_type != value) { __pbn__situation_holiday_type = value;OnPropertyChanged(nameof(situation_holiday_type)); } }
        }
        /// <summary>
        /// protobuf-net calls this by naming convention to decide whether to write tag 3; only a
        /// null backing field is skipped, so an explicit 0 is still written.
        /// </summary>
        public bool ShouldSerializesituation_holiday_type() => __pbn__situation_holiday_type != null;
        /// <summary>
        /// Clears the field back to unset without calling OnPropertyChanged, so listeners hear
        /// nothing even though the getter may now return 0 where it returned another value.
        /// </summary>
        public void Resetsituation_holiday_type() => __pbn__situation_holiday_type = null;

        private ulong? __pbn__situation_holiday_time;
        /// <summary>
        /// No DataFormat is given here, so the time is a plain varint, unlike the fixed-size type
        /// at tag 3; changing either format breaks reading of data already stored.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(4)]
        public ulong situation_holiday_time
        {
            get => __pbn__situation_holiday_time ?? default;
            set { var _ = this; if (__pbn__situation_holiday_time != value) { __pbn__situation_holiday_time = value;OnPropertyChanged(nameof(situation_holiday_time)); } }
        }
        public bool ShouldSerializesituation_holiday_time() => __pbn__situation_holiday_time != null;
        public void Resetsituation_holiday_time() => __pbn__situation_holiday_time = null;

        private ulong? __pbn__cancelled_holiday_type;
        /// <summary>
        /// Uses the same fixed64 encoding as the situation type at tag 3.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(5, DataFormat=global::ProtoBuf.DataFormat.FixedSize)]
        public ulong cancelled_holiday_type
        {
            get => __pbn__cancelled_holiday_type ?? default;
            set { var _ = this; if (__pbn__cancelled_holiday_type != value) { __pbn__cancelled_holiday_type = value;OnPropertyChanged(nameof(cancelled_holiday_type)); } }
        }
        public bool ShouldSerializecancelled_holiday_type() => __pbn__cancelled_holiday_type != null;
        public void Resetcancelled_holiday_type() => __pbn__cancelled_holiday_type = null;

        private ulong? __pbn__cancelled_holiday_time;
        [global::ProtoBuf.ProtoMemberAttribute(6)]
        public ulong cancelled_holiday_time
        {
            get => __pbn__cancelled_holiday_time ?? default;
            set { var _ = this; if (__pbn__cancelled_holiday_time != value) { __pbn__cancelled_holiday_time = value;OnPropertyChanged(nameof(cancelled_holiday_time)); } }
        }
        public bool ShouldSerializecancelled_holiday_time() => __pbn__cancelled_holiday_time != null;
        public void Resetcancelled_holiday_time() => __pbn__cancelled_holiday_time = null;

        /// <summary>
        /// Get-only and created up front, so it is never null; deserialization appends received
        /// items into this instance, and adding or removing items raises no change notification.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1)]
        public global::System.Collections.Generic.List<Holiday> holidays { get; } = new global::System.Collections.Generic.List<Holiday>();

        [global::ProtoBuf.ProtoMemberAttribute(2)]
        public global::System.Collections.Generic.List<SituationSeedData> situations { get; } = new global::System.Collections.Generic.List<SituationSeedData>();
    }


    /// <summary>
    /// All three tags use the default varint encoding, whereas Delivery writes its sim_id as
    /// fixed64, so the two sim ids do not share a wire format.
    /// </summary>
    [ProtoBuf.ProtoContractAttribute()]
    public class SimPreference : SolneNia.Shared.BRADATOProtoBuf, ProtoBuf.IExtensible {
        private ProtoBuf.IExtension __pbn__extensionData;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) 
              => ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        private ulong? __pbn__sim_id;
        [global::ProtoBuf.ProtoMemberAttribute(1)]
        public ulong sim_id
        {
            get => __pbn__sim_id ?? default;
            set { var _ = this; if (__pbn__sim_id != value) { __pbn__sim_id = value;OnPropertyChanged(nameof(sim_id)); } }
        }
        public bool ShouldSerializesim_id() => __pbn__sim_id != null;
        public void Resetsim_id() => __pbn__sim_id = null;

        private ulong? __pbn__object_id;
        [global::ProtoBuf.ProtoMemberAttribute(2)]
        public ulong object_id
        {
            get => __pbn__object_id ?? default;
            set { var _ = this; if (__pbn__object_id != value) { __pbn__object_id = value;OnPropertyChanged(nameof(object_id)); } }
        }
        public bool ShouldSerializeobject_id() => __pbn__object_id != null;
        public void Resetobject_id() => __pbn__object_id = null;

        /// <summary>
        /// A signed long in the default encoding: a negative value such as -1 is written as a
        /// 10-byte varint, while 0 through 127 fit in a single byte.
        /// </summary>
        private long? __pbn__subroot_index;
        [global::ProtoBuf.ProtoMemberAttribute(3)]
        public long subroot_index
        {
            get => __pbn__subroot_index ?? default;
            set { var _ = this; if (__pbn__subroot_index != value) { __pbn__subroot_index = value;OnPropertyChanged(nameof(subroot_index)); } }
        }
        public bool ShouldSerializesubroot_index() => __pbn__subroot_index != null;
        public void Resetsubroot_index() => __pbn__subroot_index = null;
    }

    /// <summary>
    /// Groups SimPreference entries under one zone id and preference tag; the nested entries are
    /// written as embedded messages under tag 3.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute()]
    public class ZonePreferenceData : SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);


        private ulong? __pbn__zone_id;
        [global::ProtoBuf.ProtoMemberAttribute(1)]
        public ulong zone_id
        {
            get => __pbn__zone_id ?? default;
            set { var _ = this; if (__pbn__zone_id != value) { __pbn__zone_id = value;OnPropertyChanged(nameof(zone_id)); } }
        }
        public bool ShouldSerializezone_id() => __pbn__zone_id != null;
        public void Resetzone_id() => __pbn__zone_id = null;

        private ulong? __pbn__preference_tag;
        [global::ProtoBuf.ProtoMemberAttribute(2)]
        public ulong preference_tag
        {
            get => __pbn__preference_tag ?? default;
            set { var _ = this; if (__pbn__preference_tag != value) { __pbn__preference_tag = value;OnPropertyChanged(nameof(preference_tag)); } }
        }
        public bool ShouldSerializepreference_tag() => __pbn__preference_tag != null;
        public void Resetpreference_tag() => __pbn__preference_tag = null;

        /// <summary>
        /// A repeated field of embedded SimPreference messages; an empty list writes nothing, so
        /// after a round trip it reads back as an empty list rather than null.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(3)]
        public global::System.Collections.Generic.List<SimPreference> sim_preferences { get; } = new global::System.Collections.Generic.List<SimPreference>();
    }

    /// <summary>
    /// Three of its four scalars use fixed64 (tags 1, 2 and 4); only expected_arrival_time at tag 3
    /// is a varint.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute()]
    public class Delivery : SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        private ulong? __pbn__sim_id;
        [global::ProtoBuf.ProtoMemberAttribute(1, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong sim_id
        {
            get => __pbn__sim_id ?? default;
            set { var _ = this; if (__pbn__sim_id != value) { __pbn__sim_id = value;OnPropertyChanged(nameof(sim_id)); } }
        }
        public bool ShouldSerializesim_id() => __pbn__sim_id != null;
        public void Resetsim_id() => __pbn__sim_id = null;

        private ulong? __pbn__delivery_tuning_guid;
        [global::ProtoBuf.ProtoMemberAttribute(2, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong delivery_tuning_guid
        {
            get => __pbn__delivery_tuning_guid ?? default;
            set { var _ = this; if (__pbn__delivery_tuning_guid != value) { __pbn__delivery_tuning_guid = value;OnPropertyChanged(nameof(delivery_tuning_guid)); } }
        }
        public bool ShouldSerializedelivery_tuning_guid() => __pbn__delivery_tuning_guid != null;
        public void Resetdelivery_tuning_guid() => __pbn__delivery_tuning_guid = null;

        private ulong? __pbn__expected_arrival_time;
        [global::ProtoBuf.ProtoMemberAttribute(3)]
        public ulong expected_arrival_time
        {
            get => __pbn__expected_arrival_time ?? default;
            set { var _ = this; if (__pbn__expected_arrival_time != value) { __pbn__expected_arrival_time = value;OnPropertyChanged(nameof(expected_arrival_time)); } }
        }
        /// <summary>
        /// An arrival time left unset and one set to 0 both read back through the getter as 0; only
        /// this method tells them apart.
        /// </summary>
        public bool ShouldSerializeexpected_arrival_time() => __pbn__expected_arrival_time != null;
        public void Resetexpected_arrival_time() => __pbn__expected_arrival_time = null;

        private ulong? __pbn__sender_sim_id;
        [global::ProtoBuf.ProtoMemberAttribute(4, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong sender_sim_id
        {
            get => __pbn__sender_sim_id ?? default;
            set { var _ = this; if (__pbn__sender_sim_id != value) { __pbn__sender_sim_id = value;OnPropertyChanged(nameof(sender_sim_id)); } }
        }
        public bool ShouldSerializesender_sim_id() => __pbn__sender_sim_id != null;
        /// <summary>
        /// Clearing the sender makes ShouldSerializesender_sim_id return false, so tag 4 is left
        /// out on the next write.
        /// </summary>
        public void Resetsender_sim_id() => __pbn__sender_sim_id = null;
    }

}
