/*
 * Defines protobuf-net message contracts for sim and household updates: a gameplay filter value, a
 * whim goal with its display data, whim-buck totals with a reason, trait id lists, age, account
 * id, NPC, protected and played flags, and household name, description, hidden flag, home zone and
 * member ids. Optional scalar fields keep a nullable backing field, so the getter reads an unset
 * field as the type's default. A ShouldSerialize method, which protobuf-net finds by its name,
 * writes such a field only after a value has been assigned, and a Reset method makes it unset
 * again. Every setter compares first and calls OnPropertyChanged from the BRADATOProtoBuf base
 * only when the stored value changes. Each class also keeps an extension object, so fields it does
 * not declare are kept on read and written back.
 */
using System;
using EA.Draneto.Network;
using ProtoBuf;
using SolneNia.Shared;
using System.ComponentModel;

namespace EA.Draneto.Network;

/// <summary>
/// Single optional unsigned field, number 1, with the nullable-backing pattern shared by the
/// optional scalars below.
/// </summary>
[ProtoContract]
public class SetSimGameplayFilterFx : BRADATOProtoBuf, IExtensible
{
    /// <summary>
    /// Holds wire fields this contract does not declare. protobuf-net reaches it only through
    /// GetExtensionObject and creates it there when asked to.
    /// </summary>
    private IExtension __pbn__extensionData;
    /// <summary>
    /// Null means never assigned or reset, which is a separate state from holding 0.
    /// </summary>
    private uint? __pbn__sim_filter_fx;

    /// <summary>
    /// Explicit interface implementation, so the extension store is hidden from normal callers.
    /// With createIfMissing false the serializer can look for stored unknown fields without
    /// allocating a store.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    [ProtoMember(1)]
    public uint sim_filter_fx
    {
        // The getter returns 0 both when the field is unset and when 0 was assigned. Only
        // ShouldSerializesim_filter_fx tells the two apart.
        get => __pbn__sim_filter_fx.GetValueOrDefault();
        set
        {
            SetSimGameplayFilterFx source = this;
            // The comparison reads the backing field. On an unset field, assigning 0 stores it, a
            // notification fires, and the field goes on the wire.
            if (__pbn__sim_filter_fx != value)
            {
                __pbn__sim_filter_fx = value;
                source.OnPropertyChanged("sim_filter_fx");
            }
        }
    }

    /// <summary>
    /// protobuf-net pairs this method with sim_filter_fx by its name and skips the member when it
    /// returns false. The answer depends only on whether a value is held, not on what that value
    /// is.
    /// </summary>
    public bool ShouldSerializesim_filter_fx()
    {
        return __pbn__sim_filter_fx.HasValue;
    }

    /// <summary>
    /// Only clears the backing field and raises no change notification, unlike the setter.
    /// </summary>
    public void Resetsim_filter_fx()
    {
        __pbn__sim_filter_fx = null;
    }
}

/// <summary>
/// Seventeen fields describing one whim goal. Scalars use nullable backing fields with
/// ShouldSerialize and Reset, while the LocalizedString and ResourceKey members use plain reference
/// fields.
/// </summary>
[ProtoContract]
public class WhimGoal : BRADATOProtoBuf, IExtensible
{
    private IExtension __pbn__extensionData;
    private ulong? __pbn__whim_guid64;
    /// <summary>
    /// Reference-typed members have no nullable wrapper. Null is their unset state, and
    /// protobuf-net writes nothing for a null member, so they need no ShouldSerialize method.
    /// </summary>
    private LocalizedString _whim_name;
    private ResourceKey _whim_icon_key;
    private int? __pbn__whim_score;
    private bool? __pbn__whim_noncancel;
    private uint? __pbn__whim_goal_count;
    private uint? __pbn__whim_current_count;
    private ulong? __pbn__whim_target_sim;
    private LocalizedString _whim_tooltip;
    private bool? __pbn__whim_emotional;
    private LocalizedString _whim_tooltip_reason;
    private bool? __pbn__whim_locked;
    private WhimType? __pbn__whim_type;
    private WhimType? __pbn__slot_whim_type;
    private LocalizedString _whim_fluff_text;
    private bool? __pbn__whim_can_lock;
    private ResourceKey _whim_audio_sting_on_complete;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    [ProtoMember(1)]
    public ulong whim_guid64
    {
        get => __pbn__whim_guid64.GetValueOrDefault();
        set
        {
            WhimGoal source = this;
            // The comparison is lifted over the nullable. For example, with the field null and
            // value 7, null != 7 is true, so 7 is stored and whim_guid64 is notified. Assigning 7
            // a second time compares 7 != 7, which is false, so nothing happens.
            if (__pbn__whim_guid64 != value)
            {
                __pbn__whim_guid64 = value;
                source.OnPropertyChanged("whim_guid64");
            }
        }
    }

