/*
 * Defines protobuf-net message contracts for five messages: a content report request, a hide
 * request, the report response, a player info request and a social identity record. Each numeric,
 * bool, enum and string member keeps its value in a nullable backing field, so "never set" stays
 * distinct from "set to zero or empty". The getter hides that difference by returning zero, false
 * or "" when the field is unset, while the paired ShouldSerialize method tells the serializer to
 * write the tag only when the backing field holds a value. Setters skip storing and notifying when
 * their comparison finds the value unchanged, and the Reset methods clear presence without
 * notifying.
 */
using ProtoBuf;
using SolneNia.Shared;
using System.ComponentModel;

namespace EA.Draneto.Network;

/// <summary>
/// Report request with sixteen tagged members: numeric ids, free-text strings, a raw comment_id
/// byte array, a nested TrayMetadata and two enums. Tags 1 to 16 are the wire identity of each
/// member, so renumbering one breaks exchange with any peer using the current numbers.
/// </summary>
[ProtoContract]
public class ExchangeWWCEMessage : BRADATOProtoBuf, IExtensible
{
    /// <summary>
    /// Holds fields read from the wire whose tags this contract does not declare. protobuf-net
    /// creates it on demand through GetExtensionObject and writes its contents back out, so unknown
    /// fields survive a deserialize and reserialize round trip.
    /// </summary>
    private IExtension __pbn__extensionData;
    /// <summary>
    /// Null means the tag was absent on read or has been reset. A stored 0 is a present value and
    /// is written.
    /// </summary>
    private ulong? __pbn__requestid;
    private ulong? __pbn__reporter_nucleusid;
    private ulong? __pbn__reported_nucleusid;
    private uint? __pbn__offense_field;
    private string __pbn__offense_description;
    private string __pbn__content_uuid;
    private uint? __pbn__content_type;
    private byte[] __pbn__comment_id;
    private string __pbn__reporter_persona;
    private string __pbn__reported_persona;
    private TrayMetadata __pbn__content_metadata;
    private string __pbn__locale;
    private ulong? __pbn__bio_persona_id;
    private string __pbn__reporter_platform;
    private PetitionCategory? __pbn__petition_category;
    private PetitionContentType? __pbn__petition_content_type;

