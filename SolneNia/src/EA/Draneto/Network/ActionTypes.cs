/*
 * Protocol-buffer enums for the network layer: persistence opcodes, petition reports, REST
 * replies, social messages and feed items, rich-data kinds, content types and player identifier
 * kinds. Each is tagged for protobuf-net, which writes a member's integer value rather than its
 * name. The numbers here are therefore the wire contract: renaming a member is harmless, but
 * changing or reusing a number alters how existing data is read. Several enums leave gaps or group
 * their values by range.
 */
using ProtoBuf;

namespace EA.Draneto.Network;

/// <summary>
/// Values jump between groups (14 to 100, 101 to 200, 206 to 300), and several low numbers are
/// unused. A new opcode can take a free number inside its group without shifting the values already
/// sent.
/// </summary>
[ProtoContract]
public enum PersistenceOpTypes
{
    // Catch-all opcodes for save/load data.
    [ProtoEnum] PERSISTENCE_OP_LOAD_SLOTS = 0,
    [ProtoEnum] PERSISTENCE_OP_SAVE_SLOTS = 1,
    [ProtoEnum] PERSISTENCE_OP_GET_RO_DATA = 10,
    [ProtoEnum] PERSISTENCE_OP_SAVE_DATA = 12,
    [ProtoEnum] PERSISTENCE_OP_GET_RW_DATA_ACQUIRE = 13,
    [ProtoEnum] PERSISTENCE_OP_GET_RW_DATA_RELEASE = 14,

    // Save/load-specific opcode ranges.
    [ProtoEnum] PERSISTENCE_OP_SAVE_OBJECTS = 100,
    [ProtoEnum] PERSISTENCE_OP_LOAD_OBJECTS = 101,

    [ProtoEnum] PERSISTENCE_OP_LIST_SLOTS = 200,
    [ProtoEnum] PERSISTENCE_OP_SAVE_SLOT = 201,
    [ProtoEnum] PERSISTENCE_OP_LOAD_SLOT = 202,
    [ProtoEnum] PERSISTENCE_OP_RENAME_SLOT = 203,
    [ProtoEnum] PERSISTENCE_OP_DELETE_SLOT = 204,
    [ProtoEnum] PERSISTENCE_OP_NEW_SLOT = 205,
    [ProtoEnum] PERSISTENCE_OP_COPY_SLOT = 206,

    //Client specific opcodes.
    [ProtoEnum] PERSISTENCE_CLIENT_PERSISTENCE_READY = 300
}

/// <summary>
/// Zero is unknown_category, so an unset or default-initialized category reads as unknown rather
/// than as a real report reason.
/// </summary>
[ProtoContract]
public enum PetitionCategory
{
    [ProtoEnum] unknown_category = 0,
    [ProtoEnum] spam = 1,
    [ProtoEnum] sexual_content = 2,
    [ProtoEnum] violent_content = 3,
    [ProtoEnum] sexually_explicit = 4,
    [ProtoEnum] commercial_advertisement = 5,
    [ProtoEnum] offensive_content = 6,
    [ProtoEnum] harassment = 7,
    [ProtoEnum] suicide_threat = 8,
    [ProtoEnum] terrorist_threat = 9,
    [ProtoEnum] inappropriate_name = 10,
    [ProtoEnum] plagiarism = 11,
    [ProtoEnum] hate_speech = 12,
    [ProtoEnum] posting_cheats = 13,
    [ProtoEnum] child_solicitation = 14
}

[ProtoContract]
public enum PetitionContentType
{
    [ProtoEnum] unknown_type = 0,
    [ProtoEnum] text = 1,
    [ProtoEnum] comment = 2,
    [ProtoEnum] post = 3,
    [ProtoEnum] name = 4,
    [ProtoEnum] image = 5,
    /// <summary>
    /// The @ prefix lets the identifier be file; it does not affect the value 6.
    /// </summary>
    [ProtoEnum] @file = 6,
    [ProtoEnum] video = 7,
    [ProtoEnum] chat = 8,
    [ProtoEnum] avatar = 9,
    [ProtoEnum] statusmessage = 10,
    [ProtoEnum] graphic = 11,
    [ProtoEnum] groupname = 12,
    [ProtoEnum] personaname = 13,
    [ProtoEnum] nickname = 14
}

[ProtoContract]
public enum Polarity
{
    [ProtoEnum] NEUTRAL = 0,
    [ProtoEnum] NEGATIVE = 1,
    [ProtoEnum] POSITIVE = 2
}

