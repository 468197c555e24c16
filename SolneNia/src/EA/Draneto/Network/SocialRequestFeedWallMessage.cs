/*
 * A protobuf-net contract carrying feed entries in two repeated lists, one of
 * SocialFeedItemMessage and one of SocialFeedItemUnserializedMessage, plus an ending_uuid and a
 * num_items count. Both lists are created with the object, and the scalars use null as unset.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using SolneNia.Shared;
using EA.Draneto.Network;

namespace EA.Draneto.Network
{
  [ProtoContract]
  public class SocialRequestFeedWallMessage : BRADATOProtoBuf, IExtensible
  {
    private IExtension __pbn__extensionData;
    private byte[] __pbn__ending_uuid;
    private uint? __pbn__num_items;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

    [ProtoMember(1)]
    public byte[] ending_uuid
    {
      get => this.__pbn__ending_uuid;
      set
      {
        var oldValue = ending_uuid;
        if (object.Equals((object) oldValue, (object) value))
          return;
        this.__pbn__ending_uuid = value;
        this.OnPropertyChanged(nameof (ending_uuid));
      }
    }

    public bool ShouldSerializeending_uuid() => this.__pbn__ending_uuid != null;

    public void Resetending_uuid() => this.__pbn__ending_uuid = (byte[]) null;

    /// <summary>
    /// Exposed without a setter, so changes go through the list's own methods and call no
    /// OnPropertyChanged. The same holds for unserialized_messages.
    /// </summary>
    [ProtoMember(2)]
    public List<SocialFeedItemMessage> messages { get; } = new List<SocialFeedItemMessage>();

    [ProtoMember(3)]
    public List<SocialFeedItemUnserializedMessage> unserialized_messages { get; } = new List<SocialFeedItemUnserializedMessage>();

    [ProtoMember(4)]
    public uint num_items
    {
      // num_items is stored on its own; nothing here keeps it in step with the lengths of messages
      // or unserialized_messages.
      get => this.__pbn__num_items ?? 0U;
      set
      {
        // Setting 0 on an unset field stores it, so 0 is written.
        var oldValue = __pbn__num_items;
        if (oldValue == value)
          return;
        this.__pbn__num_items = new uint?(value);
        this.OnPropertyChanged(nameof (num_items));
      }
    }

    public bool ShouldSerializenum_items() => this.__pbn__num_items.HasValue;

    public void Resetnum_items() => this.__pbn__num_items = new uint?();
  }
}
