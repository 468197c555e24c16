/*
 * Protobuf message holding one required 64-bit unsigned current_skill_id as field 1, which is
 * always written, even when 0. Assigning the same value again stores nothing and raises no
 * OnPropertyChanged call.
 */
using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Network {
  [ProtoContract]
  public class SetCurrentSkillId : BRADATOProtoBuf, IExtensible {
    private IExtension __pbn__extensionData;

    private ulong _currentSkillId;

    [ProtoMember(1, IsRequired = true)]
    public ulong current_skill_id {
      get => _currentSkillId;
      set {
        var self = this;
        if (_currentSkillId == value) return;
        _currentSkillId = value;
        self.OnPropertyChanged("current_skill_id");
      }
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
  }
}
