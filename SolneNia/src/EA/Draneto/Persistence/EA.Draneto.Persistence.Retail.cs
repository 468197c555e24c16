/*
 * Holds one protobuf record of retail data: a zone id, employees, state flags and money figures,
 * plus repeated nested messages for payroll and funds categories. Scalars sit in nullable backing
 * fields, and their getters return the type's default while unset. protobuf-net uses each
 * ShouldSerialize method to write only assigned fields and each Reset method to clear them. Arrays
 * and message references have no guard and are written only when not null. Each type keeps unknown
 * tags in its extension object, so they go back out on save.
 */
using System.Collections.Generic;
using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Persistence;

[ProtoContract]
public class RetailData : BRADATOProtoBuf, IExtensible
{
    #region Backing Fields
    private IExtension _extensionData;
    private ulong? _retail_zone_id;
    /// <summary>
    /// Employee ids are held as a raw array. Assigning a new array swaps the reference, but changes
    /// made to the array's elements never pass through the setter.
    /// </summary>
    private ulong[] _employee_ids;
    private bool? _is_open;
    private float? _markup;
    private int? _funds;
    private MannequinSimData _employee_uniform_data_male;
    private MannequinSimData _employee_uniform_data_female;
    private ulong? _open_time;
    private bool? _grand_opening;
    private int? _daily_revenue;
    private int? _daily_items_sold;
    private int? _daily_employee_wages;
    private int? _daily_household_employee_wages;
    #endregion

    #region Constructor
    /// <summary>
    /// A new record has every optional field unset, so serializing it before any assignment writes
    /// no scalar fields.
    /// </summary>
    public RetailData()
    { }
    #endregion

    #region IExtensible
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        => Extensible.GetExtensionObject(ref _extensionData, createIfMissing);
    #endregion

    #region Public Properties
    /// <summary>
    /// FixedSize encodes the id as a fixed 64-bit field, always eight bytes on the wire, instead of
    /// a varint whose length grows with the value.
    /// </summary>
    [ProtoMember(1, DataFormat = DataFormat.FixedSize)]
    public ulong retail_zone_id
    {
        get => _retail_zone_id.GetValueOrDefault();
        // Assigning 0 while unset passes the guard, so the field is stored and written.
        set { if (_retail_zone_id != value) SetProperty(ref _retail_zone_id, value); }
    }

    public bool ShouldSerializeretail_zone_id() => _retail_zone_id != null;
    public void Resetretail_zone_id() => _retail_zone_id = null;

    /// <summary>
    /// Each element is written in the same fixed eight-byte form. A null array writes nothing, and
    /// an empty one writes no elements.
    /// </summary>
    [ProtoMember(2, DataFormat = DataFormat.FixedSize)]
    public ulong[] employee_ids
    {
        get => _employee_ids;
        set => SetProperty(ref _employee_ids, value);
    }

    [ProtoMember(3)]
    public bool is_open
    {
        get => _is_open.GetValueOrDefault();
        set { if (_is_open != value) SetProperty(ref _is_open, value); }
    }

    public bool ShouldSerializeis_open() => _is_open != null;
    public void Resetis_open() => _is_open = null;

    /// <summary>
    /// The guard compares floats with !=, and NaN never equals itself. So assigning NaN always
    /// reaches SetProperty, even when NaN is already stored.
    /// </summary>
    [ProtoMember(4)]
    public float markup
    {
        get => _markup.GetValueOrDefault();
        set { if (_markup != value) SetProperty(ref _markup, value); }
    }

    public bool ShouldSerializemarkup() => _markup != null;
    public void Resetmarkup() => _markup = null;

    /// <summary>
    /// Funds is signed. A negative value is written as a ten-byte varint, because protobuf
    /// sign-extends negative int32 values to 64 bits.
    /// </summary>
    [ProtoMember(5)]
    public int funds
    {
        get => _funds.GetValueOrDefault();
        set { if (_funds != value) SetProperty(ref _funds, value); }
    }

