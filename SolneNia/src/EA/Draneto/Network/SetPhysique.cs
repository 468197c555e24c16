/*
 * Carries one required protobuf string, physique at tag 1. OnPropertyChanged is raised only when
 * the new text differs from the stored text.
 */
namespace EA.Draneto.Network
{
	[global::ProtoBuf.ProtoContractAttribute()]
	public class SetPhysique : global::SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension __pbn__extensionData;
		private string _physique;

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public string physique
		{
			get
			{
				return this._physique;
			}

			set
			{
				// The comparison is ordinal, so case counts and null matches null, but an empty
				// string does not match null.
				if (string.Equals(this._physique, value, global::System.StringComparison.Ordinal))
				{
					return;
				}

				this._physique = value;
				this.OnPropertyChanged("physique");
				;
			}
		}
	}
}
