/*
 * Defines protobuf-net messages for small business data: daily and total income records, employee
 * rule lists, rows and a container for managing employees, and named rule presets with a message
 * that carries a list of them. Each class keeps unknown fields in an extension object and exposes
 * repeated fields as read-only lists created up front. Optional scalars use nullable backing
 * fields paired with ShouldSerialize and Reset methods, so presence rather than value decides what
 * is written. Every setter returns early on an equal value, and otherwise stores it and calls
 * OnPropertyChanged with the member's name.
 */
using ProtoBuf;
using System;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using System.ComponentModel;
using SolneNia.Shared;

#pragma warning disable CS1591
namespace EA.Draneto.Network
{
    [ProtoContract()]
    public class SmallBusinessIncomeData : BRADATOProtoBuf, IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        /// <summary>
        /// Sub-message fields are plain references with no ShouldSerialize pair, because
        /// protobuf-net does not write a null reference, so null stands for absent.
        /// </summary>
        private SmallBusinessIncomeRecord __pbn__current_day_business_income_record;
        private SmallBusinessIncomeRecord __pbn__total_business_income_record;
        private uint? __pbn__attendance_sale_mode_enum;
        private bool? __pbn__is_light_retail_enabled;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        [ProtoMember(1)]
        public SmallBusinessIncomeRecord current_day_business_income_record
        {
            get => __pbn__current_day_business_income_record;
            // object.Equals returns early for the same instance, for null on both sides, or when
            // the record type's own Equals reports a match; only then is the change notification
            // skipped.
            set { if (object.Equals(__pbn__current_day_business_income_record, value)) return; __pbn__current_day_business_income_record = value; OnPropertyChanged("current_day_business_income_record"); }
        }
        [ProtoMember(2)]
        public SmallBusinessIncomeRecord total_business_income_record
        {
            get => __pbn__total_business_income_record;
            set { if (object.Equals(__pbn__total_business_income_record, value)) return; __pbn__total_business_income_record = value; OnPropertyChanged("total_business_income_record"); }
        }

        [ProtoMember(3)]
        public uint attendance_sale_mode_enum
        {
            // Stored as a raw uint rather than an enum type, so any number read from the wire is
            // kept as it is; the getter gives 0 when the field is unset.
            get => __pbn__attendance_sale_mode_enum.GetValueOrDefault();
            set { if (__pbn__attendance_sale_mode_enum == value) return; __pbn__attendance_sale_mode_enum = value; OnPropertyChanged("attendance_sale_mode_enum"); }
        }
        public bool ShouldSerializeattendance_sale_mode_enum() => __pbn__attendance_sale_mode_enum != null;
        public void Resetattendance_sale_mode_enum() => __pbn__attendance_sale_mode_enum = null;

