/*
 * Protobuf message for creating a travel group: an OperationList plus an optional zone_id and
 * group_type. The two optional numbers read 0 when unset and are written only when their
 * ShouldSerialize method sees a stored value. Reset sets them back to null without notifying.
 */
using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Network {
  [ProtoContract]
  public class TravelGroupCreate : BRADATOProtoBuf, IExtensible {
    private IExtension __pbn__extensionData;

    private OperationList _operationList;

    private ulong? __pbn__zone_id;

    private uint? __pbn__group_type;

    [ProtoMember(1)]
    public OperationList operation_list {
      get => _operationList;
      set {
        var self = this;
        // Static object.Equals treats two nulls as equal; otherwise OperationList's Equals decides
        // whether the update is skipped.
        if (Equals(_operationList, value)) return;
        _operationList = value;
        self.OnPropertyChanged("operation_list");
      }
    }

    /// <summary>
    /// FixedSize encodes zone_id as eight fixed bytes on the wire instead of a varint.
    /// </summary>
    [ProtoMember(2, DataFormat = DataFormat.FixedSize)]
    public ulong zone_id {
      get => __pbn__zone_id ?? 0u;
      set {
        var self = this;
        if (this.__pbn__zone_id == value) return;
        __pbn__zone_id = value;
        self.OnPropertyChanged("zone_id");
      }
    }

    public bool ShouldSerializezone_id() => __pbn__zone_id != null;
    public void Resetzone_id() => __pbn__zone_id = null;
    [ProtoMember(3)]
    public uint group_type {
      get => __pbn__group_type ?? 0u;
      set {
        var self = this;
        // As with every optional member here, assigning 0 to an unset field stores it, so it is
        // sent.
        if (this.__pbn__group_type == value) return;
        __pbn__group_type = value;
        self.OnPropertyChanged("group_type");
      }
    }

    public bool ShouldSerializegroup_type() => __pbn__group_type != null;
    public void Resetgroup_type() => __pbn__group_type = null;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
  }
}
