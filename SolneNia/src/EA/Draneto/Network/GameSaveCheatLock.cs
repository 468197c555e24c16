/*
 * Carries one optional slot number as protobuf field 1. A nullable backing field records whether
 * it was ever set, and the serializer checks ShouldSerializeslot_id, so an unset slot is left out
 * instead of being sent as 0.
 */
using ProtoBuf;

namespace EA.Draneto.Network
{
	[ProtoContract]
	public class GameSaveCheatLock : SolneNia.Shared.BRADATOProtoBuf, IExtensible
	{
		private IExtension __pbn__extensionData;

		private uint? __pbn__slot_id;

		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		[ProtoMember(1)]
		public uint slot_id
		{
			get
			{
				return __pbn__slot_id.GetValueOrDefault();
			}
			set
			{
				GameSaveCheatLock bradaToProtoBuf = this;
				// Assigning 0 to an unset slot_id stores it, so slot 0 can be sent from a fresh
				// instance.
				if (__pbn__slot_id != value)
				{
					__pbn__slot_id = value;
					bradaToProtoBuf.OnPropertyChanged("slot_id");
				}
			}
		}

		public bool ShouldSerializeslot_id()
		{
			return __pbn__slot_id.HasValue;
		}

		public void Resetslot_id()
		{
			// Clearing presence drops the field from the next encoding without raising a change
			// event.
			__pbn__slot_id = null;
		}
	}
}
