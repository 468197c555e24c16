/*
 * Defines a protobuf-net message that carries one career's state: two required identifiers and a
 * long run of optional fields tagged 3 to 35. Each setter ignores a value equal to the one already
 * stored; otherwise it stores the value and calls OnPropertyChanged from the base class. Optional
 * scalars live in nullable backing fields, so "absent" stays distinct from zero. The public getter
 * hides that difference by returning the default, while the paired ShouldSerialize method tells
 * the serializer whether to write the field and Reset makes it absent again. Fields with unknown
 * tags met while reading are kept in the extension object.
 */
using System.Collections.Generic;
using SolneNia.Shared;
using ProtoBuf;

namespace EA.Draneto.Network
{
	/// <summary>
	/// protobuf-net identifies members by the numbers in ProtoMember, not by property names, so
	/// renaming a property keeps existing data readable but changing a number does not.
	/// </summary>
	[ProtoContract]
	public class SetCareer : BRADATOProtoBuf, IExtensible
	{
		/// <summary>
		/// Stays null until Extensible.GetExtensionObject is called with createIfMissing true, so a
		/// message with no unknown fields carries no extension storage.
		/// </summary>
		private IExtension __pbn__extensionData;
		/// <summary>
		/// Explicit interface implementation, reachable only through an IExtensible reference;
		/// protobuf-net uses it to store unrecognized fields while reading and to write them back
		/// out, so they survive a round trip through this class.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		#region ForceSerialize
		/// <summary>
		/// Required members use plain non-nullable backing fields, so there is no absent state and
		/// no ShouldSerialize or Reset pair.
		/// </summary>
		private ulong __pbn__career_uid;
		/// <summary>
		/// IsRequired makes protobuf-net write the value even when it is 0, so a career_uid of 0
		/// still appears in the output.
		/// </summary>
		[ProtoMember(1, IsRequired = true)]
		public ulong career_uid
		{
			get => __pbn__career_uid;
			// A repeated assignment of the same value is a no-op: setting 5 twice calls
			// OnPropertyChanged only once.
			set { if (__pbn__career_uid == value) { return; } __pbn__career_uid = value; OnPropertyChanged(); }
		}

		private uint __pbn__career_level;
		/// <summary>
		/// Same required treatment as tag 1, so a career_level of 0 is still written.
		/// </summary>
		[ProtoMember(2, IsRequired = true)]
		public uint career_level
		{
			get => __pbn__career_level;
			set { if (__pbn__career_level == value) { return; } __pbn__career_level = value; OnPropertyChanged(); }
		}
		#endregion
		#region Optional
		/// <summary>
		/// Null means the field was missing from the input or has never been set.
		/// </summary>
		private int? __pbn__performance;
		[ProtoMember(3)]
		public int performance
		{
			// An absent value and an explicit 0 both read as 0 here; only
			// ShouldSerializeperformance tells them apart.
			get => __pbn__performance ?? default;
			// The comparison reads the backing field, so assigning the default to an absent field
			// stores it. With performance absent, setting it to 0 stores 0, raises a change and
			// writes it. Every optional scalar below behaves the same way.
			set { if (__pbn__performance == value) { return; } __pbn__performance = value; OnPropertyChanged(); }
		}
		/// <summary>
		/// The serializer finds this method by name, ShouldSerialize followed by the exact property
		/// name, so the two names have to change together.
		/// </summary>
		public bool ShouldSerializeperformance() => __pbn__performance != null;
		/// <summary>
		/// Writes the backing field directly, so unlike the setter it calls no OnPropertyChanged.
		/// Afterwards the getter reads 0 and the field is left out of the output.
		/// </summary>
		public void Resetperformance() => __pbn__performance = null;

		/// <summary>
		/// Message-typed optional members have no ShouldSerialize pair: null itself marks absence,
		/// and a null member is not written.
		/// </summary>
		private LocalizedString __pbn__company;
		[ProtoMember(4)]
		public LocalizedString company
		{
			get => __pbn__company;
			// The static Equals falls back to reference comparison unless LocalizedString
			// overrides Equals, so whether a different instance with equal content raises a change
			// depends on that type.
			set { if (Equals(__pbn__company, value)) { return; } __pbn__company = value; OnPropertyChanged(); }
		}

		/// <summary>
		/// An absent bool reads as false, the same as an explicit false.
		/// </summary>
		private bool? __pbn__auto_work;
		[ProtoMember(5)]
		public bool auto_work
		{
			get => __pbn__auto_work ?? default;
			set { if (__pbn__auto_work == value) { return; } __pbn__auto_work = value; OnPropertyChanged(); }
		}
		public bool ShouldSerializeauto_work() => __pbn__auto_work != null;
		public void Resetauto_work() => __pbn__auto_work = null;

