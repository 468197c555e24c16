/*
 * A protobuf-net contract bundling a nucleusid, a gallery_id and one nested
 * SocialWallCommentMessage. Setters skip equal values and otherwise store and call
 * OnPropertyChanged.
 */
using ProtoBuf;
using System;
using SolneNia.Shared;
using EA.Draneto.Network;

namespace EA.Draneto.Network
{
  [ProtoContract]
  public class SocialPostWallCommentMessage : BRADATOProtoBuf, IExtensible
  {
    private IExtension __pbn__extensionData;
    private ulong? __pbn__nucleusid;
    private byte[] __pbn__gallery_id;
    /// <summary>
    /// Unlike the other two fields, message has no ShouldSerialize or Reset method; null is its
    /// unset state.
    /// </summary>
    private SocialWallCommentMessage __pbn__message;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

    [ProtoMember(1)]
    public ulong nucleusid
    {
      // Unset reads 0; ShouldSerializenucleusid tells that apart from a stored 0.
      get => this.__pbn__nucleusid ?? 0UL;
      set
      {
        var oldValue = __pbn__nucleusid;
        if (oldValue == value)
          return;
        this.__pbn__nucleusid = new ulong?(value);
        this.OnPropertyChanged(nameof (nucleusid));
      }
    }

    public bool ShouldSerializenucleusid() => this.__pbn__nucleusid.HasValue;

    public void Resetnucleusid() => this.__pbn__nucleusid = new ulong?();

    [ProtoMember(2)]
    public byte[] gallery_id
    {
      get => this.__pbn__gallery_id;
      set
      {
        var oldValue = gallery_id;
        if (object.Equals((object) oldValue, (object) value))
          return;
        this.__pbn__gallery_id = value;
        this.OnPropertyChanged(nameof (gallery_id));
      }
    }

    public bool ShouldSerializegallery_id() => this.__pbn__gallery_id != null;

    public void Resetgallery_id() => this.__pbn__gallery_id = (byte[]) null;

    [ProtoMember(3)]
    public SocialWallCommentMessage message
    {
      get => this.__pbn__message;
      set
      {
        // object.Equals is true for the same reference or both null and otherwise uses the
        // instance's Equals. That decides whether a distinct comment instance is stored.
        var oldValue = message;
        if (object.Equals((object) oldValue, (object) value))
          return;
        this.__pbn__message = value;
        this.OnPropertyChanged(nameof (message));
      }
    }
  }
}
