/*
 * Holds one business's saved state as a protobuf-net contract. Each scalar value sits in a
 * nullable backing field, where null means "not present", and its public property reads that as
 * zero or false. Each setter returns early when the value is equal; otherwise it stores the value
 * and calls OnPropertyChanged with the property's name. The paired ShouldSerialize and Reset
 * methods let protobuf-net write only present fields and let callers clear one. Nested message
 * members, a nested funds-category entry type and three get-only lists complete the contract, and
 * tags the class does not declare are kept in the extension object.
 */
using ProtoBuf;
using System.Collections.Generic;
namespace EA.Draneto.Network
{
  /// <summary>
  /// On the wire each member is identified by its ProtoMember tag, not by where it is declared. For
  /// example, total_open_hours (tag 22) is declared before vet_clinic_save_data (tag 19), and that
  /// order has no effect on reading or writing.
  /// </summary>
  [ProtoContract()]
  public class BusinessSaveData : SolneNia.Shared.BRADATOProtoBuf, IExtensible
  {
    /// <summary>
    /// Stores fields read from tags this class does not declare, so a decode-then-encode round trip
    /// writes them out again instead of dropping them.
    /// </summary>
    private IExtension __pbn__extensionData;
    /// <summary>
    /// Every nullable field here carries presence: null means the field was neither read from the
    /// wire nor assigned since construction or the last Reset call.
    /// </summary>
    private bool? __pbn__is_open;
    private int? __pbn__funds;
    private float? __pbn__markup;
    private EmployeeBusinessData __pbn__employee_payroll;
    private ulong? __pbn__open_time;
    private bool? __pbn__grand_opening;
    private int? __pbn__daily_revenue;
    private uint? __pbn__daily_items_sold;
    private uint? __pbn__lifetime_customers_served;
    private RestaurantSaveData __pbn__restaurant_save_data;
    private float? __pbn__star_rating_value;
    private uint? __pbn__session_customers_served;
    private ulong? __pbn__last_off_lot_update;
    private uint? __pbn__buff_bucket_size;
    private uint? __pbn__total_open_hours;
    private VetClinicSaveData __pbn__vet_clinic_save_data;
    private RentalUnitSaveData __pbn__rental_unit_save_data;
    private SmallBusinessSaveData __pbn__small_business_save_data;
    /// <summary>
    /// Explicit interface implementation that protobuf-net calls. The extension store is created
    /// lazily, and only when createIfMissing is true.
    /// </summary>
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    [ProtoMember(1)]
    public bool is_open
    {
      // Both an absent field and a stored false read as false here, so a caller must use
      // ShouldSerializeis_open to tell them apart.
      get { return __pbn__is_open ?? default(bool); }
      set
      {
        // The check compares the backing field, so on an absent field, assigning false stores it:
        // it is written and raises a notification. The numeric fields below behave the same way
        // when assigned 0.
        if (__pbn__is_open == value) return;
        var tmp = this;
        __pbn__is_open = value;
        tmp.OnPropertyChanged("is_open");
      }
    }

    /// <summary>
    /// protobuf-net finds ShouldSerialize methods by their name and writes tag 1 only when this
    /// returns true, so presence, not the value, decides whether the field is emitted.
    /// </summary>
    public bool ShouldSerializeis_open()
    {
      return __pbn__is_open != null;
    }

    /// <summary>
    /// Clears presence without calling OnPropertyChanged, so the getter falls back to false and no
    /// notification is raised. Every Reset method in this file behaves the same way.
    /// </summary>
    public void Resetis_open()
    {
      __pbn__is_open = null;
    }

    [ProtoMember(2)]
    public int funds
    {
      get { return __pbn__funds ?? default(int); }
      set
      {
        // This is a lifted comparison on int?. With 5 stored, assigning 5 returns here; with null
        // stored, assigning 5 compares unequal, so the value is stored and the notification is
        // raised.
        if (__pbn__funds == value) return;
        var tmp = this;
        __pbn__funds = value;
        tmp.OnPropertyChanged("funds");
      }
    }