[ProtoContract]
public enum ProgressType
{
    [ProtoEnum] PROGRESS_TYPE_UNKNOWN = 0,
    [ProtoEnum] PROGRESS_TYPE_MILESTONE = 1,
    [ProtoEnum] PROGRESS_TYPE_CHECKPOINT = 2
}

/// <summary>
/// No member has the value zero, so a default-initialized variable of this type holds 0, which
/// matches none of these names; success starts at 1.
/// </summary>
[ProtoContract]
public enum RestApiErrorMessages
{
    [ProtoEnum] REST_API_ERROR_SUCCESS = 1,
    [ProtoEnum] REST_API_ERROR_NO_REF = 2,
    [ProtoEnum] REST_API_ERROR_NO_NUCLEUS = 3,
    [ProtoEnum] REST_API_ERROR_NO_EXCHANGE = 4,
    [ProtoEnum] REST_API_ERROR_NO_SOCIAL = 5,
    [ProtoEnum] REST_API_ERROR_RETRY = 6,
    [ProtoEnum] REST_API_ERROR_GALLERY_CONNECTION_FAILED = 7,
    [ProtoEnum] REST_API_ERROR_NEED_AUTH = 8,
    [ProtoEnum] REST_API_ERROR_BUSY = 9,
    [ProtoEnum] REST_API_ERROR_PROFANE = 10,
    [ProtoEnum] REST_API_ERROR_TOO_LONG = 11,
    [ProtoEnum] REST_API_ERROR_INVALID_SOCIAL = 12,
    [ProtoEnum] REST_API_ERROR_INVALID_EXCHANGE = 13
}

[ProtoContract]
public enum RestApiMessages
{
    [ProtoEnum] REST_EXCHANGE_MESSAGE = 10000,
    [ProtoEnum] REST_SOCIAL_MESSAGE = 20000
}

[ProtoContract]
public enum RewardType
{
    [ProtoEnum] REWARD_TYPE_UNKNOWN = 0,
    [ProtoEnum] REWARD_TYPE_CONSUMABLE = 1,
    [ProtoEnum] REWARD_TYPE_STANDARD = 2
}

//The services supported by this API
[ProtoContract]
public enum Service
{
    /// <summary>
    /// ORIGIN is zero, so it is the value a default-initialized Service holds.
    /// </summary>
    [ProtoEnum] ORIGIN = 0,
    [ProtoEnum] CASSANDRA = 1,
    [ProtoEnum] DATABASE = 2
}

[ProtoContract]
public enum SocialClusterMessageType
{
    [ProtoEnum] SOC_LOGIN = 0,
    [ProtoEnum] SOC_LOGOFF = 1,
    [ProtoEnum] SOC_PRESENCEUPDATE = 2,
    [ProtoEnum] SOC_FEEDUPDATE = 3,
    [ProtoEnum] SOC_ADD_FEEDSUB = 4,
    [ProtoEnum] SOC_REMOVE_FEEDSUB = 5,
    [ProtoEnum] SOC_BROADCAST_PRIVOP = 6,
    /// <summary>
    /// Value 7 is unused, so the members are not contiguous from 0 to 10, and a value of 7 matches
    /// no name.
    /// </summary>
    [ProtoEnum] SOC_BROADCAST_QUEUED = 8,
    [ProtoEnum] SOC_BROADCAST_CACHE_INVALIDATE = 9,
    [ProtoEnum] SOC_REST_USER_REGISTER = 10
}

[ProtoContract]
public enum SocialFeedItemType
{
    [ProtoEnum] SFI_ITEM_DOWNLOADED = 0,
    [ProtoEnum] SFI_ITEM_UPLOADED = 1,
    [ProtoEnum] SFI_ITEM_FAVORITED = 2,
    [ProtoEnum] SFI_ITEM_COMMENTED = 3,
    [ProtoEnum] SFI_ITEM_SHOWCASED = 4,
    [ProtoEnum] SFI_PROFILE_COMMENTED = 5,
    [ProtoEnum] SFI_NEW_FOLLOWERS = 6
}

[ProtoContract]
public enum SocialLotInvitationResult
{
    /// <summary>
    /// Zero means no invitation, so a default result is neither a success nor a failed accept.
    /// </summary>
    [ProtoEnum] SOCIAL_INVITATION_REQUEST_RESULT_NO_INVITATION = 0,
    [ProtoEnum] SOCIAL_INVITATION_REQUEST_RESULT_ACCEPT_FAILED = 1,
    [ProtoEnum] SOCIAL_INVITATION_REQUEST_RESULT_SUCCESS = 2
}

