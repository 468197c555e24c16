/*
 * Defines protobuf-net message classes for persisted tracker state: trackers for degrees,
 * organizations and familiars, the record types kept in their lists, and two favorites records.
 * Each tracker has a nested Extensions class that reads or writes it as an extension field of
 * PersistenceMaster.PersistableData under its own field number, so trackers travel inside that
 * container rather than as top-level messages. Scalar fields keep a nullable backing field, so the
 * serializer writes only values that were assigned. Setters raise the inherited OnPropertyChanged
 * only when the stored value changes. Fields the contract does not know are kept in each class's
 * extension store while reading and written back on save.
 */
#pragma warning disable 1591

namespace EA.Draneto.Persistence {
	using global::System;
	using global::SolneNia.Shared;
	using global::System.Collections.Generic;
	using global::System.Xml.Serialization;
	using global::ProtoBuf;

	/// <summary>
	/// Degree, course, enrollment and scholarship state for one owner, carried as extension 21054
	/// of PersistableData rather than as a plain member of it.
	/// </summary>
	[global::ProtoBuf.ProtoContract]
	public class PersistableDegreeTracker : BRADATOProtoBuf, global::ProtoBuf.IExtensible {
		/// <summary>
		/// Starts null and is created only when protobuf-net asks with createIfMissing set, such as
		/// when an unknown field is met while reading; it then holds those fields so a save does
		/// not drop them.
		/// </summary>
		private global::ProtoBuf.IExtension __pbn__extensionData;
		/// <summary>
		/// Implemented explicitly, so it is reachable only through the IExtensible interface and
		/// not as a public member of the class.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		
		/// <summary>
		/// Reads and writes this tracker as extension field 21054 on a PersistableData message.
		/// That number must stay unique among PersistableData's fields and must not change, or
		/// stored data will not be found.
		/// </summary>
		public static class Extensions
		{
			/// <summary>
			/// A null container gives null instead of throwing. A container without field 21054 is
			/// handed to protobuf-net's GetValue, whose result for a missing field decides what the
			/// caller sees.
			/// </summary>
			public static global::EA.Draneto.Persistence.PersistableDegreeTracker Getpersistable_data(global::EA.Draneto.Persistence.PersistenceMaster.PersistableData obj)
				=> obj == null? null : global::ProtoBuf.Extensible.GetValue<global::EA.Draneto.Persistence.PersistableDegreeTracker>(obj, 21054);
			/// <summary>
			/// Appends under field 21054 instead of clearing what is there. For a sub-message like
			/// this one, protobuf merging means a second call is combined with the first on read,
			/// so fields left unset in the new value can keep their old values.
			/// </summary>
			public static void Setpersistable_data(global::EA.Draneto.Persistence.PersistenceMaster.PersistableData obj, global::EA.Draneto.Persistence.PersistableDegreeTracker value)
				=> global::ProtoBuf.Extensible.AppendValue(obj, 21054, value);
		}

		/// <summary>
		/// Field numbers in ProtoMember are the wire identity. Renaming a property is harmless, but
		/// renumbering or reusing a number breaks data already saved.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1)]
		public ulong current_major
		{
			get => __pbn__current_major ?? 0;
			// The getter turns "unset" into 0, but the setter compares the backing field. So
			// assigning 0 to an unset field stores it and it is written. Every numeric and bool
			// field in this file follows this rule.
			set { if (__pbn__current_major == value) return; __pbn__current_major = value;
				OnPropertyChanged("current_major"); }
		}
		/// <summary>
		/// protobuf-net calls this to decide whether to write the field. It tests the backing
		/// field, not the getter, so an unset field and one set to 0 both read as 0 but only the
		/// second is written.
		/// </summary>
		public bool ShouldSerializecurrent_major() => __pbn__current_major != null;
		/// <summary>
		/// Returns the field to unset without raising OnPropertyChanged, so listeners are not told.
		/// For example, after current_major = 5 then Resetcurrent_major(), the getter gives 0 and
		/// the field is not written.
		/// </summary>
		public void Resetcurrent_major() => __pbn__current_major = null;
		/// <summary>
		/// null means never assigned or reset. Any value, 0 included, means assigned.
		/// </summary>
		private ulong? __pbn__current_major;

