/*
 * Stores one persisted tick as protobuf field 1. The nullable backing field records whether the
 * tick was ever set, and the serializer checks ShouldSerializestart_tick, so an unset tick is left
 * out of the output while an explicit 0 is still written.
 */
using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Persistence {
  #region Messages
  [global::ProtoBuf.ProtoContract()]
  public class PersistableCivicPolicyStreetConditionalLayerEffectData : BRADATOProtoBuf, global::ProtoBuf.IExtensible {
    private global::ProtoBuf.IExtension __pbn__extensionData;
    private ulong? __pbn__start_tick;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    [ProtoMember(1)]
    public ulong start_tick {
      get => __pbn__start_tick ?? default;
      set {
        // Compares the nullable field, so assigning 0 while unset stores it.
        if (__pbn__start_tick == value)
          return;
        var _ = this;
        __pbn__start_tick = value;
        _.OnPropertyChanged("start_tick");
      }
    }
    public bool ShouldSerializestart_tick() => __pbn__start_tick != null;
    /// <summary>
    /// Returns the tick to unset, after which the getter reads 0 and the field is skipped on write.
    /// </summary>
    public void Resetstart_tick() => __pbn__start_tick = null;
  }
  #endregion
}
