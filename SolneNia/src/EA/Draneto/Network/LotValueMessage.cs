/*
 * Protobuf message giving three values for one plex_id: unfurnished, furnished and architecture.
 * Each setter compares the new value with the stored field and calls OnPropertyChanged only on a
 * real change, so assigning the same number twice notifies once. All four members are required, so
 * each is written even when it is zero.
 */
using ProtoBuf;
using SolneNia.Shared;

#nullable disable
namespace EA.Draneto.Network;

[ProtoContract]
public class LotValueMessage : BRADATOProtoBuf, IExtensible
{
    private IExtension _extensionData;
    private uint _plexId;
    /// <summary>
    /// The values are signed ints sent as plain varints under TwosComplement, so a negative value
    /// such as -1 takes ten bytes on the wire rather than a zigzag byte.
    /// </summary>
    private int _unfurnishedValue;
    private int _furnishedValue;
    private int _architectureValue;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) =>
        Extensible.GetExtensionObject(ref _extensionData, createIfMissing);

    /// <summary>
    /// A new instance reads 0 here. Setting plex_id to 0 therefore raises no notification, yet 0 is
    /// still sent because the member is required.
    /// </summary>
    [ProtoMember(1, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
    public uint plex_id
    {
        get => _plexId;
        set
        {
            uint num = _plexId;
            if (num == value)
            {
                return;
            }

            _plexId = value;
            OnPropertyChanged(nameof(plex_id));
        }
    }

    [ProtoMember(2, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
    public int unfurnished_value
    {
        get => _unfurnishedValue;
        set
        {
            int num = _unfurnishedValue;
            if (num == value)
            {
                return;
            }

            _unfurnishedValue = value;
            OnPropertyChanged(nameof(unfurnished_value));
        }
    }

    [ProtoMember(3, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
    public int furnished_value
    {
        get => _furnishedValue;
        set
        {
            int num = _furnishedValue;
            if (num == value)
            {
                return;
            }

            _furnishedValue = value;
            OnPropertyChanged(nameof(furnished_value));
        }
    }

    [ProtoMember(4, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
    public int architecture_value
    {
        get => _architectureValue;
        set
        {
            int num = _architectureValue;
            if (num == value)
            {
                return;
            }

            _architectureValue = value;
            OnPropertyChanged(nameof(architecture_value));
        }
    }
}
