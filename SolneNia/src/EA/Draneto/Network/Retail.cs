/*
 * Declares protobuf-net message contracts for an employee row that nests per-skill entries and for
 * a perk list that nests detailed perk entries. Every setter stores the value and calls the
 * inherited OnPropertyChanged with the property name only when the backing field differs. Optional
 * scalars live in nullable fields, and the getter reads null as the type's default. protobuf-net
 * finds each matching ShouldSerialize method by naming convention and writes the field only when
 * it returns true, which here means the field is non-null. Required fields and get-only lists have
 * no presence tracking, and the lists start empty and are filled in place during deserialization.
 */
using EA.Draneto.Network;
using ProtoBuf;
using SolneNia.Shared;
using System.Collections.Generic;
using System.ComponentModel;
using static EA.Draneto.Network.GameplayPerk;

namespace EA.Draneto.Network;

[ProtoContract]
public class RetailEmployeeRowData : BRADATOProtoBuf, IExtensible
{
    /// <summary>
    /// Holds wire fields that match no ProtoMember tag, so they survive a read-then-write round
    /// trip; it stays null until protobuf-net asks for it with createIfMissing true.
    /// </summary>
    private IExtension __pbn__extensionData;
    private ulong _sim_id;
    private LocalizedString _satisfaction_string;
    private uint? __pbn__pay;
    private uint? __pbn__current_career_level;
    private uint? __pbn__max_career_level;

    /// <summary>
    /// Extensible.GetExtensionObject creates the store in the ref field lazily, only when
    /// createIfMissing is true; otherwise an instance that never saw unknown fields hands back
    /// null.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    /// <summary>
    /// Required fixed64: always written, as eight bytes whatever the value, so an id of 0 is sent
    /// rather than omitted, and a large id never grows to the ten bytes a varint ulong can need.
    /// </summary>
    [ProtoMember(1, IsRequired = true, DataFormat = DataFormat.FixedSize)]
    public ulong sim_id
    {
        get
        {
            return this._sim_id;
        }
        set
        {
            var self = this;
            if (this._sim_id != value)
            {
                this._sim_id = value;
                self.OnPropertyChanged("sim_id");
            }
        }
    }

    [ProtoMember(2)]
    public LocalizedString satisfaction_string
    {
        get
        {
            return this._satisfaction_string;
        }
        set
        {
            var self = this;
            // object.Equals is true when both sides are null and otherwise defers to
            // LocalizedString's own Equals, so whether an equal-content instance counts as a
            // change depends on that type.
            if (!object.Equals(this._satisfaction_string, value))
            {
                this._satisfaction_string = value;
                self.OnPropertyChanged("satisfaction_string");
            }
        }
    }

    [ProtoMember(3)]
    public uint pay
    {
        get
        {
            return this.__pbn__pay.GetValueOrDefault();
        }
        set
        {
            var self = this;
            // This compares the backing field, not the getter. So assigning 0 to an unset pay
            // stores it, raises a change and 0 is sent.
            if (this.__pbn__pay != value)
            {
                this.__pbn__pay = value;
                self.OnPropertyChanged("pay");
            }
        }
    }

    /// <summary>
    /// protobuf-net calls this by name before writing tag 3; a null backing field means pay was
    /// never assigned or was reset, and the tag is then left out.
    /// </summary>
    public bool ShouldSerializepay()
    {
        return this.__pbn__pay != null;
    }

    /// <summary>
    /// Clears presence without calling OnPropertyChanged, so listeners are not told, even though
    /// the getter now reads 0 instead of the old value.
    /// </summary>
    public void Resetpay()
    {
        this.__pbn__pay = null;
    }

    /// <summary>
    /// Wire tags need not follow declaration order: skill_data further down carries tag 4, and the
    /// tag number alone decides how each field is identified on the wire.
    /// </summary>
    [ProtoMember(5)]
    public uint current_career_level
    {
        get
        {
            return this.__pbn__current_career_level.GetValueOrDefault();
        }
        set
        {
            var self = this;
            if (this.__pbn__current_career_level != value)
            {
                this.__pbn__current_career_level = value;
                self.OnPropertyChanged("current_career_level");
            }
        }
    }

