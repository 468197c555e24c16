/*
 * Carries a single skill id as an optional fixed-width 64-bit protobuf field. The id reads 0 when
 * unset, but ShouldSerializeskill_id checks the nullable field, so only a value stored by the
 * setter is written, and Resetskill_id clears it without a change notice.
 */
using ProtoBuf;
using SolneNia.Shared;

namespace DRASANEX.Draneto.Network
{
	[ProtoContract]
	public class SkillDelete : BRADATOProtoBuf, IExtensible
	{
		private IExtension __pbn__extensionData;

		private ulong? __pbn__skill_id;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		[ProtoMember(1, DataFormat = DataFormat.FixedSize)]
		public ulong skill_id
		{
			get
			{
				return __pbn__skill_id ?? 0;
			}
			set
			{
				SkillDelete skillDelete = this;
				if (__pbn__skill_id != value)
				{
					__pbn__skill_id = value;
					skillDelete.OnPropertyChanged("skill_id");
				}
			}
		}

		public bool ShouldSerializeskill_id()
		{
			return __pbn__skill_id.HasValue;
		}

		public void Resetskill_id()
		{
			__pbn__skill_id = null;
		}
	}
}
