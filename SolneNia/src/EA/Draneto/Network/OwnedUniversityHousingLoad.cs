using ProtoBuf;
using ProtoBuf.Meta;
using SolneNia.Shared;

namespace EA.Draneto.Network;

[ProtoContract]
public class OwnedUniversityHousingLoad : BRADATOProtoBuf, IExtensible
{
    private IExtension __pbn__extensionData;

    private ulong? __pbn__zone_id;

    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    [ProtoMember(1, IsRequired = false, Name = "zone_id", DataFormat = DataFormat.FixedSize)]
    public ulong zone_id
    {
        get
        {
            return __pbn__zone_id.GetValueOrDefault();
        }
        set
        {
            OwnedUniversityHousingLoad ownedUniversityHousingLoad;
            // Compares the backing field; an unset field still reads as 0, but assigning 0 while
            // unset stores it and marks the field as set.
            if (__pbn__zone_id == value)
            {
                return;
            }
            __pbn__zone_id = value;
            ownedUniversityHousingLoad = this;
            ownedUniversityHousingLoad.OnPropertyChanged("zone_id");
        }
    }

    /// <summary>
    /// protobuf-net calls this by naming convention; an unset zone_id is omitted from the wire
    /// rather than written as 0.
    /// </summary>
    public bool ShouldSerializezone_id()
    {
        return __pbn__zone_id.HasValue;
    }

    /// <summary>
    /// Clears without raising a property change.
    /// </summary>
    public void Resetzone_id()
    {
        __pbn__zone_id = null;
    }
}
