/*
 * Holds one horse competition assignee as a protobuf-net message: sim and mood ids, a mood
 * intensity, an optional localized tooltip and a list of skill entries. Each setter calls
 * OnPropertyChanged only when the new value differs from the stored one.
 */
using System.Collections.Generic;
using ProtoBuf;
using SolneNia.Shared;
namespace EA.Draneto.Network
{
	[ProtoContract]
	public class HorseCompetitionAssigneeData : BRADATOProtoBuf, IExtensible
	{
		/// <summary>
		/// Keeps fields read from the wire that this contract does not declare, so they are written
		/// back on re-serialize.
		/// </summary>
		private IExtension __pbn__extensionData;

		private ulong _sim_id;

		private ulong _mood_id;

		private uint _mood_intensity;

		private LocalizedString _mood_tooltip;

		[ProtoMember(5)]
		public List<HorseCompetitionAssigneeSkillData> skills { get; } = new List<HorseCompetitionAssigneeSkillData>();

		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		[ProtoMember(1, DataFormat = DataFormat.FixedSize, IsRequired = true)]
		public ulong sim_id
		{
			get { return _sim_id; }
			set
			{
				if (_sim_id == value)
				{
					return;
				}
				_sim_id = value;
				OnPropertyChanged("sim_id");
			}
		}

		[ProtoMember(2, DataFormat = DataFormat.FixedSize, IsRequired = true)]
		public ulong mood_id
		{
			get { return _mood_id; }
			set
			{
				if (_mood_id == value)
				{
					return;
				}
				_mood_id = value;
				OnPropertyChanged("mood_id");
			}
		}

		[ProtoMember(3, IsRequired = true)]
		public uint mood_intensity
		{
			get { return _mood_intensity; }
			set
			{
				if (_mood_intensity == value)
				{
					return;
				}
				_mood_intensity = value;
				OnPropertyChanged("mood_intensity");
			}
		}

		[ProtoMember(4)]
		public LocalizedString mood_tooltip
		{
			get { return _mood_tooltip; }
			set
			{
				// The static Equals treats two nulls as equal and otherwise uses the value's own
				// Equals.
				if (Equals(_mood_tooltip, value))
				{
					return;
				}
				_mood_tooltip = value;
				OnPropertyChanged("mood_tooltip");
			}
		}
	}
}
