/*
 * Defines protobuf-net message contracts for social features: a list of player entries, an invite
 * response, a friend-list request, an id lookup by persona name, and a wrapper around an exchange
 * envelope. Each scalar member keeps a nullable backing field, where null means unset. The public
 * getter substitutes a fallback ("", 0 or false) while the matching ShouldSerialize method reports
 * only fields that were explicitly set, so the serializer writes just those. Setters compare
 * against the raw field and call OnPropertyChanged only when the stored value actually changes,
 * while Reset methods return a field to unset without that call. Every class keeps an extension
 * object through IExtensible, which protobuf-net uses to hold fields it read from the wire but has
 * no member for.
 */
namespace EA.Draneto.Network
{
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using global::ProtoBuf;
  using global::SolneNia.Shared;

  /// <summary>
  /// Carries a repeated PlayerInfo field under tag 1; each list element is encoded as one nested
  /// message.
  /// </summary>
  [ProtoContract]
  public class SocialPlayerInfoList : BRADATOProtoBuf, IExtensible
  {

    /// <summary>
    /// The list is created with the object and has no setter, so it is never null and deserialized
    /// entries are appended to this same instance; an empty list writes no entries at all.
    /// </summary>
    private readonly List<PlayerInfo> _players = new List<PlayerInfo>();
    [ProtoMember(1)]
    public List<PlayerInfo> players
    {
      get { return _players; }
    }

    #region IExtensible Members
    /// <summary>
    /// Stays null until protobuf-net or a caller asks for it with createIfMissing set to true.
    /// </summary>
    private IExtension __pbn__extensionData;
    /// <summary>
    /// Implemented explicitly, so it is reachable only through an IExtensible reference; with
    /// createIfMissing false it hands back whatever is stored, which may be null.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }
    #endregion

    /// <summary>
    /// Uses tags 1 to 4 and 9 to 12; the tag numbers, not the property names, identify each field
    /// on the wire, so renumbering one breaks reading data encoded with the old number.
    /// </summary>
    [ProtoContract]
    public class PlayerInfo : BRADATOProtoBuf, IExtensible
    {
      /// <summary>
      /// Each backing field is null while the field is unset, either because it was never assigned,
      /// never read from the wire, or was cleared by its Reset method.
      /// </summary>
      private string __pbn__AccountName;
      private string __pbn__AccountNotes;
      private OnlinePresenceStatus? __pbn__presence;
      private string __pbn__OnlineStatus2;
      private ulong? __pbn__NucleusId;
      private string __pbn__PlayerBio;
      private bool? __pbn__exclude_reported;
      private bool? __pbn__IsUserBlocked;
      private IExtension __pbn__extensionData;

      /// <summary>
      /// Reads "" when unset, so the getter alone cannot tell unset from an explicit empty string;
      /// only ShouldSerializeAccountName can.
      /// </summary>
      [ProtoMember(1), DefaultValue("")]
      public string AccountName
      {
        get { return __pbn__AccountName ?? ""; }
        set
        {
          PlayerInfo pbn = this;
          // Ordinal comparison is case-sensitive, so changing "abc" to "ABC" stores and notifies;
          // assigning null to a set field clears it to unset with a notification, while null onto
          // an unset field does nothing.
          if (!string.Equals(__pbn__AccountName, value, StringComparison.Ordinal))
          {
            __pbn__AccountName = value;
            pbn.OnPropertyChanged(nameof(AccountName));
          }
        }
      }

      /// <summary>
      /// protobuf-net looks for this ShouldSerialize naming pattern; it returns true even for an
      /// explicit "", so an empty name that was assigned is still written.
      /// </summary>
      public bool ShouldSerializeAccountName() { return __pbn__AccountName != null; }
      /// <summary>
      /// Returns the field to unset without calling OnPropertyChanged, so the getter falls back to
      /// "" and the field is no longer written.
      /// </summary>
      public void ResetAccountName() { __pbn__AccountName = null; }