    public bool ShouldSerializefunds() => _funds != null;
    public void Resetfunds() => _funds = null;

    /// <summary>
    /// The two uniform records are separate nested messages, and a null one is left out of the
    /// output.
    /// </summary>
    [ProtoMember(6)]
    public MannequinSimData employee_uniform_data_male
    {
        get => _employee_uniform_data_male;
        set => SetProperty(ref _employee_uniform_data_male, value);
    }

    [ProtoMember(7)]
    public MannequinSimData employee_uniform_data_female
    {
        get => _employee_uniform_data_female;
        set => SetProperty(ref _employee_uniform_data_female, value);
    }

    [ProtoMember(9)]
    public ulong open_time
    {
        get => _open_time.GetValueOrDefault();
        set { if (_open_time != value) SetProperty(ref _open_time, value); }
    }

    public bool ShouldSerializeopen_time() => _open_time != null;
    public void Resetopen_time() => _open_time = null;

    [ProtoMember(10)]
    public bool grand_opening
    {
        get => _grand_opening.GetValueOrDefault();
        set { if (_grand_opening != value) SetProperty(ref _grand_opening, value); }
    }

    public bool ShouldSerializegrand_opening() => _grand_opening != null;
    public void Resetgrand_opening() => _grand_opening = null;

    /// <summary>
    /// The daily figures are signed ints. Setting any of them to 0 while unset stores it, so it is
    /// written to the file.
    /// </summary>
    [ProtoMember(12)]
    public int daily_revenue
    {
        get => _daily_revenue.GetValueOrDefault();
        set { if (_daily_revenue != value) SetProperty(ref _daily_revenue, value); }
    }

    public bool ShouldSerializedaily_revenue() => _daily_revenue != null;
    public void Resetdaily_revenue() => _daily_revenue = null;

    [ProtoMember(13)]
    public int daily_items_sold
    {
        get => _daily_items_sold.GetValueOrDefault();
        set { if (_daily_items_sold != value) SetProperty(ref _daily_items_sold, value); }
    }

    public bool ShouldSerializedaily_items_sold() => _daily_items_sold != null;
    public void Resetdaily_items_sold() => _daily_items_sold = null;

    [ProtoMember(14)]
    public int daily_employee_wages
    {
        get => _daily_employee_wages.GetValueOrDefault();
        set { if (_daily_employee_wages != value) SetProperty(ref _daily_employee_wages, value); }
    }

    public bool ShouldSerializedaily_employee_wages() => _daily_employee_wages != null;
    public void Resetdaily_employee_wages() => _daily_employee_wages = null;

    [ProtoMember(15)]
    public int daily_household_employee_wages
    {
        get => _daily_household_employee_wages.GetValueOrDefault();
        set { if (_daily_household_employee_wages != value) SetProperty(ref _daily_household_employee_wages, value); }
    }

    public bool ShouldSerializedaily_household_employee_wages() => _daily_household_employee_wages != null;
    public void Resetdaily_household_employee_wages() => _daily_household_employee_wages = null;

    /// <summary>
    /// The two lists take tags 8 and 11, which fall between the scalar tags. The tag, not the order
    /// of declaration, identifies each field. Both lists are created once with no setter, so
    /// reading a stream appends to them and they are never null.
    /// </summary>
    [ProtoMember(8)]
    public List<RetailDataPayroll> employee_payroll { get; } = new List<RetailDataPayroll>();

    [ProtoMember(11)]
    public List<RetailFundsCategoryEntry> funds_category_tracker_data { get; } = new List<RetailFundsCategoryEntry>();
    #endregion

    #region Nested Type(s)
    /// <summary>
    /// One payroll record: a sim id, a clock-in time, and a list of entries that each pair a career
    /// level with hours worked. Nothing here stops two records with the same sim id, or two entries
    /// with the same career level.
    /// </summary>
    [ProtoContract]
    public class RetailDataPayroll : BRADATOProtoBuf, IExtensible
    {
        #region Backing Fields
        private IExtension _extensionData;
        private ulong? _sim_id;
        private ulong? _clock_in_time;
        #endregion

