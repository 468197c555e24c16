/*
 * Holds completed milestone and objective ids, an event data object and per-milestone completion
 * counts as protobuf fields 1 to 4. Setters store a value only when Object.Equals finds it
 * different, then call OnPropertyChanged with the property name. Unknown fields met while reading
 * are kept in the extension object.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Persistence;

[ProtoContract]
public class AccountEventDataTracker : BRADATOProtoBuf, IExtensible
{
  private IExtension __pbn__extensionData;
  private uint[] __pbn__milestones_completed;
  private uint[] __pbn__objectives_completed;
  private EventDataObject __pbn__data;

  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
  {
    return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
  }

  [ProtoMember(1)]
  public uint[] milestones_completed
  {
    get
    {
      return this.__pbn__milestones_completed;
    }

    set
    {
      // Arrays compare by reference here, so a new array with the same contents still counts as a
      // change.
      if (Object.Equals((object) this.__pbn__milestones_completed, (object) value))
        return;
      this.__pbn__milestones_completed = value;
      this.OnPropertyChanged(nameof (milestones_completed));
    }
  }

  [ProtoMember(2)]
  public uint[] objectives_completed
  {
    get
    {
      return this.__pbn__objectives_completed;
    }

    set
    {
      if (Object.Equals((object) this.__pbn__objectives_completed, (object) value))
        return;
      this.__pbn__objectives_completed = value;
      this.OnPropertyChanged(nameof (objectives_completed));
    }
  }

  [ProtoMember(3)]
  public EventDataObject data
  {
    get
    {
      return this.__pbn__data;
    }

    set
    {
      if (Object.Equals((object) this.__pbn__data, (object) value))
        return;
      this.__pbn__data = value;
      this.OnPropertyChanged(nameof (data));
    }
  }

  [ProtoMember(4)]
  public List<MilestoneCompletionCount> milestone_completion_counts { get; } = new List<MilestoneCompletionCount>();
}
