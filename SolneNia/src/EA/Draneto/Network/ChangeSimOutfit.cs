/*
 * Protobuf message carrying two required unsigned integers, type and index, as fields 1 and 2.
 * Each setter returns early on an unchanged value; otherwise it stores the value and calls
 * OnPropertyChanged with the member's name.
 */
using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Network {
  [ProtoContract]
  public class ChangeSimOutfit : BRADATOProtoBuf, IExtensible {
    private IExtension __pbn__extensionData;

    private uint _type;

    private uint _index;

    [ProtoMember(1, IsRequired = true)]
    public uint type {
      get => _type;
      set {
        var self = this;
        if (_type == value) return;
        _type = value;
        self.OnPropertyChanged("type");
      }
    }

    [ProtoMember(2, IsRequired = true)]
    public uint index {
      get => _index;
      set {
        var self = this;
        if (_index == value) return;
        _index = value;
        self.OnPropertyChanged("index");
      }
    }

    /// <summary>
    /// Keeps unknown fields read from the wire so they can be written back out.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
  }
}
