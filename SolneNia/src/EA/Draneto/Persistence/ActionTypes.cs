/*
 * Protocol-buffer enums for persistence actions: which action ran, whether it read, wrote or
 * flushed, how it ended, and which failure or error kind occurred. protobuf-net serializes the
 * integer values, so each number is part of the stored or transmitted format.
 */
using ProtoBuf;

namespace EA.Draneto.Persistence;

/// <summary>
/// The nonzero members are large hexadecimal constants, not a sequence, so no ordering or range
/// test between them holds.
/// </summary>
[ProtoContract]
public enum ActionErrorType
{
    [ProtoEnum] FILE_ERROR_TYPE_NONE = 0,
    [ProtoEnum] FILE_ERROR_TYPE_SLOT_COPY = 0x627E13FE,
    [ProtoEnum] FILE_ERROR_TYPE_SLOT_LOAD = 0x26C2D801,
}

/// <summary>
/// Codes are grouped in tens: 1–4 system, 10–17 file access, 20–23 file operations, 30–34 slot
/// metadata, 40 account and 50 operating-system errors. Zero means no failure.
/// </summary>
[ProtoContract]
public enum ActionFailureCodes
{
    [ProtoEnum] AFC_NONE = 0,

    // File system core errors
    [ProtoEnum] AFC_FILESYSTEM_MISSING = 1,
    [ProtoEnum] AFC_SYSTEM_SHUTDOWN = 2,
    [ProtoEnum] AFC_SYSTEM_FAILURE = 3,
    [ProtoEnum] AFC_SYSTEM_DISK_FULL = 4,

    [ProtoEnum] AFC_FILE_NOT_FOUND = 10,
    [ProtoEnum] AFC_FILE_DENIED = 11,
    [ProtoEnum] AFC_FILE_OPEN_FAILED = 12,
    [ProtoEnum] AFC_FILE_READ_FAILED = 13,
    [ProtoEnum] AFC_FILE_WRITE_FAILED = 14,
    [ProtoEnum] AFC_FILE_NOT_FULLY_READ = 15,
    [ProtoEnum] AFC_FILE_SIZE_ZERO = 16,
    [ProtoEnum] AFC_FILE_SIZE_MAX = 17,

    [ProtoEnum] AFC_FILE_REMOVE_FAILED = 20,
    [ProtoEnum] AFC_FILE_MOVE_FAILED = 21,
    [ProtoEnum] AFC_FILE_COPY_FAILED = 22,
    [ProtoEnum] AFC_FILE_CREATE_VERSION_NAME_FAILED = 23,

    [ProtoEnum] AFC_SLOT_GET_NAME_FAILED = 30,
    [ProtoEnum] AFC_SLOT_SET_NAME_FAILED = 31,
    [ProtoEnum] AFC_SLOT_GET_GUID_FAILED = 32,
    [ProtoEnum] AFC_SLOT_SET_GUID_FAILED = 33,
    [ProtoEnum] AFC_SLOT_GET_KEY_FAILED = 34,

    [ProtoEnum] AFC_NO_ACCOUNT = 40,

    // The operating system notified us of a problem.
    [ProtoEnum] AFC_SYSTEM_OS_HANDLED_ERROR = 50
};

[ProtoContract]
public enum ActionOperationType
{
    [ProtoEnum] ACTION_READ = 0,
    [ProtoEnum] ACTION_WRITE = 1,
    [ProtoEnum] ACTION_FLUSH = 2
};

/// <summary>
/// Zero is ACTION_NOT_INITIALIZED, so a default value reads as not initialized rather than as
/// success (1) or failure (2).
/// </summary>
[ProtoContract]
public enum ActionResponseCodes
{
    [ProtoEnum] ACTION_NOT_INITIALIZED = 0,
    [ProtoEnum] ACTION_SUCCESS = 1,
    [ProtoEnum] ACTION_FAILED = 2
};

[ProtoContract]
public enum EcoFootprintStateType
{
    [ProtoEnum] GREEN = 0x0000,
    [ProtoEnum] NEUTRAL = 0x0001,
    [ProtoEnum] INDUSTRIAL = 0x0002
}

/// <summary>
/// Values run contiguously from 0 to 18, one per action kind.
/// </summary>
[ProtoContract]
public enum PersistenceActions
{
    [ProtoEnum] BASE_ACTION = 0,
    [ProtoEnum] LOG_ACTION = 1,
    [ProtoEnum] COMPOSITE_ACTION = 2,
    [ProtoEnum] GENERIC_ACTION_BINARY_STORE = 3,
    [ProtoEnum] GENERIC_ACTION_BINARY_LOAD = 4,
    [ProtoEnum] GENERIC_ACTION_LOCAL_BINARY_LOAD = 5,
    [ProtoEnum] GENERIC_ACTION_LOCAL_TEXT_LOAD = 6,
    [ProtoEnum] GENERIC_ACTION_FILE_RENAME = 7,
    [ProtoEnum] GENERIC_ACTION_FILE_DELETE = 8,
    [ProtoEnum] GENERIC_ACTION_FILE_EDIT = 9,
    [ProtoEnum] GENERIC_ACTION_SLOT_NEW = 10,
    [ProtoEnum] GENERIC_ACTION_SLOT_COPY = 11,
    [ProtoEnum] GENERIC_ACTION_SLOT_DELETE = 12,
    [ProtoEnum] GENERIC_ACTION_SLOT_RENAME = 13,
    [ProtoEnum] GENERIC_ACTION_LIST_SLOTS = 14,
    [ProtoEnum] GENERIC_ACTION_OP_BEGIN = 15,
    [ProtoEnum] GENERIC_ACTION_OP_END = 16,
    [ProtoEnum] MOCKACTIONUINT = 17,
    [ProtoEnum] MOCKACTIONFLOAT = 18
}
