/*
 * Defines the protobuf-net messages for a planned route: 2D points grouped into a polygon on a
 * routing surface, timed route events, and payload messages for portal entry and exit, controller
 * events, noise and spring settings. Each class keeps required members in plain fields, which are
 * written even at their zero value. Optional value members sit in nullable fields, where null
 * means absent. Every setter raises the base class's OnPropertyChanged only when the new value
 * differs. No class here decodes RouteEvent.data or ControllerEvent.data into one of the payload
 * classes.
 */
namespace EA.Draneto.Network
{
  [global::ProtoBuf.ProtoContract()]
  public class RoutePoint : SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Fields read from the wire that RoutePoint has no member for are kept here and written back
    /// out. With createIfMissing false, GetExtensionObject returns null until such data exists.
    /// </summary>
    private global::ProtoBuf.IExtension __pbn__extensionData;
    /// <summary>
    /// pos is required, so it has no ShouldSerialize or Reset. Whether assigning an equal Vector2
    /// is skipped depends on Vector2's Equals.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public Vector2 pos
    {
      get => __pbn__pos;
      set
      {
        if (object.Equals(__pbn__pos, value)) return;
        __pbn__pos = value;
        OnPropertyChanged(nameof(pos));
      }
    }
    private Vector2 __pbn__pos;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
  }

  [global::ProtoBuf.ProtoContract()]
  public class RoutePolygon : SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension __pbn__extensionData;
    /// <summary>
    /// The list is created once and never replaced, so points is never null. protobuf-net adds read
    /// items to this same list, so merging into an existing RoutePolygon appends points rather than
    /// replacing them. Adding or removing points raises no OnPropertyChanged; only
    /// routing_surface_id notifies.
    /// </summary>
    private readonly global::System.Collections.Generic.List<RoutePoint> _points = new global::System.Collections.Generic.List<RoutePoint>();
    [global::ProtoBuf.ProtoMember(1)]
    public global::System.Collections.Generic.List<RoutePoint> points
      => _points;

    /// <summary>
    /// routing_surface_id has no Reset method; assigning null clears it and is then not written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2)]
    public SurfaceId routing_surface_id
    {
      get => __pbn__routing_surface_id;
      set
      {
        if (object.Equals(__pbn__routing_surface_id, value)) return;
        __pbn__routing_surface_id = value;
        OnPropertyChanged(nameof(routing_surface_id));
      }
    }
    private SurfaceId __pbn__routing_surface_id;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
  }

  [global::ProtoBuf.ProtoContract()]
  public class RouteEvent : SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension __pbn__extensionData;
    /// <summary>
    /// id reads 0 when absent, matching its DefaultValue of 0. Only ShouldSerializeid tells an
    /// absent id from an explicit 0, and only the explicit 0 is written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1)]
    [global::System.ComponentModel.DefaultValue(typeof(ulong), "0")]
    public global::System.UInt64 id
    {
      get => __pbn__id ?? default;
      set
      {
        if (this.__pbn__id == value) return;
        this.__pbn__id = value;
        OnPropertyChanged(nameof(id));
      }
    }

    /// <summary>
    /// Resetid sets the field to null, so id reads 0 again and ShouldSerializeid turns false. No
    /// change is announced.
    /// </summary>
    public bool ShouldSerializeid() => this.__pbn__id != null;
    public void Resetid() => this.__pbn__id = default;

    private global::System.UInt64? __pbn__id;

    /// <summary>
    /// type is required and is written even when it is PORTAL_ENTER. PORTAL_ENTER is the zero
    /// value, so a new RouteEvent reads PORTAL_ENTER until type is set.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
    public Type type
    {
      get => __pbn__type;
      set
      {
        if (__pbn__type == value) return;
        __pbn__type = value;
        OnPropertyChanged(nameof(type));
      }
    }
    private Type __pbn__type;

    /// <summary>
    /// time is required and written even at 0. NaN never compares equal to itself, so assigning NaN
    /// again raises OnPropertyChanged each time.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
    public float time
    {
      get => __pbn__time;
      set
      {
        if (__pbn__time == value) return;
        __pbn__time = value;
        OnPropertyChanged(nameof(time));
      }
    }
    private float __pbn__time;

    [global::ProtoBuf.ProtoMember(4)]
    [global::System.ComponentModel.DefaultValue(0.0F)]
    public float duration
    {
      // duration reads 0 when absent. Since 0.0 == -0.0, setting -0.0 when 0 is stored is ignored,
      // and the sign is not kept.
      get => __pbn__duration ?? 0.0F;
      set
      {
        if (this.__pbn__duration == value) return;
        this.__pbn__duration = value;
        OnPropertyChanged(nameof(duration));
      }
    }

    public bool ShouldSerializeduration() => this.__pbn__duration != null;
    public void Resetduration() => this.__pbn__duration = default;

    private float? __pbn__duration;

    [global::ProtoBuf.ProtoMember(5)]
    [global::System.ComponentModel.DefaultValue(typeof(ulong), "0")]
    public global::System.UInt64 tag
    {
      // tag follows the same presence rule as id, with its own ShouldSerializetag and Resettag.
      get => __pbn__tag ?? default;
      set
      {
        if (this.__pbn__tag == value) return;
        this.__pbn__tag = value;
        OnPropertyChanged(nameof(tag));
      }
    }

    public bool ShouldSerializetag() => this.__pbn__tag != null;
    public void Resettag() => this.__pbn__tag = default;

    private global::System.UInt64? __pbn__tag;

    [global::ProtoBuf.ProtoMember(6)]
    [global::System.ComponentModel.DefaultValue(true)]
    public bool skippable
    {
      // An unset value reads true. Assigning true or false to an unset field stores it, and it is
      // then written.
      get => __pbn__skippable ?? true;
      set
      {
        if (this.__pbn__skippable == value) return;
        this.__pbn__skippable = value;
        OnPropertyChanged(nameof(skippable));
      }
    }

    /// <summary>
    /// Resetskippable returns the field to its unset state, in which it reads true and is not
    /// written. Both a stored true and a stored false are written.
    /// </summary>
    public bool ShouldSerializeskippable() => this.__pbn__skippable != null;
    public void Resetskippable() => this.__pbn__skippable = default;

    private bool? __pbn__skippable;

    /// <summary>
    /// The setter compares arrays by reference through object.Equals, so a new array with the same
    /// bytes still counts as a change. The getter hands out the stored array itself, so editing it
    /// in place changes the message without any notification.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7)]
    public byte[] data
    {
      get => __pbn__data;
      set
      {
        if (object.Equals(__pbn__data, value)) return;
        __pbn__data = value;
        OnPropertyChanged(nameof(data));
      }
    }
    /// <summary>
    /// Null data is left off the wire, and Resetdata sets it to null without notifying. An empty
    /// array is not null, so ShouldSerializedata returns true for it.
    /// </summary>
    public bool ShouldSerializedata() => __pbn__data != null;
    public void Resetdata() => __pbn__data = null;
    private byte[] __pbn__data;

    [global::ProtoBuf.ProtoContract()]
    public enum Type
    {
      PORTAL_ENTER = 0,
      PORTAL_EXIT = 1,
      PORTAL_CHANGE_OPACITY = 2,
      CONTROLLER_EVENT = 3,
      BARRIER_EVENT = 4,
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
  }

  /// <summary>
  /// Entry through a portal. entering_front reads true when absent; setting true on an unset field
  /// stores it.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public class PortalEnterEvent : SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension __pbn__extensionData;
    /// <summary>
    /// portal_object_id is required, so an id of 0 is still written; there is no presence flag for
    /// it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public ulong portal_object_id
    {
      get => __pbn__portal_object_id;
      set
      {
        if (__pbn__portal_object_id == value) return;
        __pbn__portal_object_id = value;
        OnPropertyChanged(nameof(portal_object_id));
      }
    }
    private ulong __pbn__portal_object_id;

    [global::ProtoBuf.ProtoMember(2)]
    [global::System.ComponentModel.DefaultValue(true)]
    public bool entering_front
    {
      get => __pbn__entering_front ?? true;
      set
      {
        if (this.__pbn__entering_front == value) return;
        this.__pbn__entering_front = value;
        OnPropertyChanged(nameof(entering_front));
      }
    }

    /// <summary>
    /// This is the only way to tell an explicit true from an absent value, since both read true.
    /// </summary>
    public bool ShouldSerializeentering_front() => this.__pbn__entering_front != null;
    public void Resetentering_front() => this.__pbn__entering_front = default;

    private bool? __pbn__entering_front;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
  }

  [global::ProtoBuf.ProtoContract()]
  public class PortalExitEvent : SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension __pbn__extensionData;
    /// <summary>
    /// The only member is the required portal id, which is written even when it is 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public ulong portal_object_id
    {
      get => __pbn__portal_object_id;
      set
      {
        if (__pbn__portal_object_id == value) return;
        __pbn__portal_object_id = value;
        OnPropertyChanged(nameof(portal_object_id));
      }
    }
    private ulong __pbn__portal_object_id;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
  }

  [global::ProtoBuf.ProtoContract()]
  public class ControllerEvent : SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension __pbn__extensionData;
    /// <summary>
    /// The first three members are required and written even at 0. Only data is optional.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public ulong object_id
    {
      get => __pbn__object_id;
      set
      {
        if (__pbn__object_id == value) return;
        __pbn__object_id = value;
        OnPropertyChanged(nameof(object_id));
      }
    }
    private ulong __pbn__object_id;

    [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
    public uint event_id
    {
      get => __pbn__event_id;
      set
      {
        if (__pbn__event_id == value) return;
        __pbn__event_id = value;
        OnPropertyChanged(nameof(event_id));
      }
    }
    private uint __pbn__event_id;

    /// <summary>
    /// data_type is a plain uint rather than the nested DataType enum, so any number is accepted;
    /// the setter checks no range.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
    public uint data_type
    {
      get => __pbn__data_type;
      set
      {
        if (__pbn__data_type == value) return;
        __pbn__data_type = value;
        OnPropertyChanged(nameof(data_type));
      }
    }
    private uint __pbn__data_type;

    /// <summary>
    /// Uses the same reference-based change check and the same null-means-absent rule as
    /// RouteEvent.data.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4)]
    public byte[] data
    {
      get => __pbn__data;
      set
      {
        if (object.Equals(__pbn__data, value)) return;
        __pbn__data = value;
        OnPropertyChanged(nameof(data));
      }
    }
    public bool ShouldSerializedata() => __pbn__data != null;
    public void Resetdata() => __pbn__data = null;
    private byte[] __pbn__data;

    [global::ProtoBuf.ProtoContract()]
    public enum DataType
    {
      UINT32 = 0,
      FLOAT = 1,
      ARB = 2,
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
  }

  [global::ProtoBuf.ProtoContract()]
  public class ControllerEventUInt32 : SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension __pbn__extensionData;
    /// <summary>
    /// Reads 0 when unset, matching DefaultValue(default(uint)). ShouldSerializedata alone shows
    /// whether 0 was set explicitly.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint data
    {
      get => __pbn__data ?? default;
      set
      {
        if (this.__pbn__data == value) return;
        this.__pbn__data = value;
        OnPropertyChanged(nameof(data));
      }
    }

    public bool ShouldSerializedata() => this.__pbn__data != null;
    public void Resetdata() => this.__pbn__data = default;

    private uint? __pbn__data;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
  }

  [global::ProtoBuf.ProtoContract()]
  public class ControllerEventFloat : SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension __pbn__extensionData;
    [global::ProtoBuf.ProtoMember(1)]
    [global::System.ComponentModel.DefaultValue(0.0F)]
    public float data
    {
      // Reads 0.0 when unset. Assigning NaN always notifies because NaN never equals the stored
      // value, and on an unset field it stores NaN, which is then written.
      get => __pbn__data ?? 0.0F;
      set
      {
        if (this.__pbn__data == value) return;
        this.__pbn__data = value;
        OnPropertyChanged(nameof(data));
      }
    }

    public bool ShouldSerializedata() => this.__pbn__data != null;
    public void Resetdata() => this.__pbn__data = default;

    private float? __pbn__data;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
  }

  [global::ProtoBuf.ProtoContract()]
  public class ControllerEventARB : SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension __pbn__extensionData;
    /// <summary>
    /// Unlike ControllerEvent.data, this array is required and has no ShouldSerialize or Reset. The
    /// getter returns the stored array itself, so in-place edits go unannounced.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public byte[] data
    {
      get => __pbn__data;
      set
      {
        if (object.Equals(__pbn__data, value)) return;
        __pbn__data = value;
        OnPropertyChanged(nameof(data));
      }
    }
    private byte[] __pbn__data;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
  }

  /// <summary>
  /// All four fields are optional and read 0 when absent, so a missing value and an explicit 0 look
  /// the same through the getters. Setting 0 on an unset field stores it.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public class NoiseParameters : SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension __pbn__extensionData;
    /// <summary>
    /// octave_count is unsigned, so it cannot hold a negative count; the setter checks no upper
    /// bound.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1)]
    public uint octave_count
    {
      get => __pbn__octave_count ?? default;
      set
      {
        if (this.__pbn__octave_count == value) return;
        this.__pbn__octave_count = value;
        OnPropertyChanged(nameof(octave_count));
      }
    }

    public bool ShouldSerializeoctave_count() => this.__pbn__octave_count != null;
    public void Resetoctave_count() => this.__pbn__octave_count = default;

    private uint? __pbn__octave_count;

    [global::ProtoBuf.ProtoMember(2)]
    public float frequency
    {
      // frequency and the two distance fields are not range-checked, so negative or NaN values are
      // stored as given.
      get => __pbn__frequency ?? default;
      set
      {
        if (this.__pbn__frequency == value) return;
        this.__pbn__frequency = value;
        OnPropertyChanged(nameof(frequency));
      }
    }

    public bool ShouldSerializefrequency() => this.__pbn__frequency != null;
    public void Resetfrequency() => this.__pbn__frequency = default;

    private float? __pbn__frequency;

    [global::ProtoBuf.ProtoMember(3)]
    public float max_x_distance
    {
      // Unset and explicit 0 read the same here. Callers that treat 0 as no limit cannot tell
      // which case applies without ShouldSerializemax_x_distance.
      get => __pbn__max_x_distance ?? default;
      set
      {
        if (this.__pbn__max_x_distance == value) return;
        this.__pbn__max_x_distance = value;
        OnPropertyChanged(nameof(max_x_distance));
      }
    }

    public bool ShouldSerializemax_x_distance() => this.__pbn__max_x_distance != null;
    public void Resetmax_x_distance() => this.__pbn__max_x_distance = default;

    private float? __pbn__max_x_distance;

    [global::ProtoBuf.ProtoMember(4)]
    public float max_z_distance
    {
      get => __pbn__max_z_distance ?? default;
      set
      {
        if (this.__pbn__max_z_distance == value) return;
        this.__pbn__max_z_distance = value;
        OnPropertyChanged(nameof(max_z_distance));
      }
    }

    public bool ShouldSerializemax_z_distance() => this.__pbn__max_z_distance != null;
    public void Resetmax_z_distance() => this.__pbn__max_z_distance = default;

    private float? __pbn__max_z_distance;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
  }

  /// <summary>
  /// Spring settings. Each field reads 0 when absent; setting 0 on an unset field stores it, so it
  /// is written.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public class SpringParameters : SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension __pbn__extensionData;
    [global::ProtoBuf.ProtoMember(1)]
    public float tension
    {
      // tension, damping and velocity_scale are stored as given, with no range check.
      get => __pbn__tension ?? default;
      set
      {
        if (this.__pbn__tension == value) return;
        this.__pbn__tension = value;
        OnPropertyChanged(nameof(tension));
      }
    }

    public bool ShouldSerializetension() => this.__pbn__tension != null;
    public void Resettension() => this.__pbn__tension = default;

    private float? __pbn__tension;

    [global::ProtoBuf.ProtoMember(2)]
    public float damping
    {
      get => __pbn__damping ?? default;
      set
      {
        if (this.__pbn__damping == value) return;
        this.__pbn__damping = value;
        OnPropertyChanged(nameof(damping));
      }
    }

    public bool ShouldSerializedamping() => this.__pbn__damping != null;
    public void Resetdamping() => this.__pbn__damping = default;

    private float? __pbn__damping;

    [global::ProtoBuf.ProtoMember(3)]
    public float velocity_scale
    {
      get => __pbn__velocity_scale ?? default;
      set
      {
        if (this.__pbn__velocity_scale == value) return;
        this.__pbn__velocity_scale = value;
        OnPropertyChanged(nameof(velocity_scale));
      }
    }

    /// <summary>
    /// After Resetvelocity_scale the field reads 0 and is not written, while an explicit 0 is
    /// written.
    /// </summary>
    public bool ShouldSerializevelocity_scale() => this.__pbn__velocity_scale != null;
    public void Resetvelocity_scale() => this.__pbn__velocity_scale = default;

    private float? __pbn__velocity_scale;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
  }
}

#region Designer generated code
#pragma warning restore 1591, 0612, 3021, 8981
#endregion
