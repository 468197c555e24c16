/*
 * Describes one change to an item in an inventory as a protobuf-net message. Five members are
 * required and always written: the update type, inventory id, object id, inventory type and stack
 * id. The two payloads, add_data and update_data, are optional references written only when set,
 * and nothing here ties either one to the chosen type. Every setter skips unchanged values and
 * otherwise calls OnPropertyChanged with the member name.
 */
using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Network;

[ProtoContract]
public class InventoryItemUpdate : BRADATOProtoBuf, IExtensible
{
	/// <summary>
	/// Numbered implicitly from 0, so TYPE_SET_STACK_OPTION is 3. TYPE_REMOVE is 2 here but 1 in
	/// CollectibleItemUpdate's own enum, so same-named values do not share numbers.
	/// </summary>
	[ProtoContract]
	public enum UpdateType
	{
		TYPE_ADD,
		TYPE_UPDATE,
		TYPE_REMOVE,
		TYPE_SET_STACK_OPTION
	}

	/// <summary>
	/// OpenInventory reuses this enum for its optional inventory_type, so renumbering or reordering
	/// it changes both messages on the wire.
	/// </summary>
	[ProtoContract]
	public enum InventoryType
	{
		TYPE_OBJECT,
		TYPE_SHARED
	}

	private IExtension __pbn__extensionData;

	private UpdateType _type;

	private ulong _inventory_id;

	private ulong _object_id;

	private InventoryItemData _add_data;

	private DynamicInventoryItemData _update_data;

	private InventoryType _inventory_type;

	private ulong _stack_id;

	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
	{
		return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	}

	[ProtoMember(1, IsRequired = true)]
	public UpdateType type
	{
		get
		{
			return _type;
		}
		set
		{
			InventoryItemUpdate inventoryItemUpdate = this;
			if (_type != value)
			{
				_type = value;
				inventoryItemUpdate.OnPropertyChanged("type");
			}
		}
	}

	[ProtoMember(2, IsRequired = true)]
	public ulong inventory_id
	{
		get
		{
			return _inventory_id;
		}
		set
		{
			InventoryItemUpdate inventoryItemUpdate = this;
			if (_inventory_id != value)
			{
				_inventory_id = value;
				inventoryItemUpdate.OnPropertyChanged("inventory_id");
			}
		}
	}

	[ProtoMember(3, IsRequired = true)]
	public ulong object_id
	{
		get
		{
			return _object_id;
		}
		set
		{
			InventoryItemUpdate inventoryItemUpdate = this;
			if (_object_id != value)
			{
				_object_id = value;
				inventoryItemUpdate.OnPropertyChanged("object_id");
			}
		}
	}

	[ProtoMember(4)]
	public InventoryItemData add_data
	{
		get
		{
			return _add_data;
		}
		set
		{
			InventoryItemUpdate inventoryItemUpdate = this;
			if (!object.Equals(_add_data, value))
			{
				_add_data = value;
				inventoryItemUpdate.OnPropertyChanged("add_data");
			}
		}
	}

	[ProtoMember(5)]
	public DynamicInventoryItemData update_data
	{
		get
		{
			return _update_data;
		}
		set
		{
			InventoryItemUpdate inventoryItemUpdate = this;
			if (!object.Equals(_update_data, value))
			{
				_update_data = value;
				inventoryItemUpdate.OnPropertyChanged("update_data");
			}
		}
	}

	/// <summary>
	/// Because this member is required, a fresh instance writes TYPE_OBJECT (0) here even if it was
	/// never assigned.
	/// </summary>
	[ProtoMember(6, IsRequired = true)]
	public InventoryType inventory_type
	{
		get
		{
			return _inventory_type;
		}
		set
		{
			InventoryItemUpdate inventoryItemUpdate = this;
			if (_inventory_type != value)
			{
				_inventory_type = value;
				inventoryItemUpdate.OnPropertyChanged("inventory_type");
			}
		}
	}

	[ProtoMember(7, IsRequired = true)]
	public ulong stack_id
	{
		get
		{
			return _stack_id;
		}
		set
		{
			InventoryItemUpdate inventoryItemUpdate = this;
			if (_stack_id != value)
			{
				_stack_id = value;
				inventoryItemUpdate.OnPropertyChanged("stack_id");
			}
		}
	}
}
