/*
 * Stores the state of one detective case as a protobuf-net message: two ids, two id arrays and a
 * start time, all encoded FixedSize as eight-byte values. The scalar fields track presence through
 * nullable backing stores and are skipped on write when absent, while a null or empty array writes
 * no elements. Array setters compare by reference on assignment. Unknown wire fields are kept in
 * extension data.
 */
namespace EA.Draneto.Persistence
{

  [global::ProtoBuf.ProtoContract()]
  public class DetectiveCareerData : SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension __pbn__extensionData;
    /// <summary>
    /// FixedSize costs eight bytes per id even for small values, but ids spread across the full
    /// 64-bit range would otherwise need up to ten varint bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public ulong active_criminal_sim_id
    {
      get => __pbn__active_criminal_sim_id.GetValueOrDefault();
      set
      {
        if(__pbn__active_criminal_sim_id == value) return;
        __pbn__active_criminal_sim_id = value;
        OnPropertyChanged(nameof(active_criminal_sim_id));
      }
    }
    public bool ShouldSerializeactive_criminal_sim_id() => __pbn__active_criminal_sim_id != null;
    public void Resetactive_criminal_sim_id() => __pbn__active_criminal_sim_id = null;
    private ulong? __pbn__active_criminal_sim_id;

    [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public ulong crime_scene_event_id
    {
      get => __pbn__crime_scene_event_id.GetValueOrDefault();
      set
      {
        if(__pbn__crime_scene_event_id == value) return;
        __pbn__crime_scene_event_id = value;
        OnPropertyChanged(nameof(crime_scene_event_id));
      }
    }
    public bool ShouldSerializecrime_scene_event_id() => __pbn__crime_scene_event_id != null;
    public void Resetcrime_scene_event_id() => __pbn__crime_scene_event_id = null;
    private ulong? __pbn__crime_scene_event_id;

    private ulong[] unusedClueIds;
    [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public ulong[] unused_clue_ids
    {
      get => unusedClueIds;
      set
      {
        // Equals on two arrays checks references, so moving a clue from one list to the other
        // needs a new array for each to call OnPropertyChanged; editing an element in place
        // changes the saved data silently.
        if(Equals(unusedClueIds, value)) return;
        unusedClueIds = value;
        OnPropertyChanged(nameof(unused_clue_ids));
      }
    }

    private ulong[] usedClueIds;
    [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public ulong[] used_clue_ids
    {
      get => usedClueIds;
      set
      {
        if(Equals(usedClueIds, value)) return;
        usedClueIds = value;
        OnPropertyChanged(nameof(used_clue_ids));
      }
    }

    /// <summary>
    /// The start time is stored raw in minutes as a fixed 64-bit value; this class does no
    /// conversion or check against any current time.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public ulong case_start_time_in_minutes
    {
      get => __pbn__case_start_time_in_minutes.GetValueOrDefault();
      set
      {
        // As with the ids above, assigning 0 while the start time is absent stores it, so it is
        // written.
        if(__pbn__case_start_time_in_minutes == value) return;
        __pbn__case_start_time_in_minutes = value;
        OnPropertyChanged(nameof(case_start_time_in_minutes));
      }
    }
    public bool ShouldSerializecase_start_time_in_minutes() => __pbn__case_start_time_in_minutes != null;
    public void Resetcase_start_time_in_minutes() => __pbn__case_start_time_in_minutes = null;
    private ulong? __pbn__case_start_time_in_minutes;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
  }

}