        #region Constructor
        public RetailDataPayroll()
        { }
        #endregion

        #region IExtensible
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref _extensionData, createIfMissing);
        #endregion

        #region Public Properties
        [ProtoMember(1, DataFormat = DataFormat.FixedSize)]
        public ulong sim_id
        {
            get => _sim_id.GetValueOrDefault();
            set { if (_sim_id != value) SetProperty(ref _sim_id, value); }
        }

        public bool ShouldSerializesim_id() => _sim_id != null;
        public void Resetsim_id() => _sim_id = null;

        /// <summary>
        /// Unlike sim_id, the clock-in time uses the default varint form, so small values take
        /// fewer bytes.
        /// </summary>
        [ProtoMember(2)]
        public ulong clock_in_time
        {
            get => _clock_in_time.GetValueOrDefault();
            set { if (_clock_in_time != value) SetProperty(ref _clock_in_time, value); }
        }

        public bool ShouldSerializeclock_in_time() => _clock_in_time != null;
        public void Resetclock_in_time() => _clock_in_time = null;

        [ProtoMember(3)]
        public List<RetailDataPayrollEntry> payroll_data { get; } = new List<RetailDataPayrollEntry>();
        #endregion

        #region Nested Type(s)
        /// <summary>
        /// It declares no constructor, so the compiler's public parameterless one lets the
        /// serializer create instances.
        /// </summary>
        [ProtoContract]
        public class RetailDataPayrollEntry : BRADATOProtoBuf, IExtensible
        {
            #region Backing Fields
            private IExtension _extensionData;
            private ulong? _career_level_guid;
            private double? _hours_worked;
            #endregion

            #region IExtensible
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
                => Extensible.GetExtensionObject(ref _extensionData, createIfMissing);
            #endregion

            #region Public Properties
            [ProtoMember(1, DataFormat = DataFormat.FixedSize)]
            public ulong career_level_guid
            {
                get => _career_level_guid.GetValueOrDefault();
                set { if (_career_level_guid != value) SetProperty(ref _career_level_guid, value); }
            }

            public bool ShouldSerializecareer_level_guid() => _career_level_guid != null;
            public void Resetcareer_level_guid() => _career_level_guid = null;

            /// <summary>
            /// The same NaN rule as markup applies here: assigning NaN always passes the guard.
            /// </summary>
            [ProtoMember(2)]
            public double hours_worked
            {
                get => _hours_worked.GetValueOrDefault();
                set { if (_hours_worked != value) SetProperty(ref _hours_worked, value); }
            }

            public bool ShouldSerializehours_worked() => _hours_worked != null;
            public void Resethours_worked() => _hours_worked = null;
            #endregion
        }
        #endregion
    }

    /// <summary>
    /// Pairs a category number with a signed amount. The list may hold the same category more than
    /// once, since nothing here merges entries.
    /// </summary>
    [ProtoContract]
    public class RetailFundsCategoryEntry : BRADATOProtoBuf, IExtensible
    {
        #region Backing Fields
        private IExtension _extensionData;
        private uint? _funds_category;
        private int? _amount;
        #endregion

        #region Constructor
        public RetailFundsCategoryEntry()
        { }
        #endregion

        #region IExtensible
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref _extensionData, createIfMissing);
        #endregion

        #region Public Properties
        [ProtoMember(1)]
        public uint funds_category
        {
            get => _funds_category.GetValueOrDefault();
            set { if (_funds_category != value) SetProperty(ref _funds_category, value); }
        }

        public bool ShouldSerializefunds_category() => _funds_category != null;
        public void Resetfunds_category() => _funds_category = null;

        [ProtoMember(2)]
        public int amount
        {
            get => _amount.GetValueOrDefault();
            set { if (_amount != value) SetProperty(ref _amount, value); }
        }

        public bool ShouldSerializeamount() => _amount != null;
        public void Resetamount() => _amount = null;
        #endregion
    }
    #endregion
}
