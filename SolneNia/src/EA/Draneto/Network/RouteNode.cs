/*
 * Protobuf message for one point on a route, with a required location and time plus several
 * optional fields. Scalar optionals live in nullable backing fields, so an unset field differs
 * from an assigned 0 or false. The ShouldSerialize methods expose that difference to protobuf-net,
 * and the Reset methods return a field to unset without raising a change notification.
 * Message-typed members are plain references left null until assigned. Every setter raises
 * OnPropertyChanged only when the stored value changes.
 */
using Microsoft.Win32.SafeHandles;
using ProtoBuf;
using SolneNia.Shared;
using System.Collections.Concurrent;
using System.ComponentModel;
namespace EA.Draneto.Network;

[ProtoContract]
public class RouteNode : BRADATOProtoBuf, IExtensible
{
    private IExtension __pbn__extensionData;

    Transform __pbn__location;
    [ProtoMember(1, IsRequired = true)]
    public Transform location
    {
        get => __pbn__location;
        // Equals(object, object) treats two nulls as equal and otherwise defers to Transform's
        // Equals, so without an override any new instance counts as a change.
        set { if (!Equals(__pbn__location, value)) { __pbn__location = value; OnPropertyChanged(nameof(location)); } }
    }

    float __pbn__time;
    [ProtoMember(2, IsRequired = true)]
    public float time
    {
        get => __pbn__time;
        // The float compare uses !=, so assigning NaN over NaN still raises a notification,
        // because NaN never equals itself.
        set { if (__pbn__time != value) { __pbn__time = value; OnPropertyChanged(nameof(time)); } }
    }

    uint? __pbn__action;
    [ProtoMember(3), DefaultValue(0U)]
    public uint action
    {
        get => __pbn__action ?? 0U;
        set { if (__pbn__action != value) { __pbn__action = value; OnPropertyChanged(nameof(action)); } }
    }
    /// <summary>
    /// True after any assignment, including 0, and false again after Resetaction; walkstyle and
    /// is_procedural follow the same pattern.
    /// </summary>
    public bool ShouldSerializeaction() => __pbn__action != null;
    public void Resetaction() => __pbn__action = default;

    uint? __pbn__walkstyle;
    [ProtoMember(4), DefaultValue(0U)]
    public uint walkstyle
    {
        get => __pbn__walkstyle ?? 0U;
        set { if (__pbn__walkstyle != value) { __pbn__walkstyle = value; OnPropertyChanged(nameof(walkstyle)); } }
    }
    public bool ShouldSerializewalkstyle() => __pbn__walkstyle != null;
    public void Resetwalkstyle() => __pbn__walkstyle = default;

    SurfaceId __pbn__routing_surface_id;
    /// <summary>
    /// There is no DefaultValue or ShouldSerialize here, so the member is written whenever the
    /// reference is non-null.
    /// </summary>
    [ProtoMember(5)]
    public SurfaceId routing_surface_id
    {
        get => __pbn__routing_surface_id;
        set { if (!Equals(__pbn__routing_surface_id, value)) { __pbn__routing_surface_id = value; OnPropertyChanged(nameof(routing_surface_id)); } }
    }

    ulong? __pbn__portal_object_id;
    [ProtoMember(6), DefaultValue(typeof(ulong), "0")]
    public ulong portal_object_id
    {
        // Unset reads as 0; assigning 0 to an unset field stores it, so
        // ShouldSerializeportal_object_id turns true. The same holds for surface_object_id.
        get => __pbn__portal_object_id ?? 0UL;
        set { if (__pbn__portal_object_id != value) { __pbn__portal_object_id = value; OnPropertyChanged(nameof(portal_object_id)); } }
    }
    public bool ShouldSerializeportal_object_id() => __pbn__portal_object_id != null;
    public void Resetportal_object_id() => __pbn__portal_object_id = default;

    RouteNodeData __pbn__node_data;
    [ProtoMember(7)]
    public RouteNodeData node_data
    {
        get => __pbn__node_data;
        set { if (!Equals(__pbn__node_data, value)) { __pbn__node_data = value; OnPropertyChanged(nameof(node_data)); } }
    }

    ulong? __pbn__surface_object_id;
    [ProtoMember(8), DefaultValue(typeof(ulong), "0")]
    public ulong surface_object_id
    {
        get => __pbn__surface_object_id ?? 0UL;
        set { if (__pbn__surface_object_id != value) { __pbn__surface_object_id = value; OnPropertyChanged(nameof(surface_object_id)); } }
    }
    public bool ShouldSerializesurface_object_id() => __pbn__surface_object_id != null;
    public void Resetsurface_object_id() => __pbn__surface_object_id = default;

    bool? __pbn__is_procedural;
    /// <summary>
    /// An unset flag reads false, so only ShouldSerializeis_procedural tells an unset flag from an
    /// assigned false.
    /// </summary>
    [ProtoMember(9), DefaultValue(false)]
    public bool is_procedural
    {
        get => __pbn__is_procedural ?? false;
        set { if (__pbn__is_procedural != value) { __pbn__is_procedural = value; OnPropertyChanged(nameof(is_procedural)); } }
    }
    public bool ShouldSerializeis_procedural() => __pbn__is_procedural != null;
    public void Resetis_procedural() => __pbn__is_procedural = default;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
}
