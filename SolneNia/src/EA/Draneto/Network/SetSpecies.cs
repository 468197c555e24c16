/*
 * Protobuf message with one required unsigned species field as field 1. It is written even when 0,
 * and the setter returns early without notifying when the value is unchanged.
 */
using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Network {
  [ProtoContract]
  public class SetSpecies : BRADATOProtoBuf, IExtensible {
    private IExtension __pbn__extensionData;

    private uint _species;

    [ProtoMember(1, IsRequired = true)]
    public uint species {
      get => _species;
      set {
        var self = this;
        if (_species == value) return;
        _species = value;
        self.OnPropertyChanged("species");
      }
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
  }
}
