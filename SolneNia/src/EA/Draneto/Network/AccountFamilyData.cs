/*
 * Carries one household's account-level record as a protobuf-net message: ids, money, flags,
 * description text, creator and modifier attribution, nested message objects, and a list of
 * SimData entries under field 6. Each optional scalar keeps a nullable backing field, so "never
 * set" is kept apart from a zero or empty value. The public getter hides that difference by
 * returning the type default, while the ShouldSerialize method reports presence to the serializer
 * and the Reset method clears it. Every setter stores the value and calls OnPropertyChanged with
 * the property name only when the value differs from the stored one. Fields the contract doesn't
 * declare are kept in the extension object reached through IExtensible.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using EA.Draneto.Persistence;
using ProtoBuf;
using SolneNia.Shared;
using DRASANEX.Draneto.Persistence;

namespace EA.Draneto.Network;

/// <summary>
/// The wire tag identifies each member, not the order of declaration. hashtag_description is 19 yet
/// sits right after 11, sim is 6 yet comes last, and no member here uses 23.
/// </summary>
[ProtoContract]
public class AccountFamilyData : BRADATOProtoBuf, IExtensible
{
    /// <summary>
    /// Holds fields the contract doesn't declare, so a record that is read and then written again
    /// carries them through; Extensible.GetExtensionObject allocates it on demand.
    /// </summary>
    private IExtension __pbn__extensionData;

    /// <summary>
    /// Not nullable, because field 1 is required: there is no absent state, and 0 is written like
    /// any other id.
    /// </summary>
    private ulong __pbn__accountid;

    /// <summary>
    /// Nullable backing fields mark optional scalars. Null means absent and keeps the member off
    /// the wire, even though the getter then reports 0.
    /// </summary>
    private ulong? __pbn__familyid;

    private string __pbn__familyname;

    private ulong? __pbn__money;

    private bool? __pbn__dirty;

    private uint? __pbn__responsecode;

    private ulong? __pbn__familyzoneid;

    private bool? __pbn__is_npc;

    private bool? __pbn__is_new;

    private string __pbn__description;

    private string __pbn__hashtag_description;

    /// <summary>
    /// Message-typed members have no nullable wrapper. A null reference is their absent state, and
    /// they get no ShouldSerialize or Reset method.
    /// </summary>
    private ObjectList __pbn__inventory;

    private ulong? __pbn__last_modified_time;

    private ulong? __pbn__original_creator_id;

    private string __pbn__original_creator_string;

    private byte[] __pbn__original_creator_uuid;

    private ulong? __pbn__modifier_id;

    private string __pbn__modifier_string;

    private bool? __pbn__hidden;

    private RewardPartList __pbn__reward_inventory;

    private ulong? __pbn__starter_ref_id;

    private bool? __pbn__is_player_protected;

    private bool? __pbn__pet_removed;

    private ulong? __pbn__premade_household_template_id;

    private ExchangeItemPlatform? __pbn__original_creator_platform;

    private string __pbn__original_creator_platform_name;

    private ulong? __pbn__original_creator_platform_id;

    private ExchangeItemPlatform? __pbn__modifier_platform;

    private string __pbn__modifier_platform_name;

    private ulong? __pbn__modifier_platform_id;

    private GameplayHouseholdData __pbn__gameplay_data;

    private StoryProgressionRuleSet __pbn__story_progression_rule_set;

    /// <summary>
    /// Passes the field by reference so the helper can create and store the extension on first use;
    /// with createIfMissing false nothing is allocated.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    [ProtoMember(1, IsRequired = true)]
    public ulong accountid
    {
        get
        {
            return __pbn__accountid;
        }
        set
        {
            // source is only an alias of this. The field is stored before OnPropertyChanged runs,
            // so a handler that reads the property sees the new value.
            AccountFamilyData source = this;
            // Equal values return early, so assigning the current id again changes nothing and
            // raises no notification.
            if (__pbn__accountid != value)
            {
                __pbn__accountid = value;
                source.OnPropertyChanged("accountid");
            }
        }
    }

    /// <summary>
    /// The setter compares the backing field, so assigning 0 while unset stores it and notifies.
    /// Example: on a new record, familyid = 0 makes ShouldSerializefamilyid true.
    /// </summary>
    [ProtoMember(2)]
    public ulong familyid
    {
        get
        {
            return __pbn__familyid.GetValueOrDefault();
        }
        set
        {
            AccountFamilyData source = this;
            if (__pbn__familyid != value)
            {
                __pbn__familyid = value;
                source.OnPropertyChanged("familyid");
            }
        }
    }

    /// <summary>
    /// protobuf-net looks for ShouldSerialize plus the member name by convention before writing.
    /// Presence decides, not the value, so a stored 0 is still written.
    /// </summary>
    public bool ShouldSerializefamilyid()
    {
        return __pbn__familyid.HasValue;
    }

    /// <summary>
    /// Unlike the setter, clearing presence here skips OnPropertyChanged, so listeners are not told
    /// that the field became absent.
    /// </summary>
    public void Resetfamilyid()
    {
        __pbn__familyid = null;
    }

    /// <summary>
    /// String setters compare the raw field. Assigning "" to an unset name makes it present
    /// (written as an empty string) and notifies; assigning null makes it absent again. The getter
    /// returns "" in both cases.
    /// </summary>
    [ProtoMember(3)]
    [DefaultValue("")]
    public string familyname
    {
        get
        {
            // Callers reading the name never get null, even though the field holds null while the
            // name is absent.
            return __pbn__familyname ?? "";
        }
        set
        {
            AccountFamilyData source = this;
            // Ordinal comparison is exact and culture-free, so changing "Ab" to "ab" counts as a
            // change and notifies.
            if (!string.Equals(__pbn__familyname, value, StringComparison.Ordinal))
            {
                __pbn__familyname = value;
                source.OnPropertyChanged("familyname");
            }
        }
    }

    public bool ShouldSerializefamilyname()
    {
        // Presence follows the raw field, so an empty name is still serialized while a reset one
        // is not.
        return __pbn__familyname != null;
    }

    public void Resetfamilyname()
    {
        __pbn__familyname = null;
    }

    [ProtoMember(4)]
    public ulong money
    {
        get
        {
            return __pbn__money.GetValueOrDefault();
        }
        set
        {
            AccountFamilyData source = this;
            // The setter stores any unsigned 64-bit amount with no range check. Nothing in this
            // class adds to or subtracts from it.
            if (__pbn__money != value)
            {
                __pbn__money = value;
                source.OnPropertyChanged("money");
            }
        }
    }

    public bool ShouldSerializemoney()
    {
        return __pbn__money.HasValue;
    }

    public void Resetmoney()
    {
        __pbn__money = null;
    }

    [ProtoMember(5)]
    public bool dirty
    {
        get
        {
            // An absent flag reads as false, so only ShouldSerializedirty tells an unset flag from
            // an explicit false.
            return __pbn__dirty.GetValueOrDefault();
        }
        set
        {
            AccountFamilyData source = this;
            if (__pbn__dirty != value)
            {
                __pbn__dirty = value;
                source.OnPropertyChanged("dirty");
            }
        }
    }

    public bool ShouldSerializedirty()
    {
        return __pbn__dirty.HasValue;
    }

    public void Resetdirty()
    {
        __pbn__dirty = null;
    }

    /// <summary>
    /// Numbering resumes at 7 because field 6 is the sim list declared at the end of the class.
    /// </summary>
    [ProtoMember(7)]
    public uint responsecode
    {
        get
        {
            return __pbn__responsecode.GetValueOrDefault();
        }
        set
        {
            AccountFamilyData source = this;
            if (__pbn__responsecode != value)
            {
                __pbn__responsecode = value;
                source.OnPropertyChanged("responsecode");
            }
        }
    }

    public bool ShouldSerializeresponsecode()
    {
        return __pbn__responsecode.HasValue;
    }

    public void Resetresponsecode()
    {
        __pbn__responsecode = null;
    }

    [ProtoMember(8)]
    public ulong familyzoneid
    {
        // Reads 0 while absent, so telling "no zone" from zone 0 requires
        // ShouldSerializefamilyzoneid.
        get
        {
            return __pbn__familyzoneid.GetValueOrDefault();
        }
        set
        {
            AccountFamilyData source = this;
            if (__pbn__familyzoneid != value)
            {
                __pbn__familyzoneid = value;
                source.OnPropertyChanged("familyzoneid");
            }
        }
    }

    public bool ShouldSerializefamilyzoneid()
    {
        return __pbn__familyzoneid.HasValue;
    }

    public void Resetfamilyzoneid()
    {
        __pbn__familyzoneid = null;
    }

    [ProtoMember(9)]
    public bool is_npc
    {
        get
        {
            return __pbn__is_npc.GetValueOrDefault();
        }
        set
        {
            AccountFamilyData source = this;
            if (__pbn__is_npc != value)
            {
                __pbn__is_npc = value;
                source.OnPropertyChanged("is_npc");
            }
        }
    }

    public bool ShouldSerializeis_npc()
    {
        return __pbn__is_npc.HasValue;
    }

    public void Resetis_npc()
    {
        __pbn__is_npc = null;
    }

    [ProtoMember(10)]
    public bool is_new
    {
        get
        {
            return __pbn__is_new.GetValueOrDefault();
        }
        set
        {
            AccountFamilyData source = this;
            if (__pbn__is_new != value)
            {
                __pbn__is_new = value;
                source.OnPropertyChanged("is_new");
            }
        }
    }

    public bool ShouldSerializeis_new()
    {
        return __pbn__is_new.HasValue;
    }

    public void Resetis_new()
    {
        __pbn__is_new = null;
    }

    /// <summary>
    /// description and hashtag_description follow the same absent-versus-empty rules as familyname,
    /// each on its own field.
    /// </summary>
    [ProtoMember(11)]
    [DefaultValue("")]
    public string description
    {
        get
        {
            return __pbn__description ?? "";
        }
        set
        {
            AccountFamilyData source = this;
            if (!string.Equals(__pbn__description, value, StringComparison.Ordinal))
            {
                __pbn__description = value;
                source.OnPropertyChanged("description");
            }
        }
    }

    public bool ShouldSerializedescription()
    {
        return __pbn__description != null;
    }

    public void Resetdescription()
    {
        __pbn__description = null;
    }

    [ProtoMember(19)]
    [DefaultValue("")]
    public string hashtag_description
    {
        get
        {
            return __pbn__hashtag_description ?? "";
        }
        set
        {
            AccountFamilyData source = this;
            if (!string.Equals(__pbn__hashtag_description, value, StringComparison.Ordinal))
            {
                __pbn__hashtag_description = value;
                source.OnPropertyChanged("hashtag_description");
            }
        }
    }

    public bool ShouldSerializehashtag_description()
    {
        return __pbn__hashtag_description != null;
    }

    public void Resethashtag_description()
    {
        __pbn__hashtag_description = null;
    }

    /// <summary>
    /// Has no presence methods. Clearing it means assigning null, which notifies if a list was
    /// held.
    /// </summary>
    [ProtoMember(12)]
    public ObjectList inventory
    {
        get
        {
            return __pbn__inventory;
        }
        set
        {
            AccountFamilyData source = this;
            // object.Equals returns true for the same instance or for two nulls before it consults
            // ObjectList's Equals, so reassigning the held list is silent.
            if (!object.Equals(__pbn__inventory, value))
            {
                __pbn__inventory = value;
                source.OnPropertyChanged("inventory");
            }
        }
    }

    /// <summary>
    /// Stored and returned unchanged. Nothing here reads a clock, so the value only changes when a
    /// caller assigns it.
    /// </summary>
    [ProtoMember(13)]
    public ulong last_modified_time
    {
        get
        {
            return __pbn__last_modified_time.GetValueOrDefault();
        }
        set
        {
            AccountFamilyData source = this;
            if (__pbn__last_modified_time != value)
            {
                __pbn__last_modified_time = value;
                source.OnPropertyChanged("last_modified_time");
            }
        }
    }

    public bool ShouldSerializelast_modified_time()
    {
        return __pbn__last_modified_time.HasValue;
    }

    public void Resetlast_modified_time()
    {
        __pbn__last_modified_time = null;
    }

    /// <summary>
    /// original_creator_id, _string and _uuid (14–16), and modifier_id and _string (17–18), each
    /// track presence separately. Setting one never fills the others.
    /// </summary>
    [ProtoMember(14)]
    public ulong original_creator_id
    {
        get
        {
            return __pbn__original_creator_id.GetValueOrDefault();
        }
        set
        {
            AccountFamilyData source = this;
            if (__pbn__original_creator_id != value)
            {
                __pbn__original_creator_id = value;
                source.OnPropertyChanged("original_creator_id");
            }
        }
    }

    public bool ShouldSerializeoriginal_creator_id()
    {
        return __pbn__original_creator_id.HasValue;
    }

    public void Resetoriginal_creator_id()
    {
        __pbn__original_creator_id = null;
    }

    [ProtoMember(15)]
    [DefaultValue("")]
    public string original_creator_string
    {
        get
        {
            return __pbn__original_creator_string ?? "";
        }
        set
        {
            AccountFamilyData source = this;
            if (!string.Equals(__pbn__original_creator_string, value, StringComparison.Ordinal))
            {
                __pbn__original_creator_string = value;
                source.OnPropertyChanged("original_creator_string");
            }
        }
    }

    public bool ShouldSerializeoriginal_creator_string()
    {
        return __pbn__original_creator_string != null;
    }

    public void Resetoriginal_creator_string()
    {
        __pbn__original_creator_string = null;
    }

    [ProtoMember(16)]
    public byte[] original_creator_uuid
    {
        get
        {
            // Returns the stored array itself. Writing into its bytes changes the record without
            // going through the setter, so no notification fires.
            return __pbn__original_creator_uuid;
        }
        set
        {
            AccountFamilyData source = this;
            // Reads through the getter, which returns the same field. Arrays compare by reference
            // here, so a new array with identical bytes still counts as a change and notifies.
            if (!object.Equals(original_creator_uuid, value))
            {
                __pbn__original_creator_uuid = value;
                source.OnPropertyChanged("original_creator_uuid");
            }
        }
    }

    public bool ShouldSerializeoriginal_creator_uuid()
    {
        // Null means absent. A zero-length array counts as present and is written as an empty
        // bytes field.
        return __pbn__original_creator_uuid != null;
    }

    public void Resetoriginal_creator_uuid()
    {
        __pbn__original_creator_uuid = null;
    }

    [ProtoMember(17)]
    public ulong modifier_id
    {
        get
        {
            return __pbn__modifier_id.GetValueOrDefault();
        }
        set
        {
            AccountFamilyData source = this;
            if (__pbn__modifier_id != value)
            {
                __pbn__modifier_id = value;
                source.OnPropertyChanged("modifier_id");
            }
        }
    }

    public bool ShouldSerializemodifier_id()
    {
        return __pbn__modifier_id.HasValue;
    }

    public void Resetmodifier_id()
    {
        __pbn__modifier_id = null;
    }

    [ProtoMember(18)]
    [DefaultValue("")]
    public string modifier_string
    {
        get
        {
            return __pbn__modifier_string ?? "";
        }
        set
        {
            AccountFamilyData source = this;
            if (!string.Equals(__pbn__modifier_string, value, StringComparison.Ordinal))
            {
                __pbn__modifier_string = value;
                source.OnPropertyChanged("modifier_string");
            }
        }
    }

    public bool ShouldSerializemodifier_string()
    {
        return __pbn__modifier_string != null;
    }

    public void Resetmodifier_string()
    {
        __pbn__modifier_string = null;
    }

    /// <summary>
    /// is_npc, is_new, hidden, is_player_protected and pet_removed are independent nullable flags,
    /// and nothing in this class couples them.
    /// </summary>
    [ProtoMember(20)]
    public bool hidden
    {
        get
        {
            return __pbn__hidden.GetValueOrDefault();
        }
        set
        {
            AccountFamilyData source = this;
            if (__pbn__hidden != value)
            {
                __pbn__hidden = value;
                source.OnPropertyChanged("hidden");
            }
        }
    }

    public bool ShouldSerializehidden()
    {
        return __pbn__hidden.HasValue;
    }

    public void Resethidden()
    {
        __pbn__hidden = null;
    }

    /// <summary>
    /// Same rules as inventory: null is absent, and object.Equals decides whether a new reference
    /// notifies.
    /// </summary>
    [ProtoMember(21)]
    public RewardPartList reward_inventory
    {
        get
        {
            return __pbn__reward_inventory;
        }
        set
        {
            AccountFamilyData source = this;
            if (!object.Equals(__pbn__reward_inventory, value))
            {
                __pbn__reward_inventory = value;
                source.OnPropertyChanged("reward_inventory");
            }
        }
    }

    [ProtoMember(22)]
    public ulong starter_ref_id
    {
        get
        {
            return __pbn__starter_ref_id.GetValueOrDefault();
        }
        set
        {
            AccountFamilyData source = this;
            if (__pbn__starter_ref_id != value)
            {
                __pbn__starter_ref_id = value;
                source.OnPropertyChanged("starter_ref_id");
            }
        }
    }

    public bool ShouldSerializestarter_ref_id()
    {
        return __pbn__starter_ref_id.HasValue;
    }

    public void Resetstarter_ref_id()
    {
        __pbn__starter_ref_id = null;
    }

    [ProtoMember(24)]
    public bool is_player_protected
    {
        get
        {
            return __pbn__is_player_protected.GetValueOrDefault();
        }
        set
        {
            AccountFamilyData source = this;
            if (__pbn__is_player_protected != value)
            {
                __pbn__is_player_protected = value;
                source.OnPropertyChanged("is_player_protected");
            }
        }
    }

    public bool ShouldSerializeis_player_protected()
    {
        return __pbn__is_player_protected.HasValue;
    }

    public void Resetis_player_protected()
    {
        __pbn__is_player_protected = null;
    }

    [ProtoMember(25)]
    public bool pet_removed
    {
        get
        {
            return __pbn__pet_removed.GetValueOrDefault();
        }
        set
        {
            AccountFamilyData source = this;
            if (__pbn__pet_removed != value)
            {
                __pbn__pet_removed = value;
                source.OnPropertyChanged("pet_removed");
            }
        }
    }

    public bool ShouldSerializepet_removed()
    {
        return __pbn__pet_removed.HasValue;
    }

    public void Resetpet_removed()
    {
        __pbn__pet_removed = null;
    }

    /// <summary>
    /// FixedSize sends the id as a fixed 8-byte field instead of a varint. The value 1 then costs 8
    /// bytes rather than 1, while an id at or above 2^56 costs 8 rather than 9 or 10.
    /// </summary>
    [ProtoMember(26, DataFormat = DataFormat.FixedSize)]
    public ulong premade_household_template_id
    {
        get
        {
            return __pbn__premade_household_template_id.GetValueOrDefault();
        }
        set
        {
            AccountFamilyData source = this;
            if (__pbn__premade_household_template_id != value)
            {
                __pbn__premade_household_template_id = value;
                source.OnPropertyChanged("premade_household_template_id");
            }
        }
    }

    public bool ShouldSerializepremade_household_template_id()
    {
        return __pbn__premade_household_template_id.HasValue;
    }

    public void Resetpremade_household_template_id()
    {
        __pbn__premade_household_template_id = null;
    }

    /// <summary>
    /// While absent, the getter returns default(ExchangeItemPlatform), the enum's zero value. The
    /// setter compares the backing field, so assigning that value to an unset field makes it
    /// present.
    /// </summary>
    [ProtoMember(27)]
    [DefaultValue(ExchangeItemPlatform.EXCHANGE_PLATFORM_UNKNOWN)]
    public ExchangeItemPlatform original_creator_platform
    {
        get
        {
            return __pbn__original_creator_platform.GetValueOrDefault();
        }
        set
        {
            AccountFamilyData source = this;
            if (__pbn__original_creator_platform != value)
            {
                // Any enum value is stored, including numbers outside the declared members,
                // because nothing here validates it.
                __pbn__original_creator_platform = value;
                source.OnPropertyChanged("original_creator_platform");
            }
        }
    }

    public bool ShouldSerializeoriginal_creator_platform()
    {
        return __pbn__original_creator_platform.HasValue;
    }

    public void Resetoriginal_creator_platform()
    {
        __pbn__original_creator_platform = null;
    }

    /// <summary>
    /// original_creator_platform_name and original_creator_platform_id (28–29) sit beside the
    /// platform enum, with no check that the three agree.
    /// </summary>
    [ProtoMember(28)]
    [DefaultValue("")]
    public string original_creator_platform_name
    {
        get
        {
            return __pbn__original_creator_platform_name ?? "";
        }
        set
        {
            AccountFamilyData source = this;
            if (!string.Equals(__pbn__original_creator_platform_name, value, StringComparison.Ordinal))
            {
                __pbn__original_creator_platform_name = value;
                source.OnPropertyChanged("original_creator_platform_name");
            }
        }
    }

    public bool ShouldSerializeoriginal_creator_platform_name()
    {
        return __pbn__original_creator_platform_name != null;
    }

    public void Resetoriginal_creator_platform_name()
    {
        __pbn__original_creator_platform_name = null;
    }

    [ProtoMember(29)]
    public ulong original_creator_platform_id
    {
        get
        {
            return __pbn__original_creator_platform_id.GetValueOrDefault();
        }
        set
        {
            AccountFamilyData source = this;
            if (__pbn__original_creator_platform_id != value)
            {
                __pbn__original_creator_platform_id = value;
                source.OnPropertyChanged("original_creator_platform_id");
            }
        }
    }

    public bool ShouldSerializeoriginal_creator_platform_id()
    {
        return __pbn__original_creator_platform_id.HasValue;
    }

    public void Resetoriginal_creator_platform_id()
    {
        __pbn__original_creator_platform_id = null;
    }

    /// <summary>
    /// Mirrors original_creator_platform on the modifier side: fields 30–32 match 27–29 one for
    /// one, under the same absence rules.
    /// </summary>
    [ProtoMember(30)]
    [DefaultValue(ExchangeItemPlatform.EXCHANGE_PLATFORM_UNKNOWN)]
    public ExchangeItemPlatform modifier_platform
    {
        get
        {
            return __pbn__modifier_platform.GetValueOrDefault();
        }
        set
        {
            AccountFamilyData source = this;
            if (__pbn__modifier_platform != value)
            {
                __pbn__modifier_platform = value;
                source.OnPropertyChanged("modifier_platform");
            }
        }
    }

    public bool ShouldSerializemodifier_platform()
    {
        return __pbn__modifier_platform.HasValue;
    }

    public void Resetmodifier_platform()
    {
        __pbn__modifier_platform = null;
    }

    [ProtoMember(31)]
    [DefaultValue("")]
    public string modifier_platform_name
    {
        get
        {
            return __pbn__modifier_platform_name ?? "";
        }
        set
        {
            AccountFamilyData source = this;
            if (!string.Equals(__pbn__modifier_platform_name, value, StringComparison.Ordinal))
            {
                __pbn__modifier_platform_name = value;
                source.OnPropertyChanged("modifier_platform_name");
            }
        }
    }

    public bool ShouldSerializemodifier_platform_name()
    {
        return __pbn__modifier_platform_name != null;
    }

    public void Resetmodifier_platform_name()
    {
        __pbn__modifier_platform_name = null;
    }

    [ProtoMember(32)]
    public ulong modifier_platform_id
    {
        get
        {
            return __pbn__modifier_platform_id.GetValueOrDefault();
        }
        set
        {
            AccountFamilyData source = this;
            if (__pbn__modifier_platform_id != value)
            {
                __pbn__modifier_platform_id = value;
                source.OnPropertyChanged("modifier_platform_id");
            }
        }
    }

    public bool ShouldSerializemodifier_platform_id()
    {
        return __pbn__modifier_platform_id.HasValue;
    }

    public void Resetmodifier_platform_id()
    {
        __pbn__modifier_platform_id = null;
    }

    /// <summary>
    /// Nested message with no presence methods. Replacing it notifies only when object.Equals
    /// reports a difference.
    /// </summary>
    [ProtoMember(33)]
    public GameplayHouseholdData gameplay_data
    {
        get
        {
            return __pbn__gameplay_data;
        }
        set
        {
            AccountFamilyData source = this;
            if (!object.Equals(__pbn__gameplay_data, value))
            {
                __pbn__gameplay_data = value;
                source.OnPropertyChanged("gameplay_data");
            }
        }
    }

    /// <summary>
    /// Same reference rules as gameplay_data: null is absent, and a new reference notifies only if
    /// object.Equals says it differs.
    /// </summary>
    [ProtoMember(34)]
    public StoryProgressionRuleSet story_progression_rule_set
    {
        get
        {
            return __pbn__story_progression_rule_set;
        }
        set
        {
            AccountFamilyData source = this;
            if (!object.Equals(__pbn__story_progression_rule_set, value))
            {
                __pbn__story_progression_rule_set = value;
                source.OnPropertyChanged("story_progression_rule_set");
            }
        }
    }

    /// <summary>
    /// Get-only and created inline, so it is never null, and protobuf-net adds decoded entries into
    /// this list. An empty list writes nothing. Add or Remove calls raise no OnPropertyChanged.
    /// </summary>
    [ProtoMember(6)]
    public List<SimData> sim { get; } = new List<SimData>();
}
