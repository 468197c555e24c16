/*
 * Persists one region's id and its commodity tracker as protobuf fields 1 and 2. The id follows
 * the nullable presence pattern and reads 0 when unset. The tracker is a nested message held by
 * reference, and it reads back as null when it is absent.
 */
using ProtoBuf;
using SolneNia.Shared;
using System;

namespace EA.Draneto.Persistence {
  #region Messages
  [global::ProtoBuf.ProtoContract()]
  public class PersistableRegionData : BRADATOProtoBuf, global::ProtoBuf.IExtensible {
    private global::ProtoBuf.IExtension __pbn__extensionData;
    private ulong? __pbn__region_id;
    private PersistableCommodityTracker __pbn__commodity_tracker;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    [ProtoMember(1)]
    public ulong region_id {
      get => __pbn__region_id ?? default;
      set {
        if (__pbn__region_id == value)
          return;
        var _ = this;
        __pbn__region_id = value;
        _.OnPropertyChanged("region_id");
      }
    }
    public bool ShouldSerializeregion_id() => __pbn__region_id != null;
    public void Resetregion_id() => __pbn__region_id = null;

    [ProtoMember(2)]
    public PersistableCommodityTracker commodity_tracker {
      get => __pbn__commodity_tracker;
      set {
        // object.Equals treats two nulls as equal, so setting null on an empty tracker raises
        // nothing. Otherwise the tracker's own Equals decides whether a new instance counts as a
        // change.
        if (object.Equals(__pbn__commodity_tracker, value))
          return;
        var _ = this;
        __pbn__commodity_tracker = value;
        _.OnPropertyChanged("commodity_tracker");
      }
    }
  }
  #endregion
}
