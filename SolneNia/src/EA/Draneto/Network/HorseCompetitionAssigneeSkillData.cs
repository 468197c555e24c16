/*
 * Carries one skill entry of an assignee: a skill id written as fixed 8 bytes plus a level. Both
 * are required, so they are always written even when zero, and setters notify only on a real
 * change.
 */
using ProtoBuf;
using SolneNia.Shared;
namespace EA.Draneto.Network
{
	[ProtoContract]
	public class HorseCompetitionAssigneeSkillData : BRADATOProtoBuf, IExtensible
	{
		private IExtension __pbn__extensionData;

		private ulong _skill_id;

		private uint _level;

		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		[ProtoMember(1, DataFormat = DataFormat.FixedSize, IsRequired = true)]
		public ulong skill_id
		{
			get { return _skill_id; }
			set
			{
				// Assigning the current value returns early and raises no notification.
				if (_skill_id == value)
				{
					return;
				}
				_skill_id = value;
				OnPropertyChanged("skill_id");
			}
		}

		[ProtoMember(2, IsRequired = true)]
		public uint level
		{
			get { return _level; }
			set
			{
				if (_level == value)
				{
					return;
				}
				_level = value;
				OnPropertyChanged("level");
			}
		}
	}
}
