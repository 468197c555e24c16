/*
 * Defines two protobuf-net messages for preparation tasks. PrepTaskData describes one task by
 * name, icon, tooltip and a completion flag. PrepTaskUpdate carries a sim id, a required gig uid
 * and a list of those tasks. Optional scalars keep nullable backing fields whose presence drives
 * ShouldSerialize{name}, while reference fields are absent when null. Setters store only on change
 * and call OnPropertyChanged, and each message keeps unknown wire fields in its own extension
 * object.
 */
using global::System;
using global::System.Collections;
using global::System.Collections.Concurrent;
using global::System.Collections.Generic;
using global::System.ComponentModel;
using global::System.IO;
using global::System.Runtime.CompilerServices;
using global::System.Runtime.InteropServices;
using global::System.Threading;
using global::System.Threading.Tasks;
using global::ProtoBuf;
using global::ProtoBuf.Meta;
using global::SolneNia.Shared;

namespace EA.Draneto.Network
{
  [ProtoContract]
  public class PrepTaskData : BRADATOProtoBuf, IExtensible
  {
    private IExtension __pbn__extensionData;
    /// <summary>
    /// The two LocalizedString fields and the ResourceKey are held by reference and compared with
    /// object.Equals. A setter notifies only when the new object is not equal to the stored one,
    /// and null means the field is not written.
    /// </summary>
    private LocalizedString __pbn__task_name;
    private ResourceKey __pbn__task_icon;
    private bool? __pbn__is_completed;
    private LocalizedString __pbn__task_tooltip;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
    }

    [ProtoMember(1)]
    public LocalizedString task_name
    {
      get
      {
        return this.__pbn__task_name;
      }
      set
      {
        if (object.Equals((object) this.__pbn__task_name, (object) value))
          return;
        this.__pbn__task_name = value;
        this.OnPropertyChanged(nameof (task_name));
      }
    }

    [ProtoMember(2)]
    public ResourceKey task_icon
    {
      get
      {
        return this.__pbn__task_icon;
      }
      set
      {
        if (object.Equals((object) this.__pbn__task_icon, (object) value))
          return;
        this.__pbn__task_icon = value;
        this.OnPropertyChanged(nameof (task_icon));
      }
    }

    [ProtoMember(3)]
    public bool is_completed
    {
      get
      {
        // Unset reads as false, so only ShouldSerializeis_completed shows whether the flag was
        // ever given.
        bool? nullable = this.__pbn__is_completed;
        if (!nullable.HasValue)
          return false;
        return nullable.GetValueOrDefault();
      }
      set
      {
        // Assigning false to an unset is_completed stores it, so an incomplete task is written with
        // this field as false.
        if (this.__pbn__is_completed == value)
          return;
        this.__pbn__is_completed = new bool?(value);
        this.OnPropertyChanged(nameof (is_completed));
      }
    }

    public bool ShouldSerializeis_completed()
    {
      return this.__pbn__is_completed.HasValue;
    }

    public void Resetis_completed()
    {
      this.__pbn__is_completed = new bool?();
    }

    [ProtoMember(4)]
    public LocalizedString task_tooltip
    {
      get
      {
        return this.__pbn__task_tooltip;
      }
      set
      {
        if (object.Equals((object) this.__pbn__task_tooltip, (object) value))
          return;
        this.__pbn__task_tooltip = value;
        this.OnPropertyChanged(nameof (task_tooltip));
      }
    }
  }

  [ProtoContract]
  public class PrepTaskUpdate : BRADATOProtoBuf, IExtensible
  {
    private IExtension __pbn__extensionData;
    private ulong? __pbn__sim_id;
    /// <summary>
    /// Not nullable because gig_uid is required: it has no unset state, and a new message holds 0.
    /// </summary>
    private ulong __pbn__gig_uid;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
    }

    /// <summary>
    /// FixedSize writes the id as an 8-byte fixed64 instead of a varint, so an id of 5 takes 8
    /// bytes rather than 1. Changing DataFormat changes the wire type and breaks reading data
    /// written the other way.
    /// </summary>
    [ProtoMember(1, DataFormat = DataFormat.FixedSize)]
    public ulong sim_id
    {
      get
      {
        ulong? nullable = this.__pbn__sim_id;
        if (!nullable.HasValue)
          return 0;
        return nullable.GetValueOrDefault();
      }
      set
      {
        if ((long?) this.__pbn__sim_id == (long) value)
          return;
        this.__pbn__sim_id = new ulong?(value);
        this.OnPropertyChanged(nameof (sim_id));
      }
    }

    public bool ShouldSerializesim_id()
    {
      return this.__pbn__sim_id.HasValue;
    }

    public void Resetsim_id()
    {
      this.__pbn__sim_id = new ulong?();
    }

    /// <summary>
    /// IsRequired makes protobuf-net write the field on every serialization, even when it is 0,
    /// which is why it has no ShouldSerialize or Reset pair.
    /// </summary>
    [ProtoMember(2, IsRequired = true)]
    public ulong gig_uid
    {
      get
      {
        return this.__pbn__gig_uid;
      }
      set
      {
        if ((long) this.__pbn__gig_uid == (long) value)
          return;
        this.__pbn__gig_uid = value;
        this.OnPropertyChanged(nameof (gig_uid));
      }
    }

    /// <summary>
    /// A get-only list filled in place; adding or removing tasks does not call OnPropertyChanged,
    /// and an empty list writes nothing.
    /// </summary>
    [ProtoMember(3)]
    public List<PrepTaskData> prep_tasks { get; } = new List<PrepTaskData>();
  }
}
