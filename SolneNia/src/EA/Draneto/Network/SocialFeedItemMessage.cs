/*
 * Holds one social feed entry as a protobuf-net contract with ten numbered fields, two of them
 * nested contracts (TrayMetadata and SocialFollowersMessage). Scalars live in nullable or
 * reference backing fields where null means unset. Getters substitute a default for unset fields,
 * and setters return early on an equal value, otherwise storing it and calling the base class's
 * OnPropertyChanged. ShouldSerialize and Reset pairs report and clear the unset state for every
 * field except metadata and followers_blob, whose only unset state is null.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using SolneNia.Shared;
using EA.Draneto.Network;

namespace EA.Draneto.Network
{
  [ProtoContract]
  public class SocialFeedItemMessage : BRADATOProtoBuf, IExtensible
  {
    /// <summary>
    /// Created on demand by GetExtensionObject when createIfMissing is true; it keeps wire fields
    /// that match no ProtoMember so they are carried along when the object is written again.
    /// </summary>
    private IExtension __pbn__extensionData;
    /// <summary>
    /// Null means unset, and ShouldSerializefeed_id tests exactly that.
    /// </summary>
    private byte[] __pbn__feed_id;
    private SocialFeedItemType? __pbn__feed_type;
    private TrayMetadata __pbn__metadata;
    private ulong? __pbn__nucleusid;
    private string __pbn__persona;
    private ulong? __pbn__quantity;
    private ulong? __pbn__follower_nucleusid;
    private string __pbn__follower_persona;
    private SocialFollowersMessage __pbn__followers_blob;
    private bool? __pbn__is_maxis_curated;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

    [ProtoMember(1)]
    public byte[] feed_id
    {
      get => this.__pbn__feed_id;
      set
      {
        // object.Equals on two arrays compares references. A new array with the same bytes still
        // counts as a change and notifies, and editing the stored array in place raises no
        // notification.
        var oldValue = feed_id;
        if (object.Equals((object) oldValue, (object) value))
          return;
        this.__pbn__feed_id = value;
        this.OnPropertyChanged(nameof (feed_id));
      }
    }

    public bool ShouldSerializefeed_id() => this.__pbn__feed_id != null;

    /// <summary>
    /// Clears the field without calling OnPropertyChanged, unlike assigning null through the setter
    /// when a value is present.
    /// </summary>
    public void Resetfeed_id() => this.__pbn__feed_id = (byte[]) null;

    [DefaultValue(SocialFeedItemType.SFI_ITEM_DOWNLOADED)]
    [ProtoMember(2)]
    public SocialFeedItemType feed_type
    {
      // Unset reads as SFI_ITEM_DOWNLOADED, matching the DefaultValue attribute, so the getter
      // cannot tell unset from an explicit value; ShouldSerializefeed_type can.
      get => this.__pbn__feed_type ?? SocialFeedItemType.SFI_ITEM_DOWNLOADED;
      set
      {
        // The comparison uses the backing field. Assigning SFI_ITEM_DOWNLOADED to an unset field
        // stores it, so it is written.
        var oldValue = __pbn__feed_type;
        if (oldValue == value)
          return;
        this.__pbn__feed_type = new SocialFeedItemType?(value);
        this.OnPropertyChanged(nameof (feed_type));
      }
    }

    public bool ShouldSerializefeed_type() => this.__pbn__feed_type.HasValue;

    public void Resetfeed_type() => this.__pbn__feed_type = new SocialFeedItemType?();

    [ProtoMember(3)]
    public TrayMetadata metadata
    {
      get => this.__pbn__metadata;
      set
      {
        // object.Equals is true for the same reference or two nulls, false if only one is null,
        // and otherwise defers to the instance's own Equals. That override decides whether a
        // distinct but equal TrayMetadata is skipped.
        var oldValue = metadata;
        if (object.Equals((object) oldValue, (object) value))
          return;
        this.__pbn__metadata = value;
        this.OnPropertyChanged(nameof (metadata));
      }
    }

    [ProtoMember(4)]
    public ulong nucleusid
    {
      get => this.__pbn__nucleusid ?? 0UL;
      set
      {
        // Setting 0 on an unset field stores it, so 0 is written.
        var oldValue = __pbn__nucleusid;
        if (oldValue == value)
          return;
        this.__pbn__nucleusid = new ulong?(value);
        this.OnPropertyChanged(nameof (nucleusid));
      }
    }

    public bool ShouldSerializenucleusid() => this.__pbn__nucleusid.HasValue;

    public void Resetnucleusid() => this.__pbn__nucleusid = new ulong?();

    [DefaultValue("")]
    [ProtoMember(5)]
    public string persona
    {
      get => this.__pbn__persona ?? "";
      set
      {
        // Strings are compared against the backing field, not the getter. Assigning "" to an unset
        // field stores it, so an explicit empty string is written. Assigning null clears the field
        // like Resetpersona, but also raises a notification.
        if (string.Equals(this.__pbn__persona, value, StringComparison.Ordinal))
          return;
        this.__pbn__persona = value;
        this.OnPropertyChanged(nameof (persona));
      }
    }

    public bool ShouldSerializepersona() => this.__pbn__persona != null;

    public void Resetpersona() => this.__pbn__persona = (string) null;

    [ProtoMember(6)]
    public ulong quantity
    {
      get => this.__pbn__quantity ?? 0UL;
      set
      {
        // Example: unset quantity reads 0 and ShouldSerializequantity is false. Setting 5 stores 5
        // and notifies, setting 5 again returns early, and Resetquantity makes it unset again so
        // it reads 0.
        var oldValue = __pbn__quantity;
        if (oldValue == value)
          return;
        this.__pbn__quantity = new ulong?(value);
        this.OnPropertyChanged(nameof (quantity));
      }
    }

    public bool ShouldSerializequantity() => this.__pbn__quantity.HasValue;

    public void Resetquantity() => this.__pbn__quantity = new ulong?();

    [ProtoMember(7)]
    public ulong follower_nucleusid
    {
      get => this.__pbn__follower_nucleusid ?? 0UL;
      set
      {
        var oldValue = __pbn__follower_nucleusid;
        if (oldValue == value)
          return;
        this.__pbn__follower_nucleusid = new ulong?(value);
        this.OnPropertyChanged(nameof (follower_nucleusid));
      }
    }

    public bool ShouldSerializefollower_nucleusid() => this.__pbn__follower_nucleusid.HasValue;

    public void Resetfollower_nucleusid() => this.__pbn__follower_nucleusid = new ulong?();

    [DefaultValue("")]
    [ProtoMember(8)]
    public string follower_persona
    {
      get => this.__pbn__follower_persona ?? "";
      set
      {
        // The comparison is ordinal, so values differing only in letter case count as a change and
        // are stored.
        if (string.Equals(this.__pbn__follower_persona, value, StringComparison.Ordinal))
          return;
        this.__pbn__follower_persona = value;
        this.OnPropertyChanged(nameof (follower_persona));
      }
    }

    public bool ShouldSerializefollower_persona() => this.__pbn__follower_persona != null;

    public void Resetfollower_persona() => this.__pbn__follower_persona = (string) null;

    [ProtoMember(9)]
    public SocialFollowersMessage followers_blob
    {
      get => this.__pbn__followers_blob;
      set
      {
        // This uses the same Equals-based check as metadata; with no Reset method, assigning null
        // is how the nested message is cleared, and that notifies.
        var oldValue = followers_blob;
        if (object.Equals((object) oldValue, (object) value))
          return;
        this.__pbn__followers_blob = value;
        this.OnPropertyChanged(nameof (followers_blob));
      }
    }

    [ProtoMember(10)]
    public bool is_maxis_curated
    {
      get => this.__pbn__is_maxis_curated ?? false;
      set
      {
        // Setting false on an unset field stores it, so false is written.
        var oldValue = __pbn__is_maxis_curated;
        if (oldValue == value)
          return;
        this.__pbn__is_maxis_curated = new bool?(value);
        this.OnPropertyChanged(nameof (is_maxis_curated));
      }
    }

    public bool ShouldSerializeis_maxis_curated() => this.__pbn__is_maxis_curated.HasValue;

    /// <summary>
    /// Like the other Reset methods, this returns the field to unset without a notification.
    /// </summary>
    public void Resetis_maxis_curated() => this.__pbn__is_maxis_curated = new bool?();
  }
}
