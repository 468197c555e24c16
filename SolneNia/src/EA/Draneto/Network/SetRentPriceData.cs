/*
 * Protobuf message that sets a rent_price for one house_description_id in one zone_id. All three
 * members are optional. Each is backed by a nullable that stays null until assigned, its
 * ShouldSerialize method tells protobuf-net whether to write it, and its Reset method returns it
 * to unset. The getters hide this and read 0 while a member is unset.
 */
using ProtoBuf;
using SolneNia.Shared;

#nullable disable
namespace EA.Draneto.Network;

[ProtoContract]
public class SetRentPriceData : BRADATOProtoBuf, IExtensible
{
    private IExtension _extensionData;
    private ulong? _zoneId;
    private ulong? _houseDescriptionId;
    private uint? _rentPrice;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) =>
        Extensible.GetExtensionObject(ref _extensionData, createIfMissing);

    [ProtoMember(1)]
    public ulong zone_id
    {
        get => _zoneId.GetValueOrDefault();
        set
        {
            // The backing field is used for the check, so assigning zero to an unset id stores it
            // and it is written.
            if (_zoneId == value)
            {
                return;
            }

            _zoneId = new ulong?(value);
            OnPropertyChanged(nameof(zone_id));
        }
    }

    public bool ShouldSerializezone_id() => _zoneId.HasValue;

    /// <summary>
    /// After a reset the getter still reads 0, but the member is omitted. A later assignment of 0
    /// stores it again and raises a notification.
    /// </summary>
    public void Resetzone_id() => _zoneId = new ulong?();

    [ProtoMember(2)]
    public ulong house_description_id
    {
        get => _houseDescriptionId.GetValueOrDefault();
        set
        {
            if (_houseDescriptionId == value)
            {
                return;
            }

            _houseDescriptionId = new ulong?(value);
            OnPropertyChanged(nameof(house_description_id));
        }
    }

    public bool ShouldSerializehouse_description_id() => _houseDescriptionId.HasValue;

    public void Resethouse_description_id() => _houseDescriptionId = new ulong?();

    /// <summary>
    /// TwosComplement on an unsigned field writes the usual varint, so a price of 300 takes two
    /// bytes.
    /// </summary>
    [ProtoMember(3, DataFormat = DataFormat.TwosComplement)]
    public uint rent_price
    {
        get => _rentPrice.GetValueOrDefault();
        set
        {
            if (_rentPrice == value)
            {
                return;
            }

            _rentPrice = new uint?(value);
            OnPropertyChanged(nameof(rent_price));
        }
    }

    public bool ShouldSerializerent_price() => _rentPrice.HasValue;

    public void Resetrent_price() => _rentPrice = new uint?();
}
