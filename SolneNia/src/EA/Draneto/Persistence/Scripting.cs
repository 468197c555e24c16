/*
 * Holds one household's gameplay save state as protobuf-net messages: amounts owed, timers, unlock
 * lists, per-lot and retail records, several nested trackers, and the highest medal earned per
 * situation. Each scalar field keeps a nullable backing value, so the serializer can tell a field
 * that was never set from one explicitly set to its fallback, through the paired ShouldSerialize
 * and Reset methods. Repeated message fields are read-only lists created with the object and
 * filled in place, while array and message fields are replaced whole through setters. Every setter
 * that stores a new value calls OnPropertyChanged from the base class, but Reset methods and list
 * edits do not. SituationEarnedMedals is the element type of one of those lists.
 */
namespace EA.Draneto.Persistence
{

  /// <summary>
  /// Root message. Fields are matched on the wire by the number in each ProtoMember, not by
  /// declaration order, so tags 3, 31 and 33 sitting ahead of lower numbers has no effect, while
  /// renumbering a member changes which stored field it reads. No member here claims tag 26, so
  /// input carrying tag 26 lands in the extension data rather than in a property.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public class GameplayHouseholdData : global::SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Starts null and is created on demand by the helper when createIfMissing is true. Fields with
    /// tags this contract does not declare are kept here, so they are written back out on the next
    /// save instead of being dropped.
    /// </summary>
    private global::ProtoBuf.IExtension __pbn__extensionData;
    /// <summary>
    /// Explicit interface implementation, reachable only through an IExtensible reference. The
    /// field is passed by ref so the helper can assign a newly created extension object into it.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    #region cheats_enabled
    /// <summary>
    /// Null means the field was absent on read or cleared by Reset. The getter then reports false,
    /// so reading the property alone cannot tell absent from an explicit false; only
    /// ShouldSerializecheats_enabled can.
    /// </summary>
    private bool? __pbn__cheats_enabled;
    [global::ProtoBuf.ProtoMember(1)]
    public bool cheats_enabled
    {
      get { return __pbn__cheats_enabled ?? default(bool); }
      // The guard compares the backing field, not the getter. Assigning false while the field is
      // absent stores it, so the value is written on save. The same holds for every nullable scalar
      // below whenever the assigned value equals its fallback.
      set { if (__pbn__cheats_enabled == value) return; __pbn__cheats_enabled = value; OnPropertyChanged("cheats_enabled"); }
    }
    /// <summary>
    /// protobuf-net looks for a method named ShouldSerialize plus the property name and writes the
    /// field only when it returns true, so presence, not the value, decides whether tag 1 is
    /// emitted.
    /// </summary>
    public bool ShouldSerializecheats_enabled() => __pbn__cheats_enabled != null;
    /// <summary>
    /// Clears presence by assigning the backing field directly rather than through the setter, so
    /// no OnPropertyChanged call is made; afterwards the getter reads false and tag 1 is omitted on
    /// save.
    /// </summary>
    public void Resetcheats_enabled() => __pbn__cheats_enabled = null;
    #endregion

    #region service_npc_records
    /// <summary>
    /// Readonly and created with the object, so the list is never null and cannot be swapped;
    /// decoded tag-3 entries are added to it. Adding or removing entries raises no change
    /// notification. Merging data into an instance that already holds entries appends to them, so
    /// duplicates are kept. An empty list writes nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::EA.Draneto.Persistence.ServiceNpcRecord> _service_npc_records = new global::System.Collections.Generic.List<global::EA.Draneto.Persistence.ServiceNpcRecord>();
    [global::ProtoBuf.ProtoMember(3)]
    public global::System.Collections.Generic.List<global::EA.Draneto.Persistence.ServiceNpcRecord> service_npc_records => _service_npc_records;
    #endregion

