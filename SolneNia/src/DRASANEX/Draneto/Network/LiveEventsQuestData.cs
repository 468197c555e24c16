/*
 * Groups a repeated list of QuestEvent messages (field 1) with an optional active_quests_cap
 * (field 2) that reads 0 when absent.
 */
using DRASANEX.Draneto.Network;
using ProtoBuf;
using SolneNia.Shared;
using System.Collections.Generic;

namespace DRASANEX.Draneto.Network
{
	[ProtoContract]
	public class LiveEventsQuestData : BRADATOProtoBuf, IExtensible
	{
		private IExtension __pbn__extensionData;

		/// <summary>
		/// Nullable so that absence survives: ShouldSerializeactive_quests_cap reports HasValue,
		/// and assigning 0 to an unset cap still stores it and gets written.
		/// </summary>
		private uint? __pbn__active_quests_cap;

		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		[ProtoMember(2, IsRequired = false)]
		public uint active_quests_cap
		{
			get
			{
				return __pbn__active_quests_cap ?? 0;
			}
			set
			{
				LiveEventsQuestData liveEventsQuestData = this;
				if (__pbn__active_quests_cap != value)
				{
					__pbn__active_quests_cap = value;
					liveEventsQuestData.OnPropertyChanged("active_quests_cap");
				}
			}
		}

		public bool ShouldSerializeactive_quests_cap()
		{
			return __pbn__active_quests_cap.HasValue;
		}

		public void Resetactive_quests_cap()
		{
			// Unsets the cap without raising OnPropertyChanged.
			__pbn__active_quests_cap = null;
		}

		[ProtoMember(1, IsRequired = false)]
		public List<QuestEvent> quest_event { get; } = new List<QuestEvent>();
	}
}
