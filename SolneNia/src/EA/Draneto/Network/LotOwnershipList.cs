/*
 * Lists the lot ids owned by one account as a protobuf-net message. It has a required account_id
 * at tag 1 and a repeated lot_id at tag 2. Both setters store the value and call OnPropertyChanged
 * only when it is not equal to the current one.
 */
using ProtoBuf;
using SolneNia.Shared;
using System;
using System.Runtime.CompilerServices;

namespace EA.Draneto.Network;

[ProtoContract]
public class LotOwnershipList : BRADATOProtoBuf, IExtensible
{
    private IExtension __pbn__extensionData;

    private ulong _accountId;

    private uint[] _lotId;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    [ProtoMember(1, IsRequired = true)]
    public ulong account_id
    {
        get
        {
            return _accountId;
        }
        set
        {
            ulong newValue = value;
            LotOwnershipList lotOwnershipList = this;
            if (_accountId != newValue)
            {
                _accountId = newValue;
                lotOwnershipList.OnPropertyChanged("account_id");
            }
        }
    }

    [ProtoMember(2)]
    public uint[] lot_id
    {
        get
        {
            // Returns the stored array itself, so callers that change its elements change this
            // message in place.
            return _lotId;
        }
        set
        {
            uint[] newValue = value;
            LotOwnershipList lotOwnershipList = this;
            // Arrays compare by reference here. A new array with the same contents still notifies,
            // while changing elements of the current array raises nothing.
            if (!object.Equals(_lotId, newValue))
            {
                _lotId = newValue;
                lotOwnershipList.OnPropertyChanged("lot_id");
            }
        }
    }
}