    /// <summary>
    /// After funds = 0 on an absent field, this returns true, so a zero is written explicitly for
    /// tag 2 instead of the field being omitted.
    /// </summary>
    public bool ShouldSerializefunds()
    {
      return __pbn__funds != null;
    }

    public void Resetfunds()
    {
      __pbn__funds = null;
    }

    [ProtoMember(3)]
    public float markup
    {
      get { return __pbn__markup ?? default(float); }
      set
      {
        // NaN compares unequal to every value, itself included. Assigning float.NaN when NaN is
        // already stored therefore passes this check, stores it again and notifies each time;
        // star_rating_value behaves the same.
        if (__pbn__markup == value) return;
        var tmp = this;
        __pbn__markup = value;
        tmp.OnPropertyChanged("markup");
      }
    }

    public bool ShouldSerializemarkup()
    {
      return __pbn__markup != null;
    }

    public void Resetmarkup()
    {
      __pbn__markup = null;
    }

    /// <summary>
    /// Message-typed members have no ShouldSerialize or Reset pair. A null reference is how absence
    /// is expressed here, and protobuf-net writes nothing for a null member.
    /// </summary>
    [ProtoMember(4)]
    public EmployeeBusinessData employee_payroll
    {
      get { return __pbn__employee_payroll; }
      set
      {
        // Static object.Equals returns true when both values are null and returns false when only
        // one is null. For two non-null values it calls the first one's Equals, so whether a
        // different instance counts as a change depends on that type's equality.
        if (Equals(__pbn__employee_payroll, value)) return;
        var tmp = this;
        __pbn__employee_payroll = value;
        tmp.OnPropertyChanged("employee_payroll");
      }
    }

    [ProtoMember(5)]
    public ulong open_time
    {
      // An absent open_time reads as 0, the same as a stored 0.
      get { return __pbn__open_time ?? default(ulong); }
      set
      {
        if (__pbn__open_time == value) return;
        var tmp = this;
        __pbn__open_time = value;
        tmp.OnPropertyChanged("open_time");
      }
    }

    public bool ShouldSerializeopen_time()
    {
      return __pbn__open_time != null;
    }

    public void Resetopen_time()
    {
      __pbn__open_time = null;
    }

    [ProtoMember(6)]
    public bool grand_opening
    {
      get { return __pbn__grand_opening ?? default(bool); }
      set
      {
        if (__pbn__grand_opening == value) return;
        var tmp = this;
        __pbn__grand_opening = value;
        tmp.OnPropertyChanged("grand_opening");
      }
    }

    public bool ShouldSerializegrand_opening()
    {
      return __pbn__grand_opening != null;
    }

    public void Resetgrand_opening()
    {
      __pbn__grand_opening = null;
    }

    [ProtoMember(8)]
    public int daily_revenue
    {
      get { return __pbn__daily_revenue ?? default(int); }
      set
      {
        if (__pbn__daily_revenue == value) return;
        var tmp = this;
        __pbn__daily_revenue = value;
        tmp.OnPropertyChanged("daily_revenue");
      }
    }

    public bool ShouldSerializedaily_revenue()
    {
      return __pbn__daily_revenue != null;
    }

    public void Resetdaily_revenue()
    {
      __pbn__daily_revenue = null;
    }

    [ProtoMember(9)]
    public uint daily_items_sold
    {
      get { return __pbn__daily_items_sold ?? default(uint); }
      set
      {
        if (__pbn__daily_items_sold == value) return;
        var tmp = this;
        __pbn__daily_items_sold = value;
        tmp.OnPropertyChanged("daily_items_sold");
      }
    }

    public bool ShouldSerializedaily_items_sold()
    {
      return __pbn__daily_items_sold != null;
    }

    public void Resetdaily_items_sold()
    {
      __pbn__daily_items_sold = null;
    }

