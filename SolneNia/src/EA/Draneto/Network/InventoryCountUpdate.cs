/*
 * Carries a batch of per-inventory-type counts as a repeated protobuf-net field of nested
 * InventoryCount messages. Each entry has a required type and count, and notifies through
 * OnPropertyChanged only when a value changes.
 */
using System.Collections.Generic;
using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Network;

[ProtoContract]
public class InventoryCountUpdate : BRADATOProtoBuf, IExtensible
{
	private IExtension __pbn__extensionData;

	/// <summary>
	/// The list is created with the object and has no setter, so callers and deserialization add to
	/// it in place. Changes to the list raise no notification, and an empty list writes no entries.
	/// </summary>
	[ProtoMember(1)]
	public List<InventoryCount> inventory_counts { get; } = new List<InventoryCount>();

	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
	{
		return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	}

	[ProtoContract]
	public class InventoryCount : BRADATOProtoBuf, IExtensible
	{
		private IExtension __pbn__extensionData;

		private uint _inventory_type;

		private uint _count;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		[ProtoMember(1, IsRequired = true)]
		public uint inventory_type
		{
			get
			{
				return _inventory_type;
			}
			set
			{
				InventoryCount inventoryCount = this;
				if (_inventory_type != value)
				{
					_inventory_type = value;
					inventoryCount.OnPropertyChanged("inventory_type");
				}
			}
		}

		[ProtoMember(2, IsRequired = true)]
		public uint count
		{
			get
			{
				return _count;
			}
			set
			{
				InventoryCount inventoryCount = this;
				if (_count != value)
				{
					_count = value;
					inventoryCount.OnPropertyChanged("count");
				}
			}
		}
	}
}
