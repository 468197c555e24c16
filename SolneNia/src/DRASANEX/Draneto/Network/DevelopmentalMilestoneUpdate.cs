/*
 * Defines protobuf-net message contracts: a per-milestone update record, two containers that carry
 * lists of those records (one keyed by sim_id, one by category_id), and a situation edit record
 * that holds a list of job entries. Every settable property compares the incoming value with its
 * backing field and, only on a change, stores it and calls the inherited OnPropertyChanged.
 * Optional scalars and strings live in nullable backing fields whose presence drives the matching
 * ShouldSerialize method, which protobuf-net consults before writing a member, and the Reset
 * method clears that presence. Each class keeps undeclared wire fields in an extension object
 * through IExtensible.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Collections.Generic;
using EA.Draneto.Network;

// Disable nullable context due to protobuf-net genereated code.
#nullable disable

namespace DRASANEX.Draneto.Network
{
	/// <summary>
	/// Carries one milestone's state for one sim. Members 1 and 2 are required and held in plain
	/// fields, so they are always written; the other members are optional and read back as a
	/// default when absent, except the LocalizedString members, which stay null until assigned.
	/// </summary>
	[ProtoContract]
	public class DevelopmentalMilestoneUpdate : SolneNia.Shared.BRADATOProtoBuf, IExtensible
	{
		private ulong simId;
		private ulong developmentalMilestoneId;
		/// <summary>
		/// A null backing field means the member was never set or received; the public getter hides
		/// this by substituting a default, so only ShouldSerializestate tells an unset value from
		/// an explicit ACTIVE.
		/// </summary>
		private DevelopmentalMilestoneUpdate.MilestoneState? __pbn__state;
		private bool? __pbn__new_in_ui;
		private ulong? __pbn__unlocked_with_sim_id;
		private LocalizedString unlockedWithObjectName;
		private string __pbn__unlocked_in_lot_name;
		private ulong? __pbn__unlocked_in_region_id;
		private LocalizedString unlockedCareerName;
		private LocalizedString unlockedCareerLevel;
		private LocalizedString unlockedDeathType;
		private LocalizedString unlockedTraitName;
		private ulong? __pbn__goal_id;
		private ulong? __pbn__completed_time;
		private uint? __pbn__age_completed;
		private string __pbn__unlocked_small_business_name;
		private IExtension __pbn__extensionData;

		[ProtoMember(1, IsRequired = true)]
		public ulong sim_id
		{
			get => simId;
			set
			{
				DevelopmentalMilestoneUpdate self = this;
				// Skips both the store and the notification when the value is unchanged, so
				// assigning 42 twice in a row raises one notification, not two.
				if (simId == value)
					return;
				simId = value;
				self.OnPropertyChanged(nameof(sim_id));
			}
		}

		[ProtoMember(2, IsRequired = true)]
		public ulong developmental_milestone_id
		{
			get => developmentalMilestoneId;
			set
			{
				DevelopmentalMilestoneUpdate self = this;
				if (developmentalMilestoneId == value)
					return;
				developmentalMilestoneId = value;
				self.OnPropertyChanged(nameof(developmental_milestone_id));
			}
		}

		[ProtoMember(3)]
		[DefaultValue(DevelopmentalMilestoneUpdate.MilestoneState.ACTIVE)]
		public DevelopmentalMilestoneUpdate.MilestoneState state
		{
			// Falls back to ACTIVE, matching the DefaultValue attribute above, when no value has
			// been set or read from the wire.
			get => __pbn__state ?? DevelopmentalMilestoneUpdate.MilestoneState.ACTIVE;
			set
			{
				DevelopmentalMilestoneUpdate self = this;
				// Compares the backing field. An unset state reads as ACTIVE, and assigning ACTIVE
				// to it stores ACTIVE, raises a notification and marks it for serialization.
				if (__pbn__state == value)
					return;
				__pbn__state = value;
				self.OnPropertyChanged(nameof(state));
			}
		}

		/// <summary>
		/// protobuf-net calls this before writing member 3; it answers from presence, not value, so
		/// an explicitly set ACTIVE is written while an unset one is omitted.
		/// </summary>
		public bool ShouldSerializestate() => __pbn__state.HasValue;

		/// <summary>
		/// Returns state to unset without raising a notification: the getter then yields ACTIVE
		/// again and the next serialization leaves member 3 out.
		/// </summary>
		public void Resetstate() => __pbn__state = new DevelopmentalMilestoneUpdate.MilestoneState?();

		/// <summary>
		/// The members take the implicit values 0 and 1, which are what go on the wire, so
		/// reordering or inserting members changes how stored or sent data is read.
		/// </summary>
		[ProtoContract]
		public enum MilestoneState
		{
			ACTIVE,
			UNLOCKED,
		}

		[ProtoMember(4)]
		public bool new_in_ui
		{
			get => __pbn__new_in_ui ?? false;
			set
			{
				DevelopmentalMilestoneUpdate self = this;
				// Same pattern as state: setting false on an unset field stores it, so it goes on
				// the wire.
				if (__pbn__new_in_ui == value)
					return;
				__pbn__new_in_ui = value;
				self.OnPropertyChanged(nameof(new_in_ui));
			}
		}

		public bool ShouldSerializenew_in_ui() => __pbn__new_in_ui.HasValue;

		public void Resetnew_in_ui() => __pbn__new_in_ui = new bool?();

		[ProtoMember(5)]
		public ulong unlocked_with_sim_id
		{
			// An unset id and an explicit 0 both read as 0 here; callers that must tell them apart
			// need ShouldSerializeunlocked_with_sim_id.
			get => __pbn__unlocked_with_sim_id ?? 0UL;
			set
			{
				DevelopmentalMilestoneUpdate self = this;
				if (__pbn__unlocked_with_sim_id == value)
					return;
				__pbn__unlocked_with_sim_id = value;
				self.OnPropertyChanged(nameof(unlocked_with_sim_id));
			}
		}

		public bool ShouldSerializeunlocked_with_sim_id() => __pbn__unlocked_with_sim_id.HasValue;

		public void Resetunlocked_with_sim_id() => __pbn__unlocked_with_sim_id = new ulong?();

		[ProtoMember(6)]
		public LocalizedString unlocked_with_object_name
		{
			get => unlockedWithObjectName;
			set
			{
				DevelopmentalMilestoneUpdate self = this;
				// object.Equals treats two nulls as equal and otherwise defers to the value's
				// Equals, so assigning null to an already null member raises nothing.
				if (object.Equals(unlockedWithObjectName, value))
					return;
				unlockedWithObjectName = value;
				self.OnPropertyChanged(nameof(unlocked_with_object_name));
			}
		}

		[ProtoMember(7)]
		[DefaultValue("")]
		public string unlocked_in_lot_name
		{
			// A null backing field reads as the empty string, so this getter never returns null,
			// even right after null was assigned.
			get => __pbn__unlocked_in_lot_name ?? "";
			set
			{
				DevelopmentalMilestoneUpdate self = this;
				// Compares the backing field, so assigning "" to an unset field stores "" and marks
				// it for serialization; assigning null clears it.
				if (string.Equals(__pbn__unlocked_in_lot_name, value, StringComparison.Ordinal))
					return;
				__pbn__unlocked_in_lot_name = value;
				self.OnPropertyChanged(nameof(unlocked_in_lot_name));
			}
		}

		/// <summary>
		/// Presence for string members is a non-null check, the reference-type counterpart of the
		/// HasValue checks used by the numeric members.
		/// </summary>
		public bool ShouldSerializeunlocked_in_lot_name() => __pbn__unlocked_in_lot_name != null;

		public void Resetunlocked_in_lot_name() => __pbn__unlocked_in_lot_name = (string)null;

		[ProtoMember(8)]
		public ulong unlocked_in_region_id
		{
			get => __pbn__unlocked_in_region_id ?? 0UL;
			set
			{
				DevelopmentalMilestoneUpdate self = this;
				if (__pbn__unlocked_in_region_id == value)
					return;
				__pbn__unlocked_in_region_id = value;
				self.OnPropertyChanged(nameof(unlocked_in_region_id));
			}
		}

		public bool ShouldSerializeunlocked_in_region_id() => __pbn__unlocked_in_region_id.HasValue;

		public void Resetunlocked_in_region_id() => __pbn__unlocked_in_region_id = new ulong?();

		[ProtoMember(9)]
		public LocalizedString unlocked_career_name
		{
			get => unlockedCareerName;
			set
			{
				DevelopmentalMilestoneUpdate self = this;
				if (object.Equals(unlockedCareerName, value))
					return;
				unlockedCareerName = value;
				self.OnPropertyChanged(nameof(unlocked_career_name));
			}
		}

		[ProtoMember(10)]
		public LocalizedString unlocked_career_level
		{
			get => unlockedCareerLevel;
			set
			{
				DevelopmentalMilestoneUpdate self = this;
				if (object.Equals(unlockedCareerLevel, value))
					return;
				unlockedCareerLevel = value;
				self.OnPropertyChanged(nameof(unlocked_career_level));
			}
		}

		[ProtoMember(11)]
		public LocalizedString unlocked_death_type
		{
			get => unlockedDeathType;
			set
			{
				DevelopmentalMilestoneUpdate self = this;
				if (object.Equals(unlockedDeathType, value))
					return;
				unlockedDeathType = value;
				self.OnPropertyChanged(nameof(unlocked_death_type));
			}
		}

		[ProtoMember(12)]
		public LocalizedString unlocked_trait_name
		{
			get => unlockedTraitName;
			set
			{
				DevelopmentalMilestoneUpdate self = this;
				if (object.Equals(unlockedTraitName, value))
					return;
				unlockedTraitName = value;
				self.OnPropertyChanged(nameof(unlocked_trait_name));
			}
		}

		[ProtoMember(13)]
		public ulong goal_id
		{
			get => __pbn__goal_id ?? 0UL;
			set
			{
				DevelopmentalMilestoneUpdate self = this;
				if (__pbn__goal_id == value)
					return;
				__pbn__goal_id = value;
				self.OnPropertyChanged(nameof(goal_id));
			}
		}

		public bool ShouldSerializegoal_id() => __pbn__goal_id.HasValue;

		public void Resetgoal_id() => __pbn__goal_id = new ulong?();

		[ProtoMember(14)]
		public ulong completed_time
		{
			get => __pbn__completed_time ?? 0UL;
			set
			{
				DevelopmentalMilestoneUpdate self = this;
				if (__pbn__completed_time == value)
					return;
				__pbn__completed_time = value;
				self.OnPropertyChanged(nameof(completed_time));
			}
		}

		public bool ShouldSerializecompleted_time() => __pbn__completed_time.HasValue;

		public void Resetcompleted_time() => __pbn__completed_time = new ulong?();

		[ProtoMember(15)]
		public uint age_completed
		{
			get => __pbn__age_completed ?? 0U;
			set
			{
				DevelopmentalMilestoneUpdate self = this;
				if (__pbn__age_completed == value)
					return;
				__pbn__age_completed = value;
				self.OnPropertyChanged(nameof(age_completed));
			}
		}

		public bool ShouldSerializeage_completed() => __pbn__age_completed.HasValue;

		public void Resetage_completed() => __pbn__age_completed = new uint?();

		[ProtoMember(16)]
		[DefaultValue("")]
		public string unlocked_small_business_name
		{
			get => __pbn__unlocked_small_business_name ?? "";
			set
			{
				DevelopmentalMilestoneUpdate self = this;
				// Ordinal comparison works per code unit and is case-sensitive, so changing "Shop"
				// to "shop" counts as a change and raises a notification.
				if (string.Equals(__pbn__unlocked_small_business_name, value, StringComparison.Ordinal))
					return;
				__pbn__unlocked_small_business_name = value;
				self.OnPropertyChanged(nameof(unlocked_small_business_name));
			}
		}

		public bool ShouldSerializeunlocked_small_business_name() => __pbn__unlocked_small_business_name != null;

		public void Resetunlocked_small_business_name() => __pbn__unlocked_small_business_name = (string)null;

		/// <summary>
		/// Gives protobuf-net a place for fields this contract does not declare, so they are kept
		/// across a read and a later write; the store is created only when createIfMissing is true.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	}

	/// <summary>
	/// Groups milestone updates under one sim id. Nothing here checks that each entry's own sim_id
	/// equals the outer sim_id.
	/// </summary>
	[ProtoContract]
	public class AllDevelopmentalMilestonesUpdate : SolneNia.Shared.BRADATOProtoBuf, IExtensible
	{
		private ulong simId;

		private IExtension __pbn__extensionData;

		public AllDevelopmentalMilestonesUpdate()
		{
			// The list must exist before deserialization because milestones has no setter;
			// protobuf-net adds decoded entries to it, so reading into an existing instance
			// appends rather than replaces.
			milestones = new List<DevelopmentalMilestoneUpdate>();
		}

		[ProtoMember(1, IsRequired = true)]
		public ulong sim_id
		{
			get => simId;
			set
			{
				AllDevelopmentalMilestonesUpdate self = this;
				if (simId == value)
					return;
				simId = value;
				self.OnPropertyChanged(nameof(sim_id));
			}
		}

		[ProtoMember(2)]
		public List<DevelopmentalMilestoneUpdate> milestones { get; }

		IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	}

	/// <summary>
	/// Pairs an optional category id, which reads as 0 when unset, with a list of milestone updates
	/// built the same way as in AllDevelopmentalMilestonesUpdate.
	/// </summary>
	[ProtoContract]
	public class LifetimeMilestonesData : SolneNia.Shared.BRADATOProtoBuf, IExtensible
	{
		private uint? __pbn__category_id;
		private IExtension __pbn__extensionData;

		public LifetimeMilestonesData() => milestones = new List<DevelopmentalMilestoneUpdate>();

		[ProtoMember(1)]
		public uint category_id
		{
			get => __pbn__category_id ?? 0U;
			set
			{
				LifetimeMilestonesData self = this;
				if (__pbn__category_id == value)
					return;
				__pbn__category_id = value;
				self.OnPropertyChanged(nameof(category_id));
			}
		}

		public bool ShouldSerializecategory_id() => __pbn__category_id.HasValue;

		public void Resetcategory_id() => __pbn__category_id = new uint?();

		[ProtoMember(2)]
		public List<DevelopmentalMilestoneUpdate> milestones { get; }

		IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	}

	/// <summary>
	/// Describes one job entry of a situation edit: an optional job id and hire count, both 0 when
	/// unset, plus an array of sim ids.
	/// </summary>
	[ProtoContract]
	public class SituationEditJobData : SolneNia.Shared.BRADATOProtoBuf, IExtensible
	{
		private ulong? __pbn__job_id;
		private ulong[] simIds;
		private uint? __pbn__hire_count;
		private IExtension __pbn__extensionData;

		[ProtoMember(1)]
		public ulong job_id
		{
			get => __pbn__job_id ?? 0UL;
			set
			{
				SituationEditJobData self = this;
				if (__pbn__job_id == value)
					return;
				__pbn__job_id = value;
				self.OnPropertyChanged(nameof(job_id));
			}
		}

		public bool ShouldSerializejob_id() => __pbn__job_id.HasValue;

		public void Resetjob_id() => __pbn__job_id = new ulong?();

		[ProtoMember(2)]
		public ulong[] sim_ids
		{
			get => simIds;
			set
			{
				SituationEditJobData self = this;
				// Arrays compare by reference here, so assigning a new array with the same
				// contents raises a notification, while changing elements of the current array in
				// place raises none.
				if (object.Equals(simIds, value))
					return;
				simIds = value;
				self.OnPropertyChanged(nameof(sim_ids));
			}
		}

		[ProtoMember(3)]
		public uint hire_count
		{
			get => __pbn__hire_count ?? 0U;
			set
			{
				SituationEditJobData self = this;
				if (__pbn__hire_count == value)
					return;
				__pbn__hire_count = value;
				self.OnPropertyChanged(nameof(hire_count));
			}
		}

		public bool ShouldSerializehire_count() => __pbn__hire_count.HasValue;

		public void Resethire_count() => __pbn__hire_count = new uint?();

		IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	}

	[ProtoContract]
	public class SituationEditData : SolneNia.Shared.BRADATOProtoBuf, IExtensible
	{
		private ulong? __pbn__drama_node_id;
		private ulong? __pbn__zone_id;
		private ulong[] selectedActivityIds;
		private ulong? __pbn__guest_attire_style;
		private ulong? __pbn__guest_attire_color;
		private IconInfo specialObjectIconInfo;
		private IExtension __pbn__extensionData;

		/// <summary>
		/// Creates job_data up front for the same reason as the milestone lists: the property is
		/// get-only and protobuf-net fills it by adding entries.
		/// </summary>
		public SituationEditData() => job_data = new List<SituationEditJobData>();

		[ProtoMember(1)]
		public ulong drama_node_id
		{
			get => __pbn__drama_node_id ?? 0UL;
			set
			{
				SituationEditData self = this;
				if (__pbn__drama_node_id == value)
					return;
				__pbn__drama_node_id = value;
				self.OnPropertyChanged(nameof(drama_node_id));
			}
		}

		public bool ShouldSerializedrama_node_id() => __pbn__drama_node_id.HasValue;

		public void Resetdrama_node_id() => __pbn__drama_node_id = new ulong?();

		[ProtoMember(2)]
		public ulong zone_id
		{
			get => __pbn__zone_id ?? 0UL;
			set
			{
				SituationEditData self = this;
				if (__pbn__zone_id == value)
					return;
				__pbn__zone_id = value;
				self.OnPropertyChanged(nameof(zone_id));
			}
		}

		public bool ShouldSerializezone_id() => __pbn__zone_id.HasValue;

		public void Resetzone_id() => __pbn__zone_id = new ulong?();

		[ProtoMember(3)]
		public ulong[] selected_activity_ids
		{
			get => selectedActivityIds;
			set
			{
				SituationEditData self = this;
				// Same reference comparison as sim_ids: only replacing the whole array produces a
				// notification.
				if (object.Equals(selectedActivityIds, value))
					return;
				selectedActivityIds = value;
				self.OnPropertyChanged(nameof(selected_activity_ids));
			}
		}

		[ProtoMember(4)]
		public ulong guest_attire_style
		{
			get => __pbn__guest_attire_style ?? 0UL;
			set
			{
				SituationEditData self = this;
				if (__pbn__guest_attire_style == value)
					return;
				__pbn__guest_attire_style = value;
				self.OnPropertyChanged(nameof(guest_attire_style));
			}
		}

		public bool ShouldSerializeguest_attire_style() => __pbn__guest_attire_style.HasValue;

		public void Resetguest_attire_style() => __pbn__guest_attire_style = new ulong?();

		[ProtoMember(5)]
		public ulong guest_attire_color
		{
			get => __pbn__guest_attire_color ?? 0UL;
			set
			{
				SituationEditData self = this;
				if (__pbn__guest_attire_color == value)
					return;
				__pbn__guest_attire_color = value;
				self.OnPropertyChanged(nameof(guest_attire_color));
			}
		}

		public bool ShouldSerializeguest_attire_color() => __pbn__guest_attire_color.HasValue;

		public void Resetguest_attire_color() => __pbn__guest_attire_color = new ulong?();

		/// <summary>
		/// Each element is a full SituationEditJobData with its own presence tracking and extension
		/// data.
		/// </summary>
		[ProtoMember(6)]
		public List<SituationEditJobData> job_data { get; }

		[ProtoMember(7)]
		public IconInfo special_object_icon_info
		{
			get => specialObjectIconInfo;
			set
			{
				SituationEditData self = this;
				// A null icon is left off the wire; setting null over an existing icon passes this
				// check and raises a notification.
				if (object.Equals(specialObjectIconInfo, value))
					return;
				specialObjectIconInfo = value;
				self.OnPropertyChanged(nameof(special_object_icon_info));
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	}
}