    [ProtoMember(10)]
    public uint lifetime_customers_served
    {
      get { return __pbn__lifetime_customers_served ?? default(uint); }
      set
      {
        if (__pbn__lifetime_customers_served == value) return;
        var tmp = this;
        __pbn__lifetime_customers_served = value;
        tmp.OnPropertyChanged("lifetime_customers_served");
      }
    }

    public bool ShouldSerializelifetime_customers_served()
    {
      return __pbn__lifetime_customers_served != null;
    }

    public void Resetlifetime_customers_served()
    {
      __pbn__lifetime_customers_served = null;
    }

    [ProtoMember(11)]
    public RestaurantSaveData restaurant_save_data
    {
      get { return __pbn__restaurant_save_data; }
      set
      {
        if (Equals(__pbn__restaurant_save_data, value)) return;
        var tmp = this;
        __pbn__restaurant_save_data = value;
        tmp.OnPropertyChanged("restaurant_save_data");
      }
    }

    [ProtoMember(12)]
    public float star_rating_value
    {
      get { return __pbn__star_rating_value ?? default(float); }
      set
      {
        if (__pbn__star_rating_value == value) return;
        var tmp = this;
        __pbn__star_rating_value = value;
        tmp.OnPropertyChanged("star_rating_value");
      }
    }

    public bool ShouldSerializestar_rating_value()
    {
      return __pbn__star_rating_value != null;
    }

    public void Resetstar_rating_value()
    {
      __pbn__star_rating_value = null;
    }

    [ProtoMember(15)]
    public uint session_customers_served
    {
      get { return __pbn__session_customers_served ?? default(uint); }
      set
      {
        if (__pbn__session_customers_served == value) return;
        var tmp = this;
        __pbn__session_customers_served = value;
        tmp.OnPropertyChanged("session_customers_served");
      }
    }

    public bool ShouldSerializesession_customers_served()
    {
      return __pbn__session_customers_served != null;
    }

    public void Resetsession_customers_served()
    {
      __pbn__session_customers_served = null;
    }

    [ProtoMember(17)]
    public ulong last_off_lot_update
    {
      get { return __pbn__last_off_lot_update ?? default(ulong); }
      set
      {
        if (__pbn__last_off_lot_update == value) return;
        var tmp = this;
        __pbn__last_off_lot_update = value;
        tmp.OnPropertyChanged("last_off_lot_update");
      }
    }

    public bool ShouldSerializelast_off_lot_update()
    {
      return __pbn__last_off_lot_update != null;
    }

    public void Resetlast_off_lot_update()
    {
      __pbn__last_off_lot_update = null;
    }

    [ProtoMember(18)]
    public uint buff_bucket_size
    {
      get { return __pbn__buff_bucket_size ?? default(uint); }
      set
      {
        if (__pbn__buff_bucket_size == value) return;
        var tmp = this;
        __pbn__buff_bucket_size = value;
        tmp.OnPropertyChanged("buff_bucket_size");
      }
    }

    public bool ShouldSerializebuff_bucket_size()
    {
      return __pbn__buff_bucket_size != null;
    }

    public void Resetbuff_bucket_size()
    {
      __pbn__buff_bucket_size = null;
    }

    [ProtoMember(22)]
    public uint total_open_hours
    {
      get { return __pbn__total_open_hours ?? default(uint); }
      set
      {
        if (__pbn__total_open_hours == value) return;
        var tmp = this;
        __pbn__total_open_hours = value;
        tmp.OnPropertyChanged("total_open_hours");
      }
    }

    public bool ShouldSerializetotal_open_hours()
    {
      return __pbn__total_open_hours != null;
    }

    public void Resettotal_open_hours()
    {
      __pbn__total_open_hours = null;
    }

    /// <summary>
    /// Nothing in this class makes vet_clinic_save_data, rental_unit_save_data,
    /// small_business_save_data and restaurant_save_data exclusive. Any number of them can be
    /// non-null at once, and each non-null one is written under its own tag.
    /// </summary>
    [ProtoMember(19)]
    public VetClinicSaveData vet_clinic_save_data
    {
      get { return __pbn__vet_clinic_save_data; }
      set
      {
        if (Equals(__pbn__vet_clinic_save_data, value)) return;
        var tmp = this;
        __pbn__vet_clinic_save_data = value;
        tmp.OnPropertyChanged("vet_clinic_save_data");
      }
    }

