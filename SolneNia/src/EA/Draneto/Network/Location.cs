/*
 * Describes, as a protobuf-net message, where something sits: an optional transform, a level, a
 * parent id, joint and slot hashes and a surface id. Each value field has a nullable backing
 * store, so an unset field and one set to 0 both read 0. They differ only in their ShouldSerialize
 * result, which protobuf-net checks before writing. The reference fields have no such pair and are
 * written only when non-null. Every setter skips an equal value and otherwise raises
 * OnPropertyChanged.
 */
namespace EA.Draneto.Network
{
  [global::ProtoBuf.ProtoContract()]
  public class Location : SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Holds the fields protobuf-net read that Location has no member for, so they are written back
    /// out on the next serialize. It is reached only through GetExtensionObject.
    /// </summary>
    private global::ProtoBuf.IExtension __pbn__extensionData;
    [global::ProtoBuf.ProtoMember(1)]
    public Transform transform
    {
      get => __pbn__transform;
      set
      {
        if (object.Equals(__pbn__transform, value)) return;
        __pbn__transform = value;
        OnPropertyChanged(nameof(transform));
      }
    }
    private Transform __pbn__transform;

    [global::ProtoBuf.ProtoMember(2)]
    public int level
    {
      // An unset level reads as 0. Setting 0 on an unset level stores it, so ShouldSerializelevel
      // turns true.
      get => __pbn__level ?? default;
      set
      {
        if (this.__pbn__level == value) return;
        this.__pbn__level = value;
        OnPropertyChanged(nameof(level));
      }
    }

    public bool ShouldSerializelevel() => this.__pbn__level != null;
    public void Resetlevel() => this.__pbn__level = default;

    private int? __pbn__level;

    [global::ProtoBuf.ProtoMember(3)]
    public global::System.UInt64 parent_id
    {
      // parent_id reads 0 when unset. After Resetparent_id it reads 0 again and is no longer
      // written, whereas an explicit 0 is written.
      get => __pbn__parent_id ?? default;
      set
      {
        if (this.__pbn__parent_id == value) return;
        this.__pbn__parent_id = value;
        OnPropertyChanged(nameof(parent_id));
      }
    }

    public bool ShouldSerializeparent_id() => this.__pbn__parent_id != null;
    public void Resetparent_id() => this.__pbn__parent_id = default;

    private global::System.UInt64? __pbn__parent_id;

    [global::ProtoBuf.ProtoMember(4)]
    public uint joint_name_hash
    {
      // The two hash fields follow the same presence rule as parent_id. The code stores the values
      // as given and computes no hash itself.
      get => __pbn__joint_name_hash ?? default;
      set
      {
        if (this.__pbn__joint_name_hash == value) return;
        this.__pbn__joint_name_hash = value;
        OnPropertyChanged(nameof(joint_name_hash));
      }
    }

    public bool ShouldSerializejoint_name_hash() => this.__pbn__joint_name_hash != null;
    public void Resetjoint_name_hash() => this.__pbn__joint_name_hash = default;

    private uint? __pbn__joint_name_hash;

    [global::ProtoBuf.ProtoMember(5)]
    public uint slot_hash
    {
      get => __pbn__slot_hash ?? default;
      set
      {
        if (this.__pbn__slot_hash == value) return;
        this.__pbn__slot_hash = value;
        OnPropertyChanged(nameof(slot_hash));
      }
    }

    public bool ShouldSerializeslot_hash() => this.__pbn__slot_hash != null;
    public void Resetslot_hash() => this.__pbn__slot_hash = default;

    private uint? __pbn__slot_hash;

    /// <summary>
    /// surface_id has no Reset method. Assigning null to a non-null value clears it and raises
    /// OnPropertyChanged once.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6)]
    public SurfaceId surface_id
    {
      get => __pbn__surface_id;
      set
      {
        if (object.Equals(__pbn__surface_id, value)) return;
        __pbn__surface_id = value;
        OnPropertyChanged(nameof(surface_id));
      }
    }
    private SurfaceId __pbn__surface_id;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
  }
}

#region Designer generated code
#pragma warning restore 1591, 0612, 3021, 8981
#endregion
