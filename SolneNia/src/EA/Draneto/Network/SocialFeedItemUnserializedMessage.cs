/*
 * Carries a feed entry whose payload stays as raw bytes in data, next to feed_id and an optional
 * count_override, as a protobuf-net contract. Setters skip equal values and otherwise store and
 * call OnPropertyChanged. ShouldSerialize and Reset methods report and clear each field's unset
 * state.
 */
using ProtoBuf;
using System;
using SolneNia.Shared;
using EA.Draneto.Network;

namespace EA.Draneto.Network
{
  [ProtoContract]
  public class SocialFeedItemUnserializedMessage : BRADATOProtoBuf, IExtensible
  {
    private IExtension __pbn__extensionData;
    private byte[] __pbn__feed_id;
    private byte[] __pbn__data;
    private ulong? __pbn__count_override;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

    [ProtoMember(1)]
    public byte[] feed_id
    {
      get => this.__pbn__feed_id;
      set
      {
        // Array equality here is by reference, so replacing feed_id or data with an equal-content
        // copy still notifies.
        var oldValue = feed_id;
        if (object.Equals((object) oldValue, (object) value))
          return;
        this.__pbn__feed_id = value;
        this.OnPropertyChanged(nameof (feed_id));
      }
    }

    public bool ShouldSerializefeed_id() => this.__pbn__feed_id != null;

    public void Resetfeed_id() => this.__pbn__feed_id = (byte[]) null;

    [ProtoMember(2)]
    public byte[] data
    {
      get => this.__pbn__data;
      set
      {
        var oldValue = data;
        if (object.Equals((object) oldValue, (object) value))
          return;
        this.__pbn__data = value;
        this.OnPropertyChanged(nameof (data));
      }
    }

    public bool ShouldSerializedata() => this.__pbn__data != null;

    public void Resetdata() => this.__pbn__data = (byte[]) null;

    [ProtoMember(3)]
    public ulong count_override
    {
      // Unset reads as 0, so a caller that must tell a missing override from 0 has to check
      // ShouldSerializecount_override.
      get => this.__pbn__count_override ?? 0UL;
      set
      {
        // Setting 0 on an unset field stores it, and ShouldSerializecount_override turns true.
        var oldValue = __pbn__count_override;
        if (oldValue == value)
          return;
        this.__pbn__count_override = new ulong?(value);
        this.OnPropertyChanged(nameof (count_override));
      }
    }

    public bool ShouldSerializecount_override() => this.__pbn__count_override.HasValue;

    public void Resetcount_override() => this.__pbn__count_override = new ulong?();
  }
}
