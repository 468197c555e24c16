/*
 * Protobuf message with a single required unsigned integer, use_flags, as field 1. Its setter
 * stores the value and calls OnPropertyChanged only when it changes, and unknown fields are kept
 * through IExtensible.
 */
using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Network {
  [ProtoContract]
  public class SetBuildBuyUseFlags : BRADATOProtoBuf, IExtensible {
    private IExtension __pbn__extensionData;

    private uint _useFlags;

    [ProtoMember(1, IsRequired = true)]
    public uint use_flags {
      get => _useFlags;
      set {
        var self = this;
        if (_useFlags == value) return;
        _useFlags = value;
        self.OnPropertyChanged("use_flags");
      }
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
  }
}
