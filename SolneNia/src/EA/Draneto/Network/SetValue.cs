/*
 * Protobuf message holding a single required unsigned integer named value. Inside its setter the
 * keyword value is the incoming argument, which is compared against the _value field.
 */
using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Network {
  [ProtoContract]
  public class SetValue : BRADATOProtoBuf, IExtensible {
    private IExtension __pbn__extensionData;

    private uint _value;

    [ProtoMember(1, IsRequired = true)]
    public uint value {
      get => _value;
      set {
        var self = this;
        if (_value == value) return;
        _value = value;
        self.OnPropertyChanged("value");
      }
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
  }
}