    public bool ShouldSerializecurrent_career_level()
    {
        return this.__pbn__current_career_level != null;
    }

    /// <summary>
    /// As with Resetpay, presence is cleared with no notification.
    /// </summary>
    public void Resetcurrent_career_level()
    {
        this.__pbn__current_career_level = null;
    }

    /// <summary>
    /// No relation to current_career_level is enforced here; each level is set, tracked and sent
    /// independently.
    /// </summary>
    [ProtoMember(6)]
    public uint max_career_level
    {
        get
        {
            return this.__pbn__max_career_level.GetValueOrDefault();
        }
        set
        {
            var self = this;
            if (this.__pbn__max_career_level != value)
            {
                this.__pbn__max_career_level = value;
                self.OnPropertyChanged("max_career_level");
            }
        }
    }

    public bool ShouldSerializemax_career_level()
    {
        return this.__pbn__max_career_level != null;
    }

    public void Resetmax_career_level()
    {
        this.__pbn__max_career_level = null;
    }

    /// <summary>
    /// Get-only and initialised empty, so it is never null; protobuf-net adds deserialised entries
    /// to this list, and adding or removing items raises no OnPropertyChanged.
    /// </summary>
    [ProtoMember(4)]
    public List<RetailEmployeeSkillData> skill_data { get; } = [];
}

/// <summary>
/// One entry of RetailEmployeeRowData.skill_data: a required fixed64 skill_id plus an optional
/// curr_points with its own presence tracking.
/// </summary>
[ProtoContract]
public class RetailEmployeeSkillData : BRADATOProtoBuf, IExtensible
{
    private IExtension __pbn__extensionData;
    private ulong _skill_id;
    private uint? __pbn__curr_points;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    /// <summary>
    /// Like sim_id, always written as eight fixed bytes, including a value of 0.
    /// </summary>
    [ProtoMember(1, IsRequired = true, DataFormat = DataFormat.FixedSize)]
    public ulong skill_id
    {
        get
        {
            return this._skill_id;
        }
        set
        {
            var self = this;
            if (this._skill_id != value)
            {
                this._skill_id = value;
                self.OnPropertyChanged("skill_id");
            }
        }
    }

    /// <summary>
    /// As with pay, assigning 0 to an unset value stores it.
    /// </summary>
    [ProtoMember(2)]
    public uint curr_points
    {
        get
        {
            return this.__pbn__curr_points.GetValueOrDefault();
        }
        set
        {
            var self = this;
            if (this.__pbn__curr_points != value)
            {
                this.__pbn__curr_points = value;
                self.OnPropertyChanged("curr_points");
            }
        }
    }

    /// <summary>
    /// Returns false only on an instance never given curr_points or after Resetcurr_points, and the
    /// points are then omitted from output.
    /// </summary>
    public bool ShouldSerializecurr_points()
    {
        return this.__pbn__curr_points != null;
    }

    public void Resetcurr_points()
    {
        this.__pbn__curr_points = null;
    }
}

/// <summary>
/// Pairs a required bucks_type with the perks it lists; bucks_type has no DataFormat, so it is
/// written as a varint.
/// </summary>
[ProtoContract]
public class GameplayPerkList : BRADATOProtoBuf, IExtensible
{
    private IExtension __pbn__extensionData;
    private uint _bucks_type;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    /// <summary>
    /// Required, so it is written even when 0, unlike the optional perk fields, which are skipped
    /// when unset.
    /// </summary>
    [ProtoMember(1, IsRequired = true)]
    public uint bucks_type
    {
        get
        {
            return this._bucks_type;
        }
        set
        {
            var self = this;
            if (this._bucks_type != value)
            {
                this._bucks_type = value;
                self.OnPropertyChanged("bucks_type");
            }
        }
    }

    /// <summary>
    /// Tag 2, get-only and never null; with no setter, callers clear or add to it in place, and
    /// those edits raise no notification.
    /// </summary>
    [ProtoMember(2)]
    public List<GameplayPerk> perk_list { get; } = [];
}

