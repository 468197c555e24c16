/*
 * Defines a protobuf-net message that reports the outcome for a guidance tip item: a fixed-size
 * item id and a success or cancel response, both required. Each setter calls the inherited
 * OnPropertyChanged only when the new value differs.
 */
using ProtoBuf;
using SolneNia.Shared;

namespace DRASANEX.Draneto.Network
{
	[ProtoContract]
	public class GuidanceTipResult : BRADATOProtoBuf, IExtensible
	{
		[ProtoContract]
		public enum ResponseType
		{
			SUCCESS = 0,
			CANCEL = 1
		}

		private IExtension __pbn__extensionData;

		private ulong itemId;

		private ResponseType responseType;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		[ProtoMember(1, DataFormat = DataFormat.FixedSize, IsRequired = true)]
		public ulong item_id
		{
			get
			{
				return itemId;
			}
			set
			{
				GuidanceTipResult guidanceTipResult = this;
				if (itemId != value)
				{
					itemId = value;
					guidanceTipResult.OnPropertyChanged("item_id");
				}
			}
		}

		/// <summary>
		/// IsRequired makes the serializer write this even at its default, so a SUCCESS response
		/// (0) is still sent instead of being omitted.
		/// </summary>
		[ProtoMember(2, IsRequired = true)]
		public ResponseType response
		{
			get
			{
				return responseType;
			}
			set
			{
				GuidanceTipResult guidanceTipResult = this;
				if (responseType != value)
				{
					responseType = value;
					guidanceTipResult.OnPropertyChanged("response");
				}
			}
		}
	}
}