    #region owned_object_count
    /// <summary>
    /// Encoded as a varint, so small counts take few bytes; the getter reads 0 both when the field
    /// is absent and when 0 was stored.
    /// </summary>
    private uint? __pbn__owned_object_count;
    [global::ProtoBuf.ProtoMember(2)]
    public uint owned_object_count
    {
      get { return __pbn__owned_object_count ?? default(uint); }
      set { if (__pbn__owned_object_count == value) return; __pbn__owned_object_count = value; OnPropertyChanged("owned_object_count"); }
    }
    public bool ShouldSerializeowned_object_count() => __pbn__owned_object_count != null;
    /// <summary>
    /// Reset skips the setter's guard and notification. Example: setting 7 notifies, Reset then
    /// makes the getter read 0 silently, and setting 7 again notifies once more because null
    /// differs from 7.
    /// </summary>
    public void Resetowned_object_count() => __pbn__owned_object_count = null;
    #endregion

    #region delinquent_utilities
    /// <summary>
    /// Whole-array field with no ShouldSerialize method, and null on a new instance. The setter's
    /// object.Equals is a reference comparison for arrays, so assigning a new array with identical
    /// contents still notifies, while writing into an element of the current array neither notifies
    /// nor trips the guard.
    /// </summary>
    private uint[] _delinquent_utilities;
    [global::ProtoBuf.ProtoMember(4)]
    public uint[] delinquent_utilities
    {
      get { return _delinquent_utilities; }
      set { if (object.Equals(_delinquent_utilities, value)) return; _delinquent_utilities = value; OnPropertyChanged("delinquent_utilities"); }
    }
    #endregion

    #region can_deliver_bill
    private bool? __pbn__can_deliver_bill;
    [global::ProtoBuf.ProtoMember(5)]
    public bool can_deliver_bill
    {
      get { return __pbn__can_deliver_bill ?? default(bool); }
      set { if (__pbn__can_deliver_bill == value) return; __pbn__can_deliver_bill = value; OnPropertyChanged("can_deliver_bill"); }
    }
    public bool ShouldSerializecan_deliver_bill() => __pbn__can_deliver_bill != null;
    public void Resetcan_deliver_bill() => __pbn__can_deliver_bill = null;
    #endregion

    #region current_payment_owed
    /// <summary>
    /// Signed, so the value can go below zero. Under the default data format a negative long is
    /// written as a ten-byte varint, whereas small positive amounts take one or two bytes.
    /// </summary>
    private long? __pbn__current_payment_owed;
    [global::ProtoBuf.ProtoMember(6)]
    public long current_payment_owed
    {
      get { return __pbn__current_payment_owed ?? default(long); }
      set { if (__pbn__current_payment_owed == value) return; __pbn__current_payment_owed = value; OnPropertyChanged("current_payment_owed"); }
    }
    public bool ShouldSerializecurrent_payment_owed() => __pbn__current_payment_owed != null;
    public void Resetcurrent_payment_owed() => __pbn__current_payment_owed = null;
    #endregion

    #region bill_timer
    /// <summary>
    /// Absent and zero both read as 0 here and in the other timer fields below; only
    /// ShouldSerializebill_timer distinguishes a timer never stored from one stored as zero.
    /// </summary>
    private ulong? __pbn__bill_timer;
    [global::ProtoBuf.ProtoMember(7)]
    public ulong bill_timer
    {
      get { return __pbn__bill_timer ?? default(ulong); }
      set { if (__pbn__bill_timer == value) return; __pbn__bill_timer = value; OnPropertyChanged("bill_timer"); }
    }
    public bool ShouldSerializebill_timer() => __pbn__bill_timer != null;
    public void Resetbill_timer() => __pbn__bill_timer = null;
    #endregion

    #region shutoff_timer
    private ulong? __pbn__shutoff_timer;
    [global::ProtoBuf.ProtoMember(8)]
    public ulong shutoff_timer
    {
      get { return __pbn__shutoff_timer ?? default(ulong); }
      set { if (__pbn__shutoff_timer == value) return; __pbn__shutoff_timer = value; OnPropertyChanged("shutoff_timer"); }
    }
    public bool ShouldSerializeshutoff_timer() => __pbn__shutoff_timer != null;
    public void Resetshutoff_timer() => __pbn__shutoff_timer = null;
    #endregion

