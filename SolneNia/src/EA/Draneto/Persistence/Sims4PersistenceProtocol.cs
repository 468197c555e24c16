#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace EA.Draneto.Persistence
{

    /// <summary>
    /// One career event cooldown entry. Entries are written as nested messages under tag 26 of
    /// PersistableSimCareer, in list order.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class CareerEventCooldown : SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Holds fields read from input that this class does not declare. protobuf-net writes them
        /// back out, so unknown tags in a save survive an edit-and-save round trip.
        /// </summary>
        private global::ProtoBuf.IExtension __pbn__extensionData;
        /// <summary>
        /// With createIfMissing false this yields null until unknown data has been read.
        /// protobuf-net passes true when it has unknown fields to store.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        private ulong? __pbn__career_event_id;
        /// <summary>
        /// FixedSize writes the id as fixed64, always eight bytes, where a varint would take one
        /// byte below 128 and ten bytes at or above 2^63. The field key becomes (1 &lt;&lt; 3) | 1
        /// = 9 instead of 8. Bytes written in one format do not read back as the other, so
        /// DataFormat has to stay as it is for existing saves.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong career_event_id
        {
            // Returns 0 both when unset and when 0 is stored. ShouldSerializecareer_event_id is
            // the only way to tell the two apart.
            get => __pbn__career_event_id ?? default(ulong);
            // The comparison is against the backing field, not the getter that reports 0 while the
            // field is unset. Assigning 0 to an unset career_event_id therefore stores it: a change
            // is raised and it is written. Every nullable-backed property in this file follows the
            // same rule, with false for bools.
            set { var __pb__this = this; if (this.__pbn__career_event_id == value) { return; } __pbn__career_event_id = value; __pb__this.OnPropertyChanged(nameof(career_event_id)); }
        }
        /// <summary>Gets or sets whether the value of the property career_event_id has a value</summary>
        public bool ShouldSerializecareer_event_id() => __pbn__career_event_id != null;
        /// <summary>Sets the value of the property career_event_id to null</summary>
        public void Resetcareer_event_id() => __pbn__career_event_id = null;

        private int? __pbn__day;
        /// <summary>
        /// Declared int32 with the default varint encoding, so a negative day is sign-extended to
        /// ten bytes. For example, -1 takes ten bytes while 1 takes one.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2)]
        public int day
        {
            get => __pbn__day ?? default(int);
            set { var __pb__this = this; if (this.__pbn__day == value) { return; } __pbn__day = value; __pb__this.OnPropertyChanged(nameof(day)); }
        }
        /// <summary>Gets or sets whether the value of the property day has a value</summary>
        public bool ShouldSerializeday() => __pbn__day != null;
        /// <summary>Sets the value of the property day to null</summary>
        public void Resetday() => __pbn__day = null;

    }

    /// <summary>
    /// Claimed object ids grouped under one guid. Entries are written under tag 38 of
    /// PersistableSimCareer, in list order.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class CareerClaimedObjectData : SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Keeps unknown fields for round trips, as in CareerEventCooldown.
        /// </summary>
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        private ulong? __pbn__guid;
        [global::ProtoBuf.ProtoMember(1)]
        public ulong guid
        {
            get => __pbn__guid ?? default(ulong);
            set { var __pb__this = this; if (this.__pbn__guid == value) { return; } __pbn__guid = value; __pb__this.OnPropertyChanged(nameof(guid)); }
        }
        /// <summary>Gets or sets whether the value of the property guid has a value</summary>
        public bool ShouldSerializeguid() => __pbn__guid != null;
        /// <summary>Sets the value of the property guid to null</summary>
        public void Resetguid() => __pbn__guid = null;

        private ulong[] __pbn__claimed_object_ids;
        /// <summary>
        /// Written as repeated field 2 without packing: a key byte and a varint per element, so
        /// three ids below 128 take six bytes. A null or empty array writes nothing. Reading a
        /// record without this field leaves the property null, not empty.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2)]
        public ulong[] claimed_object_ids
        {
            get => __pbn__claimed_object_ids;
            // object.Equals on arrays compares references. Assigning a new array with the same
            // contents still raises a change, while editing elements in place raises none. Replace
            // the array when an edit must be noticed.
            set { var __pb__this = this; if (object.Equals(this.claimed_object_ids, value)) { return; } __pbn__claimed_object_ids = value; __pb__this.OnPropertyChanged(nameof(claimed_object_ids)); }
        }
    }

    /// <summary>
    /// Save record for one career of a sim. Each scalar keeps a nullable backing field, so fields
    /// never set are left out on write, and a record read back keeps exactly the fields it had. Tag
    /// numbers, not declaration order, identify fields on the wire. A tag must never be renumbered
    /// or reused.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class PersistableSimCareer : SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Unknown career fields read from a save are kept here and written back on save.
        /// </summary>
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// Example: a new instance writes no field 1. After career_uid = 5 it writes field 1 with
        /// value 5. After Resetcareer_uid() it writes nothing again and the getter returns 0.
        /// </summary>
        private ulong? __pbn__career_uid;
        [global::ProtoBuf.ProtoMember(1)]
        public ulong career_uid
        {
            get => __pbn__career_uid ?? default(ulong);
            set { var __pb__this = this; if (this.__pbn__career_uid == value) { return; } __pbn__career_uid = value; __pb__this.OnPropertyChanged(nameof(career_uid)); }
        }
        /// <summary>Gets or sets whether the value of the property career_uid has a value</summary>
        public bool ShouldSerializecareer_uid() => __pbn__career_uid != null;
        /// <summary>Sets the value of the property career_uid to null</summary>
        public void Resetcareer_uid() => __pbn__career_uid = null;

        private ulong? __pbn__track_uid;
        [global::ProtoBuf.ProtoMember(2)]
        public ulong track_uid
        {
            get => __pbn__track_uid ?? default(ulong);
            set { var __pb__this = this; if (this.__pbn__track_uid == value) { return; } __pbn__track_uid = value; __pb__this.OnPropertyChanged(nameof(track_uid)); }
        }
        /// <summary>Gets or sets whether the value of the property track_uid has a value</summary>
        public bool ShouldSerializetrack_uid() => __pbn__track_uid != null;
        /// <summary>Sets the value of the property track_uid to null</summary>
        public void Resettrack_uid() => __pbn__track_uid = null;

        private uint? __pbn__track_level;
        [global::ProtoBuf.ProtoMember(3)]
        public uint track_level
        {
            get => __pbn__track_level ?? default(uint);
            set { var __pb__this = this; if (this.__pbn__track_level == value) { return; } __pbn__track_level = value; __pb__this.OnPropertyChanged(nameof(track_level)); }
        }
        /// <summary>Gets or sets whether the value of the property track_level has a value</summary>
        public bool ShouldSerializetrack_level() => __pbn__track_level != null;
        /// <summary>Sets the value of the property track_level to null</summary>
        public void Resettrack_level() => __pbn__track_level = null;

        private uint? __pbn__user_display_level;
        [global::ProtoBuf.ProtoMember(4)]
        public uint user_display_level
        {
            get => __pbn__user_display_level ?? default(uint);
            set { var __pb__this = this; if (this.__pbn__user_display_level == value) { return; } __pbn__user_display_level = value; __pb__this.OnPropertyChanged(nameof(user_display_level)); }
        }
        /// <summary>Gets or sets whether the value of the property user_display_level has a value</summary>
        public bool ShouldSerializeuser_display_level() => __pbn__user_display_level != null;
        /// <summary>Sets the value of the property user_display_level to null</summary>
        public void Resetuser_display_level() => __pbn__user_display_level = null;

        private bool? __pbn__attended_work;
        [global::ProtoBuf.ProtoMember(5)]
        public bool attended_work
        {
            get => __pbn__attended_work ?? default(bool);
            // Reads false both when unset and when false is stored; only
            // ShouldSerializeattended_work distinguishes them. The same holds for each bool in
            // this record.
            set { var __pb__this = this; if (this.__pbn__attended_work == value) { return; } __pbn__attended_work = value; __pb__this.OnPropertyChanged(nameof(attended_work)); }
        }
        /// <summary>Gets or sets whether the value of the property attended_work has a value</summary>
        public bool ShouldSerializeattended_work() => __pbn__attended_work != null;
        /// <summary>Sets the value of the property attended_work to null</summary>
        public void Resetattended_work() => __pbn__attended_work = null;

        private float? __pbn__base_work_performance;
        /// <summary>
        /// A float maps to fixed32 on the wire: four bytes for any value once present.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6)]
        public float base_work_performance
        {
            get => __pbn__base_work_performance ?? default(float);
            // Floats compare with ==, and NaN never equals itself. Assigning NaN therefore always
            // stores and raises a change, even when NaN is already held. 0f and -0f compare equal,
            // so switching between them is ignored.
            set { var __pb__this = this; if (this.__pbn__base_work_performance == value) { return; } __pbn__base_work_performance = value; __pb__this.OnPropertyChanged(nameof(base_work_performance)); }
        }
        /// <summary>Gets or sets whether the value of the property base_work_performance has a value</summary>
        public bool ShouldSerializebase_work_performance() => __pbn__base_work_performance != null;
        /// <summary>Sets the value of the property base_work_performance to null</summary>
        public void Resetbase_work_performance() => __pbn__base_work_performance = null;

        private float? __pbn__positive_work_performance;
        [global::ProtoBuf.ProtoMember(7)]
        public float positive_work_performance
        {
            get => __pbn__positive_work_performance ?? default(float);
            set { var __pb__this = this; if (this.__pbn__positive_work_performance == value) { return; } __pbn__positive_work_performance = value; __pb__this.OnPropertyChanged(nameof(positive_work_performance)); }
        }
        /// <summary>Gets or sets whether the value of the property positive_work_performance has a value</summary>
        public bool ShouldSerializepositive_work_performance() => __pbn__positive_work_performance != null;
        /// <summary>Sets the value of the property positive_work_performance to null</summary>
        public void Resetpositive_work_performance() => __pbn__positive_work_performance = null;

        private float? __pbn__negative_work_performance;
        [global::ProtoBuf.ProtoMember(8)]
        public float negative_work_performance
        {
            get => __pbn__negative_work_performance ?? default(float);
            set { var __pb__this = this; if (this.__pbn__negative_work_performance == value) { return; } __pbn__negative_work_performance = value; __pb__this.OnPropertyChanged(nameof(negative_work_performance)); }
        }
        /// <summary>Gets or sets whether the value of the property negative_work_performance has a value</summary>
        public bool ShouldSerializenegative_work_performance() => __pbn__negative_work_performance != null;
        /// <summary>Sets the value of the property negative_work_performance to null</summary>
        public void Resetnegative_work_performance() => __pbn__negative_work_performance = null;

        private ulong? __pbn__company_name_hash;
        [global::ProtoBuf.ProtoMember(9)]
        public ulong company_name_hash
        {
            get => __pbn__company_name_hash ?? default(ulong);
            set { var __pb__this = this; if (this.__pbn__company_name_hash == value) { return; } __pbn__company_name_hash = value; __pb__this.OnPropertyChanged(nameof(company_name_hash)); }
        }
        /// <summary>Gets or sets whether the value of the property company_name_hash has a value</summary>
        public bool ShouldSerializecompany_name_hash() => __pbn__company_name_hash != null;
        /// <summary>Sets the value of the property company_name_hash to null</summary>
        public void Resetcompany_name_hash() => __pbn__company_name_hash = null;

        /// <summary>
        /// Start, end and duration are stored independently, and nothing here keeps them
        /// consistent. Changing one leaves the others as they were.
        /// </summary>
        private ulong? __pbn__current_work_start;
        [global::ProtoBuf.ProtoMember(10)]
        public ulong current_work_start
        {
            get => __pbn__current_work_start ?? default(ulong);
            set { var __pb__this = this; if (this.__pbn__current_work_start == value) { return; } __pbn__current_work_start = value; __pb__this.OnPropertyChanged(nameof(current_work_start)); }
        }
        /// <summary>Gets or sets whether the value of the property current_work_start has a value</summary>
        public bool ShouldSerializecurrent_work_start() => __pbn__current_work_start != null;
        /// <summary>Sets the value of the property current_work_start to null</summary>
        public void Resetcurrent_work_start() => __pbn__current_work_start = null;

        private ulong? __pbn__current_work_end;
        [global::ProtoBuf.ProtoMember(11)]
        public ulong current_work_end
        {
            get => __pbn__current_work_end ?? default(ulong);
            set { var __pb__this = this; if (this.__pbn__current_work_end == value) { return; } __pbn__current_work_end = value; __pb__this.OnPropertyChanged(nameof(current_work_end)); }
        }
        /// <summary>Gets or sets whether the value of the property current_work_end has a value</summary>
        public bool ShouldSerializecurrent_work_end() => __pbn__current_work_end != null;
        /// <summary>Sets the value of the property current_work_end to null</summary>
        public void Resetcurrent_work_end() => __pbn__current_work_end = null;

        private ulong? __pbn__current_work_duration;
        [global::ProtoBuf.ProtoMember(12)]
        public ulong current_work_duration
        {
            get => __pbn__current_work_duration ?? default(ulong);
            set { var __pb__this = this; if (this.__pbn__current_work_duration == value) { return; } __pbn__current_work_duration = value; __pb__this.OnPropertyChanged(nameof(current_work_duration)); }
        }
        /// <summary>Gets or sets whether the value of the property current_work_duration has a value</summary>
        public bool ShouldSerializecurrent_work_duration() => __pbn__current_work_duration != null;
        /// <summary>Sets the value of the property current_work_duration to null</summary>
        public void Resetcurrent_work_duration() => __pbn__current_work_duration = null;

        private ulong? __pbn__active_situation_id;
        /// <summary>
        /// Fixed64 under tag 13, with key (13 &lt;&lt; 3) | 1 = 105 followed by eight value bytes.
        /// The same wire-format rule applies as for career_event_id.
        /// </summary>
        [global::ProtoBuf.ProtoMember(13, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong active_situation_id
        {
            get => __pbn__active_situation_id ?? default(ulong);
            set { var __pb__this = this; if (this.__pbn__active_situation_id == value) { return; } __pbn__active_situation_id = value; __pb__this.OnPropertyChanged(nameof(active_situation_id)); }
        }
        /// <summary>Gets or sets whether the value of the property active_situation_id has a value</summary>
        public bool ShouldSerializeactive_situation_id() => __pbn__active_situation_id != null;
        /// <summary>Sets the value of the property active_situation_id to null</summary>
        public void Resetactive_situation_id() => __pbn__active_situation_id = null;

        private ulong? __pbn__career_situation_guid;
        /// <summary>
        /// Also fixed64, unlike career_uid and track_uid, which use the default varint. The format
        /// is set per field and must match existing data.
        /// </summary>
        [global::ProtoBuf.ProtoMember(14, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong career_situation_guid
        {
            get => __pbn__career_situation_guid ?? default(ulong);
            set { var __pb__this = this; if (this.__pbn__career_situation_guid == value) { return; } __pbn__career_situation_guid = value; __pb__this.OnPropertyChanged(nameof(career_situation_guid)); }
        }
        /// <summary>Gets or sets whether the value of the property career_situation_guid has a value</summary>
        public bool ShouldSerializecareer_situation_guid() => __pbn__career_situation_guid != null;
        /// <summary>Sets the value of the property career_situation_guid to null</summary>
        public void Resetcareer_situation_guid() => __pbn__career_situation_guid = null;

        private bool? __pbn__called_in_sick;
        [global::ProtoBuf.ProtoMember(15)]
        public bool called_in_sick
        {
            get => __pbn__called_in_sick ?? default(bool);
            set { var __pb__this = this; if (this.__pbn__called_in_sick == value) { return; } __pbn__called_in_sick = value; __pb__this.OnPropertyChanged(nameof(called_in_sick)); }
        }
        /// <summary>Gets or sets whether the value of the property called_in_sick has a value</summary>
        public bool ShouldSerializecalled_in_sick() => __pbn__called_in_sick != null;
        /// <summary>Sets the value of the property called_in_sick to null</summary>
        public void Resetcalled_in_sick() => __pbn__called_in_sick = null;

        private bool? __pbn__pending_promotion;
        [global::ProtoBuf.ProtoMember(16)]
        public bool pending_promotion
        {
            get => __pbn__pending_promotion ?? default(bool);
            set { var __pb__this = this; if (this.__pbn__pending_promotion == value) { return; } __pbn__pending_promotion = value; __pb__this.OnPropertyChanged(nameof(pending_promotion)); }
        }
        /// <summary>Gets or sets whether the value of the property pending_promotion has a value</summary>
        public bool ShouldSerializepending_promotion() => __pbn__pending_promotion != null;
        /// <summary>Sets the value of the property pending_promotion to null</summary>
        public void Resetpending_promotion() => __pbn__pending_promotion = null;

        private long? __pbn__join_time;
        /// <summary>
        /// int64 varint: any negative join_time takes ten bytes, while 1 takes one byte and 300
        /// takes two.
        /// </summary>
        [global::ProtoBuf.ProtoMember(17)]
        public long join_time
        {
            get => __pbn__join_time ?? default(long);
            set { var __pb__this = this; if (this.__pbn__join_time == value) { return; } __pbn__join_time = value; __pb__this.OnPropertyChanged(nameof(join_time)); }
        }
        /// <summary>Gets or sets whether the value of the property join_time has a value</summary>
        public bool ShouldSerializejoin_time() => __pbn__join_time != null;
        /// <summary>Sets the value of the property join_time to null</summary>
        public void Resetjoin_time() => __pbn__join_time = null;

        private uint? __pbn__taking_day_off_reason;
        [global::ProtoBuf.ProtoMember(18)]
        public uint taking_day_off_reason
        {
            get => __pbn__taking_day_off_reason ?? default(uint);
            set { var __pb__this = this; if (this.__pbn__taking_day_off_reason == value) { return; } __pbn__taking_day_off_reason = value; __pb__this.OnPropertyChanged(nameof(taking_day_off_reason)); }
        }
        /// <summary>Gets or sets whether the value of the property taking_day_off_reason has a value</summary>
        public bool ShouldSerializetaking_day_off_reason() => __pbn__taking_day_off_reason != null;
        /// <summary>Sets the value of the property taking_day_off_reason to null</summary>
        public void Resettaking_day_off_reason() => __pbn__taking_day_off_reason = null;

        private uint? __pbn__requested_day_off_reason;
        [global::ProtoBuf.ProtoMember(19)]
        public uint requested_day_off_reason
        {
            get => __pbn__requested_day_off_reason ?? default(uint);
            set { var __pb__this = this; if (this.__pbn__requested_day_off_reason == value) { return; } __pbn__requested_day_off_reason = value; __pb__this.OnPropertyChanged(nameof(requested_day_off_reason)); }
        }
        /// <summary>Gets or sets whether the value of the property requested_day_off_reason has a value</summary>
        public bool ShouldSerializerequested_day_off_reason() => __pbn__requested_day_off_reason != null;
        /// <summary>Sets the value of the property requested_day_off_reason to null</summary>
        public void Resetrequested_day_off_reason() => __pbn__requested_day_off_reason = null;

        private CareerEventManagerData __pbn__career_event_manager_data;
        /// <summary>
        /// Nested message with no presence method. Null means absent and writes nothing. Any
        /// non-null instance is written, even one with no fields set.
        /// </summary>
        [global::ProtoBuf.ProtoMember(20)]
        public CareerEventManagerData career_event_manager_data
        {
            get => __pbn__career_event_manager_data;
            set { var __pb__this = this; if (object.Equals(this.career_event_manager_data, value)) { return; } __pbn__career_event_manager_data = value; __pb__this.OnPropertyChanged(nameof(career_event_manager_data)); }
        }
        private uint? __pbn__overmax_level;
        [global::ProtoBuf.ProtoMember(21)]
        public uint overmax_level
        {
            get => __pbn__overmax_level ?? default(uint);
            set { var __pb__this = this; if (this.__pbn__overmax_level == value) { return; } __pbn__overmax_level = value; __pb__this.OnPropertyChanged(nameof(overmax_level)); }
        }
        /// <summary>Gets or sets whether the value of the property overmax_level has a value</summary>
        public bool ShouldSerializeovermax_level() => __pbn__overmax_level != null;
        /// <summary>Sets the value of the property overmax_level to null</summary>
        public void Resetovermax_level() => __pbn__overmax_level = null;

        private DetectiveCareerData __pbn__detective_data;
        [global::ProtoBuf.ProtoMember(22)]
        public DetectiveCareerData detective_data
        {
            get => __pbn__detective_data;
            set { var __pb__this = this; if (object.Equals(this.detective_data, value)) { return; } __pbn__detective_data = value; __pb__this.OnPropertyChanged(nameof(detective_data)); }
        }
        private bool? __pbn__career_session_extended;
        [global::ProtoBuf.ProtoMember(23)]
        public bool career_session_extended
        {
            get => __pbn__career_session_extended ?? default(bool);
            set { var __pb__this = this; if (this.__pbn__career_session_extended == value) { return; } __pbn__career_session_extended = value; __pb__this.OnPropertyChanged(nameof(career_session_extended)); }
        }
        /// <summary>Gets or sets whether the value of the property career_session_extended has a value</summary>
        public bool ShouldSerializecareer_session_extended() => __pbn__career_session_extended != null;
        /// <summary>Sets the value of the property career_session_extended to null</summary>
        public void Resetcareer_session_extended() => __pbn__career_session_extended = null;

        private ulong? __pbn__zone_id;
        /// <summary>
        /// Fixed64 under tag 24. The key (24 &lt;&lt; 3) | 1 = 193 needs two varint bytes, so a
        /// present zone_id always costs ten bytes, whatever the id.
        /// </summary>
        [global::ProtoBuf.ProtoMember(24, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong zone_id
        {
            get => __pbn__zone_id ?? default(ulong);
            set { var __pb__this = this; if (this.__pbn__zone_id == value) { return; } __pbn__zone_id = value; __pb__this.OnPropertyChanged(nameof(zone_id)); }
        }
        /// <summary>Gets or sets whether the value of the property zone_id has a value</summary>
        public bool ShouldSerializezone_id() => __pbn__zone_id != null;
        /// <summary>Sets the value of the property zone_id to null</summary>
        public void Resetzone_id() => __pbn__zone_id = null;

        private bool? __pbn__has_attended_first_day;
        [global::ProtoBuf.ProtoMember(25)]
        public bool has_attended_first_day
        {
            get => __pbn__has_attended_first_day ?? default(bool);
            set { var __pb__this = this; if (this.__pbn__has_attended_first_day == value) { return; } __pbn__has_attended_first_day = value; __pb__this.OnPropertyChanged(nameof(has_attended_first_day)); }
        }
        /// <summary>Gets or sets whether the value of the property has_attended_first_day has a value</summary>
        public bool ShouldSerializehas_attended_first_day() => __pbn__has_attended_first_day != null;
        /// <summary>Sets the value of the property has_attended_first_day to null</summary>
        public void Resethas_attended_first_day() => __pbn__has_attended_first_day = null;


        private bool? __pbn__should_restore_career_state;
        /// <summary>
        /// Tag 27 follows 25 because 26 is career_event_cooldowns at the end of the class.
        /// </summary>
        [global::ProtoBuf.ProtoMember(27)]
        [global::System.ComponentModel.DefaultValue(false)]
        public bool should_restore_career_state
        {
            get => __pbn__should_restore_career_state ?? default(bool);
            set { var __pb__this = this; if (this.__pbn__should_restore_career_state == value) { return; } __pbn__should_restore_career_state = value; __pb__this.OnPropertyChanged(nameof(should_restore_career_state)); }
        }
        /// <summary>Gets or sets whether the value of the property should_restore_career_state has a value</summary>
        public bool ShouldSerializeshould_restore_career_state() => __pbn__should_restore_career_state != null;
        /// <summary>Sets the value of the property should_restore_career_state to null</summary>
        public void Resetshould_restore_career_state() => __pbn__should_restore_career_state = null;

        private ulong[] __pbn__offered_assignments;
        /// <summary>
        /// The same rules apply as for claimed_object_ids: unpacked varints, null writes nothing,
        /// and a change is raised only when a different array instance is assigned.
        /// </summary>
        [global::ProtoBuf.ProtoMember(28)]
        public ulong[] offered_assignments
        {
            get => __pbn__offered_assignments;
            set { var __pb__this = this; if (object.Equals(this.offered_assignments, value)) { return; } __pbn__offered_assignments = value; __pb__this.OnPropertyChanged(nameof(offered_assignments)); }
        }
        private ulong[] __pbn__active_assignments;
        /// <summary>
        /// Stored apart from offered_assignments. Nothing in this class keeps the two arrays
        /// consistent with each other.
        /// </summary>
        [global::ProtoBuf.ProtoMember(29)]
        public ulong[] active_assignments
        {
            get => __pbn__active_assignments;
            set { var __pb__this = this; if (object.Equals(this.active_assignments, value)) { return; } __pbn__active_assignments = value; __pb__this.OnPropertyChanged(nameof(active_assignments)); }
        }
        private float? __pbn__pto_taken;
        /// <summary>
        /// A float like the performance values: fixed32 on the wire, and assigning NaN always
        /// counts as a change.
        /// </summary>
        [global::ProtoBuf.ProtoMember(30)]
        public float pto_taken
        {
            get => __pbn__pto_taken ?? default(float);
            set { var __pb__this = this; if (this.__pbn__pto_taken == value) { return; } __pbn__pto_taken = value; __pb__this.OnPropertyChanged(nameof(pto_taken)); }
        }
        /// <summary>Gets or sets whether the value of the property pto_taken has a value</summary>
        public bool ShouldSerializepto_taken() => __pbn__pto_taken != null;
        /// <summary>Sets the value of the property pto_taken to null</summary>
        public void Resetpto_taken() => __pbn__pto_taken = null;

        private bool? __pbn__fame_moment_completed;
        [global::ProtoBuf.ProtoMember(31)]
        public bool fame_moment_completed
        {
            get => __pbn__fame_moment_completed ?? default(bool);
            set { var __pb__this = this; if (this.__pbn__fame_moment_completed == value) { return; } __pbn__fame_moment_completed = value; __pb__this.OnPropertyChanged(nameof(fame_moment_completed)); }
        }
        /// <summary>Gets or sets whether the value of the property fame_moment_completed has a value</summary>
        public bool ShouldSerializefame_moment_completed() => __pbn__fame_moment_completed != null;
        /// <summary>Sets the value of the property fame_moment_completed to null</summary>
        public void Resetfame_moment_completed() => __pbn__fame_moment_completed = null;

        private CareerGigData __pbn__upcoming_gig;
        [global::ProtoBuf.ProtoMember(32)]
        public CareerGigData upcoming_gig
        {
            get => __pbn__upcoming_gig;
            set { var __pb__this = this; if (object.Equals(this.upcoming_gig, value)) { return; } __pbn__upcoming_gig = value; __pb__this.OnPropertyChanged(nameof(upcoming_gig)); }
        }
        private uint? __pbn__schedule_shift_type;
        [global::ProtoBuf.ProtoMember(33)]
        public uint schedule_shift_type
        {
            get => __pbn__schedule_shift_type ?? default(uint);
            set { var __pb__this = this; if (this.__pbn__schedule_shift_type == value) { return; } __pbn__schedule_shift_type = value; __pb__this.OnPropertyChanged(nameof(schedule_shift_type)); }
        }
        /// <summary>Gets or sets whether the value of the property schedule_shift_type has a value</summary>
        public bool ShouldSerializeschedule_shift_type() => __pbn__schedule_shift_type != null;
        /// <summary>Sets the value of the property schedule_shift_type to null</summary>
        public void Resetschedule_shift_type() => __pbn__schedule_shift_type = null;

        private bool? __pbn__first_gig_completed;
        [global::ProtoBuf.ProtoMember(34)]
        public bool first_gig_completed
        {
            get => __pbn__first_gig_completed ?? default(bool);
            set { var __pb__this = this; if (this.__pbn__first_gig_completed == value) { return; } __pbn__first_gig_completed = value; __pb__this.OnPropertyChanged(nameof(first_gig_completed)); }
        }
        /// <summary>Gets or sets whether the value of the property first_gig_completed has a value</summary>
        public bool ShouldSerializefirst_gig_completed() => __pbn__first_gig_completed != null;
        /// <summary>Sets the value of the property first_gig_completed to null</summary>
        public void Resetfirst_gig_completed() => __pbn__first_gig_completed = null;

        private bool? __pbn__seen_scholarship_info;
        [global::ProtoBuf.ProtoMember(35)]
        public bool seen_scholarship_info
        {
            get => __pbn__seen_scholarship_info ?? default(bool);
            set { var __pb__this = this; if (this.__pbn__seen_scholarship_info == value) { return; } __pbn__seen_scholarship_info = value; __pb__this.OnPropertyChanged(nameof(seen_scholarship_info)); }
        }
        /// <summary>Gets or sets whether the value of the property seen_scholarship_info has a value</summary>
        public bool ShouldSerializeseen_scholarship_info() => __pbn__seen_scholarship_info != null;
        /// <summary>Sets the value of the property seen_scholarship_info to null</summary>
        public void Resetseen_scholarship_info() => __pbn__seen_scholarship_info = null;

        private ulong? __pbn__familiar_rabbit_hole_id;
        [global::ProtoBuf.ProtoMember(36)]
        public ulong familiar_rabbit_hole_id
        {
            get => __pbn__familiar_rabbit_hole_id ?? default(ulong);
            set { var __pb__this = this; if (this.__pbn__familiar_rabbit_hole_id == value) { return; } __pbn__familiar_rabbit_hole_id = value; __pb__this.OnPropertyChanged(nameof(familiar_rabbit_hole_id)); }
        }
        /// <summary>Gets or sets whether the value of the property familiar_rabbit_hole_id has a value</summary>
        public bool ShouldSerializefamiliar_rabbit_hole_id() => __pbn__familiar_rabbit_hole_id != null;
        /// <summary>Sets the value of the property familiar_rabbit_hole_id to null</summary>
        public void Resetfamiliar_rabbit_hole_id() => __pbn__familiar_rabbit_hole_id = null;

        private ulong? __pbn__rabbit_hole_id;
        [global::ProtoBuf.ProtoMember(37)]
        public ulong rabbit_hole_id
        {
            get => __pbn__rabbit_hole_id ?? default(ulong);
            set { var __pb__this = this; if (this.__pbn__rabbit_hole_id == value) { return; } __pbn__rabbit_hole_id = value; __pb__this.OnPropertyChanged(nameof(rabbit_hole_id)); }
        }
        /// <summary>Gets or sets whether the value of the property rabbit_hole_id has a value</summary>
        public bool ShouldSerializerabbit_hole_id() => __pbn__rabbit_hole_id != null;
        /// <summary>Sets the value of the property rabbit_hole_id to null</summary>
        public void Resetrabbit_hole_id() => __pbn__rabbit_hole_id = null;

        private bool? __pbn__follow_enabled;
        /// <summary>
        /// Tag 40 follows 37 because 38 and 39 belong to the list properties at the end of the
        /// class.
        /// </summary>
        [global::ProtoBuf.ProtoMember(40)]
        public bool follow_enabled
        {
            get => __pbn__follow_enabled ?? default(bool);
            set { var __pb__this = this; if (this.__pbn__follow_enabled == value) { return; } __pbn__follow_enabled = value; __pb__this.OnPropertyChanged(nameof(follow_enabled)); }
        }
        /// <summary>Gets or sets whether the value of the property follow_enabled has a value</summary>
        public bool ShouldSerializefollow_enabled() => __pbn__follow_enabled != null;
        /// <summary>Sets the value of the property follow_enabled to null</summary>
        public void Resetfollow_enabled() => __pbn__follow_enabled = null;

        private EA.Draneto.Network.ResourceKey __pbn__icon_override;
        /// <summary>
        /// Nested ResourceKey, so null omits field 41. A non-null key is written as a nested
        /// message even when none of its own fields are set.
        /// </summary>
        [global::ProtoBuf.ProtoMember(41)]
        public EA.Draneto.Network.ResourceKey icon_override
        {
            get => __pbn__icon_override;
            set { var __pb__this = this; if (object.Equals(this.icon_override, value)) { return; } __pbn__icon_override = value; __pb__this.OnPropertyChanged(nameof(icon_override)); }
        }
        private ulong? __pbn__workplace_rival_id;
        [global::ProtoBuf.ProtoMember(42)]
        public ulong workplace_rival_id
        {
            get => __pbn__workplace_rival_id ?? default(ulong);
            set { var __pb__this = this; if (this.__pbn__workplace_rival_id == value) { return; } __pbn__workplace_rival_id = value; __pb__this.OnPropertyChanged(nameof(workplace_rival_id)); }
        }
        /// <summary>Gets or sets whether the value of the property workplace_rival_id has a value</summary>
        public bool ShouldSerializeworkplace_rival_id() => __pbn__workplace_rival_id != null;
        /// <summary>Sets the value of the property workplace_rival_id to null</summary>
        public void Resetworkplace_rival_id() => __pbn__workplace_rival_id = null;

        private uint? __pbn__outfit_index;
        [global::ProtoBuf.ProtoMember(43)]
        public uint outfit_index
        {
            get => __pbn__outfit_index ?? default(uint);
            set { var __pb__this = this; if (this.__pbn__outfit_index == value) { return; } __pbn__outfit_index = value; __pb__this.OnPropertyChanged(nameof(outfit_index)); }
        }
        /// <summary>Gets or sets whether the value of the property outfit_index has a value</summary>
        public bool ShouldSerializeoutfit_index() => __pbn__outfit_index != null;
        /// <summary>Sets the value of the property outfit_index to null</summary>
        public void Resetoutfit_index() => __pbn__outfit_index = null;

        /// <summary>
        /// Tag 26 sits between the scalar tags 25 and 27 but is declared here. The list is get-only
        /// and created with the instance, so it is never null, and deserialization appends to it.
        /// Adding or removing entries raises no property change, and an empty list writes nothing.
        /// </summary>
        [global::ProtoBuf.ProtoMember(26)]
        public global::System.Collections.Generic.List<CareerEventCooldown> career_event_cooldowns { get; } = new global::System.Collections.Generic.List<CareerEventCooldown>();

        /// <summary>
        /// Tag 38, like 39 below, fills a gap in the scalar tags, which jump from 37 to 40. The
        /// same list rules apply as for career_event_cooldowns.
        /// </summary>
        [global::ProtoBuf.ProtoMember(38)]
        public global::System.Collections.Generic.List<CareerClaimedObjectData> claimed_object_datas { get; } = new global::System.Collections.Generic.List<CareerClaimedObjectData>();

        /// <summary>
        /// Holds CareerGigData entries in order. upcoming_gig under tag 32 is a separate single
        /// instance of the same type and is not taken from this list.
        /// </summary>
        [global::ProtoBuf.ProtoMember(39)]
        public global::System.Collections.Generic.List<CareerGigData> current_gigs { get; } = new global::System.Collections.Generic.List<CareerGigData>();

        /// <summary>
        /// Tag 44 is the highest in use. A new field needs a number not taken by any member, lists
        /// included.
        /// </summary>
        [global::ProtoBuf.ProtoMember(44)]
        public global::System.Collections.Generic.List<CareerSmallBusinessData> small_business_career_data { get; } = new global::System.Collections.Generic.List<CareerSmallBusinessData>();
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
