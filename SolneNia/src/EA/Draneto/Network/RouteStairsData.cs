/*
 * Protobuf message for a stairs traversal, with a required flag and stair count and optional walk
 * style and stairs-per-cycle values. Optional values use nullable backing fields, so each is
 * written only after assignment. Reading an unset one returns its default: 0 for walkstyle and 1
 * for stairs_per_cycle. Setters raise OnPropertyChanged only on an actual change.
 */
using Microsoft.Win32.SafeHandles;
using ProtoBuf;
using SolneNia.Shared;
using System.Collections.Concurrent;
using System.ComponentModel;

namespace EA.Draneto.Network;

[ProtoContract]
public class RouteStairsData : BRADATOProtoBuf, IExtensible
{
    private IExtension __pbn__extensionData;
    bool __pbn__traversing_up;
    [ProtoMember(1, IsRequired = true)]
    public bool traversing_up
    {
        get => __pbn__traversing_up;
        set { if (__pbn__traversing_up != value) { __pbn__traversing_up = value; OnPropertyChanged(nameof(traversing_up)); } }
    }
    uint __pbn__stair_count;
    /// <summary>
    /// The field is required, so a count of 0 is still written rather than skipped.
    /// </summary>
    [ProtoMember(2, IsRequired = true)]
    public uint stair_count
    {
        get => __pbn__stair_count;
        set { if (__pbn__stair_count != value) { __pbn__stair_count = value; OnPropertyChanged(nameof(stair_count)); } }
    }
    uint? __pbn__walkstyle;
    [ProtoMember(3), DefaultValue(0U)]
    public uint walkstyle
    {
        get => __pbn__walkstyle ?? 0U;
        set { if (__pbn__walkstyle != value) { __pbn__walkstyle = value; OnPropertyChanged(nameof(walkstyle)); } }
    }
    public bool ShouldSerializewalkstyle() => __pbn__walkstyle != null;
    public void Resetwalkstyle() => __pbn__walkstyle = default;
    uint? __pbn__stairs_per_cycle;
    [ProtoMember(4), DefaultValue(1U)]
    public uint stairs_per_cycle
    {
        // Unset reads as 1; the setter compares the backing field, so assigning 1 to an unset field
        // stores it and it is written.
        get => __pbn__stairs_per_cycle ?? 1U;
        set { if (__pbn__stairs_per_cycle != value) { __pbn__stairs_per_cycle = value; OnPropertyChanged(nameof(stairs_per_cycle)); } }
    }
    public bool ShouldSerializestairs_per_cycle() => __pbn__stairs_per_cycle != null;
    /// <summary>
    /// Returns the field to unset, so stairs_per_cycle reads 1 again and
    /// ShouldSerializestairs_per_cycle turns false; no notification is raised.
    /// </summary>
    public void Resetstairs_per_cycle() => __pbn__stairs_per_cycle = default;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
}
