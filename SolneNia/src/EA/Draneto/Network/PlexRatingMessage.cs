/*
 * Protobuf message with the ratings of one plex_id: size, amenity and environment ratings, plus
 * real bed and toilet counts. Every member is required, so each is written even when zero. Each
 * setter stores a new value and calls OnPropertyChanged only when it differs from the stored one.
 * The stored fields start at 0, so a first assignment of 0 changes nothing and notifies nothing.
 */
using ProtoBuf;
using SolneNia.Shared;

#nullable disable
namespace EA.Draneto.Network;

[ProtoContract]
public class PlexRatingMessage : BRADATOProtoBuf, IExtensible
{
    /// <summary>
    /// Holds wire fields this contract does not map, so they can be written back out. It stays null
    /// until protobuf-net asks for it with createIfMissing set.
    /// </summary>
    private IExtension _extensionData;
    private uint _plexId;
    private int _sizeRating;
    private int _amenityRating;
    private int _environmentRating;
    private uint _realBedCount;
    private uint _realToiletCount;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) =>
        Extensible.GetExtensionObject(ref _extensionData, createIfMissing);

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

    /// <summary>
    /// The three ratings are signed ints sent as plain varints under TwosComplement, so a negative
    /// rating such as -2 takes ten bytes on the wire instead of one.
    /// </summary>
    [ProtoMember(2, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
    public int size_rating
    {
        get => _sizeRating;
        set
        {
            int num = _sizeRating;
            if (num == value)
            {
                return;
            }

            _sizeRating = value;
            OnPropertyChanged(nameof(size_rating));
        }
    }

    [ProtoMember(3, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
    public int amenity_rating
    {
        get => _amenityRating;
        set
        {
            int num = _amenityRating;
            if (num == value)
            {
                return;
            }

            _amenityRating = value;
            OnPropertyChanged(nameof(amenity_rating));
        }
    }

    [ProtoMember(4, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
    public int environment_rating
    {
        get => _environmentRating;
        set
        {
            int num = _environmentRating;
            if (num == value)
            {
                return;
            }

            _environmentRating = value;
            OnPropertyChanged(nameof(environment_rating));
        }
    }

    /// <summary>
    /// The counts are unsigned and cannot hold negatives. Assigning 3 to a fresh instance moves the
    /// field from 0 to 3 and notifies once.
    /// </summary>
    [ProtoMember(5, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
    public uint real_bed_count
    {
        get => _realBedCount;
        set
        {
            uint num = _realBedCount;
            if (num == value)
            {
                return;
            }

            _realBedCount = value;
            OnPropertyChanged(nameof(real_bed_count));
        }
    }

    [ProtoMember(6, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
    public uint real_toilet_count
    {
        get => _realToiletCount;
        set
        {
            uint num = _realToiletCount;
            if (num == value)
            {
                return;
            }

            _realToiletCount = value;
            OnPropertyChanged(nameof(real_toilet_count));
        }
    }
}
