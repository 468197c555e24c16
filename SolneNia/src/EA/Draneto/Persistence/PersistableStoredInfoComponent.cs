/*
 * Defines the message stored as extension field 21060 of PersistableData, which carries one opaque
 * byte payload. The helpers read it from or append it to a PersistableData.
 */
using static EA.Draneto.Persistence.PersistenceMaster;
using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Persistence
{
	[ProtoContract]
	public class PersistableStoredInfoComponent : BRADATOProtoBuf, IExtensible
	{
		public static class Extensions
		{
			public static PersistableStoredInfoComponent Getpersistable_data(PersistableData obj)
			{
				if (obj == null)
					return null;
				return Extensible.GetValue<PersistableStoredInfoComponent>((IExtensible)(object)obj, 21060);
			}

			public static void Setpersistable_data(PersistableData obj, PersistableStoredInfoComponent value)
			{
				Extensible.AppendValue<PersistableStoredInfoComponent>((IExtensible)(object)obj, 21060, value);
			}
		}

		private IExtension __pbn__extensionData;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		byte[] __pbn__custom_data;
		/// <summary>
		/// The comparison goes through the getter, which returns the same reference as the backing
		/// field. Because it compares references, a different array holding equal bytes still
		/// counts as a change.
		/// </summary>
		[ProtoMember(1)]
		public byte[] custom_data { get => __pbn__custom_data; set { if (Equals(custom_data, value)) return; __pbn__custom_data = value; OnPropertyChanged(nameof(custom_data)); } }
		/// <summary>
		/// An empty array is non-null, so it is written as a zero-length field, while null writes
		/// nothing.
		/// </summary>
		public bool ShouldSerializecustom_data() => __pbn__custom_data != null;
		public void Resetcustom_data() => __pbn__custom_data = null;
	}
}
