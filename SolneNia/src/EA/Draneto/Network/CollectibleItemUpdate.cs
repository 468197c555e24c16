/*
 * Holds one collection change as a protobuf-net message: a required type and collection id, five
 * optional numeric fields kept in nullable backing fields, and an optional icon. Each setter
 * compares with the stored value and calls the inherited OnPropertyChanged with the property name
 * only when the value differs, so repeating an assignment is silent. For each optional scalar, the
 * getter reads 0 when unset, while the ShouldSerialize and Reset methods tell an explicit 0 from
 * absence and clear the field back to absent.
 */
using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Network;

/// <summary>
/// Collection change. type and collection_id are always written. The other scalars are written once
/// a value has been assigned, and icon_info only when non-null.
/// </summary>
[ProtoContract]
public class CollectibleItemUpdate : BRADATOProtoBuf, IExtensible
{
	/// <summary>
	/// Values are numbered implicitly from 0: TYPE_ADD is 0, TYPE_REMOVE 1 and TYPE_DISCOVERY 2. A
	/// fresh instance therefore reads type as TYPE_ADD, and because type is required that 0 is
	/// written.
	/// </summary>
	[ProtoContract]
	public enum UpdateType
	{
		TYPE_ADD,
		TYPE_REMOVE,
		TYPE_DISCOVERY
	}

	/// <summary>
	/// Holds wire fields that match no member here, so protobuf-net can carry them through a read
	/// and a later write; GetExtensionObject hands it out and creates it only when asked.
	/// </summary>
	private IExtension __pbn__extensionData;

	private UpdateType _type;

	private ulong _collection_id;

	/// <summary>
	/// Null means never assigned, or cleared by Resethousehold_id. The same nullable pattern backs
	/// object_id, object_def_id, sim_id and quality.
	/// </summary>
	private ulong? __pbn__household_id;

	private ulong? __pbn__object_id;

	private ulong? __pbn__object_def_id;

	private ulong? __pbn__sim_id;

	private uint? __pbn__quality;

	private IconInfo _icon_info;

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
			CollectibleItemUpdate collectibleItemUpdate = this;
			if (_type != value)
			{
				_type = value;
				collectibleItemUpdate.OnPropertyChanged("type");
			}
		}
	}

	[ProtoMember(2, IsRequired = true)]
	public ulong collection_id
	{
		get
		{
			return _collection_id;
		}
		set
		{
			CollectibleItemUpdate collectibleItemUpdate = this;
			if (_collection_id != value)
			{
				_collection_id = value;
				collectibleItemUpdate.OnPropertyChanged("collection_id");
			}
		}
	}

	[ProtoMember(3)]
	public ulong household_id
	{
		get
		{
			return __pbn__household_id.GetValueOrDefault();
		}
		set
		{
			CollectibleItemUpdate collectibleItemUpdate = this;
			// A 0 read from the wire goes through this same setter, so it is stored and written
			// back on reserialization.
			if (__pbn__household_id != value)
			{
				__pbn__household_id = value;
				collectibleItemUpdate.OnPropertyChanged("household_id");
			}
		}
	}

	public bool ShouldSerializehousehold_id()
	{
		return __pbn__household_id.HasValue;
	}

	/// <summary>
	/// Clears the field directly, without OnPropertyChanged, so listeners are not told. Afterwards
	/// the getter reads 0 and the field is left out of the next write.
	/// </summary>
	public void Resethousehold_id()
	{
		__pbn__household_id = null;
	}

	[ProtoMember(4)]
	public ulong object_id
	{
		get
		{
			return __pbn__object_id.GetValueOrDefault();
		}
		set
		{
			CollectibleItemUpdate collectibleItemUpdate = this;
			if (__pbn__object_id != value)
			{
				__pbn__object_id = value;
				collectibleItemUpdate.OnPropertyChanged("object_id");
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

	[ProtoMember(5)]
	public ulong object_def_id
	{
		get
		{
			return __pbn__object_def_id.GetValueOrDefault();
		}
		set
		{
			CollectibleItemUpdate collectibleItemUpdate = this;
			if (__pbn__object_def_id != value)
			{
				__pbn__object_def_id = value;
				collectibleItemUpdate.OnPropertyChanged("object_def_id");
			}
		}
	}

	public bool ShouldSerializeobject_def_id()
	{
		return __pbn__object_def_id.HasValue;
	}

	public void Resetobject_def_id()
	{
		__pbn__object_def_id = null;
	}

	[ProtoMember(6)]
	public ulong sim_id
	{
		get
		{
			return __pbn__sim_id.GetValueOrDefault();
		}
		set
		{
			CollectibleItemUpdate collectibleItemUpdate = this;
			if (__pbn__sim_id != value)
			{
				__pbn__sim_id = value;
				collectibleItemUpdate.OnPropertyChanged("sim_id");
			}
		}
	}

	public bool ShouldSerializesim_id()
	{
		return __pbn__sim_id.HasValue;
	}

	public void Resetsim_id()
	{
		__pbn__sim_id = null;
	}

	[ProtoMember(7)]
	public uint quality
	{
		get
		{
			return __pbn__quality.GetValueOrDefault();
		}
		set
		{
			CollectibleItemUpdate collectibleItemUpdate = this;
			// On a fresh instance, quality = 0 stores 0, so it is written.
			if (__pbn__quality != value)
			{
				__pbn__quality = value;
				collectibleItemUpdate.OnPropertyChanged("quality");
			}
		}
	}

	public bool ShouldSerializequality()
	{
		return __pbn__quality.HasValue;
	}

	public void Resetquality()
	{
		__pbn__quality = null;
	}

	[ProtoMember(8)]
	public IconInfo icon_info
	{
		get
		{
			return _icon_info;
		}
		set
		{
			CollectibleItemUpdate collectibleItemUpdate = this;
			// object.Equals treats two nulls as equal and otherwise uses IconInfo's Equals, so
			// assigning null over null, or an equal instance, raises no notification.
			if (!object.Equals(_icon_info, value))
			{
				_icon_info = value;
				collectibleItemUpdate.OnPropertyChanged("icon_info");
			}
		}
	}
}
