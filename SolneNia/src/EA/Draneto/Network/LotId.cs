/*
 * Identifies a lot by a required id at tag 1, with an optional household at tag 2. The household
 * is kept in a nullable field, so unset and 0 stay distinct. ShouldSerializehousehold decides
 * whether tag 2 is written, and Resethousehold returns it to unset. Both setters notify through
 * OnPropertyChanged only on a real change.
 */
using ProtoBuf;
using SolneNia.Shared;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace EA.Draneto.Network;

[ProtoContract]
public class LotId : BRADATOProtoBuf, IExtensible
{
    private IExtension __pbn__extensionData;

    private uint _id;

    private ulong? __pbn__household;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    /// <summary>
    /// Always written, even when it is 0, because it is marked IsRequired.
    /// </summary>
    [ProtoMember(1, IsRequired = true)]
    public uint id
    {
        get
        {
            return _id;
        }
        set
        {
            uint newValue = value;
            LotId lotId = this;
            if (_id != newValue)
            {
                _id = newValue;
                lotId.OnPropertyChanged("id");
            }
        }
    }

    [ProtoMember(2)]
    public ulong household
    {
        get
        {
            // An unset household reads as 0. Use ShouldSerializehousehold to tell unset apart from
            // a stored 0.
            return __pbn__household.GetValueOrDefault();
        }
        set
        {
            ulong newValue = value;
            LotId lotId = this;
            // Compares the backing field, not the getter that reads an unset value as 0. Assigning
            // 0 to an unset household therefore stores it, so it is serialized.
            if (__pbn__household != newValue)
            {
                __pbn__household = newValue;
                lotId.OnPropertyChanged("household");
            }
        }
    }

    /// <summary>
    /// protobuf-net calls this by naming convention; tag 2 is written only while a value is held.
    /// </summary>
    public bool ShouldSerializehousehold()
    {
        return __pbn__household.HasValue;
    }

    /// <summary>
    /// Sets the household back to null without calling OnPropertyChanged; the getter then reads 0.
    /// </summary>
    public void Resethousehold()
    {
        __pbn__household = null;
    }
}
