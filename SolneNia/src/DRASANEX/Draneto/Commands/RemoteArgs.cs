using ProtoBuf;
using SolneNia.Shared;

namespace DRASANEX.Draneto.Commands;

/// <summary>
/// Arguments of a remote command. Its fields are kept as extension data, so a read and write back loses none.
/// </summary>
[ProtoContract]
public class RemoteArgs : BRADATOProtoBuf, IExtensible
{
    private IExtension __pbn__extensionData;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
}
