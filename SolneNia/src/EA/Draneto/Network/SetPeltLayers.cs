/*
 * Carries one required field at tag 1 that holds a pelt layer list message from the persistence
 * namespace. Unknown wire fields are kept in extension storage.
 */
namespace EA.Draneto.Network
{
	[global::ProtoBuf.ProtoContractAttribute()]
	public class SetPeltLayers : global::SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension __pbn__extensionData;
		private global::DRASANEX.Draneto.Persistence.PeltLayerDataList _pelt_layers;

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public global::DRASANEX.Draneto.Persistence.PeltLayerDataList pelt_layers
		{
			get
			{
				return this._pelt_layers;
			}

			set
			{
				// Reassigning the same instance is ignored; for any other instance, the list
				// type's Equals decides.
				if (object.Equals(this._pelt_layers, value))
				{
					return;
				}

				this._pelt_layers = value;
				this.OnPropertyChanged("pelt_layers");
				;
			}
		}
	}
}
