/*
 * Models a protobuf message that sets a business's state: identity, name, open flag, money, daily
 * and lifetime counts, review and icon data, nested update messages for restaurant, retail, vet
 * clinic, rental unit and small business data, and two repeated fields. Scalar and string members
 * keep a nullable slot with a ShouldSerialize and Reset pair, which protobuf-net uses to send only
 * the fields that were assigned. Nested messages and arrays have no such pair; they count as
 * present when their reference is not null. Every setter returns early when the new value equals
 * the slot, and otherwise stores the value and calls OnPropertyChanged with the member name.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using ProtoBuf;
using SolneNia.Shared;
using DRASANEX.Draneto.Network;

namespace EA.Draneto.Network;

[ProtoContract]
public class SetBusinessData : BRADATOProtoBuf, IExtensible
{
    /// <summary>
    /// Collects fields from incoming data whose numbers match no member here, such as number 8, so
    /// they survive being written back out.
    /// </summary>
    private IExtension __pbn__extensionData;
    private ulong? __pbn__zone_id;
    private string __pbn__name;
    private bool? __pbn__is_open;
    private int? __pbn__funds;
    private ReviewDataUpdate __pbn__review_data;
    private int? __pbn__net_profit;
    private ResourceKey __pbn__icon;
    private float? __pbn__markup_chosen;
    private ulong? __pbn__time_opened;
    private int? __pbn__daily_revenue;
    private int? __pbn__daily_items_sold;
    private int? __pbn__daily_outgoing_costs;
    private ulong? __pbn__open_time;
    private uint? __pbn__daily_customers_served;
    private bool? __pbn__minimum_employee_requirements_met;
    private ulong? __pbn__sim_id;
    private int? __pbn__default_dynamic_area_type;
    private uint? __pbn__total_open_hours;
    private uint? __pbn__total_customers_served;
    /// <summary>
    /// The array is held by reference. The setter's check compares references, not contents.
    /// </summary>
    private int[] __pbn__dynamic_area_types;
    private RestaurantBusinessDataUpdate __pbn__restaurant_data;
    private RetailBusinessDataUpdate __pbn__retail_data;
    private VetClinicBusinessDataUpdate __pbn__vet_clinic_data;
    private RentalUnitBusinessDataUpdate __pbn__rental_unit_data;
    private SmallBusinessDataUpdate __pbn__small_business_data;
    private ulong[] __pbn__allowed_zone_ids;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    /// <summary>
    /// FixedSize sends the id as eight bytes instead of a varint, the same as sim_id and
    /// allowed_zone_ids.
    /// </summary>
    [ProtoMember(1, DataFormat = DataFormat.FixedSize)]
    public ulong zone_id
    {
        get
        {
            return __pbn__zone_id.GetValueOrDefault();
        }
        set
        {
            var self = this;
            // This compares the slot, not the getter. On an unset message, assigning 0 stores it,
            // so the field is present and a change is raised.
            if (__pbn__zone_id == value)
            {
                return;
            }

            __pbn__zone_id = value;
            self.OnPropertyChanged("zone_id");
        }
    }
    /// <summary>
    /// protobuf-net calls this by name. It answers presence, so a stored 0 is still written.
    /// </summary>
    public bool ShouldSerializezone_id()
    {
        return __pbn__zone_id.HasValue;
    }
    public void Resetzone_id()
    {
        __pbn__zone_id = null;
    }

    /// <summary>
    /// An unset name and an assigned empty name both read back as ""; only ShouldSerializename
    /// tells the two apart.
    /// </summary>
    [ProtoMember(2)]
    [DefaultValue("")]
    public string name
    {
        get
        {
            return __pbn__name ?? "";
        }
        set
        {
            var self = this;
            // This compares the raw slot. Assigning an empty string to an unset name stores it,
            // marks it present and raises a change. Assigning null clears presence again.
            if (string.Equals(__pbn__name, value, StringComparison.Ordinal))
            {
                return;
            }

            __pbn__name = value;
            self.OnPropertyChanged("name");
        }
    }
    public bool ShouldSerializename()
    {
        return __pbn__name != null;
    }
    /// <summary>
    /// The getter returns "" afterwards, and no change is reported.
    /// </summary>
    public void Resetname()
    {
        __pbn__name = null;
    }

    /// <summary>
    /// A bool is sent as a one-byte varint when present.
    /// </summary>
    [ProtoMember(3)]
    public bool is_open
    {
        get
        {
            return __pbn__is_open.GetValueOrDefault();
        }
        set
        {
            var self = this;
            // Setting false on an unset message stores it, so false is sent.
            if (__pbn__is_open == value)
            {
                return;
            }

            __pbn__is_open = value;
            self.OnPropertyChanged("is_open");
        }
    }
    public bool ShouldSerializeis_open()
    {
        return __pbn__is_open.HasValue;
    }
    public void Resetis_open()
    {
        __pbn__is_open = null;
    }

    /// <summary>
    /// A signed varint without ZigZag, so a negative amount such as -1 takes ten bytes.
    /// </summary>
    [ProtoMember(4)]
    public int funds
    {
        get
        {
            return __pbn__funds.GetValueOrDefault();
        }
        set
        {
            var self = this;
            if (__pbn__funds == value)
            {
                return;
            }

            __pbn__funds = value;
            self.OnPropertyChanged("funds");
        }
    }
    public bool ShouldSerializefunds()
    {
        return __pbn__funds.HasValue;
    }
    public void Resetfunds()
    {
        __pbn__funds = null;
    }

    /// <summary>
    /// There is no ShouldSerialize pair: protobuf-net skips the field while the reference is null,
    /// and assigning null clears it.
    /// </summary>
    [ProtoMember(5)]
    public ReviewDataUpdate review_data
    {
        get
        {
            return __pbn__review_data;
        }
        set
        {
            var self = this;
            // If ReviewDataUpdate overrides Equals, an equal but separate instance is skipped
            // here. Otherwise only the same reference is skipped.
            if (object.Equals(__pbn__review_data, value))
            {
                return;
            }

            __pbn__review_data = value;
            self.OnPropertyChanged("review_data");
        }
    }

    /// <summary>
    /// A loss is stored as a negative int and costs ten bytes on the wire, like funds.
    /// </summary>
    [ProtoMember(6)]
    public int net_profit
    {
        get
        {
            return __pbn__net_profit.GetValueOrDefault();
        }
        set
        {
            var self = this;
            if (__pbn__net_profit == value)
            {
                return;
            }

            __pbn__net_profit = value;
            self.OnPropertyChanged("net_profit");
        }
    }
    public bool ShouldSerializenet_profit()
    {
        return __pbn__net_profit.HasValue;
    }
    public void Resetnet_profit()
    {
        __pbn__net_profit = null;
    }

    /// <summary>
    /// Number 7 is followed by 9 in this class; no member uses 8.
    /// </summary>
    [ProtoMember(7)]
    public ResourceKey icon
    {
        get
        {
            return __pbn__icon;
        }
        set
        {
            var self = this;
            // Same rule as review_data: an equal ResourceKey, as its own Equals defines it, raises
            // no change.
            if (object.Equals(__pbn__icon, value))
            {
                return;
            }

            __pbn__icon = value;
            self.OnPropertyChanged("icon");
        }
    }

    /// <summary>
    /// A float is written as four fixed bytes.
    /// </summary>
    [ProtoMember(9)]
    public float markup_chosen
    {
        get
        {
            return __pbn__markup_chosen.GetValueOrDefault();
        }
        set
        {
            var self = this;
            // A nullable float compares by float rules. Assigning NaN never matches, so every NaN
            // assignment stores again and raises a change. Assigning -0f when 0f is stored matches
            // and is skipped.
            if (__pbn__markup_chosen == value)
            {
                return;
            }

            __pbn__markup_chosen = value;
            self.OnPropertyChanged("markup_chosen");
        }
    }
    public bool ShouldSerializemarkup_chosen()
    {
        return __pbn__markup_chosen.HasValue;
    }
    public void Resetmarkup_chosen()
    {
        __pbn__markup_chosen = null;
    }

    /// <summary>
    /// Unlike zone_id, this ulong has no FixedSize, so it goes out as a varint whose length grows
    /// with the value.
    /// </summary>
    [ProtoMember(10)]
    public ulong time_opened
    {
        get
        {
            return __pbn__time_opened.GetValueOrDefault();
        }
        set
        {
            var self = this;
            if (__pbn__time_opened == value)
            {
                return;
            }

            __pbn__time_opened = value;
            self.OnPropertyChanged("time_opened");
        }
    }
    public bool ShouldSerializetime_opened()
    {
        return __pbn__time_opened.HasValue;
    }
    public void Resettime_opened()
    {
        __pbn__time_opened = null;
    }

    /// <summary>
    /// This and the next two daily counts share the same presence and change rules as funds.
    /// </summary>
    [ProtoMember(11)]
    public int daily_revenue
    {
        get
        {
            return __pbn__daily_revenue.GetValueOrDefault();
        }
        set
        {
            var self = this;
            if (__pbn__daily_revenue == value)
            {
                return;
            }

            __pbn__daily_revenue = value;
            self.OnPropertyChanged("daily_revenue");
        }
    }
    public bool ShouldSerializedaily_revenue()
    {
        return __pbn__daily_revenue.HasValue;
    }
    public void Resetdaily_revenue()
    {
        __pbn__daily_revenue = null;
    }

    /// <summary>
    /// A stored 0 is still sent, because ShouldSerializedaily_items_sold checks presence.
    /// </summary>
    [ProtoMember(12)]
    public int daily_items_sold
    {
        get
        {
            return __pbn__daily_items_sold.GetValueOrDefault();
        }
        set
        {
            var self = this;
            if (__pbn__daily_items_sold == value)
            {
                return;
            }

            __pbn__daily_items_sold = value;
            self.OnPropertyChanged("daily_items_sold");
        }
    }
    public bool ShouldSerializedaily_items_sold()
    {
        return __pbn__daily_items_sold.HasValue;
    }
    public void Resetdaily_items_sold()
    {
        __pbn__daily_items_sold = null;
    }

    /// <summary>
    /// Negative values cost ten bytes as a varint, like the other int fields.
    /// </summary>
    [ProtoMember(13)]
    public int daily_outgoing_costs
    {
        get
        {
            return __pbn__daily_outgoing_costs.GetValueOrDefault();
        }
        set
        {
            var self = this;
            if (__pbn__daily_outgoing_costs == value)
            {
                return;
            }

            __pbn__daily_outgoing_costs = value;
            self.OnPropertyChanged("daily_outgoing_costs");
        }
    }
    public bool ShouldSerializedaily_outgoing_costs()
    {
        return __pbn__daily_outgoing_costs.HasValue;
    }
    public void Resetdaily_outgoing_costs()
    {
        __pbn__daily_outgoing_costs = null;
    }

    /// <summary>
    /// A varint ulong, encoded like time_opened.
    /// </summary>
    [ProtoMember(14)]
    public ulong open_time
    {
        get
        {
            return __pbn__open_time.GetValueOrDefault();
        }
        set
        {
            var self = this;
            if (__pbn__open_time == value)
            {
                return;
            }

            __pbn__open_time = value;
            self.OnPropertyChanged("open_time");
        }
    }
    public bool ShouldSerializeopen_time()
    {
        return __pbn__open_time.HasValue;
    }
    public void Resetopen_time()
    {
        __pbn__open_time = null;
    }

    /// <summary>
    /// The number jumps from 14 to 17. Numbers 15 and 16 belong to restaurant_data and retail_data,
    /// declared further down.
    /// </summary>
    [ProtoMember(17)]
    public uint daily_customers_served
    {
        get
        {
            return __pbn__daily_customers_served.GetValueOrDefault();
        }
        set
        {
            var self = this;
            if (__pbn__daily_customers_served == value)
            {
                return;
            }

            __pbn__daily_customers_served = value;
            self.OnPropertyChanged("daily_customers_served");
        }
    }
    public bool ShouldSerializedaily_customers_served()
    {
        return __pbn__daily_customers_served.HasValue;
    }
    public void Resetdaily_customers_served()
    {
        __pbn__daily_customers_served = null;
    }

    /// <summary>
    /// Setting false on an unset message stores it, the same as is_open, so false is sent.
    /// </summary>
    [ProtoMember(18)]
    public bool minimum_employee_requirements_met
    {
        get
        {
            return __pbn__minimum_employee_requirements_met.GetValueOrDefault();
        }
        set
        {
            var self = this;
            if (__pbn__minimum_employee_requirements_met == value)
            {
                return;
            }

            __pbn__minimum_employee_requirements_met = value;
            self.OnPropertyChanged("minimum_employee_requirements_met");
        }
    }
    public bool ShouldSerializeminimum_employee_requirements_met()
    {
        return __pbn__minimum_employee_requirements_met.HasValue;
    }
    public void Resetminimum_employee_requirements_met()
    {
        __pbn__minimum_employee_requirements_met = null;
    }

    /// <summary>
    /// Numbered 21 between vet_clinic_data (19) and small_business_data (22), which are declared
    /// below.
    /// </summary>
    [ProtoMember(21, DataFormat = DataFormat.FixedSize)]
    public ulong sim_id
    {
        get
        {
            return __pbn__sim_id.GetValueOrDefault();
        }
        set
        {
            var self = this;
            if (__pbn__sim_id == value)
            {
                return;
            }

            __pbn__sim_id = value;
            self.OnPropertyChanged("sim_id");
        }
    }
    public bool ShouldSerializesim_id()
    {
        return __pbn__sim_id.HasValue;
    }
    public void Resetsim_id()
    {
        __pbn__sim_id = null;
    }

    /// <summary>
    /// This is the only scalar whose unset value reads as something other than 0 or empty.
    /// </summary>
    [ProtoMember(23)]
    [DefaultValue(-1)]
    public int default_dynamic_area_type
    {
        // An unset slot reads as -1, matching DefaultValue. After Resetdefault_dynamic_area_type
        // the getter returns -1 again.
        get
        {
            int? stored = __pbn__default_dynamic_area_type;
            if (!stored.HasValue)
            {
                return -1;
            }
            // This line runs only when the slot holds a value, so it returns that stored value.
            return stored.GetValueOrDefault();
        }
        set
        {
            var self = this;
            // Assigning -1 or 0 to an unset field stores it and marks it present.
            if (__pbn__default_dynamic_area_type == value)
            {
                return;
            }

            __pbn__default_dynamic_area_type = value;
            self.OnPropertyChanged("default_dynamic_area_type");
        }
    }
    /// <summary>
    /// Presence, not value, decides output: a stored -1 is written even though it equals what the
    /// getter shows when unset.
    /// </summary>
    public bool ShouldSerializedefault_dynamic_area_type()
    {
        return __pbn__default_dynamic_area_type.HasValue;
    }
    public void Resetdefault_dynamic_area_type()
    {
        __pbn__default_dynamic_area_type = null;
    }

    /// <summary>
    /// An unsigned varint; a uint can't hold a negative count.
    /// </summary>
    [ProtoMember(24)]
    public uint total_open_hours
    {
        get
        {
            return __pbn__total_open_hours.GetValueOrDefault();
        }
        set
        {
            var self = this;
            if (__pbn__total_open_hours == value)
            {
                return;
            }

            __pbn__total_open_hours = value;
            self.OnPropertyChanged("total_open_hours");
        }
    }
    public bool ShouldSerializetotal_open_hours()
    {
        return __pbn__total_open_hours.HasValue;
    }
    public void Resettotal_open_hours()
    {
        __pbn__total_open_hours = null;
    }

    /// <summary>
    /// The same presence and change rules as total_open_hours.
    /// </summary>
    [ProtoMember(25)]
    public uint total_customers_served
    {
        get
        {
            return __pbn__total_customers_served.GetValueOrDefault();
        }
        set
        {
            var self = this;
            if (__pbn__total_customers_served == value)
            {
                return;
            }

            __pbn__total_customers_served = value;
            self.OnPropertyChanged("total_customers_served");
        }
    }
    public bool ShouldSerializetotal_customers_served()
    {
        return __pbn__total_customers_served.HasValue;
    }
    public void Resettotal_customers_served()
    {
        __pbn__total_customers_served = null;
    }

    /// <summary>
    /// A null array writes nothing. Each element is an int varint, so a negative entry costs ten
    /// bytes.
    /// </summary>
    [ProtoMember(26)]
    public int[] dynamic_area_types
    {
        get
        {
            return __pbn__dynamic_area_types;
        }
        set
        {
            var self = this;
            // For arrays, object.Equals compares references. If you change an element in place and
            // assign the same array back, this returns without a change notice, while a new array
            // with equal contents raises one.
            if (object.Equals(__pbn__dynamic_area_types, value))
            {
                return;
            }

            __pbn__dynamic_area_types = value;
            self.OnPropertyChanged("dynamic_area_types");
        }
    }

    /// <summary>
    /// Declared after number 26 but numbered 15. The number, not the declaration order, identifies
    /// it on the wire.
    /// </summary>
    [ProtoMember(15)]
    public RestaurantBusinessDataUpdate restaurant_data
    {
        get
        {
            return __pbn__restaurant_data;
        }
        set
        {
            var self = this;
            // Uses the same reference or Equals rule as review_data. Assigning null removes the
            // nested message from the output.
            if (object.Equals(__pbn__restaurant_data, value))
            {
                return;
            }

            __pbn__restaurant_data = value;
            self.OnPropertyChanged("restaurant_data");
        }
    }

    /// <summary>
    /// Numbered 16; no ShouldSerialize pair, so presence is just a non-null reference.
    /// </summary>
    [ProtoMember(16)]
    public RetailBusinessDataUpdate retail_data
    {
        get
        {
            return __pbn__retail_data;
        }
        set
        {
            var self = this;
            if (object.Equals(__pbn__retail_data, value))
            {
                return;
            }

            __pbn__retail_data = value;
            self.OnPropertyChanged("retail_data");
        }
    }

    /// <summary>
    /// Numbered 19, between minimum_employee_requirements_met (18) and rental_unit_data (20).
    /// </summary>
    [ProtoMember(19)]
    public VetClinicBusinessDataUpdate vet_clinic_data
    {
        get
        {
            return __pbn__vet_clinic_data;
        }
        set
        {
            var self = this;
            if (object.Equals(__pbn__vet_clinic_data, value))
            {
                return;
            }

            __pbn__vet_clinic_data = value;
            self.OnPropertyChanged("vet_clinic_data");
        }
    }

    /// <summary>
    /// Numbered 20. Null leaves the field out, and the same instance assigned again is skipped.
    /// </summary>
    [ProtoMember(20)]
    public RentalUnitBusinessDataUpdate rental_unit_data
    {
        get
        {
            return __pbn__rental_unit_data;
        }
        set
        {
            var self = this;
            if (object.Equals(__pbn__rental_unit_data, value))
            {
                return;
            }

            __pbn__rental_unit_data = value;
            self.OnPropertyChanged("rental_unit_data");
        }
    }

    /// <summary>
    /// Numbered 22, between sim_id (21) and default_dynamic_area_type (23).
    /// </summary>
    [ProtoMember(22)]
    public SmallBusinessDataUpdate small_business_data
    {
        get
        {
            return __pbn__small_business_data;
        }
        set
        {
            var self = this;
            if (object.Equals(__pbn__small_business_data, value))
            {
                return;
            }

            __pbn__small_business_data = value;
            self.OnPropertyChanged("small_business_data");
        }
    }

    /// <summary>
    /// FixedSize writes each id as eight bytes. A null or empty array writes no elements.
    /// </summary>
    [ProtoMember(27, DataFormat = DataFormat.FixedSize)]
    public ulong[] allowed_zone_ids
    {
        get
        {
            return __pbn__allowed_zone_ids;
        }
        set
        {
            var self = this;
            // This is a reference check, so a new array with the same ids still raises a change,
            // while the same array edited in place does not.
            if (object.Equals(__pbn__allowed_zone_ids, value))
            {
                return;
            }

            __pbn__allowed_zone_ids = value;
            self.OnPropertyChanged("allowed_zone_ids");
        }
    }
}
