/*
 * Wraps a list of SituationData messages under one required session id as a protobuf-net message.
 * Unknown fields are kept in an extension store, and OnPropertyChanged is called only when the id
 * actually changes.
 */
namespace EA.Draneto.Network
{
	[global::ProtoBuf.ProtoContract()]
	public class SituationDataBatch : SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension __pbn__extensionData;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public uint situation_session_id
		{
			get => __pbn__situation_session_id;
			set
			{
				if (__pbn__situation_session_id != value)
				{
					__pbn__situation_session_id = value;
					this.OnPropertyChanged("situation_session_id");
				}
			}
		}
		private uint __pbn__situation_session_id;
		
		/// <summary>
		/// Never null and filled in place; adding or removing situations raises no change
		/// notification.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2)]
		public global::System.Collections.Generic.List<EA.Draneto.Network.SituationData> situations { get; } = new global::System.Collections.Generic.List<EA.Draneto.Network.SituationData>();
	}
}
