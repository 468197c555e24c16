/*
 * Defines the message stored as extension field 21056 of PersistableData, which holds two optional
 * ulong identifiers. Each identifier reads 0 while unset, becomes written once assigned (even when
 * assigned 0), and is cleared by its Reset method without a change notification. The nested
 * helpers return null for a null PersistableData, and their setter appends the message to the
 * extension data.
 */
using static EA.Draneto.Persistence.PersistenceMaster;
using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Persistence
{
	[ProtoContract]	
	public class PersistableScholarshipLetterComponent : BRADATOProtoBuf, IExtensible
	{
		public static class Extensions
		{
			public static PersistableScholarshipLetterComponent Getpersistable_data(PersistableData obj)
			{
				if (obj == null)
					return null;
				return Extensible.GetValue<PersistableScholarshipLetterComponent>((IExtensible)(object)obj, 21056);
			}

			public static void Setpersistable_data(PersistableData obj, PersistableScholarshipLetterComponent value)
			{
				Extensible.AppendValue<PersistableScholarshipLetterComponent>((IExtensible)(object)obj, 21056, value);
			}
		}

		private IExtension __pbn__extensionData;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		/// <summary>
		/// Because the nullable field separates "never assigned" from 0, a stored 0 is serialized
		/// while an unset field is skipped.
		/// </summary>
		private ulong? __pbn__applicant_sim_id;
		[ProtoMember(1)]
		public ulong applicant_sim_id { get => __pbn__applicant_sim_id.GetValueOrDefault(); set { if (__pbn__applicant_sim_id == value) return; __pbn__applicant_sim_id = value; OnPropertyChanged(nameof(applicant_sim_id)); } }
		public bool ShouldSerializeapplicant_sim_id() => __pbn__applicant_sim_id != null;
		public void Resetapplicant_sim_id() => __pbn__applicant_sim_id = default(ulong?);

		private ulong? __pbn__scholarship_id;
		[ProtoMember(2)]
		public ulong scholarship_id { get => __pbn__scholarship_id.GetValueOrDefault(); set { if (__pbn__scholarship_id == value) return; __pbn__scholarship_id = value; OnPropertyChanged(nameof(scholarship_id)); } }
		public bool ShouldSerializescholarship_id() => __pbn__scholarship_id != null;
		public void Resetscholarship_id() => __pbn__scholarship_id = default(ulong?);
	}
}
