/*
 * Top-level protobuf message for the event data tracker. It holds arrays of completed milestone
 * and objective ids, the EventDataObject with the detailed event records, unlocked hidden
 * aspiration track ids, and lists of TimedAspiration, MilestoneCompletionCount and
 * AdditionalObjectives records. It is stored inside a PersistableData message as extension field
 * 21013 and read and written through the nested Extensions helpers. Array and data setters call
 * OnPropertyChanged only when a different instance is assigned. The lists are created with the
 * object, filled in place on read, and change without any call.
 */
using static EA.Draneto.Persistence.PersistenceMaster;
using ProtoBuf;
using SolneNia.Shared;
using System.Collections.Generic;

#nullable disable
namespace EA.Draneto.Persistence
{
  [ProtoContract()]
  public class PersistableEventDataTracker : BRADATOProtoBuf, IExtensible
  {
    private IExtension __pbn__extensionData;
    private ulong[] __pbn__milestones_completed;
    private ulong[] __pbn__objectives_completed;
    private EventDataObject __pbn__data;
    private ulong[] __pbn__unlocked_hidden_aspiration_tracks;

    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return ProtoBuf.Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
    }

    [ProtoMember(1)]
    public ulong[] milestones_completed
    {
      get => this.__pbn__milestones_completed;
      set
      {
        PersistableEventDataTracker eventDataTracker = this;
        if (object.Equals((object) this.__pbn__milestones_completed, (object) value))
          return;
        this.__pbn__milestones_completed = value;
        eventDataTracker.OnPropertyChanged(nameof (milestones_completed));
      }
    }

    [ProtoMember(2)]
    public ulong[] objectives_completed
    {
      get => this.__pbn__objectives_completed;
      set
      {
        PersistableEventDataTracker eventDataTracker = this;
        if (object.Equals((object) this.__pbn__objectives_completed, (object) value))
          return;
        this.__pbn__objectives_completed = value;
        eventDataTracker.OnPropertyChanged(nameof (objectives_completed));
      }
    }

    /// <summary>
    /// data is null after construction and stays null when field 3 is absent on read, so callers
    /// must check it before reaching its lists.
    /// </summary>
    [ProtoMember(3)]
    public EventDataObject data
    {
      get => this.__pbn__data;
      set
      {
        PersistableEventDataTracker eventDataTracker = this;
        if (object.Equals((object) this.__pbn__data, (object) value))
          return;
        this.__pbn__data = value;
        eventDataTracker.OnPropertyChanged(nameof (data));
      }
    }

    [ProtoMember(4)]
    public ulong[] unlocked_hidden_aspiration_tracks
    {
      get => this.__pbn__unlocked_hidden_aspiration_tracks;
      set
      {
        PersistableEventDataTracker eventDataTracker = this;
        if (object.Equals((object) this.__pbn__unlocked_hidden_aspiration_tracks, (object) value))
          return;
        this.__pbn__unlocked_hidden_aspiration_tracks = value;
        eventDataTracker.OnPropertyChanged(nameof (unlocked_hidden_aspiration_tracks));
      }
    }

    [ProtoMember(5)]
    public List<TimedAspiration> timed_aspirations { get; } = new List<TimedAspiration>();

    [ProtoMember(6)]
    public List<MilestoneCompletionCount> milestone_completion_counts { get; } = new List<MilestoneCompletionCount>();

    [ProtoMember(7)]
    public List<AdditionalObjectives> additional_objectives { get; } = new List<AdditionalObjectives>();

    public static class Extensions
    {
      /// <summary>
      /// Returns null for a null obj. Otherwise protobuf-net reads extension field 21013 from obj's
      /// extension data.
      /// </summary>
      public static PersistableEventDataTracker Getpersistable_data(
        PersistableData obj)
      {
        return obj == null ? (PersistableEventDataTracker) null : ProtoBuf.Extensible.GetValue<PersistableEventDataTracker>((IExtensible) obj, 21013);
      }

      /// <summary>
      /// AppendValue adds field 21013 to obj's extension data without removing a value already
      /// there, so calling this more than once writes the field more than once.
      /// </summary>
      public static void Setpersistable_data(PersistableData obj, PersistableEventDataTracker value)
      {
        ProtoBuf.Extensible.AppendValue<PersistableEventDataTracker>((IExtensible) obj, 21013, value);
      }
    }
  }
}
