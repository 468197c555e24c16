/*
 * Records one career's saved progress as a protobuf-net message of twelve optional scalar fields
 * on wire tags 1 to 12. Every field pairs a nullable backing store with a getter that reads absent
 * as 0 or false, a ShouldSerialize method that lets the serializer skip absent fields, and a Reset
 * method that returns a field to absent. Setters call OnPropertyChanged only when the stored value
 * changes. Fields with unknown tags are kept in extension data and written back out.
 */
namespace EA.Draneto.Persistence
{

  [global::ProtoBuf.ProtoContract()]
  public class CareerHistoryEntry : SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension __pbn__extensionData;
    /// <summary>
    /// Tag numbers, not property names, identify fields in stored data, so changing a number here
    /// makes earlier saves read into a different property or into extension data.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1)]
    public ulong career_uid
    {
      // Because absent reads as 0, callers cannot tell an unset uid from a stored 0 through this
      // getter; ShouldSerializecareer_uid shows which.
      get => __pbn__career_uid.GetValueOrDefault();
      set
      {
        // This compares the backing field, not the getter that reads an absent field as 0. So
        // setting 0 on a record lacking career_uid stores it and writes an explicit 0.
        if(__pbn__career_uid == value) return;
        __pbn__career_uid = value;
        OnPropertyChanged(nameof(career_uid));
      }
    }
    /// <summary>
    /// protobuf-net finds this method by the ShouldSerialize prefix plus the property name and
    /// omits the field when it returns false, so a reset field takes no bytes.
    /// </summary>
    public bool ShouldSerializecareer_uid() => __pbn__career_uid != null;
    /// <summary>
    /// Reset clears presence without calling OnPropertyChanged, so listeners get no notice of the
    /// clear.
    /// </summary>
    public void Resetcareer_uid() => __pbn__career_uid = null;
    private ulong? __pbn__career_uid;

    /// <summary>
    /// Without a DataFormat these integers use varint encoding: 5 takes one byte, 300 takes two,
    /// and a ulong at or above 2^63 takes ten.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2)]
    public ulong track_uid
    {
      get => __pbn__track_uid.GetValueOrDefault();
      set
      {
        if(__pbn__track_uid == value) return;
        __pbn__track_uid = value;
        OnPropertyChanged(nameof(track_uid));
      }
    }
    public bool ShouldSerializetrack_uid() => __pbn__track_uid != null;
    public void Resettrack_uid() => __pbn__track_uid = null;
    private ulong? __pbn__track_uid;

    [global::ProtoBuf.ProtoMember(3)]
    public uint track_level
    {
      get => __pbn__track_level.GetValueOrDefault();
      set
      {
        if(__pbn__track_level == value) return;
        __pbn__track_level = value;
        OnPropertyChanged(nameof(track_level));
      }
    }
    public bool ShouldSerializetrack_level() => __pbn__track_level != null;
    public void Resettrack_level() => __pbn__track_level = null;
    private uint? __pbn__track_level;

    [global::ProtoBuf.ProtoMember(4)]
    public uint user_display_level
    {
      get => __pbn__user_display_level.GetValueOrDefault();
      set
      {
        if(__pbn__user_display_level == value) return;
        __pbn__user_display_level = value;
        OnPropertyChanged(nameof(user_display_level));
      }
    }
    public bool ShouldSerializeuser_display_level() => __pbn__user_display_level != null;
    public void Resetuser_display_level() => __pbn__user_display_level = null;
    private uint? __pbn__user_display_level;

    /// <summary>
    /// The setter stores whatever is assigned with no range check, and being unsigned the field
    /// cannot hold a negative remainder.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5)]
    public ulong time_left
    {
      get => __pbn__time_left.GetValueOrDefault();
      set
      {
        if(__pbn__time_left == value) return;
        __pbn__time_left = value;
        OnPropertyChanged(nameof(time_left));
      }
    }
    public bool ShouldSerializetime_left() => __pbn__time_left != null;
    public void Resettime_left() => __pbn__time_left = null;
    private ulong? __pbn__time_left;

