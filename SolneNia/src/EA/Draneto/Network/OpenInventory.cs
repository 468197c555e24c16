/*
 * Asks for an inventory to be opened, carrying four optional fields: object id, inventory type,
 * inventory id and a sim-only flag. Each is backed by a nullable field, so the getters read 0,
 * TYPE_OBJECT or false when unset. The ShouldSerialize methods tell protobuf-net which fields were
 * assigned, and the Reset methods return them to absent without notification. A message with
 * nothing assigned therefore carries none of these fields.
 */
using System.ComponentModel;
using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Network;

[ProtoContract]
public class OpenInventory : BRADATOProtoBuf, IExtensible
{
	private IExtension __pbn__extensionData;

	/// <summary>
	/// Null until the setter runs. Any assigned id, including 0, is kept and written until
	/// Resetobject_id clears it.
	/// </summary>
	private ulong? __pbn__object_id;

	/// <summary>
	/// Uses InventoryItemUpdate's enum, so its values follow that numbering: TYPE_OBJECT is 0 and
	/// TYPE_SHARED is 1.
	/// </summary>
	private InventoryItemUpdate.InventoryType? __pbn__inventory_type;

	private ulong? __pbn__inventory_id;

	private bool? __pbn__sim_only;

	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
	{
		return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	}

	[ProtoMember(1)]
	public ulong object_id
	{
		get
		{
			return __pbn__object_id.GetValueOrDefault();
		}
		set
		{
			OpenInventory openInventory = this;
			if (__pbn__object_id != value)
			{
				__pbn__object_id = value;
				openInventory.OnPropertyChanged("object_id");
			}
		}
	}

	public bool ShouldSerializeobject_id()
	{
		return __pbn__object_id.HasValue;
	}

	public void Resetobject_id()
	{
		__pbn__object_id = null;
	}

	/// <summary>
	/// The declared default matches the enum's 0, so the getter default agrees with it. Assigning
	/// TYPE_OBJECT to an unset field stores it.
	/// </summary>
	[ProtoMember(2)]
	[DefaultValue(InventoryItemUpdate.InventoryType.TYPE_OBJECT)]
	public InventoryItemUpdate.InventoryType inventory_type
	{
		get
		{
			return __pbn__inventory_type.GetValueOrDefault();
		}
		set
		{
			OpenInventory openInventory = this;
			if (__pbn__inventory_type != value)
			{
				__pbn__inventory_type = value;
				openInventory.OnPropertyChanged("inventory_type");
			}
		}
	}

	public bool ShouldSerializeinventory_type()
	{
		return __pbn__inventory_type.HasValue;
	}

	public void Resetinventory_type()
	{
		__pbn__inventory_type = null;
	}

	[ProtoMember(3)]
	public ulong inventory_id
	{
		get
		{
			return __pbn__inventory_id.GetValueOrDefault();
		}
		set
		{
			OpenInventory openInventory = this;
			if (__pbn__inventory_id != value)
			{
				__pbn__inventory_id = value;
				openInventory.OnPropertyChanged("inventory_id");
			}
		}
	}

	public bool ShouldSerializeinventory_id()
	{
		return __pbn__inventory_id.HasValue;
	}

	public void Resetinventory_id()
	{
		__pbn__inventory_id = null;
	}

	[ProtoMember(4)]
	public bool sim_only
	{
		get
		{
			// An unset field reads false, the same as an explicit false; only
			// ShouldSerializesim_only tells the two apart.
			return __pbn__sim_only.GetValueOrDefault();
		}
		set
		{
			OpenInventory openInventory = this;
			// Assigning false to an unset field stores it, so an explicit false is recorded.
			if (__pbn__sim_only != value)
			{
				__pbn__sim_only = value;
				openInventory.OnPropertyChanged("sim_only");
			}
		}
	}

	public bool ShouldSerializesim_only()
	{
		return __pbn__sim_only.HasValue;
	}

	/// <summary>
	/// Unlike assigning false, this drops the value so the field is omitted, and it raises no
	/// OnPropertyChanged.
	/// </summary>
	public void Resetsim_only()
	{
		__pbn__sim_only = null;
	}
}
