/*
 * Protobuf message with one required unsigned gender field. Because it is required, a 0 is still
 * written, and the setter notifies only when the stored value actually changes.
 */
using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Network {
  [ProtoContract]
  public class SetGender : BRADATOProtoBuf, IExtensible {
    private IExtension __pbn__extensionData;

    private uint _gender;

    [ProtoMember(1, IsRequired = true)]
    public uint gender {
      get => _gender;
      set {
        var self = this;
        if (_gender == value) return;
        _gender = value;
        self.OnPropertyChanged("gender");
      }
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
  }
}