    /// <summary>
    /// Passes the backing field by ref to the protobuf-net helper, which allocates the extension
    /// store on first use only when createIfMissing is true.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) =>
        Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);


    [ProtoMember(1)]
    public ulong requestid
    {
        // An unset field reads as 0, so this property cannot tell "absent" from "zero";
        // ShouldSerializerequestid is the way to check presence.
        get => __pbn__requestid ?? default;
        set
        {
            // @field is only this. OnPropertyChanged runs after the new value is stored, so a
            // handler that reads the property sees the new value.
            var @field = this;
            // The check reads the backing field, not the getter. Assigning 0 to an unset field
            // stores it: tag 1 is written and a notification is raised. Every numeric, bool and
            // enum setter in these messages follows this rule.
            if (__pbn__requestid == value) return;
            __pbn__requestid = value;
            @field.OnPropertyChanged(nameof(requestid));
        }
    }
    /// <summary>
    /// protobuf-net finds ShouldSerialize methods by naming convention and emits the tag only when
    /// this returns true. For example, after requestid = 0 it returns true and tag 1 is written
    /// with the value 0.
    /// </summary>
    public bool ShouldSerializerequestid() => __pbn__requestid != null;
    /// <summary>
    /// Clears presence without calling OnPropertyChanged, so listeners are not told even when the
    /// visible value changes, for example from 42 back to 0.
    /// </summary>
    public void Resetrequestid() => __pbn__requestid = null;


    [ProtoMember(2)]
    public ulong reporter_nucleusid
    {
        get => __pbn__reporter_nucleusid ?? default;
        set
        {
            var @field = this;
            // The comparison is lifted to nullable: null never equals a ulong, so the first
            // assignment of any value, 0 included, stores it and notifies.
            if (__pbn__reporter_nucleusid == value) return;
            __pbn__reporter_nucleusid = value;
            @field.OnPropertyChanged(nameof(reporter_nucleusid));
        }
    }
    public bool ShouldSerializereporter_nucleusid() => __pbn__reporter_nucleusid != null;
    public void Resetreporter_nucleusid() => __pbn__reporter_nucleusid = null;

    [ProtoMember(3)]
    public ulong reported_nucleusid
    {
        get => __pbn__reported_nucleusid ?? default;
        set
        {
            var @field = this;
            if (__pbn__reported_nucleusid == value) return;
            __pbn__reported_nucleusid = value;
            @field.OnPropertyChanged(nameof(reported_nucleusid));
        }
    }
    public bool ShouldSerializereported_nucleusid() => __pbn__reported_nucleusid != null;
    public void Resetreported_nucleusid() => __pbn__reported_nucleusid = null;

    [ProtoMember(4)]
    public uint offense_field
    {
        get => __pbn__offense_field ?? default;
        set
        {
            var @field = this;
            if (__pbn__offense_field == value) return;
            __pbn__offense_field = value;
            @field.OnPropertyChanged(nameof(offense_field));
        }
    }
    public bool ShouldSerializeoffense_field() => __pbn__offense_field != null;
    public void Resetoffense_field() => __pbn__offense_field = null;

    [ProtoMember(5)]
    [DefaultValue("")]
    public string offense_description
    {
        // A null backing field maps to "", so this getter never returns null, while
        // ShouldSerializeoffense_description can still tell unset apart from empty.
        get => __pbn__offense_description ?? "";
        set
        {
            var @field = this;
            // The ordinal comparison runs against the backing field, not the getter. Setting "" on
            // an unset field stores "" and writes an empty tag 5. Setting null on an unset field
            // matches and returns early. Setting null on a set field clears presence and still
            // raises a notification.
            if (string.Equals(__pbn__offense_description, value, System.StringComparison.Ordinal)) return;
            __pbn__offense_description = value;
            @field.OnPropertyChanged(nameof(offense_description));
        }
    }
    public bool ShouldSerializeoffense_description() => __pbn__offense_description != null;
    public void Resetoffense_description() => __pbn__offense_description = null;

    [ProtoMember(6)]
    [DefaultValue("")]
    public string content_uuid
    {
        get => __pbn__content_uuid ?? "";
        set
        {
            var @field = this;
            // Same rules as offense_description; this value goes out as tag 6, while the hide
            // message carries content_uuid as tag 2.
            if (string.Equals(__pbn__content_uuid, value, System.StringComparison.Ordinal)) return;
            __pbn__content_uuid = value;
            @field.OnPropertyChanged(nameof(content_uuid));
        }
    }
    public bool ShouldSerializecontent_uuid() => __pbn__content_uuid != null;
    public void Resetcontent_uuid() => __pbn__content_uuid = null;

    [ProtoMember(7)]
    public uint content_type
    {
        get => __pbn__content_type ?? default;
        set
        {
            var @field = this;
            if (__pbn__content_type == value) return;
            __pbn__content_type = value;
            @field.OnPropertyChanged(nameof(content_type));
        }
    }
    public bool ShouldSerializecontent_type() => __pbn__content_type != null;
    public void Resetcontent_type() => __pbn__content_type = null;

    [ProtoMember(8)]
    public byte[] comment_id
    {
        // Unlike the string members, the getter returns the backing array unchanged, so an unset
        // comment_id reads as null rather than as an empty array.
        get => __pbn__comment_id;
        set
        {
            var @field = this;
            // The static Equals compares arrays by reference. A new array with identical bytes is
            // stored and raises a notification. Changing the stored array in place through the
            // getter alters what tag 8 sends, with no notification at all.
            if (Equals(comment_id, value)) return;
            __pbn__comment_id = value;
            @field.OnPropertyChanged(nameof(comment_id));
        }
    }
    /// <summary>
    /// Presence is the array reference itself, so an empty array counts as set and is written as a
    /// zero-length bytes field.
    /// </summary>
    public bool ShouldSerializecomment_id() => __pbn__comment_id != null;
    public void Resetcomment_id() => __pbn__comment_id = null;

    [ProtoMember(9)]
    [DefaultValue("")]
    public string reporter_persona
    {
        get => __pbn__reporter_persona ?? "";
        set
        {
            var @field = this;
            if (string.Equals(__pbn__reporter_persona, value, System.StringComparison.Ordinal)) return;
            __pbn__reporter_persona = value;
            @field.OnPropertyChanged(nameof(reporter_persona));
        }
    }
    public bool ShouldSerializereporter_persona() => __pbn__reporter_persona != null;
    public void Resetreporter_persona() => __pbn__reporter_persona = null;

    [ProtoMember(10)]
    [DefaultValue("")]
    public string reported_persona
    {
        get => __pbn__reported_persona ?? "";
        set
        {
            var @field = this;
            if (string.Equals(__pbn__reported_persona, value, System.StringComparison.Ordinal)) return;
            __pbn__reported_persona = value;
            @field.OnPropertyChanged(nameof(reported_persona));
        }
    }
    public bool ShouldSerializereported_persona() => __pbn__reported_persona != null;
    public void Resetreported_persona() => __pbn__reported_persona = null;

    [ProtoMember(11)]
    public TrayMetadata content_metadata
    {
        // This member has no ShouldSerialize or Reset pair; presence is simply a non-null
        // reference, and assigning null is the way to drop it.
        get => __pbn__content_metadata;
        set
        {
            var @field = this;
            // The static Equals returns true for the same instance or for two nulls and false when
            // exactly one side is null. Otherwise it defers to TrayMetadata's own Equals, so the
            // type's equality decides whether a notification fires.
            if (Equals(__pbn__content_metadata, value)) return;
            __pbn__content_metadata = value;
            @field.OnPropertyChanged(nameof(content_metadata));
        }
    }

    [ProtoMember(12)]
    [DefaultValue("")]
    public string locale
    {
        // An empty locale and an unset locale look the same through this getter. Only the unset
        // one is left out of tag 12.
        get => __pbn__locale ?? "";
        set
        {
            var @field = this;
            if (string.Equals(__pbn__locale, value, System.StringComparison.Ordinal)) return;
            __pbn__locale = value;
            @field.OnPropertyChanged(nameof(locale));
        }
    }
    public bool ShouldSerializelocale() => __pbn__locale != null;
    public void Resetlocale() => __pbn__locale = null;

    [ProtoMember(13)]
    public ulong bio_persona_id
    {
        get => __pbn__bio_persona_id ?? default;
        set
        {
            var @field = this;
            // Same lifted-null rule as requestid: the first assignment of 0 stores it and makes
            // tag 13 present.
            if (__pbn__bio_persona_id == value) return;
            __pbn__bio_persona_id = value;
            @field.OnPropertyChanged(nameof(bio_persona_id));
        }
    }
    public bool ShouldSerializebio_persona_id() => __pbn__bio_persona_id != null;
    public void Resetbio_persona_id() => __pbn__bio_persona_id = null;

    [ProtoMember(14)]
    [DefaultValue("")]
    public string reporter_platform
    {
        get => __pbn__reporter_platform ?? "";
        set
        {
            var @field = this;
            // Ordinal comparison, so values that differ only in case count as different and raise
            // a notification.
            if (string.Equals(__pbn__reporter_platform, value, System.StringComparison.Ordinal)) return;
            __pbn__reporter_platform = value;
            @field.OnPropertyChanged(nameof(reporter_platform));
        }
    }
    public bool ShouldSerializereporter_platform() => __pbn__reporter_platform != null;
    public void Resetreporter_platform() => __pbn__reporter_platform = null;

    [ProtoMember(15)]
    [DefaultValue(PetitionCategory.unknown_category)]
    public PetitionCategory petition_category
    {
        // An unset field reads as default(PetitionCategory), which is the enum value with
        // underlying number 0.
        get => __pbn__petition_category ?? default;
        set
        {
            var @field = this;
            // Enum comparison is lifted the same way as the numeric ones, so the first assignment
            // always stores, even of the zero value.
            if (__pbn__petition_category == value) return;
            __pbn__petition_category = value;
            @field.OnPropertyChanged(nameof(petition_category));
        }
    }
    /// <summary>
    /// Tag 15 is emitted whenever a value was assigned, whichever enum value it is.
    /// </summary>
    public bool ShouldSerializepetition_category() => __pbn__petition_category != null;
    public void Resetpetition_category() => __pbn__petition_category = null;

    [ProtoMember(16)]
    [DefaultValue(PetitionContentType.unknown_type)]
    public PetitionContentType petition_content_type
    {
        // An unset field reads as default(PetitionContentType), the enum's underlying value 0.
        get => __pbn__petition_content_type ?? default;
        set
        {
            var @field = this;
            if (__pbn__petition_content_type == value) return;
            __pbn__petition_content_type = value;
            @field.OnPropertyChanged(nameof(petition_content_type));
        }
    }
    /// <summary>
    /// Presence alone decides whether tag 16 is written.
    /// </summary>
    public bool ShouldSerializepetition_content_type() => __pbn__petition_content_type != null;
    public void Resetpetition_content_type() => __pbn__petition_content_type = null;
}
/// <summary>
/// Asks for content to be hidden or shown, naming it by uuid and numeric type. Its tag numbers
/// differ from the report message (content_uuid is 2 here rather than 6, and content_type is 3
/// rather than 7), so the two classes are not wire-compatible for these members.
/// </summary>
[ProtoContract]
public class ExchangeWWCEHideMessage : BRADATOProtoBuf, IExtensible
{
    private IExtension __pbn__extensionData;
    private bool? __pbn__hide;
    private string __pbn__content_uuid;
    private uint? __pbn__content_type;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) =>
        Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);


    [ProtoMember(1)]
    public bool hide
    {
        // An unset hide reads as false. The setter compares the backing field, so assigning false
        // to an unset field stores it and tag 1 is written.
        get => __pbn__hide ?? default;
        set
        {
            var @field = this;
            if (__pbn__hide == value) return;
            __pbn__hide = value;
            @field.OnPropertyChanged(nameof(hide));
        }
    }
    /// <summary>
    /// This is true after any assignment, so an explicit false is still sent as tag 1, while an
    /// unset flag sends nothing.
    /// </summary>
    public bool ShouldSerializehide() => __pbn__hide != null;
    public void Resethide() => __pbn__hide = null;

    [ProtoMember(2)]
    [DefaultValue("")]
    public string content_uuid
    {
        get => __pbn__content_uuid ?? "";
        set
        {
            var @field = this;
            if (string.Equals(__pbn__content_uuid, value, System.StringComparison.Ordinal)) return;
            __pbn__content_uuid = value;
            @field.OnPropertyChanged(nameof(content_uuid));
        }
    }
    public bool ShouldSerializecontent_uuid() => __pbn__content_uuid != null;
    public void Resetcontent_uuid() => __pbn__content_uuid = null;

    [ProtoMember(3)]
    public uint content_type
    {
        get => __pbn__content_type ?? default;
        set
        {
            var @field = this;
            if (__pbn__content_type == value) return;
            __pbn__content_type = value;
            @field.OnPropertyChanged(nameof(content_type));
        }
    }
    public bool ShouldSerializecontent_type() => __pbn__content_type != null;
    public void Resetcontent_type() => __pbn__content_type = null;
}

