/*
 * Carries one required protobuf string, breed_name at tag 1, and keeps any unknown wire fields in
 * extension storage. Only a change to a different value raises OnPropertyChanged.
 */
namespace EA.Draneto.Network
{
	[global::ProtoBuf.ProtoContractAttribute()]
	public class SetBreedName : global::SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension __pbn__extensionData;
		private string _breed_name;

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public string breed_name
		{
			get
			{
				return this._breed_name;
			}

			set
			{
				// The comparison is ordinal, so null matches null, but null and an empty string
				// count as different values.
				if (string.Equals(this._breed_name, value, global::System.StringComparison.Ordinal))
				{
					return;
				}

				this._breed_name = value;
				this.OnPropertyChanged("breed_name");
				;
			}
		}
	}
}
