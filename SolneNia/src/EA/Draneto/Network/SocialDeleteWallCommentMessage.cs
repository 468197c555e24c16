/*
 * Defines a protobuf message with a 64-bit id and two byte-array fields. Nullable backing fields
 * record whether each field was assigned, so only assigned fields serialize, and setters raise the
 * inherited OnPropertyChanged only on a change.
 */
namespace EA.Draneto.Network
{
	[global::ProtoBuf.ProtoContract]
	public class SocialDeleteWallCommentMessage : SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension? __pbn__extensionData;
		/// <summary>
		/// Fields not declared here are kept in this extension data, which is allocated only when
		/// createIfMissing is true.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		private ulong? __pbn__nucleusid;
		[global::ProtoBuf.ProtoMember(1)]
		public ulong nucleusid
		{
			get => __pbn__nucleusid ?? default;
			set
			{
				// Compares the backing field, not the getter that reports 0 when unset, so
				// assigning 0 to an unset field stores it and it is serialized.
				if (__pbn__nucleusid == value) return;
				__pbn__nucleusid = value;
				OnPropertyChanged(nameof(nucleusid));
			}
		}
		public bool ShouldSerializenucleusid() => __pbn__nucleusid != null;
		/// <summary>
		/// Resetting makes the getter report 0 and omits the field, without raising a change
		/// notification.
		/// </summary>
		public void Resetnucleusid() => __pbn__nucleusid = default;

		private byte[]? __pbn__gallery_id;
		[global::ProtoBuf.ProtoMember(2)]
		public byte[]? gallery_id
		{
			get => __pbn__gallery_id;
			set
			{
				// Arrays compare by reference, so a new array holding identical bytes still counts
				// as a change.
				if (gallery_id ==value) return;
				__pbn__gallery_id = value;
				OnPropertyChanged(nameof(gallery_id));
			}
		}
		public bool ShouldSerializegallery_id() => __pbn__gallery_id != null;
		public void Resetgallery_id() => __pbn__gallery_id = null;

		private byte[]? __pbn__uuid;
		[global::ProtoBuf.ProtoMember(3)]
		public byte[]? uuid
		{
			get => __pbn__uuid;
			set
			{
				if (uuid ==value) return;
				__pbn__uuid = value;
				OnPropertyChanged(nameof(uuid));
			}
		}
		public bool ShouldSerializeuuid() => __pbn__uuid != null;
		public void Resetuuid() => __pbn__uuid = null;
	}
}