    public bool ShouldSerializewhim_guid64()
    {
        return __pbn__whim_guid64.HasValue;
    }

    public void Resetwhim_guid64()
    {
        __pbn__whim_guid64 = null;
    }

    [ProtoMember(2)]
    public LocalizedString whim_name
    {
        get => _whim_name;
        set
        {
            WhimGoal source = this;
            // The static object.Equals treats two nulls as equal and otherwise defers to
            // LocalizedString's own Equals. Whether an equal-content instance counts as unchanged
            // therefore depends on that type.
            if (!Equals(_whim_name, value))
            {
                _whim_name = value;
                source.OnPropertyChanged("whim_name");
            }
        }
    }

    [ProtoMember(3)]
    public int whim_score
    {
        // The value is signed and goes out as a plain varint. A negative score such as -1 takes
        // ten bytes on the wire.
        get => __pbn__whim_score.GetValueOrDefault();
        set
        {
            WhimGoal source = this;
            if (__pbn__whim_score != value)
            {
                __pbn__whim_score = value;
                source.OnPropertyChanged("whim_score");
            }
        }
    }

    public bool ShouldSerializewhim_score()
    {
        return __pbn__whim_score.HasValue;
    }

    public void Resetwhim_score()
    {
        __pbn__whim_score = null;
    }

    [ProtoMember(4)]
    public bool whim_noncancel
    {
        get => __pbn__whim_noncancel.GetValueOrDefault();
        set
        {
            WhimGoal source = this;
            if (__pbn__whim_noncancel != value)
            {
                __pbn__whim_noncancel = value;
                source.OnPropertyChanged("whim_noncancel");
            }
        }
    }

    public bool ShouldSerializewhim_noncancel()
    {
        return __pbn__whim_noncancel.HasValue;
    }

    public void Resetwhim_noncancel()
    {
        __pbn__whim_noncancel = null;
    }

    /// <summary>
    /// The wire number is 5 even though this member sits after field 4. Declaration order does not
    /// matter, the ProtoMember number does.
    /// </summary>
    [ProtoMember(5)]
    public ResourceKey whim_icon_key
    {
        get => _whim_icon_key;
        set
        {
            WhimGoal source = this;
            if (!Equals(_whim_icon_key, value))
            {
                _whim_icon_key = value;
                source.OnPropertyChanged("whim_icon_key");
            }
        }
    }

    [ProtoMember(6)]
    public uint whim_goal_count
    {
        get => __pbn__whim_goal_count.GetValueOrDefault();
        set
        {
            WhimGoal source = this;
            if (__pbn__whim_goal_count != value)
            {
                __pbn__whim_goal_count = value;
                source.OnPropertyChanged("whim_goal_count");
            }
        }
    }

    public bool ShouldSerializewhim_goal_count()
    {
        return __pbn__whim_goal_count.HasValue;
    }

    public void Resetwhim_goal_count()
    {
        __pbn__whim_goal_count = null;
    }

    [ProtoMember(7)]
    public uint whim_current_count
    {
        get => __pbn__whim_current_count.GetValueOrDefault();
        set
        {
            WhimGoal source = this;
            if (__pbn__whim_current_count != value)
            {
                __pbn__whim_current_count = value;
                source.OnPropertyChanged("whim_current_count");
            }
        }
    }

    public bool ShouldSerializewhim_current_count()
    {
        return __pbn__whim_current_count.HasValue;
    }

    public void Resetwhim_current_count()
    {
        __pbn__whim_current_count = null;
    }

