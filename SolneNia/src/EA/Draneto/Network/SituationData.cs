/*
 * Describes one situation as a protobuf-net message. It holds a required icon, cost and
 * participant cap, then optional lists, activity-id arrays, layout numbers and flags. Each setter
 * stores into a private backing field and calls OnPropertyChanged with its own property name only
 * when the new value differs, so assigning the same value twice notifies once. Optional scalars
 * live in nullable fields paired with ShouldSerialize/Reset methods, which keeps unset apart from
 * zero. List members are get-only and filled in place, while arrays are replaced whole.
 */
namespace EA.Draneto.Network
{
	[global::ProtoBuf.ProtoContract()]
	public class SituationData : SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Starts null and holds any fields whose numbers this contract does not declare, so
		/// protobuf-net can write them back out after a read.
		/// </summary>
		private global::ProtoBuf.IExtension __pbn__extensionData;
		/// <summary>
		/// Explicit interface member called by protobuf-net. With createIfMissing true the store is
		/// allocated on first use through the ref to the backing field.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		
		/// <summary>
		/// IsRequired makes protobuf-net write this field on every serialize instead of skipping it
		/// as a default.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public EA.Draneto.Network.IconInfo icon_info
		{
			get => __pbn__icon_info;
			set
			{
				// Object.Equals checks reference identity and null before deferring to the type's
				// own Equals, so assigning null over null raises nothing.
				if (!global::System.Object.Equals(__pbn__icon_info, value))
				{
					__pbn__icon_info = value;
					this.OnPropertyChanged("icon_info");
				}
			}
		}
		private EA.Draneto.Network.IconInfo __pbn__icon_info;
		
		/// <summary>
		/// Required, so a cost of 0 is still emitted, unlike the optional scalars below, which are
		/// skipped while unset.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public uint cost
		{
			get => __pbn__cost;
			set
			{
				if (__pbn__cost != value)
				{
					__pbn__cost = value;
					this.OnPropertyChanged("cost");
				}
			}
		}
		private uint __pbn__cost;
		
		/// <summary>
		/// Also required and always written, even when 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
		public uint max_participants
		{
			get => __pbn__max_participants;
			set
			{
				if (__pbn__max_participants != value)
				{
					__pbn__max_participants = value;
					this.OnPropertyChanged("max_participants");
				}
			}
		}
		private uint __pbn__max_participants;
		
		/// <summary>
		/// Get-only and created empty, so it is never null. protobuf-net adds decoded items to it,
		/// and Add or Remove on it never calls OnPropertyChanged.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4)]
		public global::System.Collections.Generic.List<EA.Draneto.Network.SituationLevelReward> rewards { get; } = new global::System.Collections.Generic.List<EA.Draneto.Network.SituationLevelReward>();
		[global::ProtoBuf.ProtoMember(5)]
		public global::System.Collections.Generic.List<EA.Draneto.Network.SituationJobData> jobs { get; } = new global::System.Collections.Generic.List<EA.Draneto.Network.SituationJobData>();
		/// <summary>
		/// Arrays start null rather than empty. Object.Equals on arrays compares references, so a
		/// new array with identical contents still notifies, while changing an element in place
		/// does not.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6)]
		public ulong[] available_activity_ids
		{
			get => __pbn__available_activity_ids;
			set
			{
				if (!global::System.Object.Equals(__pbn__available_activity_ids, value))
				{
					__pbn__available_activity_ids = value;
					this.OnPropertyChanged("available_activity_ids");
				}
			}
		}
		private ulong[] __pbn__available_activity_ids;
		
		[global::ProtoBuf.ProtoMember(7)]
		public ulong[] required_activity_ids
		{
			get => __pbn__required_activity_ids;
			set
			{
				if (!global::System.Object.Equals(__pbn__required_activity_ids, value))
				{
					__pbn__required_activity_ids = value;
					this.OnPropertyChanged("required_activity_ids");
				}
			}
		}
		private ulong[] __pbn__required_activity_ids;
		
		/// <summary>
		/// Nested message. Edits made inside the referenced object raise nothing here; only
		/// swapping the reference does.
		/// </summary>
		[global::ProtoBuf.ProtoMember(8)]
		public EA.Draneto.Network.SituationStyleData style_data
		{
			get => __pbn__style_data;
			set
			{
				if (!global::System.Object.Equals(__pbn__style_data, value))
				{
					__pbn__style_data = value;
					this.OnPropertyChanged("style_data");
				}
			}
		}
		private EA.Draneto.Network.SituationStyleData __pbn__style_data;
		
		/// <summary>
		/// The nullable backing field records whether a value was ever set, and protobuf-net asks
		/// ShouldSerializeminimum_activities before writing field 9.
		/// </summary>
		[global::ProtoBuf.ProtoMember(9)]
		public uint minimum_activities
		{
			get => __pbn__minimum_activities ?? default;
			set
			{
				// Because the comparison uses the backing field, assigning 0 while unset stores it,
				// so 0 is written.
				if (__pbn__minimum_activities != value)
				{
					__pbn__minimum_activities = value;
					this.OnPropertyChanged("minimum_activities");
				}
			}
		}
		public bool ShouldSerializeminimum_activities() => __pbn__minimum_activities != null;
		/// <summary>
		/// Returns the field to unset without calling OnPropertyChanged, even though the getter's
		/// result can change, for example from 5 to 0.
		/// </summary>
		public void Resetminimum_activities() => __pbn__minimum_activities = null;
		private uint? __pbn__minimum_activities;
		
