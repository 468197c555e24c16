/*
 * Carries one required unsigned 64-bit value, voice_effect at tag 1. It is written even when 0
 * because the member is required, and changes raise OnPropertyChanged.
 */
namespace EA.Draneto.Network
{
	[global::ProtoBuf.ProtoContractAttribute()]
	public class SetVoiceEffect : global::SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension __pbn__extensionData;
		private ulong _voice_effect;

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public ulong voice_effect
		{
			get
			{
				return this._voice_effect;
			}

			set
			{
				// Assigning the held value again leaves the message untouched.
				if (this._voice_effect == value)
				{
					return;
				}

				this._voice_effect = value;
				this.OnPropertyChanged("voice_effect");
				;
			}
		}
	}
}
