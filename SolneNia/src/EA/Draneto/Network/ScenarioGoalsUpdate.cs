/*
 * Reports goals for a scenario instance: scenario and instance ids, an optional completed goal id,
 * and the goal groups as repeated field 2. Each of the three ids keeps presence in a nullable
 * backing field, where null means unset, and its getter returns 0 when unset. Its ShouldSerialize
 * and Reset pair lets protobuf-net and callers test and clear that presence.
 */
using System.Collections.Generic;

using ProtoBuf;

using SolneNia.Shared;


namespace EA.Draneto.Network
{
	[ProtoContract()]
	public class ScenarioGoalsUpdate : BRADATOProtoBuf, IExtensible
	{
		private ulong? __pbn__scenario_id;
		/// <summary>
		/// This id is 32-bit unlike the other two, so values above uint.MaxValue cannot be stored.
		/// </summary>
		private uint? __pbn__completed_goal_id;
		private ulong? __pbn__instance_id;

		[ProtoMember(1)]
		public ulong scenario_id
		{
			get { return __pbn__scenario_id.GetValueOrDefault(); }
			set
			{
				var sd = this;
				// Setting zero on an absent id stores it, so the id is written.
				if (__pbn__scenario_id == value) return;
				__pbn__scenario_id = value;
				sd.OnPropertyChanged("scenario_id");
			}
		}

		public bool ShouldSerializescenario_id() => __pbn__scenario_id != null;
		public void Resetscenario_id() => __pbn__scenario_id = null;

		/// <summary>
		/// Created with the object and get-only, so the list is never null; groups read from the
		/// wire are added to it.
		/// </summary>
		[ProtoMember(2)]
		public List<ScenarioGoalGroup> goal_groups { get; } = new List<ScenarioGoalGroup>();

		[ProtoMember(3)]
		public uint completed_goal_id
		{
			get { return __pbn__completed_goal_id.GetValueOrDefault(); }
			set
			{
				var sd = this;
				if (__pbn__completed_goal_id == value) return;
				__pbn__completed_goal_id = value;
				sd.OnPropertyChanged("completed_goal_id");
			}
		}

		/// <summary>
		/// completed_goal_id is written once it has been set, zero included.
		/// </summary>
		public bool ShouldSerializecompleted_goal_id() => __pbn__completed_goal_id != null;
		public void Resetcompleted_goal_id() => __pbn__completed_goal_id = null;

		[ProtoMember(4)]
		public ulong instance_id
		{
			get { return __pbn__instance_id.GetValueOrDefault(); }
			set
			{
				var sd = this;
				if (__pbn__instance_id == value) return;
				__pbn__instance_id = value;
				sd.OnPropertyChanged("instance_id");
			}
		}

		public bool ShouldSerializeinstance_id() => __pbn__instance_id != null;
		public void Resetinstance_id() => __pbn__instance_id = null;

		private IExtension __pbn__extensionData;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}
	}
}
