/*
 * Carries one required unsigned 32-bit value, voice_actor at tag 1. It is written even when 0, and
 * only a change to a different value raises OnPropertyChanged.
 */
namespace EA.Draneto.Network
{
	[global::ProtoBuf.ProtoContractAttribute()]
	public class SetVoiceActor : global::SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension __pbn__extensionData;
		private uint _voice_actor;

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public uint voice_actor
		{
			get
			{
				return this._voice_actor;
			}

			set
			{
				// Assigning the same value again returns before any notification.
				if (this._voice_actor == value)
				{
					return;
				}

				this._voice_actor = value;
				this.OnPropertyChanged("voice_actor");
				;
			}
		}
	}
}
