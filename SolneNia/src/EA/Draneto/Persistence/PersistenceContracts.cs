using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Persistence;

/// <summary>
/// An additional cost on a household bill. Its fields are kept as extension data, so a read and write back loses none.
/// </summary>
[ProtoContract]
public class AdditionalBillCost : BRADATOProtoBuf, IExtensible
{
    private IExtension __pbn__extensionData;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
}

/// <summary>
/// Utility settings of a household bill. Its fields are kept as extension data, so a read and write back loses none.
/// </summary>
[ProtoContract]
public class BillUtilitySettings : BRADATOProtoBuf, IExtensible
{
    private IExtension __pbn__extensionData;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
}

/// <summary>
/// One line of a household's current bill. Its fields are kept as extension data, so a read and write back loses none.
/// </summary>
[ProtoContract]
public class CurrentBillDetail : BRADATOProtoBuf, IExtensible
{
    private IExtension __pbn__extensionData;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
}

/// <summary>
/// Live event progress, the data of LiveEventProgressResource. Its fields are kept as extension data, so a read and write back loses none.
/// </summary>
[ProtoContract]
public class LiveEventProgress : BRADATOProtoBuf, IExtensible
{
    private IExtension __pbn__extensionData;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
}

/// <summary>
/// A matchmaking candidate kept by the matchmaking service. Its fields are kept as extension data, so a read and write back loses none.
/// </summary>
[ProtoContract]
public class MatchmakingCandidateData : BRADATOProtoBuf, IExtensible
{
    private IExtension __pbn__extensionData;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
}

/// <summary>
/// The roommate ad of a household. Its fields are kept as extension data, so a read and write back loses none.
/// </summary>
[ProtoContract]
public class RoommateAdInfo : BRADATOProtoBuf, IExtensible
{
    private IExtension __pbn__extensionData;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
}

/// <summary>
/// One roommate kept by the roommate service. Its fields are kept as extension data, so a read and write back loses none.
/// </summary>
[ProtoContract]
public class RoommateData : BRADATOProtoBuf, IExtensible
{
    private IExtension __pbn__extensionData;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
}

/// <summary>
/// A service NPC record of a household. Its fields are kept as extension data, so a read and write back loses none.
/// </summary>
[ProtoContract]
public class ServiceNpcRecord : BRADATOProtoBuf, IExtensible
{
    private IExtension __pbn__extensionData;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
}

/// <summary>
/// Creator data of a sim's part. Its fields are kept as extension data, so a read and write back loses none.
/// </summary>
[ProtoContract]
public class SimPartCreatorData : BRADATOProtoBuf, IExtensible
{
    private IExtension __pbn__extensionData;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
}

/// <summary>
/// Family relation type of a genealogy entry.
/// </summary>
[ProtoContract]
public enum RelationshipIndex
{
}