/// <summary>
/// Reply to a report, carrying a petition guid, an operation result, the content's guid and type,
/// and a numeric petition code. Every member is optional on the wire, so a receiver must check
/// presence rather than rely on zero values.
/// </summary>
[ProtoContract]
public class ExchangeWWCEResponse : BRADATOProtoBuf, IExtensible
{
    private IExtension __pbn__extensionData;
    private string __pbn__petition_guid;
    private WWCEOpResult? __pbn__op_result;
    private string __pbn__content_guid;
    private uint? __pbn__content_type;
    private uint? __pbn__petition_code;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) =>
        Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);


    [ProtoMember(1)]
    [DefaultValue("")]
    public string petition_guid
    {
        get => __pbn__petition_guid ?? "";
        set
        {
            var @field = this;
            if (string.Equals(__pbn__petition_guid, value, System.StringComparison.Ordinal)) return;
            __pbn__petition_guid = value;
            @field.OnPropertyChanged(nameof(petition_guid));
        }
    }
    public bool ShouldSerializepetition_guid() => __pbn__petition_guid != null;
    public void Resetpetition_guid() => __pbn__petition_guid = null;

    [ProtoMember(2)]
    [DefaultValue(WWCEOpResult.WWCE_OP_RESULT_SUCCESS)]
    public WWCEOpResult op_result
    {
        // An unset field reads as default(WWCEOpResult), the enum value with underlying number 0.
        // ShouldSerializeop_result shows whether tag 2 actually arrived.
        get => __pbn__op_result ?? default;
        set
        {
            var @field = this;
            if (__pbn__op_result == value) return;
            __pbn__op_result = value;
            @field.OnPropertyChanged(nameof(op_result));
        }
    }
    /// <summary>
    /// True only when a value was read or assigned; Resetop_result sets it back to false.
    /// </summary>
    public bool ShouldSerializeop_result() => __pbn__op_result != null;
    public void Resetop_result() => __pbn__op_result = null;

    [ProtoMember(3)]
    [DefaultValue("")]
    public string content_guid
    {
        get => __pbn__content_guid ?? "";
        set
        {
            var @field = this;
            // Ordinal comparison against the backing field, so assigning "" to an unset field
            // marks tag 3 present.
            if (string.Equals(__pbn__content_guid, value, System.StringComparison.Ordinal)) return;
            __pbn__content_guid = value;
            @field.OnPropertyChanged(nameof(content_guid));
        }
    }
    public bool ShouldSerializecontent_guid() => __pbn__content_guid != null;
    public void Resetcontent_guid() => __pbn__content_guid = null;

    [ProtoMember(4)]
    public uint content_type
    {
        get => __pbn__content_type ?? default;
        set
        {
            var @field = this;
            if (__pbn__content_type == value) return;
            __pbn__content_type = value;
            @field.OnPropertyChanged(nameof(content_type));
        }
    }
    public bool ShouldSerializecontent_type() => __pbn__content_type != null;
    public void Resetcontent_type() => __pbn__content_type = null;

    [ProtoMember(5)]
    public uint petition_code
    {
        // An unset field reads as 0, the same as an explicit 0; ShouldSerializepetition_code tells
        // the two apart.
        get => __pbn__petition_code ?? default;
        set
        {
            var @field = this;
            if (__pbn__petition_code == value) return;
            __pbn__petition_code = value;
            @field.OnPropertyChanged(nameof(petition_code));
        }
    }
    public bool ShouldSerializepetition_code() => __pbn__petition_code != null;
    public void Resetpetition_code() => __pbn__petition_code = null;
}
/// <summary>
/// Carries two id and name pairs, one generic and one marked as platform. Each of the four members
/// is set and cleared on its own.
/// </summary>
[ProtoContract]
public class ExchangeFetchPlayerInfoMessage : BRADATOProtoBuf, IExtensible
{
    private IExtension __pbn__extensionData;
    private ulong? __pbn__playerid;
    private string __pbn__playername;
    private ulong? __pbn__platformplayerid;
    private string __pbn__platformplayername;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) =>
        Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);


    [ProtoMember(1)]
    public ulong playerid
    {
        get => __pbn__playerid ?? default;
        set
        {
            var @field = this;
            // The first assignment always stores, because the nullable comparison against an unset
            // field fails.
            if (__pbn__playerid == value) return;
            __pbn__playerid = value;
            @field.OnPropertyChanged(nameof(playerid));
        }
    }
    public bool ShouldSerializeplayerid() => __pbn__playerid != null;
    public void Resetplayerid() => __pbn__playerid = null;

    [ProtoMember(2)]
    [DefaultValue("")]
    public string playername
    {
        get => __pbn__playername ?? "";
        set
        {
            var @field = this;
            if (string.Equals(__pbn__playername, value, System.StringComparison.Ordinal)) return;
            __pbn__playername = value;
            @field.OnPropertyChanged(nameof(playername));
        }
    }
    public bool ShouldSerializeplayername() => __pbn__playername != null;
    public void Resetplayername() => __pbn__playername = null;

    [ProtoMember(3)]
    public ulong platformplayerid
    {
        get => __pbn__platformplayerid ?? default;
        set
        {
            var @field = this;
            if (__pbn__platformplayerid == value) return;
            __pbn__platformplayerid = value;
            @field.OnPropertyChanged(nameof(platformplayerid));
        }
    }
    /// <summary>
    /// True after any assignment, 0 included, so a zero platform id is still written as tag 3.
    /// </summary>
    public bool ShouldSerializeplatformplayerid() => __pbn__platformplayerid != null;
    public void Resetplatformplayerid() => __pbn__platformplayerid = null;

    [ProtoMember(4)]
    [DefaultValue("")]
    public string platformplayername
    {
        get => __pbn__platformplayername ?? "";
        set
        {
            var @field = this;
            // Ordinal comparison; setting null on a stored name clears presence and raises a
            // notification.
            if (string.Equals(__pbn__platformplayername, value, System.StringComparison.Ordinal)) return;
            __pbn__platformplayername = value;
            @field.OnPropertyChanged(nameof(platformplayername));
        }
    }
    public bool ShouldSerializeplatformplayername() => __pbn__platformplayername != null;
    public void Resetplatformplayername() => __pbn__platformplayername = null;
}
/// <summary>
/// Identity record with four members: a persona string, s4guid, guid_descriptor and nucleusId, each
/// optional and tracked through its own nullable backing field.
/// </summary>
[ProtoContract]
public class SocialId : BRADATOProtoBuf, IExtensible
{
    private IExtension __pbn__extensionData;
    private string __pbn__persona;
    private ulong? __pbn__s4guid;
    private string __pbn__guid_descriptor;
    private ulong? __pbn__nucleusId;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) =>
        Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);


    [ProtoMember(1)]
    [DefaultValue("")]
    public string persona
    {
        get => __pbn__persona ?? "";
        set
        {
            var @field = this;
            if (string.Equals(__pbn__persona, value, System.StringComparison.Ordinal)) return;
            __pbn__persona = value;
            @field.OnPropertyChanged(nameof(persona));
        }
    }
    public bool ShouldSerializepersona() => __pbn__persona != null;
    public void Resetpersona() => __pbn__persona = null;

    [ProtoMember(2)]
    public ulong s4guid
    {
        get => __pbn__s4guid ?? default;
        set
        {
            var @field = this;
            // The nullable comparison means the first assignment always stores, so a 0 written
            // here still goes out as tag 2.
            if (__pbn__s4guid == value) return;
            __pbn__s4guid = value;
            @field.OnPropertyChanged(nameof(s4guid));
        }
    }
    public bool ShouldSerializes4guid() => __pbn__s4guid != null;
    public void Resets4guid() => __pbn__s4guid = null;

    [ProtoMember(3)]
    [DefaultValue("")]
    public string guid_descriptor
    {
        get => __pbn__guid_descriptor ?? "";
        set
        {
            var @field = this;
            // An empty descriptor assigned to an unset field is stored and written as an empty tag
            // 3.
            if (string.Equals(__pbn__guid_descriptor, value, System.StringComparison.Ordinal)) return;
            __pbn__guid_descriptor = value;
            @field.OnPropertyChanged(nameof(guid_descriptor));
        }
    }
    public bool ShouldSerializeguid_descriptor() => __pbn__guid_descriptor != null;
    public void Resetguid_descriptor() => __pbn__guid_descriptor = null;

    [ProtoMember(4)]
    public ulong nucleusId
    {
        get => __pbn__nucleusId ?? default;
        set
        {
            var @field = this;
            if (__pbn__nucleusId == value) return;
            __pbn__nucleusId = value;
            // The notification carries the property name exactly as it is spelled, nucleusId, in
            // camel case unlike the other members, so listeners matching on names must use this
            // spelling.
            @field.OnPropertyChanged(nameof(nucleusId));
        }
    }
    public bool ShouldSerializenucleusId() => __pbn__nucleusId != null;
    /// <summary>
    /// Clears tag 4 presence silently; the getter then returns 0 again.
    /// </summary>
    public void ResetnucleusId() => __pbn__nucleusId = null;
}
