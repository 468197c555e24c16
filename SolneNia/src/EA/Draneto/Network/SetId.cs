/*
 * Protobuf message wrapping a single required 64-bit unsigned id as field 1. The setter skips
 * storing and notifying when the incoming id equals the current one.
 */
using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Network {
  [ProtoContract]
  public class SetId : BRADATOProtoBuf, IExtensible {
    private IExtension __pbn__extensionData;

    private ulong _id;

    [ProtoMember(1, IsRequired = true)]
    public ulong id {
      get => _id;
      set {
        var self = this;
        if (_id == value) return;
        _id = value;
        self.OnPropertyChanged("id");
      }
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
  }
}
