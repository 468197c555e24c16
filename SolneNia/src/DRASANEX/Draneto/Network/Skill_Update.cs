/*
 * Carries a skill's id and current points, both required, plus an optional sim id, as a
 * protobuf-net message. Setters notify only on a change, and sim_id is written only once a value
 * has been stored.
 */
using ProtoBuf;
using SolneNia.Shared;

namespace DRASANEX.Draneto.Network
{
	[ProtoContract]
	public class Skill_Update : BRADATOProtoBuf, IExtensible
	{
		private IExtension __pbn__extensionData;

		private ulong skill_id_field;

		private uint curr_points_field;

		private ulong? __pbn__sim_id;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		/// <summary>
		/// No DataFormat is given here, so unlike in SkillProgressUpdate this skill_id goes out as
		/// a varint: small ids take fewer bytes, while an id with the top bit set takes ten.
		/// </summary>
		[ProtoMember(1, IsRequired = true)]
		public ulong skill_id
		{
			get
			{
				return skill_id_field;
			}
			set
			{
				Skill_Update skill_Update = this;
				if (skill_id_field != value)
				{
					skill_id_field = value;
					skill_Update.OnPropertyChanged("skill_id");
				}
			}
		}

		[ProtoMember(2, IsRequired = true)]
		public uint curr_points
		{
			get
			{
				return curr_points_field;
			}
			set
			{
				Skill_Update skill_Update = this;
				if (curr_points_field != value)
				{
					curr_points_field = value;
					skill_Update.OnPropertyChanged("curr_points");
				}
			}
		}

		[ProtoMember(3)]
		public ulong sim_id
		{
			get
			{
				return __pbn__sim_id ?? 0;
			}
			set
			{
				Skill_Update skill_Update = this;
				// The check reads the backing field, so assigning 0 to an unset sim_id stores it
				// and raises a change.
				if (__pbn__sim_id != value)
				{
					__pbn__sim_id = value;
					skill_Update.OnPropertyChanged("sim_id");
				}
			}
		}

		public bool ShouldSerializesim_id()
		{
			return __pbn__sim_id.HasValue;
		}

		/// <summary>
		/// Clears sim_id without a change notice.
		/// </summary>
		public void Resetsim_id()
		{
			__pbn__sim_id = null;
		}
	}
}