		private ulong? __pbn__career_track;
		[ProtoMember(6)]
		public ulong career_track
		{
			get => __pbn__career_track ?? default;
			set { if (__pbn__career_track == value) { return; } __pbn__career_track = value; OnPropertyChanged(); }
		}
		public bool ShouldSerializecareer_track() => __pbn__career_track != null;
		public void Resetcareer_track() => __pbn__career_track = null;

		private uint? __pbn__user_career_level;
		[ProtoMember(7)]
		public uint user_career_level
		{
			get => __pbn__user_career_level ?? default;
			set { if (__pbn__user_career_level == value) { return; } __pbn__user_career_level = value; OnPropertyChanged(); }
		}
		public bool ShouldSerializeuser_career_level() => __pbn__user_career_level != null;
		public void Resetuser_career_level() => __pbn__user_career_level = null;

		private bool? __pbn__performance_complete;
		[ProtoMember(8)]
		public bool performance_complete
		{
			get => __pbn__performance_complete ?? default;
			set { if (__pbn__performance_complete == value) { return; } __pbn__performance_complete = value; OnPropertyChanged(); }
		}
		public bool ShouldSerializeperformance_complete() => __pbn__performance_complete != null;
		public void Resetperformance_complete() => __pbn__performance_complete = null;

		private LocalizedString __pbn__performance_tooltip;
		[ProtoMember(9)]
		public LocalizedString performance_tooltip
		{
			get => __pbn__performance_tooltip;
			set { if (Equals(__pbn__performance_tooltip, value)) { return; } __pbn__performance_tooltip = value; OnPropertyChanged(); }
		}

		private bool? __pbn__skip_next_shift;
		[ProtoMember(10)]
		public bool skip_next_shift
		{
			get => __pbn__skip_next_shift ?? default;
			set { if (__pbn__skip_next_shift == value) { return; } __pbn__skip_next_shift = value; OnPropertyChanged(); }
		}
		public bool ShouldSerializeskip_next_shift() => __pbn__skip_next_shift != null;
		public void Resetskip_next_shift() => __pbn__skip_next_shift = null;

		private bool? __pbn__is_retired;
		[ProtoMember(11)]
		public bool is_retired
		{
			get => __pbn__is_retired ?? default;
			set { if (__pbn__is_retired == value) { return; } __pbn__is_retired = value; OnPropertyChanged(); }
		}
		public bool ShouldSerializeis_retired() => __pbn__is_retired != null;
		public void Resetis_retired() => __pbn__is_retired = null;

		private uint? __pbn__paid_time_off_available;
		[ProtoMember(12)]
		public uint paid_time_off_available
		{
			get => __pbn__paid_time_off_available ?? default;
			set { if (__pbn__paid_time_off_available == value) { return; } __pbn__paid_time_off_available = value; OnPropertyChanged(); }
		}
		public bool ShouldSerializepaid_time_off_available() => __pbn__paid_time_off_available != null;
		public void Resetpaid_time_off_available() => __pbn__paid_time_off_available = null;

		private uint? __pbn__pay;
		[ProtoMember(13)]
		public uint pay
		{
			get => __pbn__pay ?? default;
			set { if (__pbn__pay == value) { return; } __pbn__pay = value; OnPropertyChanged(); }
		}
		public bool ShouldSerializepay() => __pbn__pay != null;
		public void Resetpay() => __pbn__pay = null;

		private uint? __pbn__pay_raise_count;
		[ProtoMember(14)]
		public uint pay_raise_count
		{
			get => __pbn__pay_raise_count ?? default;
			set { if (__pbn__pay_raise_count == value) { return; } __pbn__pay_raise_count = value; OnPropertyChanged(); }
		}
		public bool ShouldSerializepay_raise_count() => __pbn__pay_raise_count != null;
		public void Resetpay_raise_count() => __pbn__pay_raise_count = null;

		/// <summary>
		/// Same null-means-absent rule as the LocalizedString members.
		/// </summary>
		private Schedule __pbn__work_schedule;
		[ProtoMember(15)]
		public Schedule work_schedule
		{
			get => __pbn__work_schedule;
			set { if (Equals(__pbn__work_schedule, value)) { return; } __pbn__work_schedule = value; OnPropertyChanged(); }
		}

