/*
 * Holds one career event record as a protobuf-net message of four scalar fields and one id array,
 * each tied to a wire tag. Each scalar keeps a nullable backing field, so an unset value and an
 * explicit zero stay distinct: the getter reports both as zero, the ShouldSerialize method lets
 * the serializer skip an unset field, and Reset clears a field without a change notification.
 * Unknown fields read from the wire are kept in extension data and written back out.
 */
namespace EA.Draneto.Persistence
{

  [global::ProtoBuf.ProtoContract()]
  public class CareerEventData : SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension __pbn__extensionData;
    [global::ProtoBuf.ProtoMember(1)]
    public ulong career_event_id
    {
      get => __pbn__career_event_id.GetValueOrDefault();
      set
      {
        // Comparing the nullable field with the value means a first assignment of 0 still counts
        // as a change, and OnPropertyChanged runs only when the stored value actually differs.
        if(__pbn__career_event_id == value) return;
        __pbn__career_event_id = value;
        OnPropertyChanged(nameof(career_event_id));
      }
    }
    public bool ShouldSerializecareer_event_id() => __pbn__career_event_id != null;
    public void Resetcareer_event_id() => __pbn__career_event_id = null;
    private ulong? __pbn__career_event_id;

    /// <summary>
    /// FixedSize writes this id as eight bytes whatever its size, where the default varint would
    /// take one byte for 1 and ten bytes for any value at or above 2^63.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public ulong required_zone_id
    {
      get => __pbn__required_zone_id.GetValueOrDefault();
      set
      {
        if(__pbn__required_zone_id == value) return;
        __pbn__required_zone_id = value;
        OnPropertyChanged(nameof(required_zone_id));
      }
    }
    public bool ShouldSerializerequired_zone_id() => __pbn__required_zone_id != null;
    public void Resetrequired_zone_id() => __pbn__required_zone_id = null;
    private ulong? __pbn__required_zone_id;

    [global::ProtoBuf.ProtoMember(3)]
    public ulong event_situation_id
    {
      get => __pbn__event_situation_id.GetValueOrDefault();
      set
      {
        if(__pbn__event_situation_id == value) return;
        __pbn__event_situation_id = value;
        OnPropertyChanged(nameof(event_situation_id));
      }
    }
    public bool ShouldSerializeevent_situation_id() => __pbn__event_situation_id != null;
    public void Resetevent_situation_id() => __pbn__event_situation_id = null;
    private ulong? __pbn__event_situation_id;

    [global::ProtoBuf.ProtoMember(4)]
    public uint state
    {
      get => __pbn__state.GetValueOrDefault();
      set
      {
        if(__pbn__state == value) return;
        __pbn__state = value;
        OnPropertyChanged(nameof(state));
      }
    }
    public bool ShouldSerializestate() => __pbn__state != null;
    public void Resetstate() => __pbn__state = null;
    private uint? __pbn__state;

    private ulong[] tempHouseholdIds;
    [global::ProtoBuf.ProtoMember(5, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public ulong[] temp_household_ids
    {
      get => tempHouseholdIds;
      set
      {
        // Equals compares array references, so assigning a new array with the same contents still
        // counts as a change, while editing elements in place raises nothing.
        if(Equals(tempHouseholdIds, value)) return;
        tempHouseholdIds = value;
        OnPropertyChanged(nameof(temp_household_ids));
      }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
  }

}