[ProtoContract]
public enum SocialNotificationType
{
    /// <summary>
    /// CHAT is zero, so a default-initialized notification type reads as chat.
    /// </summary>
    [ProtoEnum] CHAT = 0,
    [ProtoEnum] BUDDYLIST = 1,
    [ProtoEnum] BUDDYLIST_INVITE = 2,
    [ProtoEnum] WALL = 3,
    [ProtoEnum] GAMEPLAY = 4,
    [ProtoEnum] MTX = 5,
    [ProtoEnum] IMMEDIATE = 6,
    [ProtoEnum] GAMEPLAY_ASPIRATION = 7,
    [ProtoEnum] SYSTEM = 8,
    [ProtoEnum] EXCHANGE = 9
}

/// <summary>
/// Values are grouped by range: 0–1 text and personas, 31–32 sims and families, 101–103
/// neighborhoods, zones and lots, 201–205 items, and 1001–1007 gameplay records.
/// </summary>
[ProtoContract]
public enum SocialRichDataType
{
    [ProtoEnum] RDL_PLAINTEXT = 0,
    [ProtoEnum] RDL_PERSONA = 1,
    
    [ProtoEnum] RDL_SIM = 31,
    [ProtoEnum] RDL_FAMILY = 32,
    
    [ProtoEnum] RDL_NEIGHBORHOOD = 101,
    [ProtoEnum] RDL_ZONEINSTANCE = 102,
    [ProtoEnum] RDL_LOT = 103,
    
    [ProtoEnum] RDL_OBJECT = 201,
    [ProtoEnum] RDL_CAS_PART = 202,
    [ProtoEnum] RDL_BLUEPRINT = 203,
    [ProtoEnum] RDL_MTX_CONSUMABLE = 204,
    [ProtoEnum] RDL_MEMORY = 205,
    
    [ProtoEnum] RDL_ACHIEVEMENT = 1001,
    [ProtoEnum] RDL_SKILL = 1002,
    [ProtoEnum] RDL_TRAIT = 1003,
    [ProtoEnum] RDL_WISH = 1004,
    [ProtoEnum] RDL_EVENT = 1005,
    [ProtoEnum] RDL_REL_BIT = 1006,
    [ProtoEnum] RDL_CAREER = 1007
}

//A list of object ids we use with hard-coded meaning
[ProtoContract]
public enum SystemObjectIds
{
    [ProtoEnum] SYSTEM_GENERIC = 0x00000001
}

[ProtoContract]
public enum VFXTransitionType
{
    [ProtoEnum] SOFT_TRANSITION = 0,
    [ProtoEnum] HARD_TRANSITION = 1
}

[ProtoContract]
public enum WWCEContentType
{
    [ProtoEnum] WCT_HOUSEHOLD = 0,
    [ProtoEnum] WCT_BLUEPRINT = 1,
    [ProtoEnum] WCT_COMMENT = 2,
    [ProtoEnum] WCT_BIO = 3,
    [ProtoEnum] WCT_ROOM = 4
}

[ProtoContract]
public enum WWCEOpResult
{
    /// <summary>
    /// Zero is success, so a default or unset result reads as success; the errors are nonzero.
    /// </summary>
    [ProtoEnum] WWCE_OP_RESULT_SUCCESS = 0,
    [ProtoEnum] WWCE_OP_RESULT_CASSANDRA_ERROR = 1,
    [ProtoEnum] WWCE_OP_RESULT_GPS_ERROR = 2
}

/// <summary>
/// The nonzero members are distinct single bits: 0x01, 0x02, 0x04, 0x08 and 0x010, which is 16, not
/// 10.
/// </summary>
[ProtoContract]
public enum ePlayerIdentificationType
{
    /// <summary>
    /// Default
    /// </summary>
    [ProtoEnum] PIT_UNINITIALIZED = 0x00,

    /// <summary>
    /// Nucleus ID
    /// </summary>
    [ProtoEnum] PIT_NUCLEUS_ID = 0x01,

    /// <summary>
    /// Platform Persona ID
    /// </summary>
    [ProtoEnum] PIT_PLATFORM_PERSONA_ID = 0x02,

    /// <summary>
    /// Platform Persona Name (Gamertag)
    /// </summary>
    [ProtoEnum] PIT_PLATFORM_PERSONA_NAME = 0x04,

    /// <summary>
    /// Platform Player ID
    /// </summary>
    [ProtoEnum] PIT_FIRST_PARTY_PLAYER_ID = 0x08,

    /// <summary>
    /// Origin Persona Name (Origin handle)
    /// </summary>
    [ProtoEnum] PIT_ORIGIN_PERSONA_NAME = 0x010
}