		/// <summary>
		/// Repeated field stored as an array rather than a list, so unlike
		/// small_business_career_data it can be replaced wholesale.
		/// </summary>
		private ulong[] __pbn__active_assignments;
		[ProtoMember(16)]
		public ulong[] active_assignments
		{
			get => __pbn__active_assignments;
			// Arrays compare by reference here, so assigning a new array with identical elements
			// still stores it and raises a change, while editing elements in place raises none.
			set { if (Equals(__pbn__active_assignments, value)) { return; } __pbn__active_assignments = value; OnPropertyChanged(); }
		}

		private bool? __pbn__paid_time_off_disabled;
		[ProtoMember(17)]
		public bool paid_time_off_disabled
		{
			get => __pbn__paid_time_off_disabled ?? default;
			set { if (__pbn__paid_time_off_disabled == value) { return; } __pbn__paid_time_off_disabled = value; OnPropertyChanged(); }
		}
		public bool ShouldSerializepaid_time_off_disabled() => __pbn__paid_time_off_disabled != null;
		public void Resetpaid_time_off_disabled() => __pbn__paid_time_off_disabled = null;

		/// <summary>
		/// Same null-means-absent rule as the other message-typed members.
		/// </summary>
		private GigInfo __pbn__gig_info;
		[ProtoMember(18)]
		public GigInfo gig_info
		{
			get => __pbn__gig_info;
			set { if (Equals(__pbn__gig_info, value)) { return; } __pbn__gig_info = value; OnPropertyChanged(); }
		}

		/// <summary>
		/// The same nullable pattern as every other optional scalar: absent reads as 0 and is not
		/// written.
		/// </summary>
		private uint? __pbn__schedule_shift_type;
		[ProtoMember(19)]
		public uint schedule_shift_type
		{
			get => __pbn__schedule_shift_type ?? default;
			set { if (__pbn__schedule_shift_type == value) { return; } __pbn__schedule_shift_type = value; OnPropertyChanged(); }
		}
		public bool ShouldSerializeschedule_shift_type() => __pbn__schedule_shift_type != null;
		public void Resetschedule_shift_type() => __pbn__schedule_shift_type = null;

		private uint? __pbn__days_to_enroll;
		[ProtoMember(20)]
		public uint days_to_enroll
		{
			get => __pbn__days_to_enroll ?? default;
			set { if (__pbn__days_to_enroll == value) { return; } __pbn__days_to_enroll = value; OnPropertyChanged(); }
		}
		public bool ShouldSerializedays_to_enroll() => __pbn__days_to_enroll != null;
		public void Resetdays_to_enroll() => __pbn__days_to_enroll = null;

		private uint? __pbn__enrollment_status;
		[ProtoMember(21)]
		public uint enrollment_status
		{
			get => __pbn__enrollment_status ?? default;
			set { if (__pbn__enrollment_status == value) { return; } __pbn__enrollment_status = value; OnPropertyChanged(); }
		}
		public bool ShouldSerializeenrollment_status() => __pbn__enrollment_status != null;
		public void Resetenrollment_status() => __pbn__enrollment_status = null;

		private LocalizedString __pbn__additional_description;
		[ProtoMember(22)]
		public LocalizedString additional_description
		{
			get => __pbn__additional_description;
			set { if (Equals(__pbn__additional_description, value)) { return; } __pbn__additional_description = value; OnPropertyChanged(); }
		}

		private LocalizedString __pbn__course_skill_name;
		[ProtoMember(23)]
		public LocalizedString course_skill_name
		{
			get => __pbn__course_skill_name;
			set { if (Equals(__pbn__course_skill_name, value)) { return; } __pbn__course_skill_name = value; OnPropertyChanged(); }
		}

		private LocalizedString __pbn__course_description;
		[ProtoMember(24)]
		public LocalizedString course_description
		{
			get => __pbn__course_description;
			set { if (Equals(__pbn__course_description, value)) { return; } __pbn__course_description = value; OnPropertyChanged(); }
		}

		/// <summary>
		/// This field and university_uid each keep their own absent state, so setting one leaves
		/// the other unwritten.
		/// </summary>
		private ulong? __pbn__university_career_uid;
		[ProtoMember(25)]
		public ulong university_career_uid
		{
			get => __pbn__university_career_uid ?? default;
			set { if (__pbn__university_career_uid == value) { return; } __pbn__university_career_uid = value; OnPropertyChanged(); }
		}
		public bool ShouldSerializeuniversity_career_uid() => __pbn__university_career_uid != null;
		public void Resetuniversity_career_uid() => __pbn__university_career_uid = null;

