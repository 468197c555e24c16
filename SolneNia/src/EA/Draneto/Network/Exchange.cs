/*
 * Defines protobuf-net message classes that carry player identification, player statistics,
 * moderation values, item status lists and recommendation results. Each class derives from
 * BRADATOProtoBuf and implements IExtensible, keeping fields that no member maps in a private
 * extension object. Scalar and string fields sit in nullable backing fields, so null means the
 * field is absent. Getters hide that by returning a default. ShouldSerializeX reports presence to
 * the serializer, and ResetX clears it. Setters return early when nothing changes and otherwise
 * call OnPropertyChanged with the member's name.
 */
using ProtoBuf;
using SolneNia.Shared;
using System;
using System.Collections.Generic;

namespace EA.Draneto.Network
{
    /// <summary>
    /// Groups a repeated list of ServerPlayerIdentificationMessage entries with a key type, a want
    /// type and three optional nested messages. Field numbers, not declaration order, decide the
    /// wire tags, so the list is tag 3 although it is declared first.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class ServerPlayerIdentificationListMessage : BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Holds any wire fields this class has no member for, so reading and then writing a
        /// message keeps them.
        /// </summary>
        private global::ProtoBuf.IExtension __pbn__extensionData;

        /// <summary>
        /// Explicit interface implementation that protobuf-net calls. With createIfMissing false, a
        /// reader can check for extensions without allocating the store.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// Created once with the object and never reassigned, so player_info_list is never null.
        /// The property has no setter, so deserialization adds into this list. Each repeated entry
        /// on the wire appends one element, and emptying it takes Clear.
        /// </summary>
        private readonly global::System.Collections.Generic.List<EA.Draneto.Network.ServerPlayerIdentificationMessage> _player_info_list = new global::System.Collections.Generic.List<EA.Draneto.Network.ServerPlayerIdentificationMessage>();

        [global::ProtoBuf.ProtoMember(3, Name = @"player_info_list")]
        public global::System.Collections.Generic.List<EA.Draneto.Network.ServerPlayerIdentificationMessage> player_info_list => _player_info_list;


        /// <summary>
        /// Null here means key_type was never set or was reset.
        /// </summary>
        private global::EA.Draneto.Network.ePlayerIdentificationType? __pbn__key_type;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"key_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(EA.Draneto.Network.ePlayerIdentificationType.PIT_UNINITIALIZED)]
        public EA.Draneto.Network.ePlayerIdentificationType key_type
        {
            // Returns default(ePlayerIdentificationType) while unset, so a reader cannot tell an
            // absent field from one set to that value without ShouldSerializekey_type.
            get => __pbn__key_type ?? default;
            // The check compares the backing field, not the getter that yields the default while
            // unset. Assigning the default to an unset field therefore stores it and raises a
            // notification.
            set { if (__pbn__key_type == value) return; __pbn__key_type = value; OnPropertyChanged(nameof(key_type)); }
        }
        /// <summary>
        /// protobuf-net finds ShouldSerialize plus the member name by convention and writes the
        /// field only when this returns true. A field explicitly set to its default is therefore
        /// still written.
        /// </summary>
        public bool ShouldSerializekey_type() => __pbn__key_type != null;
        /// <summary>
        /// Clears presence directly on the field, so unlike the setter it raises no
        /// OnPropertyChanged notification.
        /// </summary>
        public void Resetkey_type() => __pbn__key_type = null;

        /// <summary>
        /// Same presence pattern as key_type. For example, want_type = 300 is written as a two-byte
        /// varint after its tag.
        /// </summary>
        private uint? __pbn__want_type;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"want_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint want_type
        {
            get => __pbn__want_type ?? default;
            set { if (__pbn__want_type == value) return; __pbn__want_type = value; OnPropertyChanged(nameof(want_type)); }
        }

        public bool ShouldSerializewant_type() => __pbn__want_type != null;

        public void Resetwant_type() => __pbn__want_type = null;

