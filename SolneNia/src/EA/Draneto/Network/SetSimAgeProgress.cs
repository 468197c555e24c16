/*
 * Protobuf message with a required unsigned progress value and an optional LocalizedString
 * tooltip. Each setter stores the value and calls OnPropertyChanged only on a change.
 */
using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Network {
  [ProtoContract]
  public class SetSimAgeProgress : BRADATOProtoBuf, IExtensible {
    private IExtension __pbn__extensionData;

    private uint _progress;

    private LocalizedString _agingDisabledTooltip;

    [ProtoMember(1, IsRequired = true)]
    public uint progress {
      get => _progress;
      set {
        var self = this;
        if (_progress == value) return;
        _progress = value;
        self.OnPropertyChanged("progress");
      }
    }

    [ProtoMember(2)]
    public LocalizedString aging_disabled_tooltip {
      get => _agingDisabledTooltip;
      set {
        var self = this;
        // Compared with static object.Equals, so null to null is a no-op and other cases depend on
        // LocalizedString's Equals.
        if (Equals(_agingDisabledTooltip, value)) return;
        _agingDisabledTooltip = value;
        self.OnPropertyChanged("aging_disabled_tooltip");
      }
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
  }
}
