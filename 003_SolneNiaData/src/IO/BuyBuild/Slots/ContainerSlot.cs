/*
 * Adds container data to a slot: a size, a 64-bit slot type set, a direction-lock byte and a
 * legacy bone hash. Each setter ignores an unchanged value and otherwise raises a change
 * notification. The slot type set is also exposed as the SlotTypeSets enum. The legacy hash is
 * turned into a bone name by a RigResource lookup.
 */
using SolneNia.Data.IO.Animation;

namespace SolneNia.Data.IO.BuyBuild.Slots
{
    public class ContainerSlot : Slot, IBoneSlot
    {
        private byte  _containerSize;
        private ulong _slotTypeSet;
        private uint  flags;
        private byte  _slotDirectionLocked;
        private uint  _legacyHash;

        public byte ContainerSize
        {
            get { return _containerSize; }
            set
            {
                if (value == _containerSize) return;
                _containerSize = value;
                OnPropertyChanged("ContainerSize");
            }
        }

        public ulong SlotTypeSet
        {
            get { return _slotTypeSet; }
            set
            {
                if (value == _slotTypeSet) return;
                _slotTypeSet = value;
                OnPropertyChanged("SlotTypeSet");
                // SlotTypeSetName is derived from the same field, so its listeners are notified
                // too.
                OnPropertyChanged("SlotTypeSetName");
            }
        }

        public byte SlotDirectionLocked
        {
            get { return _slotDirectionLocked; }
            set
            {
                if (value == _slotDirectionLocked) return;
                _slotDirectionLocked = value;
                OnPropertyChanged("SlotDirectionLocked");
            }
        }

        public uint LegacyHash
        {
            get { return _legacyHash; }
            set
            {
                if (value == _legacyHash) return;
                _legacyHash = value;
                OnPropertyChanged("LegacyHash");
            }
        }

        public SlotTypeSets SlotTypeSetName
        {
            get { return (SlotTypeSets)_slotTypeSet; }
            // Routes through SlotTypeSet so that both notifications fire.
            set { SlotTypeSet = (ulong)value; }
        }

        public string LegacyName
        {
            get { return RigResource.LookupBone(_legacyHash); }
        }

        public override string ToString()
        {
            return string.Format("{0} Container Size: {1}", base.ToString(), ContainerSize);
        }

        //IBoneSlot
        string IBoneSlot.Name
        {
            get { return Name; }
            // Setting the name stores only its 32-bit FNV hash in NameHash, while the getter reads
            // the base Name instead.
            set { NameHash = SolneNia.Data.Util.FNV.Hash32(value); }
        }
    }
}