        /// <summary>
        /// A class-typed nested message needs no nullable wrapper because null already means
        /// absent. For the same reason it has no ShouldSerialize or Reset pair.
        /// </summary>
        private EA.Draneto.Network.ServerCallbackInfoMessage __pbn__server_callback_info;

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"server_callback_info")]
        public EA.Draneto.Network.ServerCallbackInfoMessage server_callback_info
        {
            get => __pbn__server_callback_info;
            // object.Equals treats two nulls as equal, so clearing an already empty field does not
            // notify. A non-null side is compared through that type's own Equals.
            set { if (object.Equals(__pbn__server_callback_info, value)) return; __pbn__server_callback_info = value; OnPropertyChanged(nameof(server_callback_info)); }
        }

        private EA.Draneto.Network.SocialResponseFollowersMessage __pbn__social_responsefollowers_msg;

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"social_responsefollowers_msg")]
        public EA.Draneto.Network.SocialResponseFollowersMessage social_responsefollowers_msg
        {
            get => __pbn__social_responsefollowers_msg;
            // Same early-return and notify pattern as server_callback_info, for field 5.
            set { if (object.Equals(__pbn__social_responsefollowers_msg, value)) return; __pbn__social_responsefollowers_msg = value; OnPropertyChanged(nameof(social_responsefollowers_msg)); }
        }

        private EA.Draneto.Network.SocialFeedSubMessage __pbn__social_feed_submessage;

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"social_feed_submessage")]
        public EA.Draneto.Network.SocialFeedSubMessage social_feed_submessage
        {
            get => __pbn__social_feed_submessage;
            // Same pattern again, for the nested message at field 6.
            set { if (object.Equals(__pbn__social_feed_submessage, value)) return; __pbn__social_feed_submessage = value; OnPropertyChanged(nameof(social_feed_submessage)); }
        }

    }

    /// <summary>
    /// Carries a player id and four optional counters, each tracked for presence on its own.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class ExchangeFetchPlayerStatistics : BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// Written as an unsigned varint. Ids above 2^63 take the full ten bytes.
        /// </summary>
        private ulong? __pbn__playerid;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"playerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong playerid
        {
            get => __pbn__playerid ?? default;
            // A repeated assignment of the current value returns before OnPropertyChanged, so
            // listeners see each change once.
            set { if (__pbn__playerid == value) return; __pbn__playerid = value; OnPropertyChanged(nameof(playerid)); }
        }

        public bool ShouldSerializeplayerid() => __pbn__playerid != null;
        public void Resetplayerid() => __pbn__playerid = null;

        private uint? __pbn__downloads;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"downloads", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint downloads
        {
            get => __pbn__downloads ?? default;
            // Same presence-tracked pattern as playerid, narrowed to uint.
            set { if (__pbn__downloads == value) return; __pbn__downloads = value; OnPropertyChanged(nameof(downloads)); }
        }

        public bool ShouldSerializedownloads() => __pbn__downloads != null;
        public void Resetdownloads() => __pbn__downloads = null;

        private uint? __pbn__shared;

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"shared", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint shared
        {
            get => __pbn__shared ?? default;
            set { if (__pbn__shared == value) return; __pbn__shared = value; OnPropertyChanged(nameof(shared)); }
        }

        /// <summary>
        /// True only after shared has been assigned, including an assignment of 0.
        /// </summary>
        public bool ShouldSerializeshared() => __pbn__shared != null;

        public void Resetshared() => __pbn__shared = null;

        private uint? __pbn__followers;

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"followers", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint followers
        {
            get => __pbn__followers ?? default;
            // A value of 0 set through this setter is kept as present, unlike the state after
            // Resetfollowers.
            set { if (__pbn__followers == value) return; __pbn__followers = value; OnPropertyChanged(nameof(followers)); }
        }

        public bool ShouldSerializefollowers() => __pbn__followers != null;
        public void Resetfollowers() => __pbn__followers = null;

        private uint? __pbn__communityevent1;

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"communityevent1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint communityevent1
        {
            get => __pbn__communityevent1 ?? default;
            set { if (__pbn__communityevent1 == value) return; __pbn__communityevent1 = value; OnPropertyChanged(nameof(communityevent1)); }
        }

        /// <summary>
        /// Same presence check as the other counters, for field 5.
        /// </summary>
        public bool ShouldSerializecommunityevent1() => __pbn__communityevent1 != null;

        public void Resetcommunityevent1() => __pbn__communityevent1 = null;

    }

    /// <summary>
    /// Pairs an optional string tag with an optional unsigned value.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class ExchangeModerateMessage : BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// Null means absent. The getter maps it to "", matching the DefaultValue attribute.
        /// </summary>
        private string __pbn__tag;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"tag", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string tag
        {
            get => __pbn__tag ?? "";
            // This compares the backing field, not the getter. Assigning "" to an unset tag
            // therefore marks it present and notifies. Assigning null clears presence.
            set { if (string.Equals(__pbn__tag, value, StringComparison.Ordinal)) return; __pbn__tag = value; OnPropertyChanged(nameof(tag)); }
        }
        /// <summary>
        /// Returns true for an assigned "" as well, so an explicitly empty tag is written as a
        /// zero-length field, not skipped.
        /// </summary>
        public bool ShouldSerializetag() => __pbn__tag != null;
        public void Resettag() => __pbn__tag = null;

        private uint? __pbn__value;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint value
        {
            get => __pbn__value ?? default;
            // The backing field is compared with the setter argument value. The literal "value"
            // matches what nameof would give.
            set { if (this.__pbn__value == value) return; __pbn__value = value; OnPropertyChanged("value"); }
        }

        /// <summary>
        /// Presence is separate from the number, so a value of 0 that was assigned is still
        /// serialized.
        /// </summary>
        public bool ShouldSerializevalue() => __pbn__value != null;

        public void Resetvalue() => __pbn__value = null;
    }

    /// <summary>
    /// Describes one item by a remote id and a timestamp id, both raw bytes, plus a status code.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class ExchangeItemWithStatus : BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// Arrays do not override Equals, so the setter's object.Equals compares references.
        /// Assigning a different array with the same bytes still notifies, and changing the stored
        /// array in place raises no notification.
        /// </summary>
        private byte[] __pbn__remote_id;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"remote_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] remote_id
        {
            get => __pbn__remote_id;
            set { if (object.Equals(__pbn__remote_id, value)) return; __pbn__remote_id = value; OnPropertyChanged(nameof(remote_id)); }
        }

        /// <summary>
        /// Presence depends only on the reference. A zero-length array counts as present and is
        /// written as an empty field.
        /// </summary>
        public bool ShouldSerializeremote_id() => __pbn__remote_id != null;

        public void Resetremote_id() => __pbn__remote_id = null;

        private uint? __pbn__status_code;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"status_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint status_code
        {
            get => __pbn__status_code ?? default;
            // Same nullable presence scheme as the other uint fields.
            set { if (__pbn__status_code == value) return; __pbn__status_code = value; OnPropertyChanged(nameof(status_code)); }
        }

        public bool ShouldSerializestatus_code() => __pbn__status_code != null;

        public void Resetstatus_code() => __pbn__status_code = null;

        private byte[] __pbn__timestamp_id;

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"timestamp_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] timestamp_id
        {
            get => __pbn__timestamp_id;
            // Reference comparison again, as for remote_id, so the caller keeps sharing the array
            // it assigned.
            set { if (object.Equals(__pbn__timestamp_id, value)) return; __pbn__timestamp_id = value; OnPropertyChanged(nameof(timestamp_id)); }
        }

        public bool ShouldSerializetimestamp_id() => __pbn__timestamp_id != null;

        public void Resettimestamp_id() => __pbn__timestamp_id = null;

    }

    /// <summary>
    /// Returns a list of items with status, a maximum count and the last item's bytes.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class ExchangeItemListWebMessage : BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// Readonly and never null. Deserialization appends each wire entry to it, as with
        /// player_info_list above.
        /// </summary>
        private readonly global::System.Collections.Generic.List<EA.Draneto.Network.ExchangeItemWithStatus> _items = new global::System.Collections.Generic.List<EA.Draneto.Network.ExchangeItemWithStatus>();

        [global::ProtoBuf.ProtoMember(1, Name = @"items")]
        public global::System.Collections.Generic.List<EA.Draneto.Network.ExchangeItemWithStatus> items => _items;


        /// <summary>
        /// Unset reads as 0, so callers should consult ShouldSerializemax_items before treating 0
        /// as a real limit.
        /// </summary>
        private uint? __pbn__max_items;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"max_items", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint max_items
        {
            get => __pbn__max_items ?? default;
            set { if (__pbn__max_items == value) return; __pbn__max_items = value; OnPropertyChanged(nameof(max_items)); }
        }
        public bool ShouldSerializemax_items() => __pbn__max_items != null;
        public void Resetmax_items() => __pbn__max_items = null;

        /// <summary>
        /// Stored by reference, so later writes into the assigned array change what is serialized
        /// without raising a notification.
        /// </summary>
        private byte[] __pbn__last_item;

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"last_item", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] last_item
        {
            get => __pbn__last_item;
            set { if (object.Equals(__pbn__last_item, value)) return; __pbn__last_item = value; OnPropertyChanged(nameof(last_item)); }
        }

        public bool ShouldSerializelast_item() => __pbn__last_item != null;
        public void Resetlast_item() => __pbn__last_item = null;

    }

    /// <summary>
    /// Holds a segment id and a URL string, each optional.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class ExchangeRecommendationEngineResult : BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        private ulong? __pbn__recommendation_engine_segment_id;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"recommendation_engine_segment_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong recommendation_engine_segment_id
        {
            // Reads as 0 while unset, and ShouldSerializerecommendation_engine_segment_id
            // separates that from an assigned 0.
            get => __pbn__recommendation_engine_segment_id ?? default;
            set { if (__pbn__recommendation_engine_segment_id == value) return; __pbn__recommendation_engine_segment_id = value; OnPropertyChanged(nameof(recommendation_engine_segment_id)); }
        }
        public bool ShouldSerializerecommendation_engine_segment_id() => __pbn__recommendation_engine_segment_id != null;
        public void Resetrecommendation_engine_segment_id() => __pbn__recommendation_engine_segment_id = null;

        /// <summary>
        /// Null means absent. The getter maps it to "", as with tag.
        /// </summary>
        private string __pbn__recommendation_engine_url;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"recommendation_engine_url", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string recommendation_engine_url
        {
            get => __pbn__recommendation_engine_url ?? "";
            // Ordinal comparison, so values differing only in case are treated as a change and
            // notify.
            set { if (string.Equals(__pbn__recommendation_engine_url, value, StringComparison.Ordinal)) return; __pbn__recommendation_engine_url = value; OnPropertyChanged(nameof(recommendation_engine_url)); }
        }
        /// <summary>
        /// Presence follows the backing field, not the getter, so an assigned "" is serialized
        /// while a reset value is not.
        /// </summary>
        public bool ShouldSerializerecommendation_engine_url() => __pbn__recommendation_engine_url != null;
        public void Resetrecommendation_engine_url() => __pbn__recommendation_engine_url = null;

    }
}