    /// <summary>
    /// Nothing here ties highest_level to track_level, so setting one never updates the other.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6)]
    public uint highest_level
    {
      get => __pbn__highest_level.GetValueOrDefault();
      set
      {
        if(__pbn__highest_level == value) return;
        __pbn__highest_level = value;
        OnPropertyChanged(nameof(highest_level));
      }
    }
    public bool ShouldSerializehighest_level() => __pbn__highest_level != null;
    public void Resethighest_level() => __pbn__highest_level = null;
    private uint? __pbn__highest_level;

    [global::ProtoBuf.ProtoMember(7)]
    public uint overmax_level
    {
      get => __pbn__overmax_level.GetValueOrDefault();
      set
      {
        if(__pbn__overmax_level == value) return;
        __pbn__overmax_level = value;
        OnPropertyChanged(nameof(overmax_level));
      }
    }
    public bool ShouldSerializeovermax_level() => __pbn__overmax_level != null;
    public void Resetovermax_level() => __pbn__overmax_level = null;
    private uint? __pbn__overmax_level;

    [global::ProtoBuf.ProtoMember(8)]
    public uint daily_pay
    {
      get => __pbn__daily_pay.GetValueOrDefault();
      set
      {
        if(__pbn__daily_pay == value) return;
        __pbn__daily_pay = value;
        OnPropertyChanged(nameof(daily_pay));
      }
    }
    public bool ShouldSerializedaily_pay() => __pbn__daily_pay != null;
    public void Resetdaily_pay() => __pbn__daily_pay = null;
    private uint? __pbn__daily_pay;

    /// <summary>
    /// days_worked and active_days_worked are independent counters; neither setter touches the
    /// other, so any relation between them holds only if callers maintain it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(9)]
    public uint days_worked
    {
      get => __pbn__days_worked.GetValueOrDefault();
      set
      {
        if(__pbn__days_worked == value) return;
        __pbn__days_worked = value;
        OnPropertyChanged(nameof(days_worked));
      }
    }
    public bool ShouldSerializedays_worked() => __pbn__days_worked != null;
    public void Resetdays_worked() => __pbn__days_worked = null;
    private uint? __pbn__days_worked;

    [global::ProtoBuf.ProtoMember(10)]
    public uint active_days_worked
    {
      get => __pbn__active_days_worked.GetValueOrDefault();
      set
      {
        if(__pbn__active_days_worked == value) return;
        __pbn__active_days_worked = value;
        OnPropertyChanged(nameof(active_days_worked));
      }
    }
    public bool ShouldSerializeactive_days_worked() => __pbn__active_days_worked != null;
    public void Resetactive_days_worked() => __pbn__active_days_worked = null;
    private uint? __pbn__active_days_worked;

    [global::ProtoBuf.ProtoMember(11)]
    public bool player_rewards_deferred
    {
      get => __pbn__player_rewards_deferred.GetValueOrDefault();
      set
      {
        // The same rule applies to this bool: assigning false to an absent field stores it, so it
        // is written.
        if(__pbn__player_rewards_deferred == value) return;
        __pbn__player_rewards_deferred = value;
        OnPropertyChanged(nameof(player_rewards_deferred));
      }
    }
    public bool ShouldSerializeplayer_rewards_deferred() => __pbn__player_rewards_deferred != null;
    public void Resetplayer_rewards_deferred() => __pbn__player_rewards_deferred = null;
    private bool? __pbn__player_rewards_deferred;

    [global::ProtoBuf.ProtoMember(12)]
    public uint schedule_shift_type
    {
      get => __pbn__schedule_shift_type.GetValueOrDefault();
      set
      {
        if(__pbn__schedule_shift_type == value) return;
        __pbn__schedule_shift_type = value;
        OnPropertyChanged(nameof(schedule_shift_type));
      }
    }
    public bool ShouldSerializeschedule_shift_type() => __pbn__schedule_shift_type != null;
    public void Resetschedule_shift_type() => __pbn__schedule_shift_type = null;
    private uint? __pbn__schedule_shift_type;

    /// <summary>
    /// GetExtensionObject hands protobuf-net the store for unknown fields, creating it only when
    /// createIfMissing is true, so records without such fields allocate nothing.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
  }

}
