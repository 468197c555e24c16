/*
 * Protobuf message for a ladder traversal with two required fields and two optional enum fields.
 * Each optional enum lives in a nullable backing field, so an unset value reads as the first enum
 * member but is not written. The ShouldSerialize/Reset pairs let protobuf-net write such a field
 * only after it has been assigned. Every setter raises OnPropertyChanged only when the stored
 * value changes, and fields unknown to the contract are kept in the extension data so they survive
 * a round trip.
 */
using Microsoft.Win32.SafeHandles;
using ProtoBuf;
using SolneNia.Shared;
using System.Collections.Concurrent;
using System.ComponentModel;

namespace EA.Draneto.Network;

[ProtoContract]
public class RouteLadderData : BRADATOProtoBuf, IExtensible
{
    private IExtension __pbn__extensionData;

    [ProtoContract]
    public enum LadderType
    {
        LADDER_OCEAN = 0,
        LADDER_BUILD = 1,
    }

    [ProtoContract]
    public enum PortalAlignment
    {
        PA_FRONT = 0,
        PA_LEFT = 1,
        PA_RIGHT = 2,
    }

    bool __pbn__traversing_up;
    /// <summary>
    /// IsRequired makes protobuf-net write this field even when it is false.
    /// </summary>
    [ProtoMember(1, IsRequired = true)]
    public bool traversing_up
    {
        get => __pbn__traversing_up;
        set { if (__pbn__traversing_up != value) { __pbn__traversing_up = value; OnPropertyChanged(nameof(traversing_up)); } }
    }
    uint __pbn__step_count;
    [ProtoMember(2, IsRequired = true)]
    public uint step_count
    {
        get => __pbn__step_count;
        set { if (__pbn__step_count != value) { __pbn__step_count = value; OnPropertyChanged(nameof(step_count)); } }
    }

    LadderType? __pbn__ladder_type;
    [ProtoMember(3), DefaultValue(LadderType.LADDER_OCEAN)]
    public LadderType ladder_type
    {
        get => __pbn__ladder_type ?? LadderType.LADDER_OCEAN;
        // The setter compares the backing field, so assigning LADDER_OCEAN to an unset field stores
        // it. Cast integers outside the enum are stored too.
        set { if (__pbn__ladder_type != value) { __pbn__ladder_type = value; OnPropertyChanged(nameof(ladder_type)); } }
    }
    /// <summary>
    /// protobuf-net calls this to decide whether to write field 3; Resetladder_type sets the field
    /// back to null, so the getter returns LADDER_OCEAN again, and it raises no change
    /// notification.
    /// </summary>
    public bool ShouldSerializeladder_type() => __pbn__ladder_type != null;
    public void Resetladder_type() => __pbn__ladder_type = default;

    PortalAlignment? __pbn__portal_alignment;
    [ProtoMember(4), DefaultValue(PortalAlignment.PA_FRONT)]
    public PortalAlignment portal_alignment
    {
        get => __pbn__portal_alignment ?? PortalAlignment.PA_FRONT;
        set { if (__pbn__portal_alignment != value) { __pbn__portal_alignment = value; OnPropertyChanged(nameof(portal_alignment)); } }
    }
    public bool ShouldSerializeportal_alignment() => __pbn__portal_alignment != null;
    public void Resetportal_alignment() => __pbn__portal_alignment = default;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
}