    /// <summary>
    /// FixedSize writes all 8 bytes every time. An id with its top bit set would take 10 bytes as a
    /// varint but takes 8 here, while a small value such as 3 still costs 8.
    /// </summary>
    [ProtoMember(8, DataFormat = DataFormat.FixedSize), DefaultValue(typeof(ulong), "0")]
    public ulong whim_target_sim
    {
        // Reads 0 when unset, the same value the DefaultValue attribute names.
        get => __pbn__whim_target_sim.GetValueOrDefault();
        set
        {
            WhimGoal source = this;
            if (__pbn__whim_target_sim != value)
            {
                __pbn__whim_target_sim = value;
                source.OnPropertyChanged("whim_target_sim");
            }
        }
    }

    public bool ShouldSerializewhim_target_sim()
    {
        return __pbn__whim_target_sim.HasValue;
    }

    public void Resetwhim_target_sim()
    {
        __pbn__whim_target_sim = null;
    }

    [ProtoMember(9)]
    public LocalizedString whim_tooltip
    {
        get => _whim_tooltip;
        set
        {
            WhimGoal source = this;
            // Same null-aware comparison as whim_name, so setting null over null neither stores
            // nor notifies.
            if (!Equals(_whim_tooltip, value))
            {
                _whim_tooltip = value;
                source.OnPropertyChanged("whim_tooltip");
            }
        }
    }

    [ProtoMember(10), DefaultValue(false)]
    public bool whim_emotional
    {
        get => __pbn__whim_emotional.GetValueOrDefault();
        set
        {
            WhimGoal source = this;
            // Assigning false to an unset field stores false, so ShouldSerializewhim_emotional
            // starts returning true.
            if (__pbn__whim_emotional != value)
            {
                __pbn__whim_emotional = value;
                source.OnPropertyChanged("whim_emotional");
            }
        }
    }

    public bool ShouldSerializewhim_emotional()
    {
        return __pbn__whim_emotional.HasValue;
    }

    public void Resetwhim_emotional()
    {
        __pbn__whim_emotional = null;
    }

    [ProtoMember(11)]
    public LocalizedString whim_tooltip_reason
    {
        get => _whim_tooltip_reason;
        set
        {
            WhimGoal source = this;
            if (!Equals(_whim_tooltip_reason, value))
            {
                _whim_tooltip_reason = value;
                source.OnPropertyChanged("whim_tooltip_reason");
            }
        }
    }

    [ProtoMember(12)]
    public bool whim_locked
    {
        get => __pbn__whim_locked.GetValueOrDefault();
        set
        {
            WhimGoal source = this;
            if (__pbn__whim_locked != value)
            {
                __pbn__whim_locked = value;
                source.OnPropertyChanged("whim_locked");
            }
        }
    }

    public bool ShouldSerializewhim_locked()
    {
        return __pbn__whim_locked.HasValue;
    }

    public void Resetwhim_locked()
    {
        __pbn__whim_locked = null;
    }

    /// <summary>
    /// UNDEFINED is the zero member, so an unset whim_type reads as UNDEFINED. Assigning UNDEFINED
    /// to an unset field stores it.
    /// </summary>
    [ProtoMember(13), DefaultValue(WhimType.UNDEFINED)]
    public WhimType whim_type
    {
        get => __pbn__whim_type.GetValueOrDefault();
        set
        {
            WhimGoal source = this;
            if (__pbn__whim_type != value)
            {
                __pbn__whim_type = value;
                source.OnPropertyChanged("whim_type");
            }
        }
    }

    public bool ShouldSerializewhim_type()
    {
        return __pbn__whim_type.HasValue;
    }

    public void Resetwhim_type()
    {
        __pbn__whim_type = null;
    }

    /// <summary>
    /// Shares the WhimType enum with whim_type but has its own nullable field. Setting one never
    /// makes the other set.
    /// </summary>
    [ProtoMember(14), DefaultValue(WhimType.UNDEFINED)]
    public WhimType slot_whim_type
    {
        get => __pbn__slot_whim_type.GetValueOrDefault();
        set
        {
            WhimGoal source = this;
            // An enum assigned by cast from a number outside the declared members is still stored
            // and compared like any other value.
            if (__pbn__slot_whim_type != value)
            {
                __pbn__slot_whim_type = value;
                source.OnPropertyChanged("slot_whim_type");
            }
        }
    }

