/*
 * Declares three protobuf-net message contracts: a community board response, a bills dialog and a
 * social media dialog. Each optional scalar is kept in a nullable backing field. Its getter falls
 * back to a default when the field is null. Its setter returns early on an equal value, and
 * otherwise stores the value and calls OnPropertyChanged. The matching ShouldSerialize method lets
 * protobuf-net write a field only when it has been set, and the Reset method clears it. Repeated
 * fields are get-only lists created with the object, so decoding appends to them. Unknown fields
 * are kept in the extension store.
 */
namespace EA.Draneto.Network
{
  /// <summary>
  /// Carries a sim id, an influence point count, a provider type and a target id, along with the
  /// policies on the ballot.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public class CommunityBoardResponse : global::SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Created on demand by Extensible.GetExtensionObject when createIfMissing is true. It holds
    /// fields read from the wire that this contract does not declare, so they are written back out
    /// on re-serialization.
    /// </summary>
    private global::ProtoBuf.IExtension __pbn__extensionData;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    /// <summary>
    /// Null means unset, and the property then reads 0. Assigning 0 to an unset field still stores
    /// it, because the lifted comparison null == 0 is false. After that the field counts as set and
    /// is written as an explicit 0.
    /// </summary>
    private ulong? __pbn__sim_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"sim_id")]
    public ulong sim_id { get => __pbn__sim_id ?? default; set { if (__pbn__sim_id == value) return; __pbn__sim_id = value; OnPropertyChanged(); } }
    /// <summary>
    /// protobuf-net calls this by naming convention to decide whether tag 1 is written, so it is
    /// written exactly when the backing field is non-null.
    /// </summary>
    public bool ShouldSerializesim_id() => __pbn__sim_id != null;
    /// <summary>
    /// Clears the field without calling OnPropertyChanged, so listeners are not told even though
    /// the value read may change.
    /// </summary>
    public void Resetsim_id() => __pbn__sim_id = null;

    /// <summary>
    /// Tag 3 is declared ahead of tag 2. The position of a member in the source has no bearing on
    /// the wire format, because fields are matched by their number. An empty list writes nothing.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, Name = @"balloted_policies")]
    public global::System.Collections.Generic.List<CivicPolicy> balloted_policies { get; } = new global::System.Collections.Generic.List<CivicPolicy>();

    private uint? __pbn__influence_points;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"influence_points")]
    public uint influence_points { get => __pbn__influence_points ?? default; set { if (__pbn__influence_points == value) return; __pbn__influence_points = value; OnPropertyChanged(); } }
    public bool ShouldSerializeinfluence_points() => __pbn__influence_points != null;
    public void Resetinfluence_points() => __pbn__influence_points = null;

    /// <summary>
    /// Same nullable pattern as sim_id. An unset value reads 0, and after
    /// ShouldSerializeprovider_type returns false it is not written.
    /// </summary>
    private uint? __pbn__provider_type;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"provider_type")]
    public uint provider_type { get => __pbn__provider_type ?? default; set { if (__pbn__provider_type == value) return; __pbn__provider_type = value; OnPropertyChanged(); } }
    public bool ShouldSerializeprovider_type() => __pbn__provider_type != null;
    public void Resetprovider_type() => __pbn__provider_type = null;

    private ulong? __pbn__target_id;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"target_id")]
    public ulong target_id { get => __pbn__target_id ?? default; set { if (__pbn__target_id == value) return; __pbn__target_id = value; OnPropertyChanged(); } }
    public bool ShouldSerializetarget_id() => __pbn__target_id != null;
    public void Resettarget_id() => __pbn__target_id = null;
  }

  /// <summary>
  /// Holds only repeated fields, so every member can be written or skipped on its own. line_items
  /// and due_bills_line_items share the element type BillLineItem, and only their tags 7 and 8 tell
  /// them apart.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public class ShowBillsDialog : global::SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension __pbn__extensionData;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    /// <summary>
    /// Decoding into an instance that already holds items appends to them, so a reused instance
    /// keeps its old entries unless the list is cleared first.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, Name = @"utility_info")]
    public global::System.Collections.Generic.List<BillUtilityInfo> utility_info { get; } = new global::System.Collections.Generic.List<BillUtilityInfo>();

    [global::ProtoBuf.ProtoMember(7, Name = @"line_items")]
    public global::System.Collections.Generic.List<BillLineItem> line_items { get; } = new global::System.Collections.Generic.List<BillLineItem>();

    [global::ProtoBuf.ProtoMember(8, Name = @"due_bills_line_items")]
    public global::System.Collections.Generic.List<BillLineItem> due_bills_line_items { get; } = new global::System.Collections.Generic.List<BillLineItem>();

  }

  /// <summary>
  /// Combines a sim id and a follower count with feed and message lists and several boolean flags
  /// for the social media dialog.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public class ShowSocialMediaDialog : global::SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension __pbn__extensionData;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    private ulong? __pbn__sim_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"sim_id")]
    public ulong sim_id { get => __pbn__sim_id ?? default; set { if (__pbn__sim_id == value) return; __pbn__sim_id = value; OnPropertyChanged(); } }
    public bool ShouldSerializesim_id() => __pbn__sim_id != null;
    public void Resetsim_id() => __pbn__sim_id = null;

    [global::ProtoBuf.ProtoMember(3, Name = @"feed_items")]
    public global::System.Collections.Generic.List<SocialMediaFeedItem> feed_items { get; } = new global::System.Collections.Generic.List<SocialMediaFeedItem>();

    [global::ProtoBuf.ProtoMember(4, Name = @"messages_items")]
    public global::System.Collections.Generic.List<SocialMediaMessagesItem> messages_items { get; } = new global::System.Collections.Generic.List<SocialMediaMessagesItem>();

    private uint? __pbn__followers_count;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"followers_count")]
    public uint followers_count { get => __pbn__followers_count ?? default; set { if (__pbn__followers_count == value) return; __pbn__followers_count = value; OnPropertyChanged(); } }
    public bool ShouldSerializefollowers_count() => __pbn__followers_count != null;
    public void Resetfollowers_count() => __pbn__followers_count = null;

    private bool? __pbn__is_update;
    /// <summary>
    /// The bool is encoded as a varint 0 or 1. DefaultValue(false) matches the getter's fallback.
    /// Whether the field is written still depends on ShouldSerializeis_update, so a stored false is
    /// written as well.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"is_update", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(false)]
    public bool is_update { get => __pbn__is_update ?? false; set { if (__pbn__is_update == value) return; __pbn__is_update = value; OnPropertyChanged(); } }
    public bool ShouldSerializeis_update() => __pbn__is_update != null;
    public void Resetis_update() => __pbn__is_update = null;

    private bool? __pbn__has_new_posts;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"has_new_posts", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(false)]
    public bool has_new_posts { get => __pbn__has_new_posts ?? false; set { if (__pbn__has_new_posts == value) return; __pbn__has_new_posts = value; OnPropertyChanged(); } }
    public bool ShouldSerializehas_new_posts() => __pbn__has_new_posts != null;
    public void Resethas_new_posts() => __pbn__has_new_posts = null;

    private bool? __pbn__has_new_messages;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"has_new_messages", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(false)]
    public bool has_new_messages { get => __pbn__has_new_messages ?? false; set { if (__pbn__has_new_messages == value) return; __pbn__has_new_messages = value; OnPropertyChanged(); } }
    public bool ShouldSerializehas_new_messages() => __pbn__has_new_messages != null;
    public void Resethas_new_messages() => __pbn__has_new_messages = null;

    private bool? __pbn__can_make_context_post;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"can_make_context_post", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(false)]
    public bool can_make_context_post { get => __pbn__can_make_context_post ?? false; set { if (__pbn__can_make_context_post == value) return; __pbn__can_make_context_post = value; OnPropertyChanged(); } }
    public bool ShouldSerializecan_make_context_post() => __pbn__can_make_context_post != null;
    public void Resetcan_make_context_post() => __pbn__can_make_context_post = null;

    private bool? __pbn__can_add_contacts;
    /// <summary>
    /// Unlike the other flags, this one reads true when unset. Assigning either value to an unset
    /// field stores it, so it is written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"can_add_contacts", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(true)]
    public bool can_add_contacts { get => __pbn__can_add_contacts ?? true; set { if (__pbn__can_add_contacts == value) return; __pbn__can_add_contacts = value; OnPropertyChanged(); } }
    /// <summary>
    /// Calling Resetcan_add_contacts after it was set to false makes the property read true again.
    /// For example, set false, reset, and the value read is true, with no change notification
    /// raised.
    /// </summary>
    public bool ShouldSerializecan_add_contacts() => __pbn__can_add_contacts != null;
    public void Resetcan_add_contacts() => __pbn__can_add_contacts = null;
  }


}
