/*
 * Holds one catch-up window as a protobuf-net contract: an id, start and end times, an XP
 * multiplier and an enabled flag. Each scalar sits in a nullable backing field, so "never
 * assigned" differs from "assigned its default". Getters hide that difference by returning the
 * default, while the ShouldSerialize methods expose it to the serializer, which writes a scalar
 * only once it has been assigned. Setters store a value and call the base class's
 * OnPropertyChanged only when it differs from the backing field, and Reset methods return a field
 * to unassigned without any notification.
 */
namespace EA.Draneto.Network
{
    [global::ProtoBuf.ProtoContract()]
  public class CatchUpPeriod : SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Holds wire fields this contract does not declare, so protobuf-net can keep them; it is
    /// created on demand through GetExtensionObject.
    /// </summary>
    private global::ProtoBuf.IExtension __pbn__extensionData;

    [global::ProtoBuf.ProtoMember(1)]
    public uint catch_up_id
    {
      get => __pbn__catch_up_id ?? default;
      set {
        var that = this;
        if (__pbn__catch_up_id == value)
          return;
        this.__pbn__catch_up_id = value;
        that.OnPropertyChanged("catch_up_id");
      }
    }
    [global::ProtoBuf.ProtoMember(2)]
    public LocalizedDateAndTimeData start_date
    {
      get => __pbn__start_date;
      set {
        var that = this;
        // object.Equals treats two nulls or the same instance as equal and otherwise uses the
        // value's own Equals, so reassigning the current instance raises nothing.
        if (object.Equals((object) __pbn__start_date, (object) value))
          return;
        __pbn__start_date = value;
        that.OnPropertyChanged("start_date");
      }
    }
    [global::ProtoBuf.ProtoMember(3)]
    public LocalizedDateAndTimeData end_date
    {
      get => __pbn__end_date;
      set {
        var that = this;
        if (object.Equals((object) __pbn__end_date, (object) value))
          return;
        __pbn__end_date = value;
        that.OnPropertyChanged("end_date");
      }
    }
    [global::ProtoBuf.ProtoMember(4)]
    public float xp_multiplier
    {
      get => __pbn__xp_multiplier ?? default;
      set {
        var that = this;
        // Float comparison: assigning NaN never matches the stored value, so it stores and
        // notifies on every call, while assigning -0 over a stored 0 is ignored.
        if (__pbn__xp_multiplier == value)
          return;
        this.__pbn__xp_multiplier = value;
        that.OnPropertyChanged("xp_multiplier");
      }
    }
    [global::ProtoBuf.ProtoMember(5)]
    public bool is_enabled
    {
      // An unset flag reads as false. Setting false on it stores it.
      get => __pbn__is_enabled ?? default;
      set {
        var that = this;
        if (__pbn__is_enabled == value)
          return;
        this.__pbn__is_enabled = value;
        that.OnPropertyChanged("is_enabled");
      }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => global::ProtoBuf.Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
    public bool ShouldSerializecatch_up_id() => __pbn__catch_up_id != null;
    /// <summary>
    /// Clears the field so it is skipped on write and reads as 0 again; no change notification is
    /// raised.
    /// </summary>
    public void Resetcatch_up_id() => __pbn__catch_up_id = null;
    public bool ShouldSerializexp_multiplier() => __pbn__xp_multiplier != null;
    public void Resetxp_multiplier() => __pbn__xp_multiplier = null;
    public bool ShouldSerializeis_enabled() => __pbn__is_enabled != null;
    public void Resetis_enabled() => __pbn__is_enabled = null;
    
    private uint? __pbn__catch_up_id;
    private float? __pbn__xp_multiplier;
    private bool? __pbn__is_enabled;
    
    private LocalizedDateAndTimeData __pbn__start_date, __pbn__end_date;
  }
}