        /// <summary>
        /// ShouldSerializeis_light_retail_enabled tests only for null, so a value assigned
        /// explicitly, false included, still counts as present.
        /// </summary>
        [ProtoMember(4), DefaultValue(false)]
        public bool is_light_retail_enabled
        {
            get => __pbn__is_light_retail_enabled.GetValueOrDefault();
            set { if (__pbn__is_light_retail_enabled == value) return; __pbn__is_light_retail_enabled = value; OnPropertyChanged("is_light_retail_enabled"); }
        }
        public bool ShouldSerializeis_light_retail_enabled() => __pbn__is_light_retail_enabled != null;
        public void Resetis_light_retail_enabled() => __pbn__is_light_retail_enabled = null;
    }

    /// <summary>
    /// Counters default to 0 when absent. Setting 0 on an unset counter stores it, so it is
    /// serialized.
    /// </summary>
    [ProtoContract()]
    public class SmallBusinessIncomeRecord : BRADATOProtoBuf, IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        private uint? __pbn__customers_visited;
        private uint? __pbn__aggregate_customers_hours;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        [ProtoMember(1)]
        public uint customers_visited
        {
            get => __pbn__customers_visited.GetValueOrDefault();
            set { if (__pbn__customers_visited == value) return; __pbn__customers_visited = value; OnPropertyChanged("customers_visited"); }
        }
        public bool ShouldSerializecustomers_visited() => __pbn__customers_visited != null;
        public void Resetcustomers_visited() => __pbn__customers_visited = null;

        [ProtoMember(2)]
        public uint aggregate_customers_hours
        {
            get => __pbn__aggregate_customers_hours.GetValueOrDefault();
            set { if (__pbn__aggregate_customers_hours == value) return; __pbn__aggregate_customers_hours = value; OnPropertyChanged("aggregate_customers_hours"); }
        }
        public bool ShouldSerializeaggregate_customers_hours() => __pbn__aggregate_customers_hours != null;
        public void Resetaggregate_customers_hours() => __pbn__aggregate_customers_hours = null;

        /// <summary>
        /// Deserializing into an existing instance appends to this list instead of replacing it, so
        /// a reused record gathers entries from both reads.
        /// </summary>
        [ProtoMember(3)]
        public List<SingleRevenueRecord> records_by_revenue { get; } = new List<SingleRevenueRecord>();
    }

    [ProtoContract()]
    public class SmallBusinessEmployeeData : BRADATOProtoBuf, IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        private ulong? __pbn__employee_id;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// FixedSize writes the id as eight bytes (fixed64) instead of a varint, so its encoded
        /// size is the same for every value.
        /// </summary>
        [ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong employee_id
        {
            get => __pbn__employee_id.GetValueOrDefault();
            set { if (__pbn__employee_id == value) return; __pbn__employee_id = value; OnPropertyChanged("employee_id"); }
        }
        /// <summary>
        /// Because presence is tracked here, an id of 0 that was assigned is still written, while
        /// an unset id is left out.
        /// </summary>
        public bool ShouldSerializeemployee_id() => __pbn__employee_id != null;
        public void Resetemployee_id() => __pbn__employee_id = null;

        [ProtoMember(2)]
        public List<ClubConductRule> employee_rules { get; } = new List<ClubConductRule>();
    }

    [ProtoContract()]
    public class ManageSmallBusinessEmployeeRowData : BRADATOProtoBuf, IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        /// <summary>
        /// Required fields use a plain ulong with no unset state, so a 0 that was assigned cannot
        /// be told apart from one never assigned.
        /// </summary>
        private ulong __pbn__sim_id;
        private uint? __pbn__pay;
        private bool? __pbn__is_fake_payment_enabled;
        private ResourceKey __pbn__salary_icon;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// IsRequired makes protobuf-net always write field 1, even when sim_id is 0, and there is
        /// no ShouldSerialize method for it.
        /// </summary>
        [ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.FixedSize, IsRequired = true)]
        public ulong sim_id
        {
            get => __pbn__sim_id;
            set { if (__pbn__sim_id == value) return; __pbn__sim_id = value; OnPropertyChanged("sim_id"); }
        }
        [ProtoMember(2)]
        public uint pay
        {
            get => __pbn__pay.GetValueOrDefault();
            set { if (__pbn__pay == value) return; __pbn__pay = value; OnPropertyChanged("pay"); }
        }
        public bool ShouldSerializepay() => __pbn__pay != null;
        public void Resetpay() => __pbn__pay = null;

        /// <summary>
        /// Tags 5 and 6 are declared before 3 and 4; fields are matched on the wire by tag, not by
        /// member order, so the numbers must stay as they are for existing data to read back.
        /// </summary>
        [ProtoMember(5)]
        public bool is_fake_payment_enabled
        {
            get => __pbn__is_fake_payment_enabled.GetValueOrDefault();
            set { if (__pbn__is_fake_payment_enabled == value) return; __pbn__is_fake_payment_enabled = value; OnPropertyChanged("is_fake_payment_enabled"); }
        }
        public bool ShouldSerializeis_fake_payment_enabled() => __pbn__is_fake_payment_enabled != null;
        public void Resetis_fake_payment_enabled() => __pbn__is_fake_payment_enabled = null;

        [ProtoMember(6)]
        public ResourceKey salary_icon
        {
            get => __pbn__salary_icon;
            // salary_icon is a reference like the income records: null is not written, and
            // equality goes through object.Equals on ResourceKey.
            set { if (object.Equals(__pbn__salary_icon, value)) return; __pbn__salary_icon = value; OnPropertyChanged("salary_icon"); }
        }

        [ProtoMember(3)]
        public List<ManageEmployeeSkillData> skill_data { get; } = new List<ManageEmployeeSkillData>();

        /// <summary>
        /// Each row carries its own rule list, separate from the rules held in presets and in
        /// SmallBusinessEmployeeData.
        /// </summary>
        [ProtoMember(4)]
        public List<ClubConductRule> rules { get; } = new List<ClubConductRule>();
    }

    [ProtoContract()]
    public class ManageSmallBusinessEmployeesData : BRADATOProtoBuf, IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        private ulong __pbn__hiring_sim_id;
        private bool? __pbn__has_no_potential_employees;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// Same required, fixed64 layout as sim_id on the rows, so a hiring_sim_id of 0 is still
        /// written.
        /// </summary>
        [ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.FixedSize, IsRequired = true)]
        public ulong hiring_sim_id
        {
            get => __pbn__hiring_sim_id;
            set { if (__pbn__hiring_sim_id == value) return; __pbn__hiring_sim_id = value; OnPropertyChanged("hiring_sim_id"); }
        }

        /// <summary>
        /// Rows arrive in wire order; nothing here sorts them or removes duplicate sim_id values.
        /// </summary>
        [ProtoMember(2)]
        public List<ManageSmallBusinessEmployeeRowData> employees { get; } = new List<ManageSmallBusinessEmployeeRowData>();

        [ProtoMember(3), DefaultValue(false)]
        public bool has_no_potential_employees
        {
            get => __pbn__has_no_potential_employees.GetValueOrDefault();
            set { if (__pbn__has_no_potential_employees == value) return; __pbn__has_no_potential_employees = value; OnPropertyChanged("has_no_potential_employees"); }
        }
        /// <summary>
        /// Unset and false both read as false, but only a value that was assigned is written.
        /// </summary>
        public bool ShouldSerializehas_no_potential_employees() => __pbn__has_no_potential_employees != null;
        public void Resethas_no_potential_employees() => __pbn__has_no_potential_employees = null;
    }

    [ProtoContract()]
    public class BusinessRulePreset : BRADATOProtoBuf, IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        private string __pbn__name;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        [ProtoMember(1), DefaultValue("")]
        public string name
        {
            // An unset name reads as an empty string, but ShouldSerializename checks the backing
            // field, so an empty name that was assigned is written and an unset one is not.
            get => __pbn__name ?? "";
            // Ordinal comparison treats null and an empty string as different, so assigning "" to
            // an unset name stores it and raises the notification.
            set { if (string.Equals(__pbn__name, value, global::System.StringComparison.Ordinal)) return; __pbn__name = value; OnPropertyChanged("name"); }
        }
        public bool ShouldSerializename() => __pbn__name != null;
        public void Resetname() => __pbn__name = null;

        [ProtoMember(2)]
        public List<ClubConductRule> rules { get; } = new List<ClubConductRule>();
    }

    /// <summary>
    /// Carries only a list of presets as field 1, so a whole set of presets can be sent as one
    /// message; an empty list writes no field at all.
    /// </summary>
    [ProtoContract()]
    public class UpdateBusinessRulePresets : BRADATOProtoBuf, IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        [ProtoMember(1)]
        public List<BusinessRulePreset> presets { get; } = new List<BusinessRulePreset>();
    }
}
#pragma warning restore CS1591