      /// <summary>
      /// Same unset, compare and notify rules as AccountName, under tag 2.
      /// </summary>
      [ProtoMember(2), DefaultValue("")]
      public string AccountNotes
      {
        get { return __pbn__AccountNotes ?? ""; }
        set
        {
          PlayerInfo pbn = this;
          if (!string.Equals(__pbn__AccountNotes, value, StringComparison.Ordinal))
          {
            __pbn__AccountNotes = value;
            pbn.OnPropertyChanged(nameof(AccountNotes));
          }
        }
      }

      public bool ShouldSerializeAccountNotes() { return __pbn__AccountNotes != null; }
      public void ResetAccountNotes() { __pbn__AccountNotes = null; }

      /// <summary>
      /// When unset the getter returns the enum's zero value through default(OnlinePresenceStatus).
      /// </summary>
      [ProtoMember(3), DefaultValue(OnlinePresenceStatus.PRESENCE_UNAVAILABLE)]
      public OnlinePresenceStatus presence
      {
        get { return __pbn__presence ?? default(OnlinePresenceStatus); }
        set
        {
          PlayerInfo pbn = this;
          // Compares the raw field, not the getter. Assigning the default to an unset value
          // therefore stores it, so it is serialized.
          if (__pbn__presence != value)
          {
            __pbn__presence = value;
            pbn.OnPropertyChanged(nameof(presence));
          }
        }
      }

      /// <summary>
      /// True after any assignment, including the zero value, so an explicitly chosen presence is
      /// written even when it equals what the getter would show anyway.
      /// </summary>
      public bool ShouldSerializepresence() { return __pbn__presence != null; }
      public void Resetpresence() { __pbn__presence = null; }

      [ProtoMember(4), DefaultValue("")]
      public string OnlineStatus2
      {
        get { return __pbn__OnlineStatus2 ?? ""; }
        set
        {
          PlayerInfo pbn = this;
          if (!string.Equals(__pbn__OnlineStatus2, value, StringComparison.Ordinal))
          {
            __pbn__OnlineStatus2 = value;
            pbn.OnPropertyChanged(nameof(OnlineStatus2));
          }
        }
      }

      public bool ShouldSerializeOnlineStatus2() { return __pbn__OnlineStatus2 != null; }
      public void ResetOnlineStatus2() { __pbn__OnlineStatus2 = null; }

      /// <summary>
      /// Reads 0 while unset; ShouldSerializeNucleusId is the only way to tell a missing id from a
      /// stored zero.
      /// </summary>
      [ProtoMember(9)]
      public ulong NucleusId
      {
        get { return __pbn__NucleusId ?? default(ulong); }
        set
        {
          PlayerInfo pbn = this;
          // For example, setting NucleusId to 0 on a new entry stores an explicit 0, so tag 9 is
          // written.
          if (__pbn__NucleusId != value)
          {
            __pbn__NucleusId = value;
            pbn.OnPropertyChanged(nameof(NucleusId));
          }
        }
      }

      public bool ShouldSerializeNucleusId() { return __pbn__NucleusId != null; }
      public void ResetNucleusId() { __pbn__NucleusId = null; }

      [ProtoMember(10), DefaultValue("")]
      public string PlayerBio
      {
        get { return __pbn__PlayerBio ?? ""; }
        set
        {
          PlayerInfo pbn = this;
          if (!string.Equals(__pbn__PlayerBio, value, StringComparison.Ordinal))
          {
            __pbn__PlayerBio = value;
            pbn.OnPropertyChanged(nameof(PlayerBio));
          }
        }
      }

      public bool ShouldSerializePlayerBio() { return __pbn__PlayerBio != null; }
      public void ResetPlayerBio() { __pbn__PlayerBio = null; }

      /// <summary>
      /// Reads false while unset; assigning false to an unset field compares null with false, which
      /// differs, so false is stored and then written.
      /// </summary>
      [ProtoMember(11)]
      public bool exclude_reported
      {
        get { return __pbn__exclude_reported ?? false; }
        set
        {
          PlayerInfo pbn = this;
          if (__pbn__exclude_reported != value)
          {
            __pbn__exclude_reported = value;
            pbn.OnPropertyChanged(nameof(exclude_reported));
          }
        }
      }

