/*
 * Carries the report of a failed operation as a protobuf-net message with two required unsigned
 * integers: an error code at tag 1 and an operation id at tag 2. Each setter writes its backing
 * field only when the new value differs. It then calls OnPropertyChanged with the property's wire
 * name, so assigning the current value again raises nothing.
 */
using ProtoBuf;
using SolneNia.Shared;
using System.Runtime.CompilerServices;

namespace EA.Draneto.Network;

[ProtoContract]
public class BBOpFailed : BRADATOProtoBuf, IExtensible
{
    /// <summary>
    /// Holds fields that this contract does not declare, so they survive a read-and-write round
    /// trip. Extensible.GetExtensionObject creates it on demand only when createIfMissing is true.
    /// </summary>
    private IExtension __pbn__extensionData;

    private uint _errorCode;

    private uint _opId;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    [ProtoMember(1, IsRequired = true)]
    public uint error_code
    {
        get
        {
            return _errorCode;
        }
        set
        {
            uint newValue = value;
            BBOpFailed bBOpFailed = this;
            if (_errorCode != newValue)
            {
                _errorCode = newValue;
                bBOpFailed.OnPropertyChanged("error_code");
            }
        }
    }

    [ProtoMember(2, IsRequired = true)]
    public uint op_id
    {
        get
        {
            return _opId;
        }
        set
        {
            uint newValue = value;
            BBOpFailed bBOpFailed = this;
            if (_opId != newValue)
            {
                _opId = newValue;
                bBOpFailed.OnPropertyChanged("op_id");
            }
        }
    }
}