		[global::ProtoBuf.ProtoMember(2)]
		public ulong current_university
		{
			get => __pbn__current_university ?? 0;
			set { if (__pbn__current_university == value) return; __pbn__current_university = value;
				OnPropertyChanged("current_university"); }
		}
		public bool ShouldSerializecurrent_university() => __pbn__current_university != null;
		public void Resetcurrent_university() => __pbn__current_university = null;
		private ulong? __pbn__current_university;

		/// <summary>
		/// Signed, so negative credit counts are accepted. Under protobuf's default varint encoding
		/// each negative value takes ten bytes on the wire.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3)]
		public long current_credits
		{
			get => __pbn__current_credits ?? 0;
			set { if (__pbn__current_credits == value) return; __pbn__current_credits = value;
				OnPropertyChanged("current_credits"); }
		}
		public bool ShouldSerializecurrent_credits() => __pbn__current_credits != null;
		public void Resetcurrent_credits() => __pbn__current_credits = null;
		private long? __pbn__current_credits;

		[global::ProtoBuf.ProtoMember(4)]
		public float total_gradepoints
		{
			// Unset reads as 0f through default.
			get => __pbn__total_gradepoints ?? default;
			// Float equality makes NaN unequal to itself, so assigning NaN always stores and
			// notifies, even when NaN is already held. Since -0 == 0, assigning one over the other
			// is ignored.
			set { if (__pbn__total_gradepoints == value) return; __pbn__total_gradepoints = value;
				OnPropertyChanged("total_gradepoints"); }
		}
		/// <summary>
		/// When set, the field is written, NaN and -0 included, since only the null test gates it.
		/// </summary>
		public bool ShouldSerializetotal_gradepoints() => __pbn__total_gradepoints != null;
		public void Resettotal_gradepoints() => __pbn__total_gradepoints = null;
		private float? __pbn__total_gradepoints;

		[global::ProtoBuf.ProtoMember(5)]
		public long total_courses
		{
			get => __pbn__total_courses ?? 0;
			set { if (__pbn__total_courses == value) return; __pbn__total_courses = value;
				OnPropertyChanged("total_courses"); }
		}
		public bool ShouldSerializetotal_courses() => __pbn__total_courses != null;
		public void Resettotal_courses() => __pbn__total_courses = null;
		private long? __pbn__total_courses;

		/// <summary>
		/// Arrays have no Should/Reset pair. A null array writes nothing, and a non-null array
		/// writes its elements in order.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6)]
		public ulong[] previous_majors
		{
			get => __pbn__previous_majors;
			// object.Equals on arrays compares references, so assigning a new array with equal
			// contents still stores and notifies, while changing elements of the held array in
			// place notifies nothing.
			set { if (object.Equals(__pbn__previous_majors, value)) return; __pbn__previous_majors = value;
				OnPropertyChanged("previous_majors"); }
		}
		private ulong[] __pbn__previous_majors;

		[global::ProtoBuf.ProtoMember(7)]
		public ulong[] previous_courses
		{
			get => __pbn__previous_courses;
			set { if (object.Equals(__pbn__previous_courses, value)) return; __pbn__previous_courses = value;
				OnPropertyChanged("previous_courses"); }
		}
		private ulong[] __pbn__previous_courses;

		/// <summary>
		/// Get-only and created with the object, so it is never null and reading adds items into
		/// this existing list. Adding or removing items raises no change notification from this
		/// class.
		/// </summary>
		[global::ProtoBuf.ProtoMember(8)]
		public List<CollegeCourseInfo> current_courses { get; } = new List<CollegeCourseInfo>();

		/// <summary>
		/// The same as current_courses: the list itself is fixed, only its contents change, and no
		/// notification is raised for them.
		/// </summary>
		[global::ProtoBuf.ProtoMember(9)]
		public List<AcceptedDegrees> accepted_degrees { get; } = new List<AcceptedDegrees>();

