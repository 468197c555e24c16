/*
 * Protobuf message pairing an OperationList with an optional unsigned money amount. Money reads 0
 * when unset, and ShouldSerializemoney decides whether it is written.
 */
using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Network {
  [ProtoContract]
  public class HouseholdCreate : BRADATOProtoBuf, IExtensible {
    private IExtension __pbn__extensionData;

    private OperationList _operationList;

    private uint? __pbn__money;

    [ProtoMember(1)]
    public OperationList operation_list {
      get => _operationList;
      set {
        var self = this;
        // Static object.Equals treats two nulls as equal; otherwise the result rests on
        // OperationList's own Equals.
        if (Equals(_operationList, value)) return;
        _operationList = value;
        self.OnPropertyChanged("operation_list");
      }
    }

    [ProtoMember(2)]
    public uint money {
      get => __pbn__money ?? 0u;
      set {
        var self = this;
        if (this.__pbn__money == value) return;
        __pbn__money = value;
        self.OnPropertyChanged("money");
      }
    }

    public bool ShouldSerializemoney() => __pbn__money != null;
    /// <summary>
    /// Returns money to unset without a change notification.
    /// </summary>
    public void Resetmoney() => __pbn__money = null;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
  }
}
