/*
 * Describes a change to an item in a sim's inventory as a protobuf-net message. Type, sim id and
 * object id are required and always written, while add_data and update_data are optional
 * references written when non-null. object_inventory_type and stack_id are optional numbers backed
 * by nullable fields, each with ShouldSerialize and Reset methods. Setters store the value and
 * call OnPropertyChanged only when it differs.
 */
using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Network;

[ProtoContract]
public class SimInventoryItemUpdate : BRADATOProtoBuf, IExtensible
{
	/// <summary>
	/// Numbered implicitly as TYPE_ADD 0, TYPE_UPDATE 1 and TYPE_REMOVE 2. A fresh instance reads
	/// and writes type as TYPE_ADD because the member is required.
	/// </summary>
	[ProtoContract]
	public enum UpdateType
	{
		TYPE_ADD,
		TYPE_UPDATE,
		TYPE_REMOVE
	}

	private IExtension __pbn__extensionData;

	private UpdateType _type;

	/// <summary>
	/// Required, so 0 is written when it was never assigned.
	/// </summary>
	private ulong _sim_id;

	private ulong _object_id;

	private InventoryItemData _add_data;

	private DynamicInventoryItemData _update_data;

	/// <summary>
	/// Declared as a plain ulong rather than InventoryItemUpdate.InventoryType, so any number is
	/// accepted and none is checked against that enum.
	/// </summary>
	private ulong? __pbn__object_inventory_type;

	private ulong? __pbn__stack_id;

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
			SimInventoryItemUpdate simInventoryItemUpdate = this;
			if (_type != value)
			{
				_type = value;
				simInventoryItemUpdate.OnPropertyChanged("type");
			}
		}
	}

	[ProtoMember(2, IsRequired = true)]
	public ulong sim_id
	{
		get
		{
			return _sim_id;
		}
		set
		{
			SimInventoryItemUpdate simInventoryItemUpdate = this;
			if (_sim_id != value)
			{
				_sim_id = value;
				simInventoryItemUpdate.OnPropertyChanged("sim_id");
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
			SimInventoryItemUpdate simInventoryItemUpdate = this;
			if (_object_id != value)
			{
				_object_id = value;
				simInventoryItemUpdate.OnPropertyChanged("object_id");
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
			SimInventoryItemUpdate simInventoryItemUpdate = this;
			// Both payloads may be set at once; nothing here clears one when the other, or the
			// type, changes.
			if (!object.Equals(_add_data, value))
			{
				_add_data = value;
				simInventoryItemUpdate.OnPropertyChanged("add_data");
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
			SimInventoryItemUpdate simInventoryItemUpdate = this;
			if (!object.Equals(_update_data, value))
			{
				_update_data = value;
				simInventoryItemUpdate.OnPropertyChanged("update_data");
			}
		}
	}

	[ProtoMember(6)]
	public ulong object_inventory_type
	{
		get
		{
			return __pbn__object_inventory_type.GetValueOrDefault();
		}
		set
		{
			SimInventoryItemUpdate simInventoryItemUpdate = this;
			// Compares the backing field, so assigning 0 to an unset field stores it, it is written
			// and a notification fires.
			if (__pbn__object_inventory_type != value)
			{
				__pbn__object_inventory_type = value;
				simInventoryItemUpdate.OnPropertyChanged("object_inventory_type");
			}
		}
	}

	public bool ShouldSerializeobject_inventory_type()
	{
		return __pbn__object_inventory_type.HasValue;
	}

	public void Resetobject_inventory_type()
	{
		__pbn__object_inventory_type = null;
	}

	[ProtoMember(7)]
	public ulong stack_id
	{
		get
		{
			return __pbn__stack_id.GetValueOrDefault();
		}
		set
		{
			SimInventoryItemUpdate simInventoryItemUpdate = this;
			if (__pbn__stack_id != value)
			{
				__pbn__stack_id = value;
				simInventoryItemUpdate.OnPropertyChanged("stack_id");
			}
		}
	}

	public bool ShouldSerializestack_id()
	{
		return __pbn__stack_id.HasValue;
	}

	/// <summary>
	/// Clears without notifying. The getter then reads 0 and stack_id is left out of the next
	/// write.
	/// </summary>
	public void Resetstack_id()
	{
		__pbn__stack_id = null;
	}
}
