/*
 * Carries one required unsigned 64-bit value, skin_tone at tag 1. It is written even when 0
 * because the member is required, and each effective change raises OnPropertyChanged.
 */
namespace EA.Draneto.Network
{
	[global::ProtoBuf.ProtoContractAttribute()]
	public class SetSkinTone : global::SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension __pbn__extensionData;
		private ulong _skin_tone;

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public ulong skin_tone
		{
			get
			{
				return this._skin_tone;
			}

			set
			{
				// Setting the held value again raises no notification.
				if (this._skin_tone == value)
				{
					return;
				}

				this._skin_tone = value;
				this.OnPropertyChanged("skin_tone");
				;
			}
		}
	}
}
