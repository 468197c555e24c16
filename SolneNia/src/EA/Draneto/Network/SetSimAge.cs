/*
 * Protobuf message carrying one required unsigned age as field 1, which is always serialized.
 * Assigning the same age again leaves the object untouched and calls no OnPropertyChanged.
 */
using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Network {
  [ProtoContract]
  public class SetSimAge : BRADATOProtoBuf, IExtensible {
    private IExtension __pbn__extensionData;

    private uint _age;

    [ProtoMember(1, IsRequired = true)]
    public uint age {
      get => _age;
      set {
        var self = this;
        if (_age == value) return;
        _age = value;
        self.OnPropertyChanged("age");
      }
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
  }
}
