/*
 * Describes a container slot: a slot with a size, a type-set hash, a direction-lock byte, a legacy
 * hash and two flag bytes, which can also be edited through the IBoneSlot interface. Every setter
 * returns early on an equal value; otherwise it stores the value and raises notifications. The
 * hash setters also raise the names of SlotTypeSetName and LegacyName, which are computed from
 * those hashes and hold no state of their own.
 */
using SolneNia.Cache;
using SolneNia.Data.IO.Animation;

namespace SolneNia.Data.IO.BuyBuild.Slots;

/// <summary>
///     Represents a container slot.
/// </summary>
public class ContainerSlot : Slot, IBoneSlot
{
    private byte containerSize;

    private ulong slotTypeSet;

    private byte slotDirectionLocked;

    private uint legacyHash;

    private byte unknownFlag;

    private byte unknownFlag2;


    /// <summary>
    ///     The size of the container (0 - Small; 1 - Medium; 2 - Large).
    /// </summary>
    public byte ContainerSize
    {
        get => this.containerSize;

        // The setter does not limit the value to the documented 0 to 2; any byte is stored.
        set
        {
            if (this.containerSize == value)
            {
                return;
            }

            this.containerSize = value;

            this.OnPropertyChanged("ContainerSize");
        }
    }


    /// <summary>
    ///     The name hash of the type set containing the valid objects for this container slot.
    /// </summary>
    public ulong SlotTypeSet
    {
        get => this.slotTypeSet;

        set
        {
            if (this.slotTypeSet == value)
            {
                return;
            }

            this.slotTypeSet = value;

            this.OnPropertyChanged("SlotTypeSetName");

            this.OnPropertyChanged("SlotTypeSet");
        }
    }


    public byte SlotDirectionLocked
    {
        get => this.slotDirectionLocked;

        set
        {
            if (this.slotDirectionLocked == value)
            {
                return;
            }

            this.slotDirectionLocked = value;

            this.OnPropertyChanged("SlotDirectionLocked");
        }
    }


    /// <summary>
    ///     The legacy name hash of the container slot.
    /// </summary>
    public uint LegacyHash
    {
        get => this.legacyHash;

        set
        {
            if (this.legacyHash == value)
            {
                return;
            }

            this.legacyHash = value;

            this.OnPropertyChanged("LegacyName");

            this.OnPropertyChanged("LegacyHash");
        }
    }


    /// <summary>
    ///     Gets or sets the friendly name of the type set.
    /// </summary>
    public SlotTypeSets SlotTypeSetName
    {
        // This is a plain cast, so a hash with no matching SlotTypeSets member still yields an
        // enum value, just an unnamed one.
        get => (SlotTypeSets)this.SlotTypeSet;

        set
        {
            if (this.SlotTypeSetName == value)
            {
                return;
            }

            // The SlotTypeSet setter raises both SlotTypeSet and SlotTypeSetName.
            this.SlotTypeSet = (ulong)value;
            this.OnPropertyChanged("SlotTypeSetName");
        }
    }


    /// <summary>
    ///     The legacy friendly name.
    /// </summary>
    public string LegacyName => BoneNameProvider.LookupBone(this.LegacyHash);


    public byte UnknownFlag
    {
        get => this.unknownFlag;

        set
        {
            if (this.unknownFlag == value)
            {
                return;
            }

            this.unknownFlag = value;

            this.OnPropertyChanged("UnknownFlag");
        }
    }


    public byte UnknownFlag2
    {
        get => this.unknownFlag2;

        set
        {
            if (this.unknownFlag2 == value)
            {
                return;
            }

            this.unknownFlag2 = value;

            this.OnPropertyChanged("UnknownFlag2");
        }
    }

    string IBoneSlot.Name
    {
        get => this.Name;

        set
        {
            // The comparison is ordinal against the looked-up current name, so assigning the name
            // already shown changes neither the hash nor the notifications.
            if (string.Equals(this.Name, value, StringComparison.Ordinal))
            {
                return;
            }

            // Only the FNV 32-bit hash is kept, so reading Name afterwards goes back through
            // BoneNameProvider's lookup of that hash.
            this.NameHash = Data.Util.FNV.Hash32(value);

            // The NameHash setter raises Name and NameHash; this line adds the explicitly
            // implemented interface property's name.
            this.OnPropertyChanged("SolneNia.Data.IO.Animation.IBoneSlot.Name");
        }
    }


    /// <inheritdoc />
    public override string ToString() => $"{base.ToString()} Container Size: {this.ContainerSize}";
}