      public bool ShouldSerializeexclude_reported() { return __pbn__exclude_reported != null; }
      public void Resetexclude_reported() { __pbn__exclude_reported = null; }

      /// <summary>
      /// Follows the same rules as exclude_reported: unset and explicit false look alike through
      /// the getter but serialize differently.
      /// </summary>
      [ProtoMember(12)]
      public bool IsUserBlocked
      {
        get { return __pbn__IsUserBlocked ?? false; }
        set
        {
          PlayerInfo pbn = this;
          if (__pbn__IsUserBlocked != value)
          {
            __pbn__IsUserBlocked = value;
            pbn.OnPropertyChanged(nameof(IsUserBlocked));
          }
        }
      }

      public bool ShouldSerializeIsUserBlocked() { return __pbn__IsUserBlocked != null; }
      public void ResetIsUserBlocked() { __pbn__IsUserBlocked = null; }

      #region IExtensible Members
      /// <summary>
      /// Each PlayerInfo keeps its own extension store, separate from the one on the enclosing
      /// list.
      /// </summary>
      IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      {
        return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
      }
      #endregion
    }
  }

  /// <summary>
  /// Five fields under tags 1 to 5, each with the nullable-field, fallback-getter and
  /// ShouldSerialize pattern used throughout.
  /// </summary>
  [ProtoContract]
  public class SocialInviteResponseMessage : BRADATOProtoBuf, IExtensible
  {
    private string __pbn__invitationid;
    private uint? __pbn__invitationtype;
    private ulong? __pbn__inviternucleusid;
    private ulong? __pbn__accepternucleusid;
    private bool? __pbn__actionSuccess;
    private IExtension __pbn__extensionData;

    [ProtoMember(1), DefaultValue("")]
    public string invitationid
    {
      get { return __pbn__invitationid ?? ""; }
      set
      {
        SocialInviteResponseMessage sim = this;
        // This compares the raw field, so an explicit "" still counts as set.
        if (!string.Equals(__pbn__invitationid, value, StringComparison.Ordinal))
        {
          __pbn__invitationid = value;
          sim.OnPropertyChanged(nameof(invitationid));
        }
      }
    }

    public bool ShouldSerializeinvitationid() { return __pbn__invitationid != null; }
    public void Resetinvitationid() { __pbn__invitationid = null; }

    [ProtoMember(2)]
    public uint invitationtype
    {
      // Unset reads as 0U; an explicit 0 assigned to an unset field is stored because null differs
      // from 0.
      get { return __pbn__invitationtype ?? 0U; }
      set
      {
        SocialInviteResponseMessage sim = this;
        if (__pbn__invitationtype != value)
        {
          __pbn__invitationtype = value;
          sim.OnPropertyChanged(nameof(invitationtype));
        }
      }
    }

    public bool ShouldSerializeinvitationtype() { return __pbn__invitationtype != null; }
    public void Resetinvitationtype() { __pbn__invitationtype = null; }

    [ProtoMember(3)]
    public ulong inviternucleusid
    {
      // Both nucleus id fields read 0 while unset and become serialized once any value, including
      // 0, is assigned.
      get { return __pbn__inviternucleusid ?? default(ulong); }
      set
      {
        SocialInviteResponseMessage sim = this;
        if (__pbn__inviternucleusid != value)
        {
          __pbn__inviternucleusid = value;
          sim.OnPropertyChanged(nameof(inviternucleusid));
        }
      }
    }

    public bool ShouldSerializeinviternucleusid() { return __pbn__inviternucleusid != null; }
    public void Resetinviternucleusid() { __pbn__inviternucleusid = null; }

    [ProtoMember(4)]
    public ulong accepternucleusid
    {
      get { return __pbn__accepternucleusid ?? default(ulong); }
      set
      {
        SocialInviteResponseMessage sim = this;
        if (__pbn__accepternucleusid != value)
        {
          __pbn__accepternucleusid = value;
          sim.OnPropertyChanged(nameof(accepternucleusid));
        }
      }
    }