    public bool ShouldSerializeslot_whim_type()
    {
        return __pbn__slot_whim_type.HasValue;
    }

    public void Resetslot_whim_type()
    {
        __pbn__slot_whim_type = null;
    }

    [ProtoMember(15)]
    public LocalizedString whim_fluff_text
    {
        get => _whim_fluff_text;
        set
        {
            WhimGoal source = this;
            if (!Equals(_whim_fluff_text, value))
            {
                _whim_fluff_text = value;
                source.OnPropertyChanged("whim_fluff_text");
            }
        }
    }

    [ProtoMember(16)]
    public bool whim_can_lock
    {
        get => __pbn__whim_can_lock.GetValueOrDefault();
        set
        {
            WhimGoal source = this;
            if (__pbn__whim_can_lock != value)
            {
                __pbn__whim_can_lock = value;
                source.OnPropertyChanged("whim_can_lock");
            }
        }
    }

    public bool ShouldSerializewhim_can_lock()
    {
        return __pbn__whim_can_lock.HasValue;
    }

    public void Resetwhim_can_lock()
    {
        __pbn__whim_can_lock = null;
    }

    [ProtoMember(17)]
    public ResourceKey whim_audio_sting_on_complete
    {
        get => _whim_audio_sting_on_complete;
        set
        {
            WhimGoal source = this;
            if (!Equals(_whim_audio_sting_on_complete, value))
            {
                _whim_audio_sting_on_complete = value;
                source.OnPropertyChanged("whim_audio_sting_on_complete");
            }
        }
    }

    /// <summary>
    /// Members take the implicit values 0 to 4 in declaration order, and those numbers are what
    /// travel. Reordering or inserting a member changes what existing data decodes to.
    /// </summary>
    [ProtoContract]
    public enum WhimType
    {
        UNDEFINED,
        LONG_TERM,
        SHORT_TERM,
        REACTIONARY,
        CONFRONTATION
    }
}


/// <summary>
/// Carries a whim-buck amount and the reason for the change. Both fields are optional and each has
/// its own unset state.
/// </summary>
[ProtoContract]
public class SetWhimBucks : BRADATOProtoBuf, IExtensible
{
    private IExtension __pbn__extensionData;
    private ulong? __pbn__whim_bucks;
    private WhimBuckReason? __pbn__reason;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    [ProtoMember(1)]
    public ulong whim_bucks
    {
        // Unset reads as 0, so a message without an amount is not distinguishable through the
        // getter from one carrying an explicit 0.
        get => __pbn__whim_bucks.GetValueOrDefault();
        set
        {
            SetWhimBucks source = this;
            if (__pbn__whim_bucks != value)
            {
                __pbn__whim_bucks = value;
                source.OnPropertyChanged("whim_bucks");
            }
        }
    }

    public bool ShouldSerializewhim_bucks()
    {
        return __pbn__whim_bucks.HasValue;
    }

    public void Resetwhim_bucks()
    {
        __pbn__whim_bucks = null;
    }

    /// <summary>
    /// LOAD is the zero member, so a message without a reason reads as LOAD. Assigning LOAD to an
    /// unset reason stores it, so it is sent.
    /// </summary>
    [ProtoMember(2), DefaultValue(WhimBuckReason.LOAD)]
    public WhimBuckReason reason
    {
        get => __pbn__reason.GetValueOrDefault();
        set
        {
            SetWhimBucks source = this;
            if (__pbn__reason != value)
            {
                __pbn__reason = value;
                source.OnPropertyChanged(nameof(reason));
            }
        }
    }

    public bool ShouldSerializereason()
    {
        return __pbn__reason.HasValue;
    }

    public void Resetreason()
    {
        __pbn__reason = null;
    }

    /// <summary>
    /// Same implicit numbering rule as WhimType: LOAD is 0 and PURCHASED_REWARD is 4, and those
    /// numbers are what is sent.
    /// </summary>
    [ProtoContract]
    public enum WhimBuckReason
    {
        LOAD,
        ASPIRATION,
        WHIM,
        COMMAND,
        PURCHASED_REWARD
    }
}


