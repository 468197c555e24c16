/*
 * Persists lifestyle state as a protobuf message, with three notification flags in fields 1 to 3
 * and an array of ulong ids in field 4. Each flag has a nullable backing field, so an unset flag
 * and an explicit false stay distinct, and a ShouldSerialize/Reset pair lets the serializer and
 * callers use that presence. Every setter returns early on an equal value; otherwise it stores the
 * value and then calls OnPropertyChanged with the property's name.
 */
using ProtoBuf;
using SolneNia.Shared;
using System;

namespace EA.Draneto.Persistence {
  #region Messages
  [global::ProtoBuf.ProtoContract()]
  public class PersistableLifestyleService : BRADATOProtoBuf, global::ProtoBuf.IExtensible {
    private global::ProtoBuf.IExtension __pbn__extensionData;
    private ulong[] __pbn__hidden_lifestyles;
    private bool? __pbn__has_seen_daily_cap_notification;
    private bool? __pbn__has_seen_in_progress_notification;
    private bool? __pbn__has_seen_hidden_notification;

    /// <summary>
    /// Lets protobuf-net keep fields this class does not declare, so they are written back out on
    /// save instead of being dropped.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    /// <summary>
    /// Unset reads as false and is not written; setting either value while unset marks the flag
    /// present.
    /// </summary>
    [ProtoMember(1)]
    public bool has_seen_daily_cap_notification {
      get => __pbn__has_seen_daily_cap_notification ?? default;
      set {
        if (__pbn__has_seen_daily_cap_notification == value)
          return;
        var _ = this;
        __pbn__has_seen_daily_cap_notification = value;
        _.OnPropertyChanged("has_seen_daily_cap_notification");
      }
    }
    public bool ShouldSerializehas_seen_daily_cap_notification() => __pbn__has_seen_daily_cap_notification != null;
    public void Resethas_seen_daily_cap_notification() => __pbn__has_seen_daily_cap_notification = null;

    [ProtoMember(2)]
    public bool has_seen_in_progress_notification {
      get => __pbn__has_seen_in_progress_notification ?? default;
      set {
        if (__pbn__has_seen_in_progress_notification == value)
          return;
        var _ = this;
        __pbn__has_seen_in_progress_notification = value;
        _.OnPropertyChanged("has_seen_in_progress_notification");
      }
    }
    public bool ShouldSerializehas_seen_in_progress_notification() => __pbn__has_seen_in_progress_notification != null;
    public void Resethas_seen_in_progress_notification() => __pbn__has_seen_in_progress_notification = null;

    [ProtoMember(3)]
    public bool has_seen_hidden_notification {
      get => __pbn__has_seen_hidden_notification ?? default;
      set {
        if (__pbn__has_seen_hidden_notification == value)
          return;
        var _ = this;
        __pbn__has_seen_hidden_notification = value;
        _.OnPropertyChanged("has_seen_hidden_notification");
      }
    }
    public bool ShouldSerializehas_seen_hidden_notification() => __pbn__has_seen_hidden_notification != null;
    public void Resethas_seen_hidden_notification() => __pbn__has_seen_hidden_notification = null;

    /// <summary>
    /// Unlike the flags, this array has no nullable wrapper and no ShouldSerialize/Reset pair, so
    /// the getter returns null when it was never set. The equality check compares array references,
    /// not contents. Assigning a new array with the same ids still raises a change, while editing
    /// elements of the held array in place raises none.
    /// </summary>
    [ProtoMember(4)]
    public ulong[] hidden_lifestyles {
      get => __pbn__hidden_lifestyles;
      set {
        if (object.Equals(__pbn__hidden_lifestyles, value))
          return;
        var _ = this;
        __pbn__hidden_lifestyles = value;
        _.OnPropertyChanged("hidden_lifestyles");
      }
    }
  }
  #endregion
}