/// <summary>
/// Perk entry. Each optional scalar tracks presence separately from its value, and a 0 or false
/// assigned to an unset field is stored. The ulong[] fields start null and are compared by
/// reference.
/// </summary>
[ProtoContract]
public class GameplayPerk : BRADATOProtoBuf, IExtensible
{
    private IExtension __pbn__extensionData;
    private ulong _id;
    /// <summary>
    /// Null means type was never assigned; the getter then returns PerkType.DEFAULT, the enum's
    /// zero member.
    /// </summary>
    private GameplayPerk.PerkType? __pbn__type;
    private LocalizedString _display_name;
    private LocalizedString _description;
    private LocalizedString _disabled_tooltip;
    private IconInfo _icon;
    private uint? __pbn__cost;
    private bool? __pbn__affordable;
    private bool? __pbn__purchased;
    private ulong? __pbn__category;
    private ulong[] _lock_on_purchase;
    private bool? __pbn__locked;
    private ulong? __pbn__next_perk_id;
    private ulong[] _conflicting_perks;
    private ulong[] _required_perks;
    private bool? __pbn__recently_locked;
    private ulong? __pbn__unlock_timestamp;
    private bool? __pbn__locked_from_tests;
    private uint? __pbn__ui_display_flags;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    [ProtoMember(1, IsRequired = true, DataFormat = DataFormat.FixedSize)]
    public ulong id
    {
        get
        {
            return this._id;
        }
        set
        {
            var self = this;
            if (this._id != value)
            {
                this._id = value;
                self.OnPropertyChanged("id");
            }
        }
    }

    /// <summary>
    /// ShouldSerializetype tests only for null, so it reports true after DEFAULT is explicitly
    /// assigned, even though that matches the declared DefaultValue.
    /// </summary>
    [ProtoMember(2)]
    [DefaultValue(PerkType.DEFAULT)]
    public GameplayPerk.PerkType type
    {
        get
        {
            return this.__pbn__type.GetValueOrDefault();
        }
        set
        {
            var self = this;
            if (this.__pbn__type != value)
            {
                this.__pbn__type = value;
                self.OnPropertyChanged("type");
            }
        }
    }

    public bool ShouldSerializetype()
    {
        return this.__pbn__type != null;
    }

    public void Resettype()
    {
        this.__pbn__type = null;
    }

    /// <summary>
    /// The three LocalizedString fields, tags 3 to 5, have no ShouldSerialize method; a null
    /// reference is what leaves one out of the output.
    /// </summary>
    [ProtoMember(3)]
    public LocalizedString display_name
    {
        get
        {
            return this._display_name;
        }
        set
        {
            var self = this;
            if (!object.Equals(this._display_name, value))
            {
                this._display_name = value;
                self.OnPropertyChanged("display_name");
            }
        }
    }

    [ProtoMember(4)]
    public LocalizedString description
    {
        get
        {
            return this._description;
        }
        set
        {
            var self = this;
            if (!object.Equals(this._description, value))
            {
                this._description = value;
                self.OnPropertyChanged("description");
            }
        }
    }

    [ProtoMember(5)]
    public LocalizedString disabled_tooltip
    {
        get
        {
            return this._disabled_tooltip;
        }
        set
        {
            var self = this;
            if (!object.Equals(this._disabled_tooltip, value))
            {
                this._disabled_tooltip = value;
                self.OnPropertyChanged("disabled_tooltip");
            }
        }
    }

    /// <summary>
    /// Compared with object.Equals like the strings, so the result depends on IconInfo's Equals; a
    /// null icon is not written.
    /// </summary>
    [ProtoMember(6)]
    public IconInfo icon
    {
        get
        {
            return this._icon;
        }
        set
        {
            var self = this;
            if (!object.Equals(this._icon, value))
            {
                this._icon = value;
                self.OnPropertyChanged("icon");
            }
        }
    }

    /// <summary>
    /// A uint, so no negative cost can be held; varint-encoded, unlike the FixedSize id fields.
    /// </summary>
    [ProtoMember(7)]
    public uint cost
    {
        get
        {
            return this.__pbn__cost.GetValueOrDefault();
        }
        set
        {
            var self = this;
            if (this.__pbn__cost != value)
            {
                this.__pbn__cost = value;
                self.OnPropertyChanged("cost");
            }
        }
    }