		[global::ProtoBuf.ProtoMember(10)]
		public long enrollment_status
		{
			get => __pbn__enrollment_status ?? 0;
			set { if (__pbn__enrollment_status == value) return; __pbn__enrollment_status = value;
				OnPropertyChanged("enrollment_status"); }
		}
		public bool ShouldSerializeenrollment_status() => __pbn__enrollment_status != null;
		public void Resetenrollment_status() => __pbn__enrollment_status = null;
		private long? __pbn__enrollment_status;

		/// <summary>
		/// The getter returns 0 for unset, so 0 cannot tell "no time recorded" from a stored 0. Use
		/// ShouldSerializeend_of_term_time to tell them apart. This applies to every time field in
		/// this class.
		/// </summary>
		[global::ProtoBuf.ProtoMember(11)]
		public ulong end_of_term_time
		{
			get => __pbn__end_of_term_time ?? 0;
			set { if (__pbn__end_of_term_time == value) return; __pbn__end_of_term_time = value;
				OnPropertyChanged("end_of_term_time"); }
		}
		public bool ShouldSerializeend_of_term_time() => __pbn__end_of_term_time != null;
		public void Resetend_of_term_time() => __pbn__end_of_term_time = null;
		private ulong? __pbn__end_of_term_time;

		[global::ProtoBuf.ProtoMember(12)]
		public ulong reenrollment_time
		{
			get => __pbn__reenrollment_time ?? 0;
			set { if (__pbn__reenrollment_time == value) return; __pbn__reenrollment_time = value;
				OnPropertyChanged("reenrollment_time"); }
		}
		public bool ShouldSerializereenrollment_time() => __pbn__reenrollment_time != null;
		public void Resetreenrollment_time() => __pbn__reenrollment_time = null;
		private ulong? __pbn__reenrollment_time;

		[global::ProtoBuf.ProtoMember(13)]
		public ulong start_term_alarm_time
		{
			get => __pbn__start_term_alarm_time ?? 0;
			set { if (__pbn__start_term_alarm_time == value) return; __pbn__start_term_alarm_time = value;
				OnPropertyChanged("start_term_alarm_time"); }
		}
		public bool ShouldSerializestart_term_alarm_time() => __pbn__start_term_alarm_time != null;
		public void Resetstart_term_alarm_time() => __pbn__start_term_alarm_time = null;
		private ulong? __pbn__start_term_alarm_time;

		[global::ProtoBuf.ProtoMember(14)]
		public ulong term_started_time
		{
			get => __pbn__term_started_time ?? 0;
			set { if (__pbn__term_started_time == value) return; __pbn__term_started_time = value;
				OnPropertyChanged("term_started_time"); }
		}
		public bool ShouldSerializeterm_started_time() => __pbn__term_started_time != null;
		public void Resetterm_started_time() => __pbn__term_started_time = null;
		private ulong? __pbn__term_started_time;

		/// <summary>
		/// Stored as a bare number. This class gives no meaning to its values and does not check
		/// them.
		/// </summary>
		[global::ProtoBuf.ProtoMember(15)]
		public ulong kickout_reason
		{
			get => __pbn__kickout_reason ?? 0;
			set { if (__pbn__kickout_reason == value) return; __pbn__kickout_reason = value;
				OnPropertyChanged("kickout_reason"); }
		}
		public bool ShouldSerializekickout_reason() => __pbn__kickout_reason != null;
		public void Resetkickout_reason() => __pbn__kickout_reason = null;
		private ulong? __pbn__kickout_reason;

		[global::ProtoBuf.ProtoMember(16)]
		public ulong kickout_destination_zone
		{
			get => __pbn__kickout_destination_zone ?? 0;
			set { if (__pbn__kickout_destination_zone == value) return; __pbn__kickout_destination_zone = value;
				OnPropertyChanged("kickout_destination_zone"); }
		}
		public bool ShouldSerializekickout_destination_zone() => __pbn__kickout_destination_zone != null;
		public void Resetkickout_destination_zone() => __pbn__kickout_destination_zone = null;
		private ulong? __pbn__kickout_destination_zone;