    #region warning_timer
    private ulong? __pbn__warning_timer;
    [global::ProtoBuf.ProtoMember(9)]
    public ulong warning_timer
    {
      get { return __pbn__warning_timer ?? default(ulong); }
      set { if (__pbn__warning_timer == value) return; __pbn__warning_timer = value; OnPropertyChanged("warning_timer"); }
    }
    public bool ShouldSerializewarning_timer() => __pbn__warning_timer != null;
    public void Resetwarning_timer() => __pbn__warning_timer = null;
    #endregion

    #region additional_bill_costs
    /// <summary>
    /// Same in-place list behaviour as service_npc_records, under tag 10: never null, appended to
    /// on read, no notification on edits.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::EA.Draneto.Persistence.AdditionalBillCost> _additional_bill_costs = new global::System.Collections.Generic.List<global::EA.Draneto.Persistence.AdditionalBillCost>();
    [global::ProtoBuf.ProtoMember(10)]
    public global::System.Collections.Generic.List<global::EA.Draneto.Persistence.AdditionalBillCost> additional_bill_costs => _additional_bill_costs;
    #endregion

    #region collection_data
    /// <summary>
    /// In-place list under tag 11; edits to it bypass OnPropertyChanged like the other list fields.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::EA.Draneto.Persistence.CollectionData> _collection_data = new global::System.Collections.Generic.List<global::EA.Draneto.Persistence.CollectionData>();
    [global::ProtoBuf.ProtoMember(11)]
    public global::System.Collections.Generic.List<global::EA.Draneto.Persistence.CollectionData> collection_data => _collection_data;
    #endregion

    #region put_bill_in_hidden_inventory
    private bool? __pbn__put_bill_in_hidden_inventory;
    [global::ProtoBuf.ProtoMember(12)]
    public bool put_bill_in_hidden_inventory
    {
      get { return __pbn__put_bill_in_hidden_inventory ?? default(bool); }
      set { if (__pbn__put_bill_in_hidden_inventory == value) return; __pbn__put_bill_in_hidden_inventory = value; OnPropertyChanged("put_bill_in_hidden_inventory"); }
    }
    public bool ShouldSerializeput_bill_in_hidden_inventory() => __pbn__put_bill_in_hidden_inventory != null;
    public void Resetput_bill_in_hidden_inventory() => __pbn__put_bill_in_hidden_inventory = null;
    #endregion

    #region billable_household_value
    private ulong? __pbn__billable_household_value;
    [global::ProtoBuf.ProtoMember(13)]
    public ulong billable_household_value
    {
      get { return __pbn__billable_household_value ?? default(ulong); }
      set { if (__pbn__billable_household_value == value) return; __pbn__billable_household_value = value; OnPropertyChanged("billable_household_value"); }
    }
    public bool ShouldSerializebillable_household_value() => __pbn__billable_household_value != null;
    public void Resetbillable_household_value() => __pbn__billable_household_value = null;
    #endregion

    #region highest_earned_situation_medals
    /// <summary>
    /// Holds SituationEarnedMedals entries under tag 14. The list itself enforces no uniqueness, so
    /// two entries can carry the same situation_id.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::EA.Draneto.Persistence.SituationEarnedMedals> _highest_earned_situation_medals = new global::System.Collections.Generic.List<global::EA.Draneto.Persistence.SituationEarnedMedals>();
    [global::ProtoBuf.ProtoMember(14)]
    public global::System.Collections.Generic.List<global::EA.Draneto.Persistence.SituationEarnedMedals> highest_earned_situation_medals => _highest_earned_situation_medals;
    #endregion

    #region build_buy_unlocks
    /// <summary>
    /// Stored under tag 15, separately from build_buy_unlock_list under tag 17; nothing in this
    /// class copies between them, so code reading one sees nothing written only to the other.
    /// </summary>
    private ulong[] _build_buy_unlocks;
    [global::ProtoBuf.ProtoMember(15)]
    public ulong[] build_buy_unlocks
    {
      get { return _build_buy_unlocks; }
      set { if (object.Equals(_build_buy_unlocks, value)) return; _build_buy_unlocks = value; OnPropertyChanged("build_buy_unlocks"); }
    }
    #endregion

