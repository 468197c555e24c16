/*
 * Carries progress for one skill as a protobuf-net message. The fixed-width 64-bit skill id and
 * the change rate are required and always written, while curr_points and hide_progress_bar are
 * nullable and written only after a setter stores a value. Setters raise OnPropertyChanged only on
 * an actual change, and the Reset methods return a member to unset without one.
 */
using ProtoBuf;
using SolneNia.Shared;

namespace DRASANEX.Draneto.Network
{
	[ProtoContract]
	public class SkillProgressUpdate : BRADATOProtoBuf, IExtensible
	{
		private IExtension __pbn__extensionData;

		private ulong skill_id_field;

		private float change_rate_field;

		private uint? __pbn__curr_points;

		private bool? __pbn__hide_progress_bar;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		/// <summary>
		/// This uses the same FixedSize encoding as SkillDelete's skill_id, so both messages put
		/// the id on the wire as eight raw bytes.
		/// </summary>
		[ProtoMember(1, DataFormat = DataFormat.FixedSize, IsRequired = true)]
		public ulong skill_id
		{
			get
			{
				return skill_id_field;
			}
			set
			{
				SkillProgressUpdate skillProgressUpdate = this;
				if (skill_id_field != value)
				{
					skill_id_field = value;
					skillProgressUpdate.OnPropertyChanged("skill_id");
				}
			}
		}

		[ProtoMember(2, IsRequired = true)]
		public float change_rate
		{
			get
			{
				return change_rate_field;
			}
			set
			{
				SkillProgressUpdate skillProgressUpdate = this;
				if (change_rate_field != value)
				{
					change_rate_field = value;
					skillProgressUpdate.OnPropertyChanged("change_rate");
				}
			}
		}

		[ProtoMember(3)]
		public uint curr_points
		{
			get
			{
				return __pbn__curr_points ?? 0;
			}
			set
			{
				SkillProgressUpdate skillProgressUpdate = this;
				// Assigning 0 to an unset value stores it, so it is written.
				if (__pbn__curr_points != value)
				{
					__pbn__curr_points = value;
					skillProgressUpdate.OnPropertyChanged("curr_points");
				}
			}
		}

		public bool ShouldSerializecurr_points()
		{
			return __pbn__curr_points.HasValue;
		}

		public void Resetcurr_points()
		{
			__pbn__curr_points = null;
		}

		[ProtoMember(4)]
		public bool hide_progress_bar
		{
			get
			{
				// Unset reads as false, yet assigning false still stores it and makes
				// ShouldSerializehide_progress_bar return true, so false is then written.
				return __pbn__hide_progress_bar ?? false;
			}
			set
			{
				SkillProgressUpdate skillProgressUpdate = this;
				if (__pbn__hide_progress_bar != value)
				{
					__pbn__hide_progress_bar = value;
					skillProgressUpdate.OnPropertyChanged("hide_progress_bar");
				}
			}
		}

		public bool ShouldSerializehide_progress_bar()
		{
			return __pbn__hide_progress_bar.HasValue;
		}

		public void Resethide_progress_bar()
		{
			__pbn__hide_progress_bar = null;
		}
	}
}
