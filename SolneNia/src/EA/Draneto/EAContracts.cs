using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto;

/// <summary>
/// One achievement of the account. Its fields are kept as extension data, so a read and write back loses none.
/// </summary>
[ProtoContract]
public class AchievementItem : BRADATOProtoBuf, IExtensible
{
    private IExtension __pbn__extensionData;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
}

/// <summary>
/// One item of the user's shopping cart. Its fields are kept as extension data, so a read and write back loses none.
/// </summary>
[ProtoContract]
public class UserShoppingCartItem : BRADATOProtoBuf, IExtensible
{
    private IExtension __pbn__extensionData;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
}
