/*
 * Four protobuf-net message contracts that carry a text search prefix with its results, a test
 * opcode, a persona-to-ID lookup response, and a list of binary blobs. Each scalar lives in a
 * nullable backing field so that "never set" stays distinct from a default value. Getters fill in
 * the default, and setters ignore unchanged values and otherwise call the base class's
 * OnPropertyChanged. ShouldSerializeX tells protobuf-net whether to write a field, and ResetX
 * returns it to absent. Repeated fields are get-only lists created with the object, so callers
 * fill them instead of replacing them.
 */
namespace EA.Draneto.Network {

  [global::ProtoBuf.ProtoContract()]
  public class SocialSearchMsg : SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible {
    /// <summary>
    /// Holds wire fields that match no member, so they survive a round trip;
    /// Extensible.GetExtensionObject creates it only when asked with createIfMissing true.
    /// </summary>
    private global::ProtoBuf.IExtension __pbn__extensionData;
    string __pbn__prefix;
    global::System.Collections.Generic.List<LocalizedStringToken> __pbn__search_results = new global::System.Collections.Generic.List<LocalizedStringToken>();
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing); }
    [global::ProtoBuf.ProtoMember(1), global::System.ComponentModel.DefaultValue("")]
    public string prefix {
      // Unset reads as "", but setting "" on an unset field stores it, so ShouldSerializeprefix
      // turns true and the empty string is written.
      get { return __pbn__prefix ?? ""; }
      set {
        var notifier = this;
        // Ordinal, so case or culture never hides a change; assigning null to a set prefix stores
        // null, which makes the field absent again and still notifies.
        if (string.Equals(__pbn__prefix, value, global::System.StringComparison.Ordinal)) return;
        __pbn__prefix = value;
        notifier.OnPropertyChanged("prefix");
      }
    }
    public bool ShouldSerializeprefix() => __pbn__prefix != null;
    public void Resetprefix() => __pbn__prefix = null;
    [global::ProtoBuf.ProtoMember(2)]
    public global::System.Collections.Generic.List<LocalizedStringToken> search_results {
      get { return __pbn__search_results; }
    }
  }

  [global::ProtoBuf.ProtoContract()]
  public class SocialCassandraTest : SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible {
    private global::ProtoBuf.IExtension __pbn__extensionData;
    CassandraTestCode? __pbn__opcode;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing); }
    [global::ProtoBuf.ProtoMember(1), global::System.ComponentModel.DefaultValue(CassandraTestCode.CASSANDRA_CLOSE_SOCKET)]
    public CassandraTestCode opcode {
      // An unset or reset opcode reads as the enum's zero value.
      get { return __pbn__opcode.GetValueOrDefault(); }
      set {
        var notifier = this;
        // The comparison reads the backing field. So assigning the zero enum value to an unset
        // opcode stores it.
        if (__pbn__opcode == value) return;
        __pbn__opcode = value;
        notifier.OnPropertyChanged("opcode");
      }
    }
    public bool ShouldSerializeopcode() => __pbn__opcode != null;
    public void Resetopcode() => __pbn__opcode = null;
  }

  [global::ProtoBuf.ProtoContract()]
  public class SocialNucleusIdFromPersonaResponse : SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible {
    private global::ProtoBuf.IExtension __pbn__extensionData;
    ulong? __pbn__requestid;
    ulong? __pbn__nucleusid;
    uint? __pbn__message_id;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing); }
    [global::ProtoBuf.ProtoMember(1)]
    public ulong requestid {
      get { return __pbn__requestid ?? default(ulong); }
      set {
        var notifier = this;
        // Setting 0 on an unset field stores it, so an explicit 0 is marked present and written.
        if (__pbn__requestid == value) return;
        __pbn__requestid = value;
        notifier.OnPropertyChanged("requestid");
      }
    }
    public bool ShouldSerializerequestid() => __pbn__requestid != null;
    public void Resetrequestid() => __pbn__requestid = null;
    [global::ProtoBuf.ProtoMember(2)]
    public ulong nucleusid {
      get { return __pbn__nucleusid ?? default(ulong); }
      set {
        var notifier = this;
        // A nullable compared with a value is false while unset, so the first assignment always
        // stores and notifies.
        if (__pbn__nucleusid == value) return;
        __pbn__nucleusid = value;
        notifier.OnPropertyChanged("nucleusid");
      }
    }
    public bool ShouldSerializenucleusid() => __pbn__nucleusid != null;
    public void Resetnucleusid() => __pbn__nucleusid = null;
    [global::ProtoBuf.ProtoMember(3)]
    public uint message_id {
      get { return __pbn__message_id ?? default(uint); }
      set {
        var notifier = this;
        // For example, setting 7 twice stores and notifies once, and the second call returns here.
        if (__pbn__message_id == value) return;
        __pbn__message_id = value;
        notifier.OnPropertyChanged("message_id");
      }
    }
    public bool ShouldSerializemessage_id() => __pbn__message_id != null;
    public void Resetmessage_id() => __pbn__message_id = null;
  }

  [global::ProtoBuf.ProtoContract()]
  public class SocialFollowersMessage : SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible {
    private global::ProtoBuf.IExtension __pbn__extensionData;
    /// <summary>
    /// Each array is one occurrence of the repeated field, kept in wire order.
    /// </summary>
    global::System.Collections.Generic.List<byte[]> __pbn__sfim_blob = new global::System.Collections.Generic.List<byte[]>();
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing); }
    [global::ProtoBuf.ProtoMember(1)]
    public global::System.Collections.Generic.List<byte[]> sfim_blob {
      get { return __pbn__sfim_blob; }
    }
  }
}
