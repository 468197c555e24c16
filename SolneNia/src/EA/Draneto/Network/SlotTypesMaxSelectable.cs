/*
 * A protobuf message that pairs a slot type key (field 1) with a maximum selectable count (field
 * 2), and raises a property-change notification only when a setter actually changes the stored
 * value.
 */
using SolneNia.Shared;
using ProtoBuf;

namespace EA.Draneto.Network
{
	[ProtoContract()]
	public class SlotTypesMaxSelectable : BRADATOProtoBuf, IExtensible
	{
		private ResourceKey __pbn__slot_type_key;
		[ProtoMember(1)]
		public ResourceKey slot_type_key
		{
			get => __pbn__slot_type_key;
			set
			{
				// Static Equals also treats two nulls as equal, so assigning the same key again
				// raises no notification.
				if (Equals(__pbn__slot_type_key, value))
					return;
				__pbn__slot_type_key = value;
				OnPropertyChanged("slot_type_key");
			}
		}

		private uint? __pbn__max_selectable;
		[ProtoMember(2)]
		public uint max_selectable
		{
			get => __pbn__max_selectable ?? default;
			set
			{
				// Compares the backing field, so an unset field and a stored 0 differ: assigning 0
				// to an unset field stores it.
				if (__pbn__max_selectable == value)
					return;
				__pbn__max_selectable = value;
				OnPropertyChanged("max_selectable");
			}
		}
		/// <summary>
		/// protobuf-net uses this to write field 2 only when it has been set. After
		/// Resetmax_selectable the getter returns 0, but nothing is serialized for that field.
		/// </summary>
		public bool ShouldSerializemax_selectable() => __pbn__max_selectable != null;
		public void Resetmax_selectable() => __pbn__max_selectable = null;

		private IExtension __pbn__extensionData;
		/// <summary>
		/// Stores fields this class doesn't declare. The store is created only when createIfMissing
		/// is true.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	}
}
