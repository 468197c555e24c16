/*
 * A protobuf-net contract for one wall comment, used as an item of
 * SocialGetWallCommentsMessage.messages and as SocialPostWallCommentMessage.message. Each of its
 * five fields keeps null as its unset state, and getters substitute 0 or "". Setters store a value
 * and call OnPropertyChanged only when it differs from the current one. ShouldSerialize and Reset
 * pairs expose and clear the unset state.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using SolneNia.Shared;
using EA.Draneto.Network;

namespace EA.Draneto.Network
{
  /// <summary>
  /// One wall comment. Assigning 0 to an unset numeric field stores it, and the string fields store
  /// an explicit "".
  /// </summary>
  [ProtoContract]
  public class SocialWallCommentMessage : BRADATOProtoBuf, IExtensible
  {
    private IExtension __pbn__extensionData;
    /// <summary>
    /// Null means unset; ShouldSerializeuuid checks for it.
    /// </summary>
    private byte[] __pbn__uuid;
    private ulong? __pbn__author_id;
    private string __pbn__author_persona;
    private string __pbn__message;
    private ulong? __pbn__created_timestamp;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

    [ProtoMember(1)]
    public byte[] uuid
    {
      get => this.__pbn__uuid;
      set
      {
        // Arrays compare by reference, so a new array with identical bytes is stored and notifies,
        // and editing the stored array in place does not.
        var oldValue = uuid;
        if (object.Equals((object) oldValue, (object) value))
          return;
        this.__pbn__uuid = value;
        this.OnPropertyChanged(nameof (uuid));
      }
    }

    public bool ShouldSerializeuuid() => this.__pbn__uuid != null;

    /// <summary>
    /// Reset clears without a notification; the same holds for the other Reset methods here.
    /// </summary>
    public void Resetuuid() => this.__pbn__uuid = (byte[]) null;

    [ProtoMember(2)]
    public ulong author_id
    {
      get => this.__pbn__author_id ?? 0UL;
      set
      {
        // Assigning 0 while unset stores it, so it is written.
        var oldValue = __pbn__author_id;
        if (oldValue == value)
          return;
        this.__pbn__author_id = new ulong?(value);
        this.OnPropertyChanged(nameof (author_id));
      }
    }

    public bool ShouldSerializeauthor_id() => this.__pbn__author_id.HasValue;

    public void Resetauthor_id() => this.__pbn__author_id = new ulong?();

    [DefaultValue("")]
    [ProtoMember(3)]
    public string author_persona
    {
      get => this.__pbn__author_persona ?? "";
      set
      {
        // The comparison is ordinal, so "Ab" and "ab" differ and the new value is stored.
        if (string.Equals(this.__pbn__author_persona, value, StringComparison.Ordinal))
          return;
        this.__pbn__author_persona = value;
        this.OnPropertyChanged(nameof (author_persona));
      }
    }

    public bool ShouldSerializeauthor_persona() => this.__pbn__author_persona != null;

    public void Resetauthor_persona() => this.__pbn__author_persona = (string) null;

    [DefaultValue("")]
    [ProtoMember(4)]
    public string message
    {
      // A blank and a missing message both read as "", so only ShouldSerializemessage separates
      // them.
      get => this.__pbn__message ?? "";
      set
      {
        if (string.Equals(this.__pbn__message, value, StringComparison.Ordinal))
          return;
        this.__pbn__message = value;
        this.OnPropertyChanged(nameof (message));
      }
    }

    public bool ShouldSerializemessage() => this.__pbn__message != null;

    public void Resetmessage() => this.__pbn__message = (string) null;

    [ProtoMember(5)]
    public ulong created_timestamp
    {
      get => this.__pbn__created_timestamp ?? 0UL;
      set
      {
        // Both unset and a stored 0 read back as 0. Only ShouldSerializecreated_timestamp tells
        // them apart.
        var oldValue = __pbn__created_timestamp;
        if (oldValue == value)
          return;
        this.__pbn__created_timestamp = new ulong?(value);
        this.OnPropertyChanged(nameof (created_timestamp));
      }
    }

    public bool ShouldSerializecreated_timestamp() => this.__pbn__created_timestamp.HasValue;

    public void Resetcreated_timestamp() => this.__pbn__created_timestamp = new ulong?();
  }
}
