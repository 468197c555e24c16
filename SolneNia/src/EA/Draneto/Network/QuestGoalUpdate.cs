/*
 * Carries three optional 64-bit ids as a protobuf-net message, and each id tracks whether it was
 * set through a nullable backing field. The getters return 0 for an unset id. Callers that must
 * tell unset from zero call the matching ShouldSerialize method, which protobuf-net also calls to
 * decide whether to write the field. The Reset method returns an id to unset.
 */
using ProtoBuf;

using SolneNia.Shared;


namespace EA.Draneto.Network
{
	[ProtoContract()]
	public class QuestGoalUpdate : BRADATOProtoBuf, IExtensible
	{
		/// <summary>
		/// Null means never set or reset; in that state the id is left out when serializing.
		/// </summary>
		private ulong? __pbn__live_event_id;
		private ulong? __pbn__quest_id;
		private ulong? __pbn__situation_goal_id;

		[ProtoMember(1)]
		public ulong live_event_id
		{
			get { return __pbn__live_event_id.GetValueOrDefault(); }
			set
			{
				var sd = this;
				// Assigning zero to an unset id stores it, so zero can be sent explicitly through
				// the setter.
				if (__pbn__live_event_id == value) return;
				__pbn__live_event_id = value;
				sd.OnPropertyChanged("live_event_id");
			}
		}

		public bool ShouldSerializelive_event_id() => __pbn__live_event_id != null;
		public void Resetlive_event_id() => __pbn__live_event_id = null;

		[ProtoMember(2)]
		public ulong quest_id
		{
			get { return __pbn__quest_id.GetValueOrDefault(); }
			set
			{
				var sd = this;
				if (__pbn__quest_id == value) return;
				__pbn__quest_id = value;
				sd.OnPropertyChanged("quest_id");
			}
		}

		public bool ShouldSerializequest_id() => __pbn__quest_id != null;
		public void Resetquest_id() => __pbn__quest_id = null;

		[ProtoMember(3)]
		public ulong situation_goal_id
		{
			get { return __pbn__situation_goal_id.GetValueOrDefault(); }
			set
			{
				var sd = this;
				if (__pbn__situation_goal_id == value) return;
				__pbn__situation_goal_id = value;
				sd.OnPropertyChanged("situation_goal_id");
			}
		}

		public bool ShouldSerializesituation_goal_id() => __pbn__situation_goal_id != null;
		public void Resetsituation_goal_id() => __pbn__situation_goal_id = null;

		private IExtension __pbn__extensionData;

		/// <summary>
		/// Unknown field numbers met while reading are kept here so they are written back out; the
		/// object is created only when createIfMissing is true.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}
	}
}
