/*
 * Carries a protobuf message with two optional fields, a fixed64 zone id and an unsigned
 * chosen-advertisement number. Each value lives in a nullable slot, so an unset field reads as 0
 * but is left out of the output. A setter stores a value and calls OnPropertyChanged only when the
 * value differs from the slot.
 */
using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Network;

[ProtoContract]
public class BusinessAdvertisementUpdate : BRADATOProtoBuf, IExtensible
{
    /// <summary>
    /// Holds fields read from the wire that this class does not declare, so protobuf-net can write
    /// them back out; it is created lazily through GetExtensionObject.
    /// </summary>
    private IExtension __pbn__extensionData;
    private ulong? __pbn__zone_id;
    private uint? __pbn__advertisement_chosen;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    /// <summary>
    /// FixedSize writes the id as eight bytes instead of a varint.
    /// </summary>
    [ProtoMember(1, DataFormat = DataFormat.FixedSize)]
    public ulong zone_id
    {
        get
        {
            return __pbn__zone_id.GetValueOrDefault();
        }
        set
        {
            var self = this;
            if (__pbn__zone_id == value)
            {
                return;
            }

            __pbn__zone_id = value;
            self.OnPropertyChanged("zone_id");
        }
    }
    /// <summary>
    /// protobuf-net finds this method by name before writing the field. It returns false only on a
    /// fresh object or after Resetzone_id, not when the value is 0.
    /// </summary>
    public bool ShouldSerializezone_id()
    {
        return __pbn__zone_id.HasValue;
    }
    public void Resetzone_id()
    {
        __pbn__zone_id = null;
    }

    [ProtoMember(2)]
    public uint advertisement_chosen
    {
        get
        {
            return __pbn__advertisement_chosen.GetValueOrDefault();
        }
        set
        {
            var self = this;
            // Assigning 0 to an unset field stores it, so an explicit 0 choice is sent.
            if (__pbn__advertisement_chosen == value)
            {
                return;
            }

            __pbn__advertisement_chosen = value;
            self.OnPropertyChanged("advertisement_chosen");
        }
    }
    public bool ShouldSerializeadvertisement_chosen()
    {
        return __pbn__advertisement_chosen.HasValue;
    }
    /// <summary>
    /// Clearing the slot drops the field from output and the getter reads 0 again. No
    /// OnPropertyChanged call is made here.
    /// </summary>
    public void Resetadvertisement_chosen()
    {
        __pbn__advertisement_chosen = null;
    }
}
