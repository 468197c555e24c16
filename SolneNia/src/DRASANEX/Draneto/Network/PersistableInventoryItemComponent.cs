/*
 * Protobuf message with an inventory_type and an owner_id, each nullable-backed so an unset field
 * reads 0 and is skipped. Static helpers get or append it as extension field 21011 of a
 * PersistableData object.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using EA.Draneto.Persistence;
using SolneNia.Shared;

namespace DRASANEX.Draneto.Network
{
	[ProtoContract]
	public class PersistableInventoryItemComponent : BRADATOProtoBuf, IExtensible
	{
		private IExtension __pbn__extensionData;
		private uint? __pbn__inventory_type;
		private ulong? __pbn__owner_id;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		[ProtoMember(1)]
		public uint inventory_type
		{
			get
			{
				return __pbn__inventory_type ?? 0;
			}
			set
			{
				// Compares the backing field, so assigning 0 to an unset inventory_type stores it
				// and it is written.
				if (__pbn__inventory_type != value)
				{
					__pbn__inventory_type = value;
					this.OnPropertyChanged(nameof(inventory_type));
				}
			}
		}

		public bool ShouldSerializeinventory_type()
		{
			return __pbn__inventory_type != null;
		}

		public void Resetinventory_type()
		{
			// Clears without calling OnPropertyChanged, even though the getter result can change,
			// for example from 5 to 0.
			__pbn__inventory_type = null;
		}


		[ProtoMember(2)]
		public ulong owner_id
		{
			get
			{
				return __pbn__owner_id ?? 0;
			}
			set
			{
				// The same applies to owner_id: assigning 0 from an unset state stores it.
				if (__pbn__owner_id != value)
				{
					__pbn__owner_id = value;
					this.OnPropertyChanged(nameof(owner_id));
				}
			}
		}

		public bool ShouldSerializeowner_id()
		{
			return __pbn__owner_id != null;
		}

		public void Resetowner_id()
		{
			__pbn__owner_id = null;
		}



		public static class Extensions
		{
			/// <summary>
			/// A null obj short-circuits to null before protobuf-net is called. Otherwise the
			/// result is whatever is stored under 21011, or null when nothing is.
			/// </summary>
			public static PersistableInventoryItemComponent Getpersistable_data(PersistenceMaster.PersistableData obj)
			{
				if (obj == null)
				{ return null; }
				return Extensible.GetValue<PersistableInventoryItemComponent>(obj, 21011);
			}

			public static void Setpersistable_data(PersistenceMaster.PersistableData obj, PersistableInventoryItemComponent value)
			{
				// Appends rather than replaces, so earlier data under 21011 stays in obj's
				// extension data.
				Extensible.AppendValue(obj, 21011, value);
			}
		}
	}
}