    public bool ShouldSerializeaccepternucleusid() { return __pbn__accepternucleusid != null; }
    public void Resetaccepternucleusid() { __pbn__accepternucleusid = null; }

    [ProtoMember(5)]
    public bool actionSuccess
    {
      // Unset and explicit false both read false here; check ShouldSerializeactionSuccess to know
      // whether a result was actually supplied.
      get { return __pbn__actionSuccess ?? false; }
      set
      {
        SocialInviteResponseMessage sim = this;
        if (__pbn__actionSuccess != value)
        {
          __pbn__actionSuccess = value;
          sim.OnPropertyChanged(nameof(actionSuccess));
        }
      }
    }

    public bool ShouldSerializeactionSuccess() { return __pbn__actionSuccess != null; }
    /// <summary>
    /// Clears the stored result with no change notification, so it is omitted on the next write.
    /// </summary>
    public void ResetactionSuccess() { __pbn__actionSuccess = null; }

    #region IExtensible Members
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }
    #endregion
  }

  /// <summary>
  /// Friend-list request. Every id reads as 0 while unset; assigning 0 to an unset id stores it, so
  /// a zero id is written.
  /// </summary>
  [ProtoContract]
  public class SocialFriendListRequestMessage : BRADATOProtoBuf, IExtensible
  {
    /// <summary>
    /// Null marks an unset field; strings fall back to "" and ids to 0 in the getters.
    /// </summary>
    private ulong? __pbn__account_id;
    private ulong? __pbn__friend_id;
    private string __pbn__address_str;
    private string __pbn__object_str;
    private ulong? __pbn__reply_proxy_id;
    private IExtension __pbn__extensionData;

    [ProtoMember(1)]
    public ulong account_id
    {
      get { return __pbn__account_id ?? default(ulong); }
      set
      {
        SocialFriendListRequestMessage flrm = this;
        if (__pbn__account_id != value)
        {
          __pbn__account_id = value;
          flrm.OnPropertyChanged(nameof(account_id));
        }
      }
    }

    public bool ShouldSerializeaccount_id() { return __pbn__account_id != null; }
    public void Resetaccount_id() { __pbn__account_id = null; }

    [ProtoMember(2)]
    public ulong friend_id
    {
      get { return __pbn__friend_id ?? default(ulong); }
      set
      {
        SocialFriendListRequestMessage flrm = this;
        if (__pbn__friend_id != value)
        {
          __pbn__friend_id = value;
          flrm.OnPropertyChanged(nameof(friend_id));
        }
      }
    }

    public bool ShouldSerializefriend_id() { return __pbn__friend_id != null; }
    public void Resetfriend_id() { __pbn__friend_id = null; }

    [ProtoMember(3), DefaultValue("")]
    public string address_str
    {
      get { return __pbn__address_str ?? ""; }
      set
      {
        SocialFriendListRequestMessage flrm = this;
        // Ordinal, case-sensitive comparison, with the same null handling as the other string
        // setters: null clears a set field and notifies.
        if (!string.Equals(__pbn__address_str, value, StringComparison.Ordinal))
        {
          __pbn__address_str = value;
          flrm.OnPropertyChanged(nameof(address_str));
        }
      }
    }

    public bool ShouldSerializeaddress_str() { return __pbn__address_str != null; }
    public void Resetaddress_str() { __pbn__address_str = null; }

    [ProtoMember(4), DefaultValue("")]
    public string object_str
    {
      get { return __pbn__object_str ?? ""; }
      set
      {
        SocialFriendListRequestMessage flrm = this;
        if (!string.Equals(__pbn__object_str, value, StringComparison.Ordinal))
        {
          __pbn__object_str = value;
          flrm.OnPropertyChanged(nameof(object_str));
        }
      }
    }

    public bool ShouldSerializeobject_str() { return __pbn__object_str != null; }
    public void Resetobject_str() { __pbn__object_str = null; }

    [ProtoMember(5)]
    public ulong reply_proxy_id
    {
      // Tag 5; like the other ids it is written whenever it has been assigned, even as 0.
      get { return __pbn__reply_proxy_id ?? default(ulong); }
      set
      {
        SocialFriendListRequestMessage flrm = this;
        if (__pbn__reply_proxy_id != value)
        {
          __pbn__reply_proxy_id = value;
          flrm.OnPropertyChanged(nameof(reply_proxy_id));
        }
      }
    }

    public bool ShouldSerializereply_proxy_id() { return __pbn__reply_proxy_id != null; }
    public void Resetreply_proxy_id() { __pbn__reply_proxy_id = null; }

    #region IExtensible Members
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }
    #endregion
  }

  /// <summary>
  /// Holds a request id, a persona name and a message id under tags 1 to 3, following the same
  /// unset and ShouldSerialize rules as the other messages.
  /// </summary>
  [ProtoContract]
  public class SocialRequestNucleusIdFromPersona : BRADATOProtoBuf, IExtensible
  {
    private ulong? __pbn__requestid;
    private string __pbn__personaName;
    private uint? __pbn__message_id;
    private IExtension __pbn__extensionData;

    [ProtoMember(1)]
    public ulong requestid
    {
      get { return __pbn__requestid ?? default(ulong); }
      set
      {
        SocialRequestNucleusIdFromPersona pbn = this;
        if (__pbn__requestid != value)
        {
          __pbn__requestid = value;
          pbn.OnPropertyChanged(nameof(requestid));
        }
      }
    }

    public bool ShouldSerializerequestid() { return __pbn__requestid != null; }
    public void Resetrequestid() { __pbn__requestid = null; }

    [ProtoMember(2), DefaultValue("")]
    public string personaName
    {
      // An unset or explicitly empty persona name both read as ""; ShouldSerializepersonaName
      // shows which.
      get { return __pbn__personaName ?? ""; }
      set
      {
        SocialRequestNucleusIdFromPersona pbn = this;
        if (!string.Equals(__pbn__personaName, value, StringComparison.Ordinal))
        {
          __pbn__personaName = value;
          pbn.OnPropertyChanged(nameof(personaName));
        }
      }
    }

    public bool ShouldSerializepersonaName() { return __pbn__personaName != null; }
    public void ResetpersonaName() { __pbn__personaName = null; }

    [ProtoMember(3)]
    public uint message_id
    {
      // Reads 0U while unset; assigning 0 to an unset field stores it so it is written.
      get { return __pbn__message_id ?? 0U; }
      set
      {
        SocialRequestNucleusIdFromPersona pbn = this;
        if (__pbn__message_id != value)
        {
          __pbn__message_id = value;
          pbn.OnPropertyChanged(nameof(message_id));
        }
      }
    }

    public bool ShouldSerializemessage_id() { return __pbn__message_id != null; }
    public void Resetmessage_id() { __pbn__message_id = null; }

    #region IExtensible Members
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }
    #endregion
  }

  /// <summary>
  /// Its one member is reference-typed with no nullable wrapper and no ShouldSerialize or Reset
  /// method, so a null envelope reads back as null rather than a fallback value.
  /// </summary>
  [ProtoContract]
  public class SocialExchangeMessage : BRADATOProtoBuf, IExtensible
  {
    private ExchangeSocialEnvelope __pbn__envelope;
    private IExtension __pbn__extensionData;

    [ProtoMember(1)]
    public ExchangeSocialEnvelope envelope
    {
      get { return this.__pbn__envelope; }
      set
      {
        SocialExchangeMessage sem = this;
        // Static object.Equals returns true when both sides are null or the same reference and
        // otherwise calls the envelope's own Equals, so whether an equal but distinct instance
        // replaces the field depends on that type.
        if (!Equals(sem.__pbn__envelope, value))
        {
          sem.__pbn__envelope = value;
          sem.OnPropertyChanged(nameof(envelope));
        }
      }
    }

    #region IExtensible Members
    /// <summary>
    /// Unknown fields kept here travel with this wrapper, separate from anything stored on the
    /// envelope itself.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }
    #endregion
  }
}