		[global::ProtoBuf.ProtoMember(17)]
		public ulong diploma_mail_time
		{
			get => __pbn__diploma_mail_time ?? 0;
			set { if (__pbn__diploma_mail_time == value) return; __pbn__diploma_mail_time = value;
				OnPropertyChanged("diploma_mail_time"); }
		}
		public bool ShouldSerializediploma_mail_time() => __pbn__diploma_mail_time != null;
		public void Resetdiploma_mail_time() => __pbn__diploma_mail_time = null;
		private ulong? __pbn__diploma_mail_time;

		/// <summary>
		/// The three scholarship arrays are separate fields, and this class does not stop one id
		/// from appearing in more than one of them.
		/// </summary>
		[global::ProtoBuf.ProtoMember(18)]
		public ulong[] active_scholarships
		{
			get => __pbn__active_scholarships;
			set { if (object.Equals(__pbn__active_scholarships, value)) return; __pbn__active_scholarships = value;
				OnPropertyChanged("active_scholarships"); }
		}
		private ulong[] __pbn__active_scholarships;

		[global::ProtoBuf.ProtoMember(19)]
		public ulong[] accepted_scholarships
		{
			get => __pbn__accepted_scholarships;
			set { if (object.Equals(__pbn__accepted_scholarships, value)) return; __pbn__accepted_scholarships = value;
				OnPropertyChanged("accepted_scholarships"); }
		}
		private ulong[] __pbn__accepted_scholarships;

		[global::ProtoBuf.ProtoMember(20)]
		public ulong[] rejected_scholarships
		{
			get => __pbn__rejected_scholarships;
			set { if (object.Equals(__pbn__rejected_scholarships, value)) return; __pbn__rejected_scholarships = value;
				OnPropertyChanged("rejected_scholarships"); }
		}
		private ulong[] __pbn__rejected_scholarships;

		/// <summary>
		/// Holds full ScholarshipInfo records, unlike the id-only arrays above, and follows the
		/// same get-only list rules.
		/// </summary>
		[global::ProtoBuf.ProtoMember(21)]
		public List<ScholarshipInfo> pending_scholarships { get; } = new List<ScholarshipInfo>();

		[global::ProtoBuf.ProtoMember(22)]
		public ulong elective_timestamp
		{
			get => __pbn__elective_timestamp ?? 0;
			set { if (__pbn__elective_timestamp == value) return; __pbn__elective_timestamp = value;
				OnPropertyChanged("elective_timestamp"); }
		}
		public bool ShouldSerializeelective_timestamp() => __pbn__elective_timestamp != null;
		public void Resetelective_timestamp() => __pbn__elective_timestamp = null;
		private ulong? __pbn__elective_timestamp;

		/// <summary>
		/// Kept apart from elective_timestamp. Nothing here updates the timestamp when this list
		/// changes, so callers must keep the two in step.
		/// </summary>
		[global::ProtoBuf.ProtoMember(23)]
		public List<ElectiveCoursesInfo> elective_courses { get; } = new List<ElectiveCoursesInfo>();

		[global::ProtoBuf.ProtoMember(24)]
		public bool show_reenrollment_dialog_on_spin_up
		{
			get => __pbn__show_reenrollment_dialog_on_spin_up ?? default;
			// Assigning false to an unset flag stores it, so false is written.
			set { if (__pbn__show_reenrollment_dialog_on_spin_up == value) return; __pbn__show_reenrollment_dialog_on_spin_up = value;
				OnPropertyChanged("show_reenrollment_dialog_on_spin_up"); }
		}
		/// <summary>
		/// Lets a stored false be told apart from a flag never set, though both read as false.
		/// </summary>
		public bool ShouldSerializeshow_reenrollment_dialog_on_spin_up() => __pbn__show_reenrollment_dialog_on_spin_up != null;
		public void Resetshow_reenrollment_dialog_on_spin_up() => __pbn__show_reenrollment_dialog_on_spin_up = null;
		private bool? __pbn__show_reenrollment_dialog_on_spin_up;
	}

