/*
 * Stores a position, four rotation components, a level and a surface id as optional protobuf
 * fields. Each field has a nullable backing value that records whether it was ever set, so
 * presence survives a round trip. The getter hides the null behind a default, the ShouldSerialize
 * method tells protobuf-net whether to write the field, and the Reset method clears it back to
 * absent. Setters raise a change notification only when the stored value actually changes.
 */
namespace DRASANEX.Draneto.Persistence;

[ProtoBuf.ProtoContract()]
public class WorldLocation : SolneNia.Shared.BRADATOProtoBuf, ProtoBuf.IExtensible
{
    /// <summary>
    /// Keeps wire fields this contract does not declare, so re-serializing an object written with
    /// more fields does not drop them.
    /// </summary>
    private ProtoBuf.IExtension __pbn__extensionData;
    private float? __pbn__x;
    private float? __pbn__y;
    private float? __pbn__z;
    private float? __pbn__rot_x;
    private float? __pbn__rot_y;
    private float? __pbn__rot_z;
    private float? __pbn__rot_w;
    private int? __pbn__level;
    private uint? __pbn__surface_id;

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    [ProtoBuf.ProtoMember(1)]
    public float x
    {
        // An unset x reads as 0, the same as a stored 0; ShouldSerializex is the way to tell them
        // apart.
        get => __pbn__x.GetValueOrDefault();
        set
        {
            // Compares the backing field, so setting 0 on an unset field stores it, raises a
            // notification and the field is serialized.
            if (__pbn__x == value)
                return;
            __pbn__x = value;
            OnPropertyChanged("x");
        }
    }
    /// <summary>
    /// protobuf-net calls this by naming convention; a field that was absent from the message it
    /// was read from stays null, so it is left out again when saved.
    /// </summary>
    public bool ShouldSerializex() => __pbn__x != null;
    /// <summary>
    /// Reset clears presence without calling OnPropertyChanged, so listeners are not told that the
    /// value went back to 0.
    /// </summary>
    public void Resetx() => __pbn__x = null;

    [ProtoBuf.ProtoMember(2)]
    public float y
    {
        get => __pbn__y.GetValueOrDefault();
        set
        {
            if (__pbn__y == value)
                return;
            __pbn__y = value;
            OnPropertyChanged("y");
        }
    }
    public bool ShouldSerializey() => __pbn__y != null;
    public void Resety() => __pbn__y = null;

    [ProtoBuf.ProtoMember(3)]
    public float z
    {
        get => __pbn__z.GetValueOrDefault();
        set
        {
            if (__pbn__z == value)
                return;
            __pbn__z = value;
            OnPropertyChanged("z");
        }
    }
    public bool ShouldSerializez() => __pbn__z != null;
    public void Resetz() => __pbn__z = null;

    [ProtoBuf.ProtoMember(4)]
    public float rot_x
    {
        get => __pbn__rot_x.GetValueOrDefault();
        set
        {
            if (__pbn__rot_x == value)
                return;
            __pbn__rot_x = value;
            OnPropertyChanged("rot_x");
        }
    }
    public bool ShouldSerializerot_x() => __pbn__rot_x != null;
    public void Resetrot_x() => __pbn__rot_x = null;

    [ProtoBuf.ProtoMember(5)]
    public float rot_y
    {
        get => __pbn__rot_y.GetValueOrDefault();
        set
        {
            if (__pbn__rot_y == value)
                return;
            __pbn__rot_y = value;
            OnPropertyChanged("rot_y");
        }
    }
    public bool ShouldSerializerot_y() => __pbn__rot_y != null;
    public void Resetrot_y() => __pbn__rot_y = null;

    [ProtoBuf.ProtoMember(6)]
    public float rot_z
    {
        get => __pbn__rot_z.GetValueOrDefault();
        set
        {
            if (__pbn__rot_z == value)
                return;
            __pbn__rot_z = value;
            OnPropertyChanged("rot_z");
        }
    }
    public bool ShouldSerializerot_z() => __pbn__rot_z != null;
    public void Resetrot_z() => __pbn__rot_z = null;

    [ProtoBuf.ProtoMember(7)]
    public float rot_w
    {
        get => __pbn__rot_w.GetValueOrDefault();
        set
        {
            if (__pbn__rot_w == value)
                return;
            __pbn__rot_w = value;
            OnPropertyChanged("rot_w");
        }
    }
    public bool ShouldSerializerot_w() => __pbn__rot_w != null;
    public void Resetrot_w() => __pbn__rot_w = null;

    [ProtoBuf.ProtoMember(8)]
    public int level
    {
        get => __pbn__level.GetValueOrDefault();
        set
        {
            if (__pbn__level == value)
                return;
            __pbn__level = value;
            OnPropertyChanged("level");
        }
    }
    public bool ShouldSerializelevel() => __pbn__level != null;
    public void Resetlevel() => __pbn__level = null;

    [ProtoBuf.ProtoMember(9)]
    [System.ComponentModel.DefaultValue(1U)]
    public uint surface_id
    {
        // An unset surface reads as 1 rather than 0, matching the DefaultValue attribute; for
        // example, a new WorldLocation reports surface_id 1 while ShouldSerializesurface_id is
        // false.
        get => __pbn__surface_id ?? 1U;
        set
        {
            // Setting 1 on an unset surface is stored the same way, so it is written.
            if (__pbn__surface_id == value)
                return;
            __pbn__surface_id = value;
            OnPropertyChanged("surface_id");
        }
    }
    public bool ShouldSerializesurface_id() => __pbn__surface_id != null;
    /// <summary>
    /// After this reset the getter returns 1 again, not 0 as the other fields do.
    /// </summary>
    public void Resetsurface_id() => __pbn__surface_id = null;
}
