/*
 * A request to sell an inventory item, with an optional id and count. Each is written only while
 * its nullable backing field is set, and both read as 0 when unset.
 */
using ProtoBuf;
using SolneNia.Shared;
namespace EA.Draneto.Network
{
	[ProtoContract]
	public class InventoryItemSellRequest : BRADATOProtoBuf, IExtensible
	{
		private IExtension __pbn__extensionData;

		private ulong? __pbn__id;

		private uint? __pbn__count;

		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		[ProtoMember(1)]
		public ulong id
		{
			get { return __pbn__id ?? 0; }
			set
			{
				// Because the backing field is compared, setting 0 on an unset id stores it and it
				// is sent.
				if (__pbn__id == value)
				{
					return;
				}
				__pbn__id = value;
				OnPropertyChanged("id");
			}
		}

		public bool ShouldSerializeid()
		{
			return __pbn__id != null;
		}

		public void Resetid()
		{
			__pbn__id = null;
		}

		[ProtoMember(2)]
		public uint count
		{
			// Reads 0u when unset, so after Resetcount the getter returns 0 and
			// ShouldSerializecount is false.
			get { return __pbn__count ?? 0u; }
			set
			{
				if (__pbn__count == value)
				{
					return;
				}
				__pbn__count = value;
				OnPropertyChanged("count");
			}
		}

		public bool ShouldSerializecount()
		{
			return __pbn__count != null;
		}

		public void Resetcount()
		{
			// Unlike the setter, this raises no change notification.
			__pbn__count = null;
		}
	}
}
