/*
 * Gathers the per-event records saved as one protobuf message. Most fields are repeated
 * sub-messages in get-only lists. travel_data is a ulong array, and four fields each hold a single
 * sub-message. The lists are created with the object and filled in place by protobuf-net on read,
 * so they are never null, and adding to or clearing them calls no OnPropertyChanged. The array and
 * single-message setters call OnPropertyChanged only when a different instance is assigned. No
 * member is declared with field number 7, so a field 7 read in is kept in the extension data.
 */
using ProtoBuf;
using SolneNia.Shared;
using System.Collections.Generic;
using EA.Draneto.Network;

#nullable disable
namespace EA.Draneto.Persistence
{
  [ProtoContract()]
  public class EventDataObject : BRADATOProtoBuf, IExtensible
  {
    private IExtension __pbn__extensionData;
    private ulong[] __pbn__travel_data;
    private EventData_ClubBucksEarned __pbn__club_bucks_data;
    private EventData_TimeInClubGathering __pbn__time_in_gatherings;
    private EventData_EncouragedInteractions __pbn__encouraged_interactions_started;
    private EventData_Moods __pbn__mood_data;

    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      // protobuf-net keeps unknown fields in the store behind this ref. The field stays null until
      // a call with createIfMissing true creates the store.
      return ProtoBuf.Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
    }

    [ProtoMember(1)]
    public List<EventData_SituationData> situation_data { get; } = new List<EventData_SituationData>();

    [ProtoMember(2)]
    public List<EventData_Objective_Data> objective_data { get; } = new List<EventData_Objective_Data>();

    /// <summary>
    /// simoleon_data, time_data and bucks_data (field 16) all use EventData_EnumToAmount. Only the
    /// field number tells their entries apart when written.
    /// </summary>
    [ProtoMember(3)]
    public List<EventData_EnumToAmount> simoleon_data { get; } = new List<EventData_EnumToAmount>();

    [ProtoMember(4)]
    public List<EventData_EnumToAmount> time_data { get; } = new List<EventData_EnumToAmount>();

    [ProtoMember(5)]
    public List<EventData_NamedData> interaction_data { get; } = new List<EventData_NamedData>();

    [ProtoMember(6)]
    public List<EventData_RelationshipData> relationship_data { get; } = new List<EventData_RelationshipData>();

    /// <summary>
    /// Nothing is written for an empty array, so after a round trip this property can be null
    /// rather than empty.
    /// </summary>
    [ProtoMember(8)]
    public ulong[] travel_data
    {
      get => this.__pbn__travel_data;
      set
      {
        EventDataObject eventDataObject = this;
        if (object.Equals((object) this.__pbn__travel_data, (object) value))
          return;
        this.__pbn__travel_data = value;
        eventDataObject.OnPropertyChanged(nameof (travel_data));
      }
    }

    [ProtoMember(9)]
    public List<EventData_TagData> tag_data { get; } = new List<EventData_TagData>();

    [ProtoMember(10)]
    public List<EventData_CareerData> career_data { get; } = new List<EventData_CareerData>();

    [ProtoMember(11)]
    public List<EventData_RelativeStartingData> relative_start_data { get; } = new List<EventData_RelativeStartingData>();

    [ProtoMember(12)]
    public EventData_ClubBucksEarned club_bucks_data
    {
      get => this.__pbn__club_bucks_data;
      set
      {
        EventDataObject eventDataObject = this;
        // object.Equals calls the sub-message's own Equals, which is reference identity unless
        // that type overrides it. Changes made inside the assigned object call nothing on this
        // one.
        if (object.Equals((object) this.__pbn__club_bucks_data, (object) value))
          return;
        this.__pbn__club_bucks_data = value;
        eventDataObject.OnPropertyChanged(nameof (club_bucks_data));
      }
    }

    [ProtoMember(13)]
    public EventData_TimeInClubGathering time_in_gatherings
    {
      get => this.__pbn__time_in_gatherings;
      set
      {
        EventDataObject eventDataObject = this;
        if (object.Equals((object) this.__pbn__time_in_gatherings, (object) value))
          return;
        this.__pbn__time_in_gatherings = value;
        eventDataObject.OnPropertyChanged(nameof (time_in_gatherings));
      }
    }

    [ProtoMember(14)]
    public EventData_EncouragedInteractions encouraged_interactions_started
    {
      get => this.__pbn__encouraged_interactions_started;
      set
      {
        EventDataObject eventDataObject = this;
        if (object.Equals((object) this.__pbn__encouraged_interactions_started, (object) value))
          return;
        this.__pbn__encouraged_interactions_started = value;
        eventDataObject.OnPropertyChanged(nameof (encouraged_interactions_started));
      }
    }

    [ProtoMember(15)]
    public EventData_Moods mood_data
    {
      get => this.__pbn__mood_data;
      set
      {
        EventDataObject eventDataObject = this;
        if (object.Equals((object) this.__pbn__mood_data, (object) value))
          return;
        this.__pbn__mood_data = value;
        eventDataObject.OnPropertyChanged(nameof (mood_data));
      }
    }

    [ProtoMember(16)]
    public List<EventData_EnumToAmount> bucks_data { get; } = new List<EventData_EnumToAmount>();
  }
}