	/// <summary>
	/// One entry of PersistableOrganizationTracker.org_status_map, pairing an org_id with its
	/// membership_status. Both fields are stored as bare numbers.
	/// </summary>
	[global::ProtoBuf.ProtoContract]
	public class OrganizationStatusInfo : BRADATOProtoBuf, global::ProtoBuf.IExtensible {
		private global::ProtoBuf.IExtension __pbn__extensionData;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		
		[global::ProtoBuf.ProtoMember(1)]
		public ulong org_id
		{
			get => __pbn__org_id ?? 0;
			set { if (__pbn__org_id == value) return; __pbn__org_id = value;
				OnPropertyChanged("org_id"); }
		}
		public bool ShouldSerializeorg_id() => __pbn__org_id != null;
		public void Resetorg_id() => __pbn__org_id = null;
		private ulong? __pbn__org_id;

		[global::ProtoBuf.ProtoMember(2)]
		public ulong membership_status
		{
			get => __pbn__membership_status ?? 0;
			set { if (__pbn__membership_status == value) return; __pbn__membership_status = value;
				OnPropertyChanged("membership_status"); }
		}
		public bool ShouldSerializemembership_status() => __pbn__membership_status != null;
		public void Resetmembership_status() => __pbn__membership_status = null;
		private ulong? __pbn__membership_status;
	}

	/// <summary>
	/// Organization membership and task state, carried as extension 21055 of PersistableData.
	/// </summary>
	[global::ProtoBuf.ProtoContract]
	public class PersistableOrganizationTracker : BRADATOProtoBuf, global::ProtoBuf.IExtensible {
		private global::ProtoBuf.IExtension __pbn__extensionData;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		
		/// <summary>
		/// Same pattern as the degree tracker's Extensions but under field 21055. The numbers
		/// 21052, 21054 and 21055 in this file must stay distinct.
		/// </summary>
		public static class Extensions
		{
			public static global::EA.Draneto.Persistence.PersistableOrganizationTracker Getpersistable_data(global::EA.Draneto.Persistence.PersistenceMaster.PersistableData obj)
				=> obj == null? null : global::ProtoBuf.Extensible.GetValue<global::EA.Draneto.Persistence.PersistableOrganizationTracker>(obj, 21055);
			public static void Setpersistable_data(global::EA.Draneto.Persistence.PersistenceMaster.PersistableData obj, global::EA.Draneto.Persistence.PersistableOrganizationTracker value)
				=> global::ProtoBuf.Extensible.AppendValue(obj, 21055, value);
		}

		/// <summary>
		/// A list standing in for a map. Nothing here enforces one entry per org_id, so duplicates
		/// are stored and written as given, and finding an entry needs a scan.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1)]
		public List<OrganizationStatusInfo> org_status_map { get; } = new List<OrganizationStatusInfo>();

		[global::ProtoBuf.ProtoMember(2)]
		public List<OrganizationActiveTasks> tasks_map { get; } = new List<OrganizationActiveTasks>();

		/// <summary>
		/// An id-only array with reference-compared setter rules like the degree tracker's arrays.
		/// Nothing here removes these ids from org_status_map.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3)]
		public ulong[] unenrolled_org_ids
		{
			get => __pbn__unenrolled_org_ids;
			set { if (object.Equals(__pbn__unenrolled_org_ids, value)) return; __pbn__unenrolled_org_ids = value;
				OnPropertyChanged("unenrolled_org_ids"); }
		}
		private ulong[] __pbn__unenrolled_org_ids;
	}

	/// <summary>
	/// One familiar record kept in PersistableFamiliarTracker.familiars.
	/// </summary>
	[global::ProtoBuf.ProtoContract]
	public class FamiliarData : BRADATOProtoBuf, global::ProtoBuf.IExtensible {
		private global::ProtoBuf.IExtension __pbn__extensionData;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		
		[global::ProtoBuf.ProtoMember(1)]
		public ulong familiar_uid
		{
			get => __pbn__familiar_uid ?? 0;
			set { if (__pbn__familiar_uid == value) return; __pbn__familiar_uid = value;
				OnPropertyChanged("familiar_uid"); }
		}
		public bool ShouldSerializefamiliar_uid() => __pbn__familiar_uid != null;
		public void Resetfamiliar_uid() => __pbn__familiar_uid = null;
		private ulong? __pbn__familiar_uid;

