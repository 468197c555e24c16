/*
 * Pairs a file name with a CRC value as a protobuf message, holding each in a field where null
 * means unset, while the getters hide that by returning 0 or an empty string.
 */
namespace EA.Draneto.Network
{
	using global::ProtoBuf;
	using global::SolneNia.Shared;
	using System.ComponentModel;

	[global::ProtoBuf.ProtoContractAttribute()]
	public class ChunkPersistenceEntry : global::SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension __pbn__extensionData;
		private uint? __pbn__dataCRC;
		private string __pbn__fileName;

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);



		[global::ProtoBuf.ProtoMemberAttribute(1)]
		public uint dataCRC
		{
			get => __pbn__dataCRC.GetValueOrDefault();
			set { var propGraphVar = this; if (__pbn__dataCRC == value) return; this.__pbn__dataCRC = value;
			propGraphVar.OnPropertyChanged("dataCRC"); }
		}
		public bool ShouldSerializedataCRC() => __pbn__dataCRC != null;
		public void ResetdataCRC() => __pbn__dataCRC = null;

		/// <summary>
		/// The getter turns null into an empty string, yet ShouldSerializefileName tests the field,
		/// so an explicitly assigned empty string is written while an unset name is not. Under the
		/// ordinal comparison, assigning null over an empty string counts as a change and makes the
		/// name unset again.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(2), global::System.ComponentModel.DefaultValueAttribute("")]
		public string fileName
		{
			get => __pbn__fileName ?? "";
			set { var propGraphVar = this; if (string.Equals(__pbn__fileName, value, global::System.StringComparison.Ordinal)) return; this.__pbn__fileName = value;
			propGraphVar.OnPropertyChanged("fileName"); }
		}
		public bool ShouldSerializefileName() => __pbn__fileName != null;
		public void ResetfileName() => __pbn__fileName = null;
	}
}