    public bool ShouldSerializecost()
    {
        return this.__pbn__cost != null;
    }

    public void Resetcost()
    {
        this.__pbn__cost = null;
    }

    /// <summary>
    /// Kept as its own field rather than derived from cost; nothing here recomputes it when cost
    /// changes, so both must be set by the caller.
    /// </summary>
    [ProtoMember(8)]
    public bool affordable
    {
        get
        {
            return this.__pbn__affordable.GetValueOrDefault();
        }
        set
        {
            var self = this;
            if (this.__pbn__affordable != value)
            {
                this.__pbn__affordable = value;
                self.OnPropertyChanged("affordable");
            }
        }
    }

    public bool ShouldSerializeaffordable()
    {
        return this.__pbn__affordable != null;
    }

    public void Resetaffordable()
    {
        this.__pbn__affordable = null;
    }

    /// <summary>
    /// Setting true changes neither locked nor lock_on_purchase; each of these is updated only by
    /// its own setter.
    /// </summary>
    [ProtoMember(9)]
    public bool purchased
    {
        get
        {
            return this.__pbn__purchased.GetValueOrDefault();
        }
        set
        {
            var self = this;
            if (this.__pbn__purchased != value)
            {
                this.__pbn__purchased = value;
                self.OnPropertyChanged("purchased");
            }
        }
    }

    public bool ShouldSerializepurchased()
    {
        return this.__pbn__purchased != null;
    }

    public void Resetpurchased()
    {
        this.__pbn__purchased = null;
    }

    /// <summary>
    /// Not FixedSize, so unlike id it is written as a varint: small values take a byte or two,
    /// while a value with the top bit set takes ten.
    /// </summary>
    [ProtoMember(10)]
    public ulong category
    {
        get
        {
            return this.__pbn__category.GetValueOrDefault();
        }
        set
        {
            var self = this;
            if (this.__pbn__category != value)
            {
                this.__pbn__category = value;
                self.OnPropertyChanged("category");
            }
        }
    }

    public bool ShouldSerializecategory()
    {
        return this.__pbn__category != null;
    }

    public void Resetcategory()
    {
        this.__pbn__category = null;
    }

    /// <summary>
    /// Since the array is compared by reference, changing an element in place raises no
    /// notification; assign a new array to notify. FixedSize writes each element as eight bytes,
    /// and a null array writes nothing.
    /// </summary>
    [ProtoMember(11, DataFormat = DataFormat.FixedSize)]
    public ulong[] lock_on_purchase
    {
        get
        {
            return this._lock_on_purchase;
        }
        set
        {
            var self = this;
            if (!object.Equals(this._lock_on_purchase, value))
            {
                this._lock_on_purchase = value;
                self.OnPropertyChanged("lock_on_purchase");
            }
        }
    }

    /// <summary>
    /// Separate from recently_locked and locked_from_tests; each of the three flags has its own
    /// presence and its own setter.
    /// </summary>
    [ProtoMember(12)]
    public bool locked
    {
        get
        {
            return this.__pbn__locked.GetValueOrDefault();
        }
        set
        {
            var self = this;
            if (this.__pbn__locked != value)
            {
                this.__pbn__locked = value;
                self.OnPropertyChanged("locked");
            }
        }
    }

    public bool ShouldSerializelocked()
    {
        return this.__pbn__locked != null;
    }

    public void Resetlocked()
    {
        this.__pbn__locked = null;
    }

    /// <summary>
    /// Optional yet FixedSize, so when present it always takes eight bytes; unset and an assigned 0
    /// both read 0 here, and only ShouldSerializenext_perk_id tells them apart.
    /// </summary>
    [ProtoMember(13, DataFormat = DataFormat.FixedSize)]
    public ulong next_perk_id
    {
        get
        {
            return this.__pbn__next_perk_id.GetValueOrDefault();
        }
        set
        {
            var self = this;
            if (this.__pbn__next_perk_id != value)
            {
                this.__pbn__next_perk_id = value;
                self.OnPropertyChanged("next_perk_id");
            }
        }
    }

    public bool ShouldSerializenext_perk_id()
    {
        return this.__pbn__next_perk_id != null;
    }