		[global::ProtoBuf.ProtoMember(2)]
		public uint familiar_type
		{
			get => __pbn__familiar_type ?? 0;
			set { if (__pbn__familiar_type == value) return; __pbn__familiar_type = value;
				OnPropertyChanged("familiar_type"); }
		}
		public bool ShouldSerializefamiliar_type() => __pbn__familiar_type != null;
		public void Resetfamiliar_type() => __pbn__familiar_type = null;
		private uint? __pbn__familiar_type;

		/// <summary>
		/// DefaultValue("") matches the getter's fallback. Writing is still decided by
		/// ShouldSerializefamiliar_name, which tests for null and not for "".
		/// </summary>
		[global::ProtoBuf.ProtoMember(3)]
		[global::System.ComponentModel.DefaultValue("")]
		public string familiar_name
		{
			get => __pbn__familiar_name ?? "";
			// This compares the stored value, not the getter's "" fallback. Assigning "" to an
			// unset name stores it and marks it for writing. Assigning null clears it and notifies.
			set { if (string.Equals(__pbn__familiar_name, value, global::System.StringComparison.Ordinal)) return; __pbn__familiar_name = value;
				OnPropertyChanged("familiar_name"); }
		}
		/// <summary>
		/// A stored "" counts as set and is written, while an unset name reads as "" too. The two
		/// look alike to callers but differ on the wire.
		/// </summary>
		public bool ShouldSerializefamiliar_name() => __pbn__familiar_name != null;
		public void Resetfamiliar_name() => __pbn__familiar_name = null;
		private string __pbn__familiar_name;

		[global::ProtoBuf.ProtoMember(4)]
		public ulong pet_familiar_id
		{
			get => __pbn__pet_familiar_id ?? 0;
			set { if (__pbn__pet_familiar_id == value) return; __pbn__pet_familiar_id = value;
				OnPropertyChanged("pet_familiar_id"); }
		}
		public bool ShouldSerializepet_familiar_id() => __pbn__pet_familiar_id != null;
		public void Resetpet_familiar_id() => __pbn__pet_familiar_id = null;
		private ulong? __pbn__pet_familiar_id;
	}

	/// <summary>
	/// The active familiar and the list of owned familiars, carried as extension 21052 of
	/// PersistableData.
	/// </summary>
	[global::ProtoBuf.ProtoContract]
	public class PersistableFamiliarTracker : BRADATOProtoBuf, global::ProtoBuf.IExtensible {
		private global::ProtoBuf.IExtension __pbn__extensionData;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		
		public static class Extensions
		{
			public static global::EA.Draneto.Persistence.PersistableFamiliarTracker Getpersistable_data(global::EA.Draneto.Persistence.PersistenceMaster.PersistableData obj)
				=> obj == null? null : global::ProtoBuf.Extensible.GetValue<global::EA.Draneto.Persistence.PersistableFamiliarTracker>(obj, 21052);
			public static void Setpersistable_data(global::EA.Draneto.Persistence.PersistenceMaster.PersistableData obj, global::EA.Draneto.Persistence.PersistableFamiliarTracker value)
				=> global::ProtoBuf.Extensible.AppendValue(obj, 21052, value);
		}

		/// <summary>
		/// Not checked against familiars, so it can name a uid that no entry in the list holds. 0
		/// is also what an unset value reads as.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1)]
		public ulong active_familiar_uid
		{
			get => __pbn__active_familiar_uid ?? 0;
			set { if (__pbn__active_familiar_uid == value) return; __pbn__active_familiar_uid = value;
				OnPropertyChanged("active_familiar_uid"); }
		}
		public bool ShouldSerializeactive_familiar_uid() => __pbn__active_familiar_uid != null;
		public void Resetactive_familiar_uid() => __pbn__active_familiar_uid = null;
		private ulong? __pbn__active_familiar_uid;