/// <summary>
/// Three repeated id fields, one for the full set and two for the additions and removals. Each
/// element is written as a varint because no DataFormat is given.
/// </summary>
[ProtoContract]
public class SetTraits : BRADATOProtoBuf, IExtensible
{
    private IExtension __pbn__extensionData;
    private ulong[] _trait_ids;
    private ulong[] _traits_to_add;
    private ulong[] _traits_to_remove;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    /// <summary>
    /// Arrays are compared by reference. Assigning a new array with identical contents notifies,
    /// while changing elements of the current array in place neither notifies nor goes through this
    /// setter.
    /// </summary>
    [ProtoMember(1)]
    public ulong[] trait_ids
    {
        get => _trait_ids;
        set
        {
            SetTraits source = this;
            // Reference comparison also means replacing null with an empty array counts as a
            // change.
            if (_trait_ids != value)
            {
                _trait_ids = value;
                source.OnPropertyChanged(nameof(trait_ids));
            }
        }
    }

    [ProtoMember(2)]
    public ulong[] traits_to_add
    {
        get => _traits_to_add;
        set
        {
            SetTraits source = this;
            if (_traits_to_add != value)
            {
                _traits_to_add = value;
                source.OnPropertyChanged(nameof(traits_to_add));
            }
        }
    }

    [ProtoMember(3)]
    public ulong[] traits_to_remove
    {
        get => _traits_to_remove;
        set
        {
            SetTraits source = this;
            if (_traits_to_remove != value)
            {
                _traits_to_remove = value;
                source.OnPropertyChanged(nameof(traits_to_remove));
            }
        }
    }
}


/// <summary>
/// Its one field is required and has a plain uint backing field. There is no unset state and no
/// ShouldSerialize or Reset method.
/// </summary>
[ProtoContract]
public class ChangeSimAge : BRADATOProtoBuf, IExtensible
{
    private IExtension __pbn__extensionData;
    private uint _age;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    /// <summary>
    /// IsRequired makes protobuf-net write the field even when it holds 0, so a fresh instance
    /// sends age 0.
    /// </summary>
    [ProtoMember(1, IsRequired = true)]
    public uint age
    {
        get => _age;
        set
        {
            ChangeSimAge source = this;
            if (_age != value)
            {
                _age = value;
                source.OnPropertyChanged(nameof(age));
            }
        }
    }
}


/// <summary>
/// Required 64-bit id, always sent as 8 fixed bytes whatever its size.
/// </summary>
[ProtoContract]
public class SetAccountId : BRADATOProtoBuf, IExtensible
{
    private IExtension __pbn__extensionData;
    private ulong _account_id;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    [ProtoMember(1, DataFormat = DataFormat.FixedSize, IsRequired = true)]
    public ulong account_id
    {
        get => _account_id;
        set
        {
            SetAccountId source = this;
            // A fresh instance holds 0, so assigning 0 raises no notification.
            if (_account_id != value)
            {
                _account_id = value;
                source.OnPropertyChanged(nameof(account_id));
            }
        }
    }
}


/// <summary>
/// Required flag. A new instance already holds false and still sends it.
/// </summary>
[ProtoContract]
public class SetIsNpc : BRADATOProtoBuf, IExtensible
{
    private IExtension __pbn__extensionData;
    private bool _is_npc;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    [ProtoMember(1, IsRequired = true)]
    public bool is_npc
    {
        get => _is_npc;
        set
        {
            SetIsNpc source = this;
            // Because the field starts false, only assigning true on a fresh instance notifies.
            if (_is_npc != value)
            {
                _is_npc = value;
                source.OnPropertyChanged("is_npc");
            }
        }
    }
}


/// <summary>
/// Same required-bool shape as SetIsNpc, with field number 1.
/// </summary>
[ProtoContract]
public class SetPlayerProtectedStatus : BRADATOProtoBuf, IExtensible
{
    private IExtension __pbn__extensionData;
    private bool _is_player_protected;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    [ProtoMember(1, IsRequired = true)]
    public bool is_player_protected
    {
        get => _is_player_protected;
        set
        {
            SetPlayerProtectedStatus source = this;
            if (_is_player_protected != value)
            {
                _is_player_protected = value;
                source.OnPropertyChanged("is_player_protected");
            }
        }
    }
}