    #region situation_scoring_enabled
    private bool? __pbn__situation_scoring_enabled;
    [global::ProtoBuf.ProtoMember(16)]
    [global::System.ComponentModel.DefaultValue(true)]
    public bool situation_scoring_enabled
    {
      // An absent field reads as true, matching the DefaultValue attribute, so turning scoring off
      // needs an explicit false. Assigning true to an absent field stores it, so it is written.
      get { return __pbn__situation_scoring_enabled ?? true; }
      set { if (__pbn__situation_scoring_enabled == value) return; __pbn__situation_scoring_enabled = value; OnPropertyChanged("situation_scoring_enabled"); }
    }
    /// <summary>
    /// Because presence decides writing, an explicit true is written while an absent field is not,
    /// although both read as true. Reset returns the property to reading true, not false.
    /// </summary>
    public bool ShouldSerializesituation_scoring_enabled() => __pbn__situation_scoring_enabled != null;
    public void Resetsituation_scoring_enabled() => __pbn__situation_scoring_enabled = null;
    #endregion

    #region build_buy_unlock_list
    /// <summary>
    /// Message-typed field. object.Equals defers to the type's own Equals, which is a reference
    /// comparison unless ResourceKeyList overrides it, so changing the current instance in place
    /// raises no notification. The getter returns null until something is assigned; nothing creates
    /// an instance on access.
    /// </summary>
    private global::EA.Draneto.Network.ResourceKeyList _build_buy_unlock_list;
    [global::ProtoBuf.ProtoMember(17)]
    public global::EA.Draneto.Network.ResourceKeyList build_buy_unlock_list
    {
      get { return _build_buy_unlock_list; }
      set { if (object.Equals(_build_buy_unlock_list, value)) return; _build_buy_unlock_list = value; OnPropertyChanged("build_buy_unlock_list"); }
    }
    #endregion

    #region retail_data
    private readonly global::System.Collections.Generic.List<global::EA.Draneto.Persistence.RetailData> _retail_data = new global::System.Collections.Generic.List<global::EA.Draneto.Persistence.RetailData>();
    [global::ProtoBuf.ProtoMember(18)]
    public global::System.Collections.Generic.List<global::EA.Draneto.Persistence.RetailData> retail_data => _retail_data;
    #endregion

    #region bucks_data
    private readonly global::System.Collections.Generic.List<global::EA.Draneto.Persistence.BucksData> _bucks_data = new global::System.Collections.Generic.List<global::EA.Draneto.Persistence.BucksData>();
    [global::ProtoBuf.ProtoMember(19)]
    public global::System.Collections.Generic.List<global::EA.Draneto.Persistence.BucksData> bucks_data => _bucks_data;
    #endregion

    #region additional_employee_slots
    /// <summary>
    /// Unsigned, so it cannot hold a negative adjustment; absent reads as 0.
    /// </summary>
    private uint? __pbn__additional_employee_slots;
    [global::ProtoBuf.ProtoMember(20)]
    public uint additional_employee_slots
    {
      get { return __pbn__additional_employee_slots ?? default(uint); }
      set { if (__pbn__additional_employee_slots == value) return; __pbn__additional_employee_slots = value; OnPropertyChanged("additional_employee_slots"); }
    }
    public bool ShouldSerializeadditional_employee_slots() => __pbn__additional_employee_slots != null;
    public void Resetadditional_employee_slots() => __pbn__additional_employee_slots = null;
    #endregion

    #region lot_unpaid_bill_data
    private readonly global::System.Collections.Generic.List<global::EA.Draneto.Persistence.LotUnpaidBillData> _lot_unpaid_bill_data = new global::System.Collections.Generic.List<global::EA.Draneto.Persistence.LotUnpaidBillData>();
    [global::ProtoBuf.ProtoMember(21)]
    public global::System.Collections.Generic.List<global::EA.Draneto.Persistence.LotUnpaidBillData> lot_unpaid_bill_data => _lot_unpaid_bill_data;
    #endregion

