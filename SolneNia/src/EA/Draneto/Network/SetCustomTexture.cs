/*
 * Carries one required unsigned 64-bit value, custom_texture, at tag 1. Because the member is
 * required, it is written even when 0. Unknown wire fields are kept in extension storage, which is
 * created lazily.
 */
namespace EA.Draneto.Network
{
	[global::ProtoBuf.ProtoContractAttribute()]
	public class SetCustomTexture : global::SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension __pbn__extensionData;
		private ulong _custom_texture;

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public ulong custom_texture
		{
			get
			{
				return this._custom_texture;
			}

			set
			{
				// Assigning the value already held raises no notification.
				if (this._custom_texture == value)
				{
					return;
				}

				this._custom_texture = value;
				this.OnPropertyChanged("custom_texture");
				;
			}
		}
	}
}
