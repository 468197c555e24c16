/*
 * Describes a request to open an inventory with filters chosen in advance: an object id, inventory
 * type, inventory id and filter tag, as protobuf fields 1 to 4. Each field has its own nullable
 * backing store, so any mix of them can be sent and the rest left out. Each getter falls back to
 * its type's default when the field is unset. Each setter raises OnPropertyChanged only when the
 * stored value actually changes.
 */
using ProtoBuf;
using System.Collections.Generic;

namespace EA.Draneto.Network
{
	[ProtoContract]
	public class OpenInventoryWithPreselectedFilters : SolneNia.Shared.BRADATOProtoBuf, IExtensible
	{
		/// <summary>
		/// Holds received fields that this class does not declare, created on demand through
		/// GetExtensionObject.
		/// </summary>
		private IExtension __pbn__extensionData;

		private ulong? __pbn__object_id;

		private InventoryItemUpdate.InventoryType? __pbn__inventory_type;

		private ulong? __pbn__inventory_id;

		private uint? __pbn__filter_tag;

		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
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
				OpenInventoryWithPreselectedFilters bradaToProtoBuf = this;
				// An assignment equal to the stored value raises no change event; setting 0 on an
				// unset field stores it, so it is sent.
				if (__pbn__object_id != value)
				{
					__pbn__object_id = value;
					bradaToProtoBuf.OnPropertyChanged("object_id");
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

		[ProtoMember(2)]
		[global::System.ComponentModel.DefaultValue(InventoryItemUpdate.InventoryType.TYPE_OBJECT)]
		public InventoryItemUpdate.InventoryType inventory_type
		{
			get
			{
				// An unset field reads as the enum's zero value, not necessarily the member named
				// in DefaultValue.
				return __pbn__inventory_type.GetValueOrDefault();
			}
			set
			{
				OpenInventoryWithPreselectedFilters bradaToProtoBuf = this;
				// While the field is unset this comparison is true for every value, so the first
				// assignment of any member, including the zero one, is stored and reported.
				if (__pbn__inventory_type != value)
				{
					__pbn__inventory_type = value;
					bradaToProtoBuf.OnPropertyChanged("inventory_type");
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
				OpenInventoryWithPreselectedFilters bradaToProtoBuf = this;
				if (__pbn__inventory_id != value)
				{
					__pbn__inventory_id = value;
					bradaToProtoBuf.OnPropertyChanged("inventory_id");
				}
			}
		}

		public bool ShouldSerializeinventory_id()
		{
			return __pbn__inventory_id.HasValue;
		}

		public void Resetinventory_id()
		{
			// Only this field's presence is cleared; the other three keep theirs.
			__pbn__inventory_id = null;
		}

		[ProtoMember(4)]
		public uint filter_tag
		{
			get
			{
				return __pbn__filter_tag.GetValueOrDefault();
			}
			set
			{
				OpenInventoryWithPreselectedFilters bradaToProtoBuf = this;
				if (__pbn__filter_tag != value)
				{
					__pbn__filter_tag = value;
					bradaToProtoBuf.OnPropertyChanged("filter_tag");
				}
			}
		}

		public bool ShouldSerializefilter_tag()
		{
			return __pbn__filter_tag.HasValue;
		}

		public void Resetfilter_tag()
		{
			// After all four resets the message encodes no declared fields, only any extension
			// data it still holds.
			__pbn__filter_tag = null;
		}
	}
}
