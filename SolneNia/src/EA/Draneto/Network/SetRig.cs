/*
 * Carries a single required resource key message at tag 1. Assigning a value that object.Equals
 * matches (the same instance, both null, or equal by ResourceKey's Equals) changes nothing and
 * raises no OnPropertyChanged.
 */
namespace EA.Draneto.Network
{
	[global::ProtoBuf.ProtoContractAttribute()]
	public class SetRig : global::SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension __pbn__extensionData;
		private ResourceKey _key;

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public ResourceKey key
		{
			get
			{
				return this._key;
			}

			set
			{
				if (object.Equals(this._key, value))
				{
					return;
				}

				this._key = value;
				this.OnPropertyChanged("key");
				;
			}
		}
	}
}
