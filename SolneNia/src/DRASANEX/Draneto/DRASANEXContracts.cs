using ProtoBuf;
using SolneNia.Shared;

namespace DRASANEX.Draneto;

/// <summary>
/// One entitlement of the user. Its fields are kept as extension data, so a read and write back loses none.
/// </summary>
[ProtoContract]
public class UserEntitlement : BRADATOProtoBuf, IExtensible
{
    private IExtension __pbn__extensionData;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
}