		private ulong? __pbn__university_uid;
		[ProtoMember(26)]
		public ulong university_uid
		{
			get => __pbn__university_uid ?? default;
			set { if (__pbn__university_uid == value) { return; } __pbn__university_uid = value; OnPropertyChanged(); }
		}
		public bool ShouldSerializeuniversity_uid() => __pbn__university_uid != null;
		public void Resetuniversity_uid() => __pbn__university_uid = null;

		private LocalizedString __pbn__career_button_tooltip_description;
		[ProtoMember(27)]
		public LocalizedString career_button_tooltip_description
		{
			get => __pbn__career_button_tooltip_description;
			set { if (Equals(__pbn__career_button_tooltip_description, value)) { return; } __pbn__career_button_tooltip_description = value; OnPropertyChanged(); }
		}

		private ulong? __pbn__preferred_region;
		[ProtoMember(28)]
		public ulong preferred_region
		{
			get => __pbn__preferred_region ?? default;
			set { if (__pbn__preferred_region == value) { return; } __pbn__preferred_region = value; OnPropertyChanged(); }
		}
		public bool ShouldSerializepreferred_region() => __pbn__preferred_region != null;
		public void Resetpreferred_region() => __pbn__preferred_region = null;

		/// <summary>
		/// Like performance, this int uses protobuf-net's default varint encoding, so a negative
		/// value such as -1 takes ten bytes on the wire.
		/// </summary>
		private int? __pbn__reputation;
		[ProtoMember(29)]
		public int reputation
		{
			get => __pbn__reputation ?? default;
			// Because the comparison is against the nullable field, assigning 0 to an absent
			// reputation stores 0 and makes ShouldSerializereputation return true.
			set { if (__pbn__reputation == value) { return; } __pbn__reputation = value; OnPropertyChanged(); }
		}
		public bool ShouldSerializereputation() => __pbn__reputation != null;
		public void Resetreputation() => __pbn__reputation = null;

		private LocalizedString __pbn__career_display_name_override;
		[ProtoMember(30)]
		public LocalizedString career_display_name_override
		{
			get => __pbn__career_display_name_override;
			set { if (Equals(__pbn__career_display_name_override, value)) { return; } __pbn__career_display_name_override = value; OnPropertyChanged(); }
		}

		private bool? __pbn__follow_enabled;
		[ProtoMember(31)]
		public bool follow_enabled
		{
			get => __pbn__follow_enabled ?? default;
			set { if (__pbn__follow_enabled == value) { return; } __pbn__follow_enabled = value; OnPropertyChanged(); }
		}
		public bool ShouldSerializefollow_enabled() => __pbn__follow_enabled != null;
		public void Resetfollow_enabled() => __pbn__follow_enabled = null;

		private bool? __pbn__is_active;
		[ProtoMember(32)]
		public bool is_active
		{
			get => __pbn__is_active ?? default;
			set { if (__pbn__is_active == value) { return; } __pbn__is_active = value; OnPropertyChanged(); }
		}
		public bool ShouldSerializeis_active() => __pbn__is_active != null;
		public void Resetis_active() => __pbn__is_active = null;

		private ulong? __pbn__workplace_rival_id;
		[ProtoMember(33)]
		public ulong workplace_rival_id
		{
			get => __pbn__workplace_rival_id ?? default;
			set { if (__pbn__workplace_rival_id == value) { return; } __pbn__workplace_rival_id = value; OnPropertyChanged(); }
		}
		public bool ShouldSerializeworkplace_rival_id() => __pbn__workplace_rival_id != null;
		public void Resetworkplace_rival_id() => __pbn__workplace_rival_id = null;

		private bool? __pbn__burnout;
		[ProtoMember(34)]
		public bool burnout
		{
			get => __pbn__burnout ?? default;
			set { if (__pbn__burnout == value) { return; } __pbn__burnout = value; OnPropertyChanged(); }
		}
		public bool ShouldSerializeburnout() => __pbn__burnout != null;
		public void Resetburnout() => __pbn__burnout = null;

		/// <summary>
		/// Created once and exposed without a setter, so callers add and remove items instead of
		/// replacing the list, and protobuf-net fills this same instance while reading. Changing
		/// its contents calls no OnPropertyChanged, and an empty list writes nothing.
		/// </summary>
		private readonly List<SmallBusinessCareerData> __pbn__small_business_career_data = new();
		[ProtoMember(35)]
		public List<SmallBusinessCareerData> small_business_career_data => __pbn__small_business_career_data;
		#endregion
	}
}