		[global::ProtoBuf.ProtoMember(10)]
		public EA.Draneto.Network.LocalizedString activities_disabled_tooltip
		{
			get => __pbn__activities_disabled_tooltip;
			set
			{
				if (!global::System.Object.Equals(__pbn__activities_disabled_tooltip, value))
				{
					__pbn__activities_disabled_tooltip = value;
					this.OnPropertyChanged("activities_disabled_tooltip");
				}
			}
		}
		private EA.Draneto.Network.LocalizedString __pbn__activities_disabled_tooltip;
		
		/// <summary>
		/// Like rewards, a never-null list whose content changes go unnotified.
		/// </summary>
		[global::ProtoBuf.ProtoMember(11)]
		public global::System.Collections.Generic.List<EA.Draneto.Network.LocalizedString> challenge_reward_override { get; } = new global::System.Collections.Generic.List<EA.Draneto.Network.LocalizedString>();
		[global::ProtoBuf.ProtoMember(12)]
		public bool activity_goal_situation
		{
			// Same pattern as minimum_activities: false while unset, and assigning false to an
			// unset field stores it.
			get => __pbn__activity_goal_situation ?? default;
			set
			{
				if (__pbn__activity_goal_situation != value)
				{
					__pbn__activity_goal_situation = value;
					this.OnPropertyChanged("activity_goal_situation");
				}
			}
		}
		public bool ShouldSerializeactivity_goal_situation() => __pbn__activity_goal_situation != null;
		public void Resetactivity_goal_situation() => __pbn__activity_goal_situation = null;
		private bool? __pbn__activity_goal_situation;
		
		/// <summary>
		/// num_randomized (field 14) is a separate optional value, and nothing here ties it to this
		/// array's length.
		/// </summary>
		[global::ProtoBuf.ProtoMember(13)]
		public ulong[] randomizable_activity_ids
		{
			get => __pbn__randomizable_activity_ids;
			set
			{
				if (!global::System.Object.Equals(__pbn__randomizable_activity_ids, value))
				{
					__pbn__randomizable_activity_ids = value;
					this.OnPropertyChanged("randomizable_activity_ids");
				}
			}
		}
		private ulong[] __pbn__randomizable_activity_ids;
		
		[global::ProtoBuf.ProtoMember(14)]
		public uint num_randomized
		{
			// Unset reads 0. A field explicitly set to 0 is written as 0, which differs on the wire
			// from an absent one.
			get => __pbn__num_randomized ?? default;
			set
			{
				if (__pbn__num_randomized != value)
				{
					__pbn__num_randomized = value;
					this.OnPropertyChanged("num_randomized");
				}
			}
		}
		public bool ShouldSerializenum_randomized() => __pbn__num_randomized != null;
		public void Resetnum_randomized() => __pbn__num_randomized = null;
		private uint? __pbn__num_randomized;
		
		[global::ProtoBuf.ProtoMember(15)]
		public ulong[] unavailable_activity_ids
		{
			get => __pbn__unavailable_activity_ids;
			set
			{
				if (!global::System.Object.Equals(__pbn__unavailable_activity_ids, value))
				{
					__pbn__unavailable_activity_ids = value;
					this.OnPropertyChanged("unavailable_activity_ids");
				}
			}
		}
		private ulong[] __pbn__unavailable_activity_ids;
		
		[global::ProtoBuf.ProtoMember(16)]
		public uint jobs_per_row
		{
			// The getter reads 0 both when unset and when 0 was stored; only
			// ShouldSerializejobs_per_row tells the two apart.
			get => __pbn__jobs_per_row ?? default;
			set
			{
				if (__pbn__jobs_per_row != value)
				{
					__pbn__jobs_per_row = value;
					this.OnPropertyChanged("jobs_per_row");
				}
			}
		}
		public bool ShouldSerializejobs_per_row() => __pbn__jobs_per_row != null;
		public void Resetjobs_per_row() => __pbn__jobs_per_row = null;
		private uint? __pbn__jobs_per_row;
		
		/// <summary>
		/// Each element is encoded as a varint, so small paddings such as 4 take one byte apiece.
		/// </summary>
		[global::ProtoBuf.ProtoMember(17)]
		public uint[] job_cell_padding
		{
			get => __pbn__job_cell_padding;
			set
			{
				if (!global::System.Object.Equals(__pbn__job_cell_padding, value))
				{
					__pbn__job_cell_padding = value;
					this.OnPropertyChanged("job_cell_padding");
				}
			}
		}
		private uint[] __pbn__job_cell_padding;
		
		[global::ProtoBuf.ProtoMember(18)]
		public ulong[] role_updates_activity_preferences
		{
			get => __pbn__role_updates_activity_preferences;
			set
			{
				if (!global::System.Object.Equals(__pbn__role_updates_activity_preferences, value))
				{
					__pbn__role_updates_activity_preferences = value;
					this.OnPropertyChanged("role_updates_activity_preferences");
				}
			}
		}
		private ulong[] __pbn__role_updates_activity_preferences;
		
		[global::ProtoBuf.ProtoMember(19)]
		public ulong sim_filter_requesting_sim_override
		{
			// Same nullable pattern with a 64-bit value. While unset it reads 0 and is omitted, so
			// 0 reaches the wire only if assigned explicitly.
			get => __pbn__sim_filter_requesting_sim_override ?? default;
			set
			{
				if (__pbn__sim_filter_requesting_sim_override != value)
				{
					__pbn__sim_filter_requesting_sim_override = value;
					this.OnPropertyChanged("sim_filter_requesting_sim_override");
				}
			}
		}
		public bool ShouldSerializesim_filter_requesting_sim_override() => __pbn__sim_filter_requesting_sim_override != null;
		public void Resetsim_filter_requesting_sim_override() => __pbn__sim_filter_requesting_sim_override = null;
		private ulong? __pbn__sim_filter_requesting_sim_override;
	}
}