/// <summary>
/// Same required-bool shape as SetIsNpc, with field number 1.
/// </summary>
[ProtoContract]
public class SetPlayedStatus : BRADATOProtoBuf, IExtensible
{
    private IExtension __pbn__extensionData;
    private bool _is_played;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    [ProtoMember(1, IsRequired = true)]
    public bool is_played
    {
        get => _is_played;
        set
        {
            SetPlayedStatus source = this;
            if (_is_played != value)
            {
                _is_played = value;
                source.OnPropertyChanged(nameof(is_played));
            }
        }
    }
}


/// <summary>
/// Required string field holding the household name.
/// </summary>
[ProtoContract]
public class SetHouseholdName : BRADATOProtoBuf, IExtensible
{
    private IExtension __pbn__extensionData;
    private string _name;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    [ProtoMember(1, IsRequired = true)]
    public string name
    {
        get => _name;
        set
        {
            SetHouseholdName source = this;
            // The comparison is ordinal, so a case-only change such as "smith" to "Smith" counts
            // as a change. Null and an empty string are also unequal, so assigning "" over null
            // notifies.
            if (!string.Equals(_name, value, StringComparison.Ordinal))
            {
                _name = value;
                source.OnPropertyChanged(nameof(name));
            }
        }
    }
}


/// <summary>
/// Same string pattern as SetHouseholdName, with the same ordinal comparison.
/// </summary>
[ProtoContract]
public class SetHouseholdDescription : BRADATOProtoBuf, IExtensible
{
    private IExtension __pbn__extensionData;
    private string _description;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    [ProtoMember(1, IsRequired = true)]
    public string description
    {
        get => _description;
        set
        {
            SetHouseholdDescription source = this;
            if (!string.Equals(_description, value, StringComparison.Ordinal))
            {
                _description = value;
                source.OnPropertyChanged(nameof(description));
            }
        }
    }
}


/// <summary>
/// Required bool. False is the starting value and is still written.
/// </summary>
[ProtoContract]
public class SetHouseholdHidden : BRADATOProtoBuf, IExtensible
{
    private IExtension __pbn__extensionData;
    private bool _hidden;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    [ProtoMember(1, IsRequired = true)]
    public bool hidden
    {
        get => _hidden;
        set
        {
            SetHouseholdHidden source = this;
            if (_hidden != value)
            {
                _hidden = value;
                source.OnPropertyChanged(nameof(hidden));
            }
        }
    }
}


/// <summary>
/// Required zone id in fixed 8-byte form, so it always costs the same number of bytes on the wire.
/// </summary>
[ProtoContract]
public class SetHouseholdHomeZoneId : BRADATOProtoBuf, IExtensible
{
    private IExtension __pbn__extensionData;
    private ulong _home_zone_id;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    [ProtoMember(1, DataFormat = DataFormat.FixedSize, IsRequired = true)]
    public ulong home_zone_id
    {
        get => _home_zone_id;
        set
        {
            SetHouseholdHomeZoneId source = this;
            if (_home_zone_id != value)
            {
                _home_zone_id = value;
                source.OnPropertyChanged(nameof(home_zone_id));
            }
        }
    }
}


/// <summary>
/// Repeated member ids. Unlike SetTraits, each element uses fixed 8-byte encoding.
/// </summary>
[ProtoContract]
public class SetHouseholdSims : BRADATOProtoBuf, IExtensible
{
    private IExtension __pbn__extensionData;
    private ulong[] _sim_ids;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    /// <summary>
    /// Each id in the array is written as 8 fixed bytes. A three-sim household therefore carries 24
    /// bytes of id data plus per-element tags.
    /// </summary>
    [ProtoMember(1, DataFormat = DataFormat.FixedSize)]
    public ulong[] sim_ids
    {
        get => _sim_ids;
        set
        {
            SetHouseholdSims source = this;
            // Reference comparison again, so only assigning a different array instance, or null,
            // raises sim_ids.
            if (_sim_ids != value)
            {
                _sim_ids = value;
                source.OnPropertyChanged(nameof(sim_ids));
            }
        }
    }
}
