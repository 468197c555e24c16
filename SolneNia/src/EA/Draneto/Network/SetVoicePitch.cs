/*
 * Carries one required float, voice_pitch at tag 1. It is written even when 0, and an assignment
 * that differs by float equality is announced.
 */
namespace EA.Draneto.Network
{
	[global::ProtoBuf.ProtoContractAttribute()]
	public class SetVoicePitch : global::SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension __pbn__extensionData;
		private float _voice_pitch;

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public float voice_pitch
		{
			get
			{
				return this._voice_pitch;
			}

			set
			{
				// Assigning NaN over a stored NaN counts as a change, while 0 and -0 compare
				// equal, so that switch is ignored.
				if (this._voice_pitch == value)
				{
					return;
				}

				this._voice_pitch = value;
				this.OnPropertyChanged("voice_pitch");
				;
			}
		}
	}
}
