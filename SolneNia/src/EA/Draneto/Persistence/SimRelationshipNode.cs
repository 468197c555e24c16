/*
 * One node of the relationship graph, holding a required node id, an optional sim id, a nested
 * GenusData record, first and last names, and the edges that leave this node. Edges name their
 * targets by target_node_id values rather than by object references. Setters call
 * OnPropertyChanged only when the value changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Persistence;

[ProtoContract]
public class SimRelationshipNode : BRADATOProtoBuf, IExtensible
{
    private IExtension __pbn__extensionData;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    private ulong __pbn__node_id;
    /// <summary>
    /// Always written because it is required, so a node with id 0 still carries the field.
    /// </summary>
    [ProtoMember(1, IsRequired = true)]
    public ulong node_id
    {
        get { return __pbn__node_id; }
        set
        {
            if (__pbn__node_id == value) return;
            __pbn__node_id = value;
            OnPropertyChanged(nameof(node_id));
        }
    }


    private ulong? __pbn__sim_id;

    [ProtoMember(2)]
    public ulong sim_id
    {
        get { return __pbn__sim_id.GetValueOrDefault(); }
        set
        {
            if (__pbn__sim_id == value) return;
            __pbn__sim_id = value;
            OnPropertyChanged(nameof(sim_id));
        }
    }
    public bool ShouldSerializesim_id() => __pbn__sim_id.HasValue;
    public void Resetsim_id() => __pbn__sim_id = null;

    /// <summary>
    /// Null means the nested record is left out. Assigning the GenusData instance that is already
    /// stored raises no notification.
    /// </summary>
    private GenusData __pbn__genus;
    [ProtoMember(3)]
    public GenusData genus
    {
        get { return __pbn__genus; }
        set
        {
            if (object.Equals(__pbn__genus, value)) return;
            __pbn__genus = value;
            OnPropertyChanged(nameof(genus));
        }
    }

    private string __pbn__first_name;

    /// <summary>
    /// The DefaultValue("") matches the getter, which turns null into "". ShouldSerializefirst_name
    /// decides whether the name is written: null is left out, but an assigned "" is written. The
    /// ordinal compare treats null and "" as different, so setting "" over null stores it and
    /// notifies.
    /// </summary>
    [ProtoMember(4), DefaultValue("")]
    public string first_name
    {
        get { return __pbn__first_name ?? ""; }
        set
        {
            if (string.Equals(__pbn__first_name, value, StringComparison.Ordinal)) return;
            __pbn__first_name = value;
            OnPropertyChanged(nameof(first_name));
        }
    }
    public bool ShouldSerializefirst_name() => __pbn__first_name != null;
    public void Resetfirst_name() => __pbn__first_name = null;

    private string __pbn__last_name;

    [ProtoMember(5), DefaultValue("")]
    public string last_name
    {
        get { return __pbn__last_name ?? ""; }
        set
        {
            if (string.Equals(__pbn__last_name, value, StringComparison.Ordinal)) return;
            __pbn__last_name = value;
            OnPropertyChanged(nameof(last_name));
        }
    }
    public bool ShouldSerializelast_name() => __pbn__last_name != null;
    public void Resetlast_name() => __pbn__last_name = null;

    [ProtoMember(6)]
    public List<SimRelationshipEdge> outgoing_edges { get; } = new List<SimRelationshipEdge>();
}