		/// <summary>
		/// Get-only list filled in place on read. It does not enforce unique familiar_uid values.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2)]
		public List<FamiliarData> familiars { get; } = new List<FamiliarData>();
	}

	/// <summary>
	/// A favorite entry made of a type code and two ids. All three read as 0 when unset, so use the
	/// ShouldSerialize methods to tell "unset" from a stored 0.
	/// </summary>
	[global::ProtoBuf.ProtoContract]
	public class FavoritesData : BRADATOProtoBuf, global::ProtoBuf.IExtensible {
		private global::ProtoBuf.IExtension __pbn__extensionData;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		
		[global::ProtoBuf.ProtoMember(1)]
		public uint favorite_type
		{
			get => __pbn__favorite_type ?? 0;
			set { if (__pbn__favorite_type == value) return; __pbn__favorite_type = value;
				OnPropertyChanged("favorite_type"); }
		}
		public bool ShouldSerializefavorite_type() => __pbn__favorite_type != null;
		public void Resetfavorite_type() => __pbn__favorite_type = null;
		private uint? __pbn__favorite_type;

		[global::ProtoBuf.ProtoMember(2)]
		public ulong favorite_id
		{
			get => __pbn__favorite_id ?? 0;
			set { if (__pbn__favorite_id == value) return; __pbn__favorite_id = value;
				OnPropertyChanged("favorite_id"); }
		}
		public bool ShouldSerializefavorite_id() => __pbn__favorite_id != null;
		public void Resetfavorite_id() => __pbn__favorite_id = null;
		private ulong? __pbn__favorite_id;

		[global::ProtoBuf.ProtoMember(3)]
		public ulong favorite_def_id
		{
			get => __pbn__favorite_def_id ?? 0;
			set { if (__pbn__favorite_def_id == value) return; __pbn__favorite_def_id = value;
				OnPropertyChanged("favorite_def_id"); }
		}
		public bool ShouldSerializefavorite_def_id() => __pbn__favorite_def_id != null;
		public void Resetfavorite_def_id() => __pbn__favorite_def_id = null;
		private ulong? __pbn__favorite_def_id;
	}

	/// <summary>
	/// A favorites record for item stacks, made of two ulong keys and a uint scheme, each with the
	/// same nullable pattern as the classes above.
	/// </summary>
	[global::ProtoBuf.ProtoContract]
	public class ItemStackFavoritesData : BRADATOProtoBuf, global::ProtoBuf.IExtensible {
		private global::ProtoBuf.IExtension __pbn__extensionData;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		
		[global::ProtoBuf.ProtoMember(1)]
		public ulong key
		{
			get => __pbn__key ?? 0;
			set { if (__pbn__key == value) return; __pbn__key = value;
				OnPropertyChanged("key"); }
		}
		public bool ShouldSerializekey() => __pbn__key != null;
		public void Resetkey() => __pbn__key = null;
		private ulong? __pbn__key;

		/// <summary>
		/// Kept apart from key. Neither is derived from the other here, so callers set each one.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2)]
		public ulong custom_key
		{
			get => __pbn__custom_key ?? 0;
			set { if (__pbn__custom_key == value) return; __pbn__custom_key = value;
				OnPropertyChanged("custom_key"); }
		}
		public bool ShouldSerializecustom_key() => __pbn__custom_key != null;
		public void Resetcustom_key() => __pbn__custom_key = null;
		private ulong? __pbn__custom_key;

		/// <summary>
		/// uint, unlike the ulong keys, so values above 4294967295 cannot be stored here.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3)]
		public uint stack_scheme
		{
			get => __pbn__stack_scheme ?? 0;
			set { if (__pbn__stack_scheme == value) return; __pbn__stack_scheme = value;
				OnPropertyChanged("stack_scheme"); }
		}
		public bool ShouldSerializestack_scheme() => __pbn__stack_scheme != null;
		public void Resetstack_scheme() => __pbn__stack_scheme = null;
		private uint? __pbn__stack_scheme;
	}
}

#pragma warning restore 1591
