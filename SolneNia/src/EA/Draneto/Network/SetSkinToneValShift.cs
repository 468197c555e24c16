/*
 * Carries one required float at tag 1. It is written even when 0 because the member is required,
 * and each effective change is announced.
 */
namespace EA.Draneto.Network
{
	[global::ProtoBuf.ProtoContractAttribute()]
	public class SetSkinToneValShift : global::SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension __pbn__extensionData;
		private float _skin_tone_val_shift;

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public float skin_tone_val_shift
		{
			get
			{
				return this._skin_tone_val_shift;
			}

			set
			{
				// Float equality applies: assigning NaN over NaN counts as a change, while
				// switching between 0 and -0 is ignored.
				if (this._skin_tone_val_shift == value)
				{
					return;
				}

				this._skin_tone_val_shift = value;
				this.OnPropertyChanged("skin_tone_val_shift");
				;
			}
		}
	}
}
