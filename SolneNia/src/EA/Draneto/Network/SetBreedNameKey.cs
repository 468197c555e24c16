/*
 * Carries one required unsigned 32-bit key at tag 1. Because the member is required, it is written
 * even when its value is 0. Each change to a different value raises OnPropertyChanged with the
 * property name.
 */
namespace EA.Draneto.Network
{
	[global::ProtoBuf.ProtoContractAttribute()]
	public class SetBreedNameKey : global::SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension __pbn__extensionData;
		private uint _breed_name_key;

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public uint breed_name_key
		{
			get
			{
				return this._breed_name_key;
			}

			set
			{
				if (this._breed_name_key == value)
				{
					return;
				}

				this._breed_name_key = value;
				this.OnPropertyChanged("breed_name_key");
				;
			}
		}
	}
}
