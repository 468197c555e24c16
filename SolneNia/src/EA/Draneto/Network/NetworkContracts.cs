using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Network;

/// <summary>
/// Club building info of a lot, as CustomProtobuf carries it. Its fields are kept as extension data, so a read and write back loses none.
/// </summary>
[ProtoContract]
public class ClubBuildingInfo : BRADATOProtoBuf, IExtensible
{
    private IExtension __pbn__extensionData;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
}

/// <summary>
/// A club or business conduct rule, listed by the business and club messages. Its fields are kept as extension data, so a read and write back loses none.
/// </summary>
[ProtoContract]
public class ClubConductRule : BRADATOProtoBuf, IExtensible
{
    private IExtension __pbn__extensionData;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
}

/// <summary>
/// A club or business attendance or membership criterion. Its fields are kept as extension data, so a read and write back loses none.
/// </summary>
[ProtoContract]
public class ClubCriteria : BRADATOProtoBuf, IExtensible
{
    private IExtension __pbn__extensionData;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
}

/// <summary>
/// A university course, listed by the university components. Its fields are kept as extension data, so a read and write back loses none.
/// </summary>
[ProtoContract]
public class Course : BRADATOProtoBuf, IExtensible
{
    private IExtension __pbn__extensionData;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
}

/// <summary>
/// An entitlement notification the player has viewed. Its fields are kept as extension data, so a read and write back loses none.
/// </summary>
[ProtoContract]
public class EntitlementNotification : BRADATOProtoBuf, IExtensible
{
    private IExtension __pbn__extensionData;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
}

/// <summary>
/// Exchange kick notice carried by ExchangeControlMessage. Its fields are kept as extension data, so a read and write back loses none.
/// </summary>
[ProtoContract]
public class ExchangeWWCEKickMessage : BRADATOProtoBuf, IExtensible
{
    private IExtension __pbn__extensionData;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
}

/// <summary>
/// A lot offered for an odd job or a situation location. Its fields are kept as extension data, so a read and write back loses none.
/// </summary>
[ProtoContract]
public class LotInfoItem : BRADATOProtoBuf, IExtensible
{
    private IExtension __pbn__extensionData;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
}

/// <summary>
/// A matchmaking profile shown by ShowMatchmakingDialog. Its fields are kept as extension data, so a read and write back loses none.
/// </summary>
[ProtoContract]
public class MatchmakingProfile : BRADATOProtoBuf, IExtensible
{
    private IExtension __pbn__extensionData;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
}

/// <summary>
/// A pack an exchange search restricts its results to. Its fields are kept as extension data, so a read and write back loses none.
/// </summary>
[ProtoContract]
public class Pack : BRADATOProtoBuf, IExtensible
{
    private IExtension __pbn__extensionData;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
}

/// <summary>
/// A product price, listed by the package product messages. Its fields are kept as extension data, so a read and write back loses none.
/// </summary>
[ProtoContract]
public class Price : BRADATOProtoBuf, IExtensible
{
    private IExtension __pbn__extensionData;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
}

/// <summary>
/// A product, listed by the package product messages. Its fields are kept as extension data, so a read and write back loses none.
/// </summary>
[ProtoContract]
public class Product : BRADATOProtoBuf, IExtensible
{
    private IExtension __pbn__extensionData;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
}

/// <summary>
/// A relationship update that overrides an owner relationship. Its fields are kept as extension data, so a read and write back loses none.
/// </summary>
[ProtoContract]
public class RelationshipUpdate : BRADATOProtoBuf, IExtensible
{
    private IExtension __pbn__extensionData;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
}

/// <summary>
/// A restaurant's configuration, as a world lot's restaurant info carries it. Its fields are kept as extension data, so a read and write back loses none.
/// </summary>
[ProtoContract]
public class RestaurantConfiguration : BRADATOProtoBuf, IExtensible
{
    private IExtension __pbn__extensionData;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
}

/// <summary>
/// A work or communication schedule. Its fields are kept as extension data, so a read and write back loses none.
/// </summary>
[ProtoContract]
public class Schedule : BRADATOProtoBuf, IExtensible
{
    private IExtension __pbn__extensionData;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
}

/// <summary>
/// One sim's order. Its fields are kept as extension data, so a read and write back loses none.
/// </summary>
[ProtoContract]
public class SimOrder : BRADATOProtoBuf, IExtensible
{
    private IExtension __pbn__extensionData;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
}

/// <summary>
/// A user-generated content share, carried by the exchange and social control messages. Its fields are kept as extension data, so a read and write back loses none.
/// </summary>
[ProtoContract]
public class UGCShare : BRADATOProtoBuf, IExtensible
{
    private IExtension __pbn__extensionData;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
}

/// <summary>
/// The zones of one world in the travel menu. Its fields are kept as extension data, so a read and write back loses none.
/// </summary>
[ProtoContract]
public class WorldZonesInfo : BRADATOProtoBuf, IExtensible
{
    private IExtension __pbn__extensionData;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
}

/// <summary>
/// Awareness channel named by the awareness messages.
/// </summary>
[ProtoContract]
public enum AwarenessChannelName
{
}

