/*
 * Defines protobuf-net message contracts for a business rule (id, state, cooldown) and for retail,
 * rental-unit and small-business data updates. Each scalar field sits in a nullable backing field,
 * so "never set" stays distinct from "set to the default". Getters fold null to a fallback value,
 * and setters return early on an equal value, otherwise storing it and calling OnPropertyChanged
 * with the property name. protobuf-net consults the ShouldSerializeX methods, so a field is
 * written once it has been set, and ResetX returns it to unset.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Collections.Generic;
using SolneNia.Shared;

namespace EA.Draneto.Network
{
#region Messages
    [global::ProtoBuf.ProtoContract()]
    public class BusinessRule : SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Stays null until GetExtensionObject is called with createIfMissing true. Through
        /// IExtensible, protobuf-net keeps fields read from the wire that this contract does not
        /// declare, so a read-then-write round trip does not drop them.
        /// </summary>
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// Travels on the wire as its integer value, so the numbers 0 to 2 must stay fixed.
        /// Reordering or renumbering the members would change how stored or received states decode.
        /// </summary>
        [global::ProtoBuf.ProtoContract()]
        public enum BusinessRuleState
        {
            DISABLED = 0,

            ENABLED = 1,

            BROKEN = 2,
        }

        private ulong? __pbn__rule_id;
        /// <summary>
        /// FixedSize writes the ulong as a fixed 8 bytes rather than a varint, so an id of 5 costs
        /// 8 bytes instead of 1. Large ids, however, never cost more than 8. Tag 1 and this format
        /// must match what the other side expects.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong rule_id
        {
            get { return __pbn__rule_id ?? default; }
            // The comparison reads the backing field, so setting 0 on an unset field stores it, an
            // event fires, and the field is written.
            set { if (__pbn__rule_id == value) return; __pbn__rule_id = value; OnPropertyChanged("rule_id"); }
        }
        /// <summary>
        /// Returns true as soon as any value is stored, including 0. A rule with id 0 that was set
        /// explicitly is therefore still written.
        /// </summary>
        public bool ShouldSerializerule_id() => __pbn__rule_id != null;
        /// <summary>
        /// Clears the value without calling OnPropertyChanged, unlike the setter, so listeners see
        /// no change when a field is reset.
        /// </summary>
        public void Resetrule_id() => __pbn__rule_id = null;

        private BusinessRule.BusinessRuleState? __pbn__state;
        /// <summary>
        /// An unset state reads as ENABLED, not as the enum's zero value DISABLED. Explicitly
        /// setting ENABLED on an unset field stores it, so it is written on save.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2), global::System.ComponentModel.DefaultValue(BusinessRule.BusinessRuleState.ENABLED)]
        public BusinessRule.BusinessRuleState state
        {
            get { return __pbn__state ?? BusinessRule.BusinessRuleState.ENABLED; }
            set { if (__pbn__state == value) return; __pbn__state = value; OnPropertyChanged("state"); }
        }
        /// <summary>
        /// Returns true whenever a state is stored, including ENABLED, even though ENABLED is what
        /// an unset state also reads as.
        /// </summary>
        public bool ShouldSerializestate() => __pbn__state != null;
        /// <summary>
        /// After a reset the getter reports ENABLED again, not the DISABLED that a stored 0 would
        /// give.
        /// </summary>
        public void Resetstate() => __pbn__state = null;

        private uint? __pbn__state_change_cooldown_time;
        /// <summary>
        /// Plain varint encoding: small values take few bytes, and the unsigned type rules out
        /// negative cooldowns.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3)]
        public uint state_change_cooldown_time
        {
            get { return __pbn__state_change_cooldown_time ?? default; }
            set { if (__pbn__state_change_cooldown_time == value) return; __pbn__state_change_cooldown_time = value; OnPropertyChanged("state_change_cooldown_time"); }
        }
        public bool ShouldSerializestate_change_cooldown_time() => __pbn__state_change_cooldown_time != null;
        public void Resetstate_change_cooldown_time() => __pbn__state_change_cooldown_time = null;
    }

    /// <summary>
    /// Carries only a zone id, built on the same unset-versus-default scheme as the other messages.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class RetailBusinessDataUpdate : SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        private ulong? __pbn__zone_id;
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong zone_id
        {
            // Zone 0 and "no zone sent" both read as 0 here. Use ShouldSerializezone_id to tell
            // them apart.
            get { return __pbn__zone_id ?? default; }
            set { if (__pbn__zone_id == value) return; __pbn__zone_id = value; OnPropertyChanged("zone_id"); }
        }
        public bool ShouldSerializezone_id() => __pbn__zone_id != null;
        public void Resetzone_id() => __pbn__zone_id = null;

    }

    /// <summary>
    /// Groups a unit's rent figures, alert flags and house description id under tags 1 to 7.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class RentalUnitBusinessDataUpdate : SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        private ulong? __pbn__zone_id;
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong zone_id
        {
            get { return __pbn__zone_id ?? default; }
            set { if (__pbn__zone_id == value) return; __pbn__zone_id = value; OnPropertyChanged("zone_id"); }
        }
        public bool ShouldSerializezone_id() => __pbn__zone_id != null;
        public void Resetzone_id() => __pbn__zone_id = null;

        /// <summary>
        /// Unsigned, so neither this nor max_rent can hold a negative amount.
        /// </summary>
        private uint? __pbn__overdue_rent;
        [global::ProtoBuf.ProtoMember(2)]
        public uint overdue_rent
        {
            get { return __pbn__overdue_rent ?? default; }
            set { if (__pbn__overdue_rent == value) return; __pbn__overdue_rent = value; OnPropertyChanged("overdue_rent"); }
        }
        public bool ShouldSerializeoverdue_rent() => __pbn__overdue_rent != null;
        public void Resetoverdue_rent() => __pbn__overdue_rent = null;

        private uint? __pbn__max_rent;
        [global::ProtoBuf.ProtoMember(3)]
        public uint max_rent
        {
            get { return __pbn__max_rent ?? default; }
            set { if (__pbn__max_rent == value) return; __pbn__max_rent = value; OnPropertyChanged("max_rent"); }
        }
        public bool ShouldSerializemax_rent() => __pbn__max_rent != null;
        public void Resetmax_rent() => __pbn__max_rent = null;

        private bool? __pbn__tenant_alert_visible;
        [global::ProtoBuf.ProtoMember(4)]
        public bool tenant_alert_visible
        {
            // An unset flag reads as false; setting false on an unset flag stores it, so a save
            // records an explicit false.
            get { return __pbn__tenant_alert_visible ?? default; }
            set { if (__pbn__tenant_alert_visible == value) return; __pbn__tenant_alert_visible = value; OnPropertyChanged("tenant_alert_visible"); }
        }
        public bool ShouldSerializetenant_alert_visible() => __pbn__tenant_alert_visible != null;
        public void Resettenant_alert_visible() => __pbn__tenant_alert_visible = null;

        private bool? __pbn__is_grace_period;
        [global::ProtoBuf.ProtoMember(5)]
        public bool is_grace_period
        {
            // Follows the same rule as tenant_alert_visible: an unset flag reads false, and an
            // explicit false is stored and written.
            get { return __pbn__is_grace_period ?? default; }
            set { if (__pbn__is_grace_period == value) return; __pbn__is_grace_period = value; OnPropertyChanged("is_grace_period"); }
        }
        public bool ShouldSerializeis_grace_period() => __pbn__is_grace_period != null;
        public void Resetis_grace_period() => __pbn__is_grace_period = null;

        private int? __pbn__unit_rating_alert_state;
        /// <summary>
        /// DefaultValue(0) matches the getter's fallback. A negative int is encoded as a
        /// sign-extended varint and so takes 10 bytes on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6), global::System.ComponentModel.DefaultValue(default(int))]
        public int unit_rating_alert_state
        {
            get { return __pbn__unit_rating_alert_state ?? default; }
            set { if (__pbn__unit_rating_alert_state == value) return; __pbn__unit_rating_alert_state = value; OnPropertyChanged("unit_rating_alert_state"); }
        }
        public bool ShouldSerializeunit_rating_alert_state() => __pbn__unit_rating_alert_state != null;
        public void Resetunit_rating_alert_state() => __pbn__unit_rating_alert_state = null;

        private ulong? __pbn__house_description_id;
        /// <summary>
        /// Fixed 8-byte encoding, like the other ulong ids in these messages.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong house_description_id
        {
            get { return __pbn__house_description_id ?? default; }
            set { if (__pbn__house_description_id == value) return; __pbn__house_description_id = value; OnPropertyChanged("house_description_id"); }
        }
        public bool ShouldSerializehouse_description_id() => __pbn__house_description_id != null;
        public void Resethouse_description_id() => __pbn__house_description_id = null;

    }

    /// <summary>
    /// Fields are declared out of tag order. Only the ProtoMember numbers decide the wire layout,
    /// not the source order.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class SmallBusinessDataUpdate : SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        private ulong? __pbn__sim_id;
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong sim_id
        {
            get { return __pbn__sim_id ?? default; }
            set { if (__pbn__sim_id == value) return; __pbn__sim_id = value; OnPropertyChanged("sim_id"); }
        }
        public bool ShouldSerializesim_id() => __pbn__sim_id != null;
        public void Resetsim_id() => __pbn__sim_id = null;

        /// <summary>
        /// Get-only and created empty, so the list is never null. Deserialization adds items into
        /// it, and adding or removing items raises no OnPropertyChanged.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3)]
        public global::System.Collections.Generic.List<EA.Draneto.Network.ClubConductRule> customer_rules { get; } = new();

        /// <summary>
        /// Same rules as customer_rules: never null, filled in place, no change notification for
        /// item edits.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4)]
        public global::System.Collections.Generic.List<EA.Draneto.Network.ClubCriteria> attendance_criteria { get; } = new();

        private string __pbn__description;
        [global::ProtoBuf.ProtoMember(2), global::System.ComponentModel.DefaultValue("")]
        public string description
        {
            // Unset reads as "". Because null and "" differ under ordinal comparison, assigning ""
            // to an unset field stores it, and an explicit empty description is then written.
            get { return __pbn__description ?? ""; }
            set { if (string.Equals(__pbn__description, value, global::System.StringComparison.Ordinal)) return; __pbn__description = value; OnPropertyChanged("description"); }
        }
        public bool ShouldSerializedescription() => __pbn__description != null;
        public void Resetdescription() => __pbn__description = null;

        private uint? __pbn__attendance_sale_mode;
        [global::ProtoBuf.ProtoMember(5)]
        public uint attendance_sale_mode
        {
            get { return __pbn__attendance_sale_mode ?? default; }
            // Unset reads 0, so a caller cannot tell mode 0 from an absent mode without
            // ShouldSerializeattendance_sale_mode.
            set { if (__pbn__attendance_sale_mode == value) return; __pbn__attendance_sale_mode = value; OnPropertyChanged("attendance_sale_mode"); }
        }
        public bool ShouldSerializeattendance_sale_mode() => __pbn__attendance_sale_mode != null;
        public void Resetattendance_sale_mode() => __pbn__attendance_sale_mode = null;

        /// <summary>
        /// Unlike the other fields, this array has no ShouldSerialize or Reset pair, and its getter
        /// can return null. Without IsPacked, each element is written as its own tagged 8-byte
        /// field, so three ids cost 3 × (1 tag byte + 8) = 27 bytes.
        /// </summary>
        private ulong[] _allowed_zone_ids;
        [global::ProtoBuf.ProtoMember(6, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong[] allowed_zone_ids
        {
            get { return _allowed_zone_ids; }
            // object.Equals compares array references. A new array with identical contents still
            // counts as a change, while editing elements of the current array in place calls
            // nothing.
            set { if (object.Equals(_allowed_zone_ids, value)) return; _allowed_zone_ids = value; OnPropertyChanged("allowed_zone_ids"); }
        }
    }
#endregion
}
