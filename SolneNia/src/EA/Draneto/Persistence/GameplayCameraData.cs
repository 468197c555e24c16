/*
 * Stores a camera snapshot for protobuf: a target id, target and camera positions, a follow flag,
 * and zone and household ids. The three ids and the follow flag share one pattern built on
 * nullable backing fields. The getter reads an absent value as 0 or false, and the setter stores
 * any value that differs from the current one and calls OnPropertyChanged. ShouldSerialize lets
 * protobuf-net skip absent fields, and Reset clears them without notification. The two positions
 * are compared with Object.Equals before assignment.
 */
using System;
using EA.Draneto.Network;
using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Persistence;

[ProtoContract]
public class GameplayCameraData : BRADATOProtoBuf, IExtensible
{
  private IExtension __pbn__extensionData;
  private ulong? __pbn__target_id;
  private Vector3 __pbn__target_position;
  private Vector3 __pbn__camera_position;
  private bool? __pbn__follow_mode;
  private ulong? __pbn__zone_id;
  private ulong? __pbn__household_id;

  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
  {
    return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
  }

  /// <summary>
  /// FixedSize writes the id as an 8-byte fixed64 instead of a varint, so an id with high bits set
  /// costs 8 bytes rather than up to 10.
  /// </summary>
  [ProtoMember(1, DataFormat=DataFormat.FixedSize)]
  public ulong target_id
  {
    get
    {
      return this.__pbn__target_id ?? 0UL;
    }

    // The nullable field records whether a value was ever set. Assigning 0 while unset stores it,
    // so it is written.
    set
    {
      if (this.__pbn__target_id == value)
        return;
      this.__pbn__target_id = new ulong?(value);
      this.OnPropertyChanged(nameof(target_id));
    }
  }

  public bool ShouldSerializetarget_id()
  {
    return this.__pbn__target_id.HasValue;
  }

  public void Resettarget_id()
  {
    // After this, target_id reads 0 again and ShouldSerializetarget_id returns false, so the field
    // is omitted.
    this.__pbn__target_id = new ulong?();
  }

  [ProtoMember(2)]
  public Vector3 target_position
  {
    get
    {
      return this.__pbn__target_position;
    }

    set
    {
      if (Object.Equals((object) this.__pbn__target_position, (object) value))
        return;
      this.__pbn__target_position = value;
      this.OnPropertyChanged(nameof(target_position));
    }
  }

  [ProtoMember(3)]
  public Vector3 camera_position
  {
    get
    {
      return this.__pbn__camera_position;
    }

    set
    {
      if (Object.Equals((object) this.__pbn__camera_position, (object) value))
        return;
      this.__pbn__camera_position = value;
      this.OnPropertyChanged(nameof(camera_position));
    }
  }

  [ProtoMember(4)]
  public bool follow_mode
  {
    get
    {
      return this.__pbn__follow_mode ?? false;
    }

    set
    {
      // A lifted comparison with a null field is false, so the first assignment, even of false,
      // always stores a value and notifies.
      if (this.__pbn__follow_mode == value)
        return;
      this.__pbn__follow_mode = new bool?(value);
      this.OnPropertyChanged(nameof (follow_mode));
    }
  }

  public bool ShouldSerializefollow_mode()
  {
    return this.__pbn__follow_mode.HasValue;
  }

  public void Resetfollow_mode()
  {
    this.__pbn__follow_mode = new bool?();
  }

  /// <summary>
  /// This uses the same fixed64 encoding as target_id, and household_id below uses it too.
  /// </summary>
  [ProtoMember(5, DataFormat=DataFormat.FixedSize)]
  public ulong zone_id
  {
    get
    {
      return this.__pbn__zone_id ?? 0UL;
    }

    set
    {
      if (this.__pbn__zone_id == value)
        return;
      this.__pbn__zone_id = new ulong?(value);
      this.OnPropertyChanged(nameof (zone_id));
    }
  }

  public bool ShouldSerializezone_id()
  {
    return this.__pbn__zone_id.HasValue;
  }

  public void Resetzone_id()
  {
    this.__pbn__zone_id = new ulong?();
  }

  [ProtoMember(6, DataFormat=DataFormat.FixedSize)]
  public ulong household_id
  {
    get
    {
      return this.__pbn__household_id ?? 0UL;
    }

    set
    {
      if (this.__pbn__household_id == value)
        return;
      this.__pbn__household_id = new ulong?(value);
      this.OnPropertyChanged(nameof (household_id));
    }
  }

  public bool ShouldSerializehousehold_id()
  {
    return this.__pbn__household_id.HasValue;
  }

  public void Resethousehold_id()
  {
    this.__pbn__household_id = new ulong?();
  }
}
