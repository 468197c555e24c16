using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Network
{
	[ProtoContract]
	public class SetWhimComplete : BRADATOProtoBuf, IExtensible
	{
		private IExtension __pbn__extensionData;

		private ulong? __pbn__whim_guid64;

		[ProtoMember(1)]
		public ulong whim_guid64
		{
			get => __pbn__whim_guid64 ?? 0uL;
			set
			{
				// Compares the backing field, so assigning 0 while unset stores it and raises a
				// notification.
				if (__pbn__whim_guid64 != value)
				{
					__pbn__whim_guid64 = value;
					OnPropertyChanged(nameof(whim_guid64));
				}
			}
		}

		/// <summary>
		/// Written whenever explicitly set, even to 0.
		/// </summary>
		public bool ShouldSerializewhim_guid64() => __pbn__whim_guid64.HasValue;

		/// <summary>
		/// Clears without notification.
		/// </summary>
		public void Resetwhim_guid64() => __pbn__whim_guid64 = null;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	}
}