/// <summary>
/// Billing response code. The zero value is the unset default the messages name.
/// </summary>
[ProtoContract]
public enum BillingClientResponseType
{
    BcrSuccess = 0,
}

/// <summary>
/// How a book category is shown. The zero value is the unset default the messages name.
/// </summary>
[ProtoContract]
public enum BookCategoryDisplayType
{
    DEFAULT = 0,
}

/// <summary>
/// Buff progress arrow. The zero value is the unset default the messages name.
/// </summary>
[ProtoContract]
public enum BuffProgressArrow
{
    BUFF_PROGRESS_NONE = 0,
}

/// <summary>
/// Social test opcode. The zero value is the unset default the messages name.
/// </summary>
[ProtoContract]
public enum CassandraTestCode
{
    CASSANDRA_CLOSE_SOCKET = 0,
}

/// <summary>
/// Event operation response code. The zero value is the unset default the messages name.
/// </summary>
[ProtoContract]
public enum EventOpResponse
{
    EVOP_UNKNOWN = 0,
}

/// <summary>
/// Event version. The zero value is the unset default the messages name.
/// </summary>
[ProtoContract]
public enum EventVersion
{
    UNKNOWN = 0,
}

/// <summary>
/// Event operation code.
/// </summary>
[ProtoContract]
public enum EventsOpTypes
{
}

/// <summary>
/// Exchange content type; EGT_INVALIDTYPE searches all types. The zero value is the unset default the messages name.
/// </summary>
[ProtoContract]
public enum ExchangeContentType
{
    EGT_INVALIDTYPE = 0,
}

/// <summary>
/// Filter on exchange search results. The zero value is the unset default the messages name.
/// </summary>
[ProtoContract]
public enum ExchangeGalleryFilter
{
    EGF_TOP_FAVORITES = 0,
}

/// <summary>
/// Price range of an exchange search. The zero value is the unset default the messages name.
/// </summary>
[ProtoContract]
public enum ExchangeGalleryPriceRange
{
    EGSF_PRICERANGE_ALL = 0,
}

/// <summary>
/// Sim, lot or room size of an exchange search. The zero value is the unset default the messages name.
/// </summary>
[ProtoContract]
public enum ExchangeGallerySecondaryFilter
{
    EGSF_ALL_SIMS = 0,
}

/// <summary>
/// Wall height of an exchange search. The zero value is the unset default the messages name.
/// </summary>
[ProtoContract]
public enum ExchangeGalleryWallHeight
{
    EGSF_ROOMWALL_UPTO5METERS = 0,
}

/// <summary>
/// Platform an exchange item was made or changed on. The zero value is the unset default the messages name.
/// </summary>
[ProtoContract]
public enum ExchangeItemPlatform
{
    EXCHANGE_PLATFORM_UNKNOWN = 0,
}

/// <summary>
/// Platform filter of an exchange search. The zero value is the unset default the messages name.
/// </summary>
[ProtoContract]
public enum ExchangeItemPlatformFilter
{
    EXCHANGE_PLATFORM_FILTER_ALL = 0,
}

/// <summary>
/// Exchange (tray) item type; EXCHANGE_INVALIDTYPE searches all types. The zero value is the unset default the messages name.
/// </summary>
[ProtoContract]
public enum ExchangeItemTypes
{
    EXCHANGE_INVALIDTYPE = 0,
}

/// <summary>
/// Result of an exchange operation. The zero value is the unset default the messages name.
/// </summary>
[ProtoContract]
public enum ExchangeOpResult
{
    EXCHANGE_OP_RESULT_UNINITIALIZED = 0,
}

/// <summary>
/// Exchange operation code.
/// </summary>
[ProtoContract]
public enum ExchangeOpTypes
{
}

/// <summary>
/// Persona search origin. The zero value is the unset default the messages name.
/// </summary>
[ProtoContract]
public enum ExchangePersonaSearchType
{
    EXCHANGE_PERSONA_SEARCH_ORIGIN = 0,
}

/// <summary>
/// Stage of an interaction queue entry. The zero value is the unset default the messages name.
/// </summary>
[ProtoContract]
public enum IQ_PipelineStage
{
    NONE = 0,
}

/// <summary>
/// UI state of an interaction queue entry. The zero value is the unset default the messages name.
/// </summary>
[ProtoContract]
public enum IQ_UI_State
{
    IQ_QUEUED = 0,
}

/// <summary>
/// Manager an object id belongs to.
/// </summary>
[ProtoContract]
public enum ManagerIds
{
}

/// <summary>
/// Type of a message an operation carries. The zero value is the unset default the messages name.
/// </summary>
[ProtoContract]
public enum MessageTypes
{
    MSG_INVALID = 0,
}

/// <summary>
/// State of an interaction mixer option.
/// </summary>
[ProtoContract]
public enum MixerStateTypes
{
}

/// <summary>
/// Type of a motive overlay.
/// </summary>
[ProtoContract]
public enum MotiveOverlayType
{
}

/// <summary>
/// Online presence of a friend. The zero value is the unset default the messages name.
/// </summary>
[ProtoContract]
public enum OnlinePresenceStatus
{
    PRESENCE_UNAVAILABLE = 0,
}
