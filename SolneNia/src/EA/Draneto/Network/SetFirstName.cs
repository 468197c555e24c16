/*
 * Carries one required protobuf string, first_name at tag 1. OnPropertyChanged is raised only when
 * the stored text actually changes.
 */
namespace EA.Draneto.Network
{
	[global::ProtoBuf.ProtoContractAttribute()]
	public class SetFirstName : global::SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension __pbn__extensionData;
		private string _first_name;

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public string first_name
		{
			get
			{
				return this._first_name;
			}

			set
			{
				// The comparison is ordinal, so case counts and null matches null, but null and an
				// empty string differ.
				if (string.Equals(this._first_name, value, global::System.StringComparison.Ordinal))
				{
					return;
				}

				this._first_name = value;
				this.OnPropertyChanged("first_name");
				;
			}
		}
	}
}