    public void Resetnext_perk_id()
    {
        this.__pbn__next_perk_id = null;
    }

    /// <summary>
    /// Same reference comparison and eight-byte element encoding as lock_on_purchase; null stays
    /// null until assigned.
    /// </summary>
    [ProtoMember(14, DataFormat = DataFormat.FixedSize)]
    public ulong[] conflicting_perks
    {
        get
        {
            return this._conflicting_perks;
        }
        set
        {
            var self = this;
            if (!object.Equals(this._conflicting_perks, value))
            {
                this._conflicting_perks = value;
                self.OnPropertyChanged("conflicting_perks");
            }
        }
    }

    [ProtoMember(15, DataFormat = DataFormat.FixedSize)]
    public ulong[] required_perks
    {
        get
        {
            return this._required_perks;
        }
        set
        {
            var self = this;
            if (!object.Equals(this._required_perks, value))
            {
                this._required_perks = value;
                self.OnPropertyChanged("required_perks");
            }
        }
    }

    /// <summary>
    /// false is also what an unset field reads as; assigning false to it still makes it present.
    /// </summary>
    [ProtoMember(16)]
    [DefaultValue(false)]
    public bool recently_locked
    {
        get
        {
            return this.__pbn__recently_locked.GetValueOrDefault();
        }
        set
        {
            var self = this;
            if (this.__pbn__recently_locked != value)
            {
                this.__pbn__recently_locked = value;
                self.OnPropertyChanged("recently_locked");
            }
        }
    }

    public bool ShouldSerializerecently_locked()
    {
        return this.__pbn__recently_locked != null;
    }

    public void Resetrecently_locked()
    {
        this.__pbn__recently_locked = null;
    }

    /// <summary>
    /// Varint-encoded ulong, not FixedSize like id; a reading of 0 may mean unset or an assigned 0,
    /// which only ShouldSerializeunlock_timestamp separates.
    /// </summary>
    [ProtoMember(17)]
    public ulong unlock_timestamp
    {
        get
        {
            return this.__pbn__unlock_timestamp.GetValueOrDefault();
        }
        set
        {
            var self = this;
            if (this.__pbn__unlock_timestamp != value)
            {
                this.__pbn__unlock_timestamp = value;
                self.OnPropertyChanged("unlock_timestamp");
            }
        }
    }

    public bool ShouldSerializeunlock_timestamp()
    {
        return this.__pbn__unlock_timestamp != null;
    }

    public void Resetunlock_timestamp()
    {
        this.__pbn__unlock_timestamp = null;
    }

    [ProtoMember(18)]
    public bool locked_from_tests
    {
        get
        {
            return this.__pbn__locked_from_tests.GetValueOrDefault();
        }
        set
        {
            var self = this;
            if (this.__pbn__locked_from_tests != value)
            {
                this.__pbn__locked_from_tests = value;
                self.OnPropertyChanged("locked_from_tests");
            }
        }
    }

    public bool ShouldSerializelocked_from_tests()
    {
        return this.__pbn__locked_from_tests != null;
    }

    public void Resetlocked_from_tests()
    {
        this.__pbn__locked_from_tests = null;
    }

    /// <summary>
    /// Sent as a plain varint. Assigning 0 to an unset value stores it, so it is sent.
    /// </summary>
    [ProtoMember(19)]
    public uint ui_display_flags
    {
        get
        {
            return this.__pbn__ui_display_flags.GetValueOrDefault();
        }
        set
        {
            var self = this;
            if (this.__pbn__ui_display_flags != value)
            {
                this.__pbn__ui_display_flags = value;
                self.OnPropertyChanged("ui_display_flags");
            }
        }
    }

    public bool ShouldSerializeui_display_flags()
    {
        return this.__pbn__ui_display_flags != null;
    }

    public void Resetui_display_flags()
    {
        this.__pbn__ui_display_flags = null;
    }

    /// <summary>
    /// Members take implicit values DEFAULT 0, OBJECT 1 and CASPART 2; protobuf-net writes the
    /// numeric value, and the zero member is what type reads as when unset.
    /// </summary>
    [ProtoContract]
    public enum PerkType
    {
        DEFAULT,
        OBJECT,
        CASPART
    }
}