    #region home_world_id
    /// <summary>
    /// Varint-encoded, unlike the zone id below, so its size grows with magnitude.
    /// </summary>
    private ulong? __pbn__home_world_id;
    [global::ProtoBuf.ProtoMember(22)]
    public ulong home_world_id
    {
      get { return __pbn__home_world_id ?? default(ulong); }
      set { if (__pbn__home_world_id == value) return; __pbn__home_world_id = value; OnPropertyChanged("home_world_id"); }
    }
    public bool ShouldSerializehome_world_id() => __pbn__home_world_id != null;
    public void Resethome_world_id() => __pbn__home_world_id = null;
    #endregion

    #region last_played_home_zone_id
    private ulong? __pbn__last_played_home_zone_id;
    /// <summary>
    /// FixedSize writes fixed64, eight bytes every time. For comparison, 300 takes two bytes as a
    /// varint but eight here, while a value with its top bit set takes ten bytes as a varint.
    /// Changing the format changes the bytes written for tag 23.
    /// </summary>
    [global::ProtoBuf.ProtoMember(23, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public ulong last_played_home_zone_id
    {
      get { return __pbn__last_played_home_zone_id ?? default(ulong); }
      set { if (__pbn__last_played_home_zone_id == value) return; __pbn__last_played_home_zone_id = value; OnPropertyChanged("last_played_home_zone_id"); }
    }
    public bool ShouldSerializelast_played_home_zone_id() => __pbn__last_played_home_zone_id != null;
    public void Resetlast_played_home_zone_id() => __pbn__last_played_home_zone_id = null;
    #endregion

    #region home_zone_move_in_ticks
    private ulong? __pbn__home_zone_move_in_ticks;
    [global::ProtoBuf.ProtoMember(24)]
    public ulong home_zone_move_in_ticks
    {
      get { return __pbn__home_zone_move_in_ticks ?? default(ulong); }
      set { if (__pbn__home_zone_move_in_ticks == value) return; __pbn__home_zone_move_in_ticks = value; OnPropertyChanged("home_zone_move_in_ticks"); }
    }
    public bool ShouldSerializehome_zone_move_in_ticks() => __pbn__home_zone_move_in_ticks != null;
    public void Resethome_zone_move_in_ticks() => __pbn__home_zone_move_in_ticks = null;
    #endregion

    #region always_welcomed_sim_ids
    /// <summary>
    /// Each element is written as fixed64 under tag 25; the array is replaced whole and compared by
    /// reference, as with delinquent_utilities.
    /// </summary>
    private ulong[] _always_welcomed_sim_ids;
    [global::ProtoBuf.ProtoMember(25, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public ulong[] always_welcomed_sim_ids
    {
      get { return _always_welcomed_sim_ids; }
      set { if (object.Equals(_always_welcomed_sim_ids, value)) return; _always_welcomed_sim_ids = value; OnPropertyChanged("always_welcomed_sim_ids"); }
    }
    #endregion

    #region deliveries
    /// <summary>
    /// List under tag 31 whose element type comes from another namespace; the same append-on-read
    /// and no-notification rules apply as for the other lists.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::DRASANEX.Draneto.Persistence.Delivery> _deliveries = new global::System.Collections.Generic.List<global::DRASANEX.Draneto.Persistence.Delivery>();
    [global::ProtoBuf.ProtoMember(31)]
    public global::System.Collections.Generic.List<global::DRASANEX.Draneto.Persistence.Delivery> deliveries => _deliveries;
    #endregion

    #region household_milestone_tracker
    /// <summary>
    /// Message field under tag 27; like the other trackers it stays null until assigned, so readers
    /// must handle null.
    /// </summary>
    private global::EA.Draneto.Persistence.HouseholdMilestoneDataTracker _household_milestone_tracker;
    [global::ProtoBuf.ProtoMember(27)]
    public global::EA.Draneto.Persistence.HouseholdMilestoneDataTracker household_milestone_tracker
    {
      get { return _household_milestone_tracker; }
      set { if (object.Equals(_household_milestone_tracker, value)) return; _household_milestone_tracker = value; OnPropertyChanged("household_milestone_tracker"); }
    }
    #endregion

    #region missing_pet_tracker_data
    /// <summary>
    /// Null-until-assigned message field under tag 28; the setter notifies only when object.Equals
    /// finds a different instance or value.
    /// </summary>
    private global::EA.Draneto.Persistence.MissingPetTrackerData _missing_pet_tracker_data;
    [global::ProtoBuf.ProtoMember(28)]
    public global::EA.Draneto.Persistence.MissingPetTrackerData missing_pet_tracker_data
    {
      get { return _missing_pet_tracker_data; }
      set { if (object.Equals(_missing_pet_tracker_data, value)) return; _missing_pet_tracker_data = value; OnPropertyChanged("missing_pet_tracker_data"); }
    }
    #endregion

    #region laundry_data
    /// <summary>
    /// Message field under tag 29, replaced whole; edits inside the current instance are not seen
    /// by this class.
    /// </summary>
    private global::EA.Draneto.Persistence.LaundryData _laundry_data;
    [global::ProtoBuf.ProtoMember(29)]
    public global::EA.Draneto.Persistence.LaundryData laundry_data
    {
      get { return _laundry_data; }
      set { if (object.Equals(_laundry_data, value)) return; _laundry_data = value; OnPropertyChanged("laundry_data"); }
    }
    #endregion

    #region holiday_tracker
    /// <summary>
    /// Message field under tag 30, typed from the other namespace; null on a new instance.
    /// </summary>
    private global::DRASANEX.Draneto.Persistence.HolidayTracker _holiday_tracker;
    [global::ProtoBuf.ProtoMember(30)]
    public global::DRASANEX.Draneto.Persistence.HolidayTracker holiday_tracker
    {
      get { return _holiday_tracker; }
      set { if (object.Equals(_holiday_tracker, value)) return; _holiday_tracker = value; OnPropertyChanged("holiday_tracker"); }
    }
    #endregion

    #region current_bill_details
    /// <summary>
    /// In-place list under tag 33, declared ahead of tag 32 below with no effect on the wire.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::EA.Draneto.Persistence.CurrentBillDetail> _current_bill_details = new global::System.Collections.Generic.List<global::EA.Draneto.Persistence.CurrentBillDetail>();
    [global::ProtoBuf.ProtoMember(33)]
    public global::System.Collections.Generic.List<global::EA.Draneto.Persistence.CurrentBillDetail> current_bill_details => _current_bill_details;
    #endregion

    #region bill_utility_settings
    /// <summary>
    /// In-place list under tag 34; empty means nothing is written.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::EA.Draneto.Persistence.BillUtilitySettings> _bill_utility_settings = new global::System.Collections.Generic.List<global::EA.Draneto.Persistence.BillUtilitySettings>();
    [global::ProtoBuf.ProtoMember(34)]
    public global::System.Collections.Generic.List<global::EA.Draneto.Persistence.BillUtilitySettings> bill_utility_settings => _bill_utility_settings;
    #endregion

    #region object_preference_tracker
    /// <summary>
    /// Message field under tag 32; null until assigned, and replaced rather than merged by the
    /// setter.
    /// </summary>
    private global::EA.Draneto.Persistence.ObjectPreferenceTracker _object_preference_tracker;
    [global::ProtoBuf.ProtoMember(32)]
    public global::EA.Draneto.Persistence.ObjectPreferenceTracker object_preference_tracker
    {
      get { return _object_preference_tracker; }
      set { if (object.Equals(_object_preference_tracker, value)) return; _object_preference_tracker = value; OnPropertyChanged("object_preference_tracker"); }
    }
    #endregion

    #region repo_man_due_time
    /// <summary>
    /// Absent and zero both read as 0, so a caller that needs to know whether a due time was ever
    /// stored must ask ShouldSerializerepo_man_due_time.
    /// </summary>
    private ulong? __pbn__repo_man_due_time;
    [global::ProtoBuf.ProtoMember(35)]
    public ulong repo_man_due_time
    {
      get { return __pbn__repo_man_due_time ?? default(ulong); }
      set { if (__pbn__repo_man_due_time == value) return; __pbn__repo_man_due_time = value; OnPropertyChanged("repo_man_due_time"); }
    }
    public bool ShouldSerializerepo_man_due_time() => __pbn__repo_man_due_time != null;
    public void Resetrepo_man_due_time() => __pbn__repo_man_due_time = null;
    #endregion

    #region situation_new_entries
    private readonly global::System.Collections.Generic.List<global::EA.Draneto.Persistence.SituationNewEntry> _situation_new_entries = new global::System.Collections.Generic.List<global::EA.Draneto.Persistence.SituationNewEntry>();
    [global::ProtoBuf.ProtoMember(36)]
    public global::System.Collections.Generic.List<global::EA.Draneto.Persistence.SituationNewEntry> situation_new_entries => _situation_new_entries;
    #endregion

    #region gameplay_scenario_tracker
    /// <summary>
    /// Message field under tag 37, null until assigned.
    /// </summary>
    private global::EA.Draneto.Persistence.GameplayScenarioTrackerData _gameplay_scenario_tracker;
    [global::ProtoBuf.ProtoMember(37)]
    public global::EA.Draneto.Persistence.GameplayScenarioTrackerData gameplay_scenario_tracker
    {
      get { return _gameplay_scenario_tracker; }
      set { if (object.Equals(_gameplay_scenario_tracker, value)) return; _gameplay_scenario_tracker = value; OnPropertyChanged("gameplay_scenario_tracker"); }
    }
    #endregion

    #region story_progression_tracker
    /// <summary>
    /// Message field under tag 38, null until assigned; the setter compares with object.Equals
    /// before replacing.
    /// </summary>
    private global::EA.Draneto.Persistence.PersistableStoryProgressionTracker _story_progression_tracker;
    [global::ProtoBuf.ProtoMember(38)]
    public global::EA.Draneto.Persistence.PersistableStoryProgressionTracker story_progression_tracker
    {
      get { return _story_progression_tracker; }
      set { if (object.Equals(_story_progression_tracker, value)) return; _story_progression_tracker = value; OnPropertyChanged("story_progression_tracker"); }
    }
    #endregion

    #region non_housing_costs_owed
    /// <summary>
    /// One of two signed totals alongside housing_costs_owed and current_payment_owed; nothing in
    /// this class keeps them consistent, so code that updates one must update the others itself.
    /// </summary>
    private long? __pbn__non_housing_costs_owed;
    [global::ProtoBuf.ProtoMember(39)]
    public long non_housing_costs_owed
    {
      get { return __pbn__non_housing_costs_owed ?? default(long); }
      set { if (__pbn__non_housing_costs_owed == value) return; __pbn__non_housing_costs_owed = value; OnPropertyChanged("non_housing_costs_owed"); }
    }
    public bool ShouldSerializenon_housing_costs_owed() => __pbn__non_housing_costs_owed != null;
    public void Resetnon_housing_costs_owed() => __pbn__non_housing_costs_owed = null;
    #endregion

    #region housing_costs_owed
    /// <summary>
    /// Signed, like non_housing_costs_owed; negative values cost ten bytes on the wire under the
    /// default format.
    /// </summary>
    private long? __pbn__housing_costs_owed;
    [global::ProtoBuf.ProtoMember(40)]
    public long housing_costs_owed
    {
      get { return __pbn__housing_costs_owed ?? default(long); }
      set { if (__pbn__housing_costs_owed == value) return; __pbn__housing_costs_owed = value; OnPropertyChanged("housing_costs_owed"); }
    }
    public bool ShouldSerializehousing_costs_owed() => __pbn__housing_costs_owed != null;
    public void Resethousing_costs_owed() => __pbn__housing_costs_owed = null;
    #endregion

    #region rent_late_timer
    /// <summary>
    /// Timer stored under tag 41; 0 is both the fallback and a storable value.
    /// </summary>
    private ulong? __pbn__rent_late_timer;
    [global::ProtoBuf.ProtoMember(41)]
    public ulong rent_late_timer
    {
      get { return __pbn__rent_late_timer ?? default(ulong); }
      set { if (__pbn__rent_late_timer == value) return; __pbn__rent_late_timer = value; OnPropertyChanged("rent_late_timer"); }
    }
    public bool ShouldSerializerent_late_timer() => __pbn__rent_late_timer != null;
    public void Resetrent_late_timer() => __pbn__rent_late_timer = null;
    #endregion

    #region rent_warning_timer
    /// <summary>
    /// Timer under tag 42 with the same presence rules as the other ulong timers.
    /// </summary>
    private ulong? __pbn__rent_warning_timer;
    [global::ProtoBuf.ProtoMember(42)]
    public ulong rent_warning_timer
    {
      get { return __pbn__rent_warning_timer ?? default(ulong); }
      set { if (__pbn__rent_warning_timer == value) return; __pbn__rent_warning_timer = value; OnPropertyChanged("rent_warning_timer"); }
    }
    public bool ShouldSerializerent_warning_timer() => __pbn__rent_warning_timer != null;
    public void Resetrent_warning_timer() => __pbn__rent_warning_timer = null;
    #endregion

    #region sim_life_span_on_last_game_save
    /// <summary>
    /// Falls back to UNKNOWN (3), not to SHORT, which is the enum's zero, so a save without tag 43
    /// reads as UNKNOWN. Assigning UNKNOWN to a new instance stores it, so it is written even
    /// though it equals the fallback.
    /// </summary>
    private global::EA.Draneto.Persistence.GameplayHouseholdData.SimLifeSpan? __pbn__sim_life_span_on_last_game_save;
    [global::ProtoBuf.ProtoMember(43)]
    [global::System.ComponentModel.DefaultValue(GameplayHouseholdData.SimLifeSpan.UNKNOWN)]
    public global::EA.Draneto.Persistence.GameplayHouseholdData.SimLifeSpan sim_life_span_on_last_game_save
    {
      get { return __pbn__sim_life_span_on_last_game_save ?? EA.Draneto.Persistence.GameplayHouseholdData.SimLifeSpan.UNKNOWN; }
      set { if (__pbn__sim_life_span_on_last_game_save == value) return; __pbn__sim_life_span_on_last_game_save = value; OnPropertyChanged("sim_life_span_on_last_game_save"); }
    }
    public bool ShouldSerializesim_life_span_on_last_game_save() => __pbn__sim_life_span_on_last_game_save != null;
    public void Resetsim_life_span_on_last_game_save() => __pbn__sim_life_span_on_last_game_save = null;
    #endregion

    /// <summary>
    /// Written on the wire as its int value, so saves hold the numbers, not the names: renaming a
    /// member leaves stored data readable, but renumbering changes what existing saves decode to.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public enum SimLifeSpan : int
    {
      SHORT = 0,
      NORMAL = 1,
      LONG = 2,
      UNKNOWN = 3,
    }

  }

  /// <summary>
  /// Element type of highest_earned_situation_medals; each entry pairs a situation id with a medal
  /// value and keeps its own extension data for undeclared tags.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public class SituationEarnedMedals : global::SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Same role as the root's extension field: created on demand and kept so undeclared tags
    /// survive a load and save.
    /// </summary>
    private global::ProtoBuf.IExtension __pbn__extensionData;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    #region situation_id
    private ulong? __pbn__situation_id;
    /// <summary>
    /// Written as fixed64, always eight bytes, whatever the id's magnitude.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public ulong situation_id
    {
      get { return __pbn__situation_id ?? default(ulong); }
      set { if (__pbn__situation_id == value) return; __pbn__situation_id = value; OnPropertyChanged("situation_id"); }
    }
    public bool ShouldSerializesituation_id() => __pbn__situation_id != null;
    public void Resetsituation_id() => __pbn__situation_id = null;
    #endregion

    #region medal
    /// <summary>
    /// Varint-encoded; absent and a stored 0 both read as 0, so only ShouldSerializemedal shows
    /// whether a medal value was recorded.
    /// </summary>
    private uint? __pbn__medal;
    [global::ProtoBuf.ProtoMember(2)]
    public uint medal
    {
      get { return __pbn__medal ?? default(uint); }
      set { if (__pbn__medal == value) return; __pbn__medal = value; OnPropertyChanged("medal"); }
    }
    public bool ShouldSerializemedal() => __pbn__medal != null;
    public void Resetmedal() => __pbn__medal = null;
    #endregion

  }

}
