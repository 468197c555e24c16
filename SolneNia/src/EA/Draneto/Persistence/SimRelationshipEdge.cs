/*
 * One outgoing link of a relationship node: the id of the node it points to and an optional 64-bit
 * payload, both read and written by protobuf-net.
 */
using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Persistence;

[ProtoContract]
public class SimRelationshipEdge : BRADATOProtoBuf, IExtensible
{
    private IExtension __pbn__extensionData;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    private ulong __pbn__target_node_id;
    /// <summary>
    /// IsRequired makes protobuf-net always write this field, even when it is 0. Unlike edge_data,
    /// it therefore has no nullable backing field or ShouldSerialize method and cannot be absent.
    /// </summary>
    [ProtoMember(1, IsRequired = true)]
    public ulong target_node_id
    {
        get { return __pbn__target_node_id; }
        set
        {
            if (__pbn__target_node_id == value) return;
            __pbn__target_node_id = value;
            OnPropertyChanged(nameof(target_node_id));
        }
    }


    private ulong? __pbn__edge_data;

    [ProtoMember(2)]
    public ulong edge_data
    {
        get { return __pbn__edge_data.GetValueOrDefault(); }
        set
        {
            if (__pbn__edge_data == value) return;
            __pbn__edge_data = value;
            OnPropertyChanged(nameof(edge_data));
        }
    }
    public bool ShouldSerializeedge_data() => __pbn__edge_data.HasValue;
    public void Resetedge_data() => __pbn__edge_data = null;
}
