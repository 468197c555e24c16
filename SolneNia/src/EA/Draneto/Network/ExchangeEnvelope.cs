/*
 * Defines a protobuf-net message with fields numbered 1 to 8: a uuid byte array, an owner string,
 * a nested ExchangeItemPrerequisites, two thumbnail byte arrays, a payload, a TrayMetadata and a
 * nested ThumbnailMessage. Each setter returns early when the value has not changed; otherwise it
 * stores the value and calls OnPropertyChanged with the property's name. The optional strings and
 * arrays each have a ShouldSerialize method that reports whether the backing field is non-null.
 * They also have a Reset method that sets the field back to null without calling
 * OnPropertyChanged. Unknown fields read from the wire are kept in the extension object, so they
 * are written back out.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace EA.Draneto.Network
{
  [ProtoContract]
  public class ExchangeEnvelope : SolneNia.Shared.BRADATOProtoBuf, IExtensible
  {
    /// <summary>
    /// Holds wire fields that match no ProtoMember. GetExtensionObject creates it on demand only
    /// when createIfMissing is true.
    /// </summary>
    private IExtension __pbn__extensionData;
    private byte[] __pbn__uuid;
    private string __pbn__owner;
    private ExchangeItemPrerequisites __pbn__product_ids;
    private byte[] __pbn__small_thumbnail;
    private byte[] __pbn__large_thumbnail;
    private byte[] __pbn__payload;
    private TrayMetadata __pbn__metadata;
    private ExchangeEnvelope.ThumbnailMessage __pbn__thumbnail_message;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
    }

    [ProtoMember(1)]
    public byte[] uuid
    {
      get
      {
        return this.__pbn__uuid;
      }
      set
      {
        // object.Equals on two arrays compares references, not contents. A new array with the same
        // bytes is stored and notifies, while changing bytes inside the current array notifies
        // nothing.
        if (object.Equals(this.uuid, value))
          return;
        this.__pbn__uuid = value;
        this.OnPropertyChanged("uuid");
      }
    }

    /// <summary>
    /// An empty array is non-null, so it is still written; only null leaves field 1 out.
    /// </summary>
    public bool ShouldSerializeuuid()
    {
      return this.__pbn__uuid != null;
    }

    public void Resetuuid()
    {
      this.__pbn__uuid = null;
    }

    [ProtoMember(2)]
    [DefaultValue("")]
    public string owner
    {
      get
      {
        // Null reads as "", so callers never see null, but the field stays unset. Assigning ""
        // then stores it, because the ordinal compare treats null and "" as different, and
        // ShouldSerializeowner turns true.
        return this.__pbn__owner ?? "";
      }
      set
      {
        if (string.Equals(this.__pbn__owner, value, StringComparison.Ordinal))
          return;
        this.__pbn__owner = value;
        this.OnPropertyChanged("owner");
      }
    }

    public bool ShouldSerializeowner()
    {
      return this.__pbn__owner != null;
    }

    public void Resetowner()
    {
      this.__pbn__owner = null;
    }

    /// <summary>
    /// This has no ShouldSerialize or Reset pair, so clearing it means assigning null, which
    /// notifies like any other change.
    /// </summary>
    [ProtoMember(3)]
    public ExchangeItemPrerequisites product_ids
    {
      get
      {
        return this.__pbn__product_ids;
      }
      set
      {
        if (object.Equals(this.__pbn__product_ids, value))
          return;
        this.__pbn__product_ids = value;
        this.OnPropertyChanged("product_ids");
      }
    }

    [ProtoMember(4)]
    public byte[] small_thumbnail
    {
      get
      {
        return this.__pbn__small_thumbnail;
      }
      set
      {
        // Uses the same reference test as uuid, so only a different array instance, or null,
        // counts as a change.
        if (object.Equals(this.small_thumbnail, value))
          return;
        this.__pbn__small_thumbnail = value;
        this.OnPropertyChanged("small_thumbnail");
      }
    }

    public bool ShouldSerializesmall_thumbnail()
    {
      return this.__pbn__small_thumbnail != null;
    }

    public void Resetsmall_thumbnail()
    {
      this.__pbn__small_thumbnail = null;
    }

    [ProtoMember(5)]
    public byte[] large_thumbnail
    {
      get
      {
        return this.__pbn__large_thumbnail;
      }
      set
      {
        if (object.Equals(this.large_thumbnail, value))
          return;
        this.__pbn__large_thumbnail = value;
        this.OnPropertyChanged("large_thumbnail");
      }
    }

    public bool ShouldSerializelarge_thumbnail()
    {
      return this.__pbn__large_thumbnail != null;
    }

    public void Resetlarge_thumbnail()
    {
      this.__pbn__large_thumbnail = null;
    }

    /// <summary>
    /// The setter stores the caller's array itself, so later changes to that array show up in what
    /// is serialized.
    /// </summary>
    [ProtoMember(6)]
    public byte[] payload
    {
      get
      {
        return this.__pbn__payload;
      }
      set
      {
        if (object.Equals(this.payload, value))
          return;
        this.__pbn__payload = value;
        this.OnPropertyChanged("payload");
      }
    }

    public bool ShouldSerializepayload()
    {
      return this.__pbn__payload != null;
    }

    public void Resetpayload()
    {
      this.__pbn__payload = null;
    }

    [ProtoMember(7)]
    public TrayMetadata metadata
    {
      get
      {
        return this.__pbn__metadata;
      }
      set
      {
        if (object.Equals(this.__pbn__metadata, value))
          return;
        this.__pbn__metadata = value;
        this.OnPropertyChanged("metadata");
      }
    }

    /// <summary>
    /// Like product_ids and metadata, this has no Reset method; assigning null clears it.
    /// </summary>
    [ProtoMember(8)]
    public ExchangeEnvelope.ThumbnailMessage thumbnail_message
    {
      get
      {
        return this.__pbn__thumbnail_message;
      }
      set
      {
        if (object.Equals(this.__pbn__thumbnail_message, value))
          return;
        this.__pbn__thumbnail_message = value;
        this.OnPropertyChanged("thumbnail_message");
      }
    }

    /// <summary>
    /// A nested message with a repeated uint field 1 and a repeated bytes field 2. Nothing here
    /// checks that their lengths agree.
    /// </summary>
    [ProtoContract]
    public class ThumbnailMessage : SolneNia.Shared.BRADATOProtoBuf, IExtensible
    {
      private IExtension __pbn__extensionData;
      private uint[] __pbn__thumbnail_info;

      /// <summary>
      /// It is get-only and created with the object, so it is never null. On reading, entries are
      /// added to this list, and calling Add or Clear on it calls no OnPropertyChanged.
      /// </summary>
      [ProtoMember(2)]
      public List<byte[]> thumbnail_data { get; } = new List<byte[]>();

      IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      {
        return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
      }

      /// <summary>
      /// The array is replaced as a whole. There is no ShouldSerialize or Reset pair, so clearing
      /// it means assigning null.
      /// </summary>
      [ProtoMember(1)]
      public uint[] thumbnail_info
      {
        get
        {
          return this.__pbn__thumbnail_info;
        }
        set
        {
          if (object.Equals(this.__pbn__thumbnail_info, value))
            return;
          this.__pbn__thumbnail_info = value;
          this.OnPropertyChanged("thumbnail_info");
        }
      }
    }
  }
}