    [ProtoMember(20)]
    public RentalUnitSaveData rental_unit_save_data
    {
      get { return __pbn__rental_unit_save_data; }
      set
      {
        if (Equals(__pbn__rental_unit_save_data, value)) return;
        var tmp = this;
        __pbn__rental_unit_save_data = value;
        tmp.OnPropertyChanged("rental_unit_save_data");
      }
    }

    [ProtoMember(21)]
    public SmallBusinessSaveData small_business_save_data
    {
      get { return __pbn__small_business_save_data; }
      set
      {
        if (Equals(__pbn__small_business_save_data, value)) return;
        var tmp = this;
        __pbn__small_business_save_data = value;
        tmp.OnPropertyChanged("small_business_save_data");
      }
    }

    /// <summary>
    /// One element of funds_category_tracker_data, pairing a category number with an amount. It
    /// uses the same presence pattern as the outer class, and its tags 1 and 2 are scoped to this
    /// message, so they do not clash with the outer tags.
    /// </summary>
    [ProtoContract()]
    public class BusinessFundsCategoryEntry : SolneNia.Shared.BRADATOProtoBuf, IExtensible
    {
      private IExtension __pbn__extensionData;
      private uint? __pbn__funds_category;
      private int? __pbn__amount;
      IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      {
        return ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
      }

      [ProtoMember(1)]
      public uint funds_category
      {
        get { return __pbn__funds_category ?? default(uint); }
        set
        {
          // The same early-return check as the outer setters: assigning the value already stored
          // raises no notification.
          if (__pbn__funds_category == value) return;
          var tmp = this;
          __pbn__funds_category = value;
          tmp.OnPropertyChanged("funds_category");
        }
      }

      public bool ShouldSerializefunds_category()
      {
        return __pbn__funds_category != null;
      }

      public void Resetfunds_category()
      {
        __pbn__funds_category = null;
      }

      [ProtoMember(2)]
      public int amount
      {
        get { return __pbn__amount ?? default(int); }
        set
        {
          // Assigning 0 to an absent amount stores it, and ShouldSerializeamount then returns
          // true.
          if (__pbn__amount == value) return;
          var tmp = this;
          __pbn__amount = value;
          tmp.OnPropertyChanged("amount");
        }
      }

      public bool ShouldSerializeamount()
      {
        return __pbn__amount != null;
      }

      /// <summary>
      /// Returns amount to absent, so it reads as 0 and is not written, with no change
      /// notification.
      /// </summary>
      public void Resetamount()
      {
        __pbn__amount = null;
      }

    }

    /// <summary>
    /// This get-only list is created with the instance, so it is never null. Deserialization adds
    /// decoded entries to it rather than replacing it, and an empty list writes nothing for tag 7.
    /// Nothing here merges duplicates: two entries with the same funds_category stay as separate
    /// elements.
    /// </summary>
    [ProtoMember(7)]
    public List<BusinessFundsCategoryEntry> funds_category_tracker_data { get; } = new List<BusinessFundsCategoryEntry>();

    /// <summary>
    /// Follows the same get-only repeated-field pattern as tag 7. Deserializing into an instance
    /// that already holds elements appends the decoded ones after them.
    /// </summary>
    [ProtoMember(13)]
    public List<BusinessBuffBucketTotal> buff_bucket_totals { get; } = new List<BusinessBuffBucketTotal>();

    /// <summary>
    /// Follows the same pattern under tag 14. It is never null, and an empty list is simply omitted
    /// when the message is written.
    /// </summary>
    [ProtoMember(14)]
    public List<CustomerBusinessData> customer_data { get; } = new List<CustomerBusinessData>();

  }
}
