/*
 * Defines a protobuf-net message contract for one item's metadata. It has a root message with ids,
 * names, counters, timestamps and platform fields. A nested SpecificData carries typed
 * sub-messages, flags and versions, and a nested ExtraThumbnailInfo carries a repeated integer
 * list. Each optional scalar lives in a nullable backing field where null means absent, and the
 * public getter turns null into a default value. protobuf-net calls the ShouldSerializeX methods
 * to decide whether to write a field, and ResetX clears it. Every setter returns early when the
 * new value equals the stored one; otherwise it stores the value and calls OnPropertyChanged with
 * the property name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using ProtoBuf;
using SolneNia.Shared;
# pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace EA.Draneto.Network
{
    /// <summary>
    /// Root contract. Each property is bound to the wire by its ProtoMember number, not by its name
    /// or its order in the source. Renaming a property leaves existing data readable. Changing a
    /// number makes old payloads land in a different member, or in none.
    /// </summary>
    [ProtoContract()]
    public class TrayMetadata : BRADATOProtoBuf, IExtensible
    {
        /// <summary>
        /// Holds wire fields that have no property here, so a message that is read and then written
        /// again keeps them. It stays null until the helper below creates it.
        /// </summary>
        private IExtension __pbn__extensionData;
        /// <summary>
        /// The field is passed by ref so the protobuf-net helper can create the extension object
        /// and store it back on first need. When createIfMissing is false and nothing unknown has
        /// been read, no object is created.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// This is the pattern for every optional scalar that follows: a nullable backing field, a
        /// getter that falls back to a default, a ShouldSerialize method and a Reset method.
        /// </summary>
        [ProtoMember(1)]
        public ulong id
        {
            // An unset id reads 0, so the getter cannot tell an unset id from an explicit 0. Use
            // ShouldSerializeid to see whether the field is present.
            get => __pbn__id.GetValueOrDefault();
            // The comparison is against the backing field, not the getter that reads 0 when unset.
            // Assigning 0 to an unset field therefore stores it, it is serialized and raises a
            // notification, as any other value does.
            set { var newValue = value; var oldValue = __pbn__id; if(newValue == oldValue) return; __pbn__id = newValue; OnPropertyChanged("id"); }
        }
        /// <summary>
        /// protobuf-net finds this method by the ShouldSerialize-plus-property-name convention and
        /// writes field 1 only when it returns true. Renaming the property without renaming this
        /// method breaks that link.
        /// </summary>
        public bool ShouldSerializeid() => __pbn__id != null;
        /// <summary>
        /// Returns the field to absent without calling OnPropertyChanged. Anything observing
        /// changes is not told when a value is cleared this way.
        /// </summary>
        public void Resetid() => __pbn__id = null;
        private ulong? __pbn__id;

        /// <summary>
        /// When unset, the getter returns default(ExchangeItemTypes), the enum's zero value.
        /// Presence is still decided by ShouldSerializetype, not by comparing against this
        /// attribute.
        /// </summary>
        [ProtoMember(2), DefaultValue(ExchangeItemTypes.EXCHANGE_INVALIDTYPE)]
        public ExchangeItemTypes type
        {
            get => __pbn__type.GetValueOrDefault();
            // The enum value is compared with the nullable field. Assigning the zero value to an
            // unset field therefore stores it and makes it present, the same as for the numeric
            // fields.
            set { var newValue = value; var oldValue = __pbn__type; if(newValue == oldValue) return; __pbn__type = newValue; OnPropertyChanged("type"); }
        }
        public bool ShouldSerializetype() => __pbn__type != null;
        public void Resettype() => __pbn__type = null;
        private ExchangeItemTypes? __pbn__type;

        /// <summary>
        /// Raw bytes for field 3. Unlike the scalars, the property exposes the backing reference
        /// directly, so an unset value reads as null, not as an empty array.
        /// </summary>
        [ProtoMember(3)]
        public byte[] remote_id
        {
            get => __pbn__remote_id;
            // object.Equals on two arrays compares references. Assigning a new array with
            // identical bytes still stores it and notifies, assigning the same array instance
            // again does nothing, and assigning null over null does nothing.
            set { var newValue = value; var oldValue = remote_id; if(object.Equals(newValue, oldValue)) return; __pbn__remote_id = newValue; OnPropertyChanged("remote_id"); }
        }
        /// <summary>
        /// A zero-length array is not null, so it counts as present and is written as an empty
        /// bytes field. Only null leaves field 3 out.
        /// </summary>
        public bool ShouldSerializeremote_id() => __pbn__remote_id != null;
        public void Resetremote_id() => __pbn__remote_id = null;
        private byte[] __pbn__remote_id;

        [ProtoMember(4), DefaultValue("")]
        public string name
        {
            // Callers never receive null: an absent name reads as an empty string, matching the
            // DefaultValue attribute above.
            get => __pbn__name ?? "";
            // This compares against the backing field, not the getter. Assigning "" to an unset
            // name stores "" and notifies, and ShouldSerializename then returns true, so an empty
            // string is written. Assigning null over a value clears presence and still notifies.
            set { var newValue = value; var oldValue = __pbn__name; if(string.Equals(newValue, oldValue, StringComparison.Ordinal)) return; __pbn__name = newValue; OnPropertyChanged("name"); }
        }
        /// <summary>
        /// Only a null backing field leaves field 4 out. Presence follows assignment, not whether
        /// the text is empty.
        /// </summary>
        public bool ShouldSerializename() => __pbn__name != null;
        /// <summary>
        /// Clears presence without a notification, unlike assigning null through the setter, which
        /// does notify.
        /// </summary>
        public void Resetname() => __pbn__name = null;
        private string __pbn__name;

        /// <summary>
        /// Same presence and fallback rules as name: it reads as an empty string when absent and is
        /// written whenever the backing field is non-null.
        /// </summary>
        [ProtoMember(5), DefaultValue("")]
        public string description
        {
            get => __pbn__description ?? "";
            // Comparison is ordinal, so two strings that differ only in case or culture-specific
            // form count as different and trigger a store and a notification.
            set { var newValue = value; var oldValue = __pbn__description; if(string.Equals(newValue, oldValue, StringComparison.Ordinal)) return; __pbn__description = newValue; OnPropertyChanged("description"); }
        }
        public bool ShouldSerializedescription() => __pbn__description != null;
        public void Resetdescription() => __pbn__description = null;
        private string __pbn__description;

        /// <summary>
        /// The creator's numeric id in field 6. It follows the same unset-reads-0 rule as id.
        /// </summary>
        [ProtoMember(6)]
        public ulong creator_id
        {
            get => __pbn__creator_id.GetValueOrDefault();
            set { var newValue = value; var oldValue = __pbn__creator_id; if(newValue == oldValue) return; __pbn__creator_id = newValue; OnPropertyChanged("creator_id"); }
        }
        public bool ShouldSerializecreator_id() => __pbn__creator_id != null;
        public void Resetcreator_id() => __pbn__creator_id = null;
        private ulong? __pbn__creator_id;

        /// <summary>
        /// The creator's display text in field 7. It reads as an empty string when absent.
        /// </summary>
        [ProtoMember(7), DefaultValue("")]
        public string creator_name
        {
            get => __pbn__creator_name ?? "";
            set { var newValue = value; var oldValue = __pbn__creator_name; if(string.Equals(newValue, oldValue, StringComparison.Ordinal)) return; __pbn__creator_name = newValue; OnPropertyChanged("creator_name"); }
        }
        public bool ShouldSerializecreator_name() => __pbn__creator_name != null;
        public void Resetcreator_name() => __pbn__creator_name = null;
        private string __pbn__creator_name;

        /// <summary>
        /// A plain stored number. The setter does no arithmetic or range checks, so callers that
        /// want to increment must read, add and assign.
        /// </summary>
        [ProtoMember(8)]
        public ulong favorites
        {
            get => __pbn__favorites.GetValueOrDefault();
            set { var newValue = value; var oldValue = __pbn__favorites; if(newValue == oldValue) return; __pbn__favorites = newValue; OnPropertyChanged("favorites"); }
        }
        public bool ShouldSerializefavorites() => __pbn__favorites != null;
        public void Resetfavorites() => __pbn__favorites = null;
        private ulong? __pbn__favorites;

        /// <summary>
        /// Same as favorites. A ulong cannot go negative, so subtracting below zero in caller code
        /// wraps around unless that code is checked.
        /// </summary>
        [ProtoMember(9)]
        public ulong downloads
        {
            get => __pbn__downloads.GetValueOrDefault();
            set { var newValue = value; var oldValue = __pbn__downloads; if(newValue == oldValue) return; __pbn__downloads = newValue; OnPropertyChanged("downloads"); }
        }
        public bool ShouldSerializedownloads() => __pbn__downloads != null;
        public void Resetdownloads() => __pbn__downloads = null;
        private ulong? __pbn__downloads;

        /// <summary>
        /// A nested message with no ShouldSerialize or Reset pair. Its presence on the wire is
        /// simply whether the reference is non-null, and the getter can return null, so check
        /// before reading its fields.
        /// </summary>
        [ProtoMember(10)]
        public SpecificData metadata
        {
            get => __pbn__metadata;
            // Equality goes through object.Equals on the two instances. Assigning the same
            // instance again is ignored, and changes made inside the nested object do not notify
            // on this property.
            set { var newValue = value; var oldValue = metadata; if(object.Equals(newValue, oldValue)) return; __pbn__metadata = newValue; OnPropertyChanged("metadata"); }
        }
        private SpecificData __pbn__metadata;

        /// <summary>
        /// Stored and returned as given. No conversion or validation of the number happens here.
        /// </summary>
        [ProtoMember(11)]
        public ulong item_timestamp
        {
            get => __pbn__item_timestamp.GetValueOrDefault();
            set { var newValue = value; var oldValue = __pbn__item_timestamp; if(newValue == oldValue) return; __pbn__item_timestamp = newValue; OnPropertyChanged("item_timestamp"); }
        }
        public bool ShouldSerializeitem_timestamp() => __pbn__item_timestamp != null;
        public void Resetitem_timestamp() => __pbn__item_timestamp = null;
        private ulong? __pbn__item_timestamp;

        /// <summary>
        /// Repeated field 12. The setter swaps the whole array reference, so changing elements in
        /// place neither notifies nor passes through the equality check. Assign a new array to
        /// signal a change.
        /// </summary>
        [ProtoMember(12)]
        public ulong[] mtx_ids { get => __pbn__mtx_ids; set { var newValue = value; var oldValue = mtx_ids; if(object.Equals(newValue, oldValue)) return; __pbn__mtx_ids = newValue; OnPropertyChanged("mtx_ids"); } }
        private ulong[] __pbn__mtx_ids;

        /// <summary>
        /// Same rules as remote_id: reference equality in the setter, null when absent, and present
        /// even when the array is empty.
        /// </summary>
        [ProtoMember(13)]
        public byte[] creator_uuid
        {
            get => __pbn__creator_uuid;
            set { var newValue = value; var oldValue = creator_uuid; if(object.Equals(newValue, oldValue)) return; __pbn__creator_uuid = newValue; OnPropertyChanged("creator_uuid"); }
        }
        public bool ShouldSerializecreator_uuid() => __pbn__creator_uuid != null;
        public void Resetcreator_uuid() => __pbn__creator_uuid = null;
        private byte[] __pbn__creator_uuid;

        /// <summary>
        /// The modifier counterpart of creator_id. Nothing in this class keeps the creator and
        /// modifier fields related.
        /// </summary>
        [ProtoMember(14)]
        public ulong modifier_id
        {
            get => __pbn__modifier_id.GetValueOrDefault();
            set { var newValue = value; var oldValue = __pbn__modifier_id; if(newValue == oldValue) return; __pbn__modifier_id = newValue; OnPropertyChanged("modifier_id"); }
        }
        public bool ShouldSerializemodifier_id() => __pbn__modifier_id != null;
        public void Resetmodifier_id() => __pbn__modifier_id = null;
        private ulong? __pbn__modifier_id;

        /// <summary>
        /// It reads as an empty string when absent, and the ordinal comparison in the setter
        /// matches the other string properties.
        /// </summary>
        [ProtoMember(15), DefaultValue("")]
        public string modifier_name
        {
            get => __pbn__modifier_name ?? "";
            set { var newValue = value; var oldValue = __pbn__modifier_name; if(string.Equals(newValue, oldValue, StringComparison.Ordinal)) return; __pbn__modifier_name = newValue; OnPropertyChanged("modifier_name"); }
        }
        public bool ShouldSerializemodifier_name() => __pbn__modifier_name != null;
        public void Resetmodifier_name() => __pbn__modifier_name = null;
        private string __pbn__modifier_name;

        /// <summary>
        /// Repeated field 16. Like mtx_ids, it has no presence methods, and only replacing the
        /// array counts as a change.
        /// </summary>
        [ProtoMember(16)]
        public uint[] meta_info { get => __pbn__meta_info; set { var newValue = value; var oldValue = meta_info; if(object.Equals(newValue, oldValue)) return; __pbn__meta_info = newValue; OnPropertyChanged("meta_info"); } }
        private uint[] __pbn__meta_info;

        /// <summary>
        /// A signed int. In protobuf's default int32 varint encoding, a negative value takes ten
        /// bytes on the wire, while small positive values take one or two.
        /// </summary>
        [ProtoMember(17)]
        public int verify_code
        {
            get => __pbn__verify_code.GetValueOrDefault();
            set { var newValue = value; var oldValue = __pbn__verify_code; if(newValue == oldValue) return; __pbn__verify_code = newValue; OnPropertyChanged("verify_code"); }
        }
        public bool ShouldSerializeverify_code() => __pbn__verify_code != null;
        public void Resetverify_code() => __pbn__verify_code = null;
        private int? __pbn__verify_code;

        /// <summary>
        /// The numbering jumps from 17 to 20. A payload that carries field 18 or 19 for this
        /// message is kept in the extension data, not dropped, and is written back out.
        /// </summary>
        [ProtoMember(20)]
        public uint custom_image_count
        {
            get => __pbn__custom_image_count.GetValueOrDefault();
            set { var newValue = value; var oldValue = __pbn__custom_image_count; if(newValue == oldValue) return; __pbn__custom_image_count = newValue; OnPropertyChanged("custom_image_count"); }
        }
        public bool ShouldSerializecustom_image_count() => __pbn__custom_image_count != null;
        public void Resetcustom_image_count() => __pbn__custom_image_count = null;
        private uint? __pbn__custom_image_count;

        /// <summary>
        /// A uint for field 21. An unset value reads as 0, like the other counts.
        /// </summary>
        [ProtoMember(21)]
        public uint mannequin_count
        {
            get => __pbn__mannequin_count.GetValueOrDefault();
            set { var newValue = value; var oldValue = __pbn__mannequin_count; if(newValue == oldValue) return; __pbn__mannequin_count = newValue; OnPropertyChanged("mannequin_count"); }
        }
        public bool ShouldSerializemannequin_count() => __pbn__mannequin_count != null;
        public void Resetmannequin_count() => __pbn__mannequin_count = null;
        private uint? __pbn__mannequin_count;

        /// <summary>
        /// Field 25 follows 21. Incoming fields 22 to 24 are likewise kept only as extension data.
        /// </summary>
        [ProtoMember(25)]
        public ulong indexed_counter
        {
            get => __pbn__indexed_counter.GetValueOrDefault();
            set { var newValue = value; var oldValue = __pbn__indexed_counter; if(newValue == oldValue) return; __pbn__indexed_counter = newValue; OnPropertyChanged("indexed_counter"); }
        }
        public bool ShouldSerializeindexed_counter() => __pbn__indexed_counter != null;
        public void Resetindexed_counter() => __pbn__indexed_counter = null;
        private ulong? __pbn__indexed_counter;

        /// <summary>
        /// When unset, it reads as the enum's zero value. Assigning that value explicitly makes the
        /// field present.
        /// </summary>
        [ProtoMember(26), DefaultValue(ExchangeItemPlatform.EXCHANGE_PLATFORM_UNKNOWN)]
        public ExchangeItemPlatform creator_platform
        {
            get => __pbn__creator_platform.GetValueOrDefault();
            set { var newValue = value; var oldValue = __pbn__creator_platform; if(newValue == oldValue) return; __pbn__creator_platform = newValue; OnPropertyChanged("creator_platform"); }
        }
        public bool ShouldSerializecreator_platform() => __pbn__creator_platform != null;
        public void Resetcreator_platform() => __pbn__creator_platform = null;
        private ExchangeItemPlatform? __pbn__creator_platform;

        /// <summary>
        /// The same enum type and rules as creator_platform, held in its own independent backing
        /// field.
        /// </summary>
        [ProtoMember(27), DefaultValue(ExchangeItemPlatform.EXCHANGE_PLATFORM_UNKNOWN)]
        public ExchangeItemPlatform modifier_platform
        {
            get => __pbn__modifier_platform.GetValueOrDefault();
            set { var newValue = value; var oldValue = __pbn__modifier_platform; if(newValue == oldValue) return; __pbn__modifier_platform = newValue; OnPropertyChanged("modifier_platform"); }
        }
        public bool ShouldSerializemodifier_platform() => __pbn__modifier_platform != null;
        public void Resetmodifier_platform() => __pbn__modifier_platform = null;
        private ExchangeItemPlatform? __pbn__modifier_platform;

        /// <summary>
        /// A numeric id in field 28. It is independent of creator_id, and no code here fills one
        /// from the other.
        /// </summary>
        [ProtoMember(28)]
        public ulong creator_platform_id
        {
            get => __pbn__creator_platform_id.GetValueOrDefault();
            set { var newValue = value; var oldValue = __pbn__creator_platform_id; if(newValue == oldValue) return; __pbn__creator_platform_id = newValue; OnPropertyChanged("creator_platform_id"); }
        }
        public bool ShouldSerializecreator_platform_id() => __pbn__creator_platform_id != null;
        public void Resetcreator_platform_id() => __pbn__creator_platform_id = null;
        private ulong? __pbn__creator_platform_id;

        /// <summary>
        /// A string in field 29. It reads as an empty string when absent and is written whenever it
        /// has been assigned, even as an empty string.
        /// </summary>
        [ProtoMember(29), DefaultValue("")]
        public string creator_platform_name
        {
            get => __pbn__creator_platform_name ?? "";
            set { var newValue = value; var oldValue = __pbn__creator_platform_name; if(string.Equals(newValue, oldValue, StringComparison.Ordinal)) return; __pbn__creator_platform_name = newValue; OnPropertyChanged("creator_platform_name"); }
        }
        public bool ShouldSerializecreator_platform_name() => __pbn__creator_platform_name != null;
        public void Resetcreator_platform_name() => __pbn__creator_platform_name = null;
        private string __pbn__creator_platform_name;

        /// <summary>
        /// The modifier counterpart of creator_platform_id in field 30.
        /// </summary>
        [ProtoMember(30)]
        public ulong modifier_platform_id
        {
            get => __pbn__modifier_platform_id.GetValueOrDefault();
            set { var newValue = value; var oldValue = __pbn__modifier_platform_id; if(newValue == oldValue) return; __pbn__modifier_platform_id = newValue; OnPropertyChanged("modifier_platform_id"); }
        }
        public bool ShouldSerializemodifier_platform_id() => __pbn__modifier_platform_id != null;
        public void Resetmodifier_platform_id() => __pbn__modifier_platform_id = null;
        private ulong? __pbn__modifier_platform_id;

        /// <summary>
        /// The modifier counterpart of creator_platform_name. It has the same empty-string fallback
        /// and ordinal comparison.
        /// </summary>
        [ProtoMember(31), DefaultValue("")]
        public string modifier_platform_name
        {
            get => __pbn__modifier_platform_name ?? "";
            set { var newValue = value; var oldValue = __pbn__modifier_platform_name; if(string.Equals(newValue, oldValue, StringComparison.Ordinal)) return; __pbn__modifier_platform_name = newValue; OnPropertyChanged("modifier_platform_name"); }
        }
        public bool ShouldSerializemodifier_platform_name() => __pbn__modifier_platform_name != null;
        public void Resetmodifier_platform_name() => __pbn__modifier_platform_name = null;
        private string __pbn__modifier_platform_name;

        /// <summary>
        /// Uses the enum nested in BaseUri. An unset value reads as that enum's zero value, and the
        /// attribute names UNKNOWN as the default.
        /// </summary>
        [ProtoMember(32), DefaultValue(BaseUri.BaseUriType.UNKNOWN)]
        public BaseUri.BaseUriType image_uri_type
        {
            get => __pbn__image_uri_type.GetValueOrDefault();
            set { var newValue = value; var oldValue = __pbn__image_uri_type; if(newValue == oldValue) return; __pbn__image_uri_type = newValue; OnPropertyChanged("image_uri_type"); }
        }
        public bool ShouldSerializeimage_uri_type() => __pbn__image_uri_type != null;
        public void Resetimage_uri_type() => __pbn__image_uri_type = null;
        private BaseUri.BaseUriType? __pbn__image_uri_type;

        /// <summary>
        /// Stored as given in field 33, separately from item_timestamp. No ordering between the two
        /// timestamps is enforced.
        /// </summary>
        [ProtoMember(33)]
        public ulong shared_timestamp
        {
            get => __pbn__shared_timestamp.GetValueOrDefault();
            set { var newValue = value; var oldValue = __pbn__shared_timestamp; if(newValue == oldValue) return; __pbn__shared_timestamp = newValue; OnPropertyChanged("shared_timestamp"); }
        }
        public bool ShouldSerializeshared_timestamp() => __pbn__shared_timestamp != null;
        public void Resetshared_timestamp() => __pbn__shared_timestamp = null;
        private ulong? __pbn__shared_timestamp;

        [ProtoMember(34)]
        public bool liked
        {
            get => __pbn__liked.GetValueOrDefault();
            set { var newValue = value; var oldValue = __pbn__liked; if(newValue == oldValue) return; __pbn__liked = newValue; OnPropertyChanged("liked"); }
        }
        /// <summary>
        /// Assigning false to an unset flag stores it (see the numeric setter rule), so "explicitly
        /// not liked" is recorded and written.
        /// </summary>
        public bool ShouldSerializeliked() => __pbn__liked != null;
        /// <summary>
        /// Returns liked to unknown: the getter reads false again, but field 34 is no longer
        /// written.
        /// </summary>
        public void Resetliked() => __pbn__liked = null;
        private bool? __pbn__liked;

        /// <summary>
        /// A small nested contract with one repeated field. SpecificData holds it through its xti
        /// property.
        /// </summary>
        [ProtoContract()]
        public class ExtraThumbnailInfo : BRADATOProtoBuf, IExtensible
        {
            private IExtension __pbn__extensionData;
            /// <summary>
            /// Unknown fields inside this sub-message are kept here separately from the outer
            /// message's extension data.
            /// </summary>
            IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

            [ProtoMember(1)]
            public uint[] thumbnail_info { get => __pbn__thumbnail_info; set { var newValue = value; var oldValue = thumbnail_info; if(object.Equals(newValue, oldValue)) return; __pbn__thumbnail_info = newValue; OnPropertyChanged("thumbnail_info"); } }
            private uint[] __pbn__thumbnail_info;
        }

        /// <summary>
        /// Carries the typed sub-messages in fields 1, 2, 7 and 26, along with flags, ids and
        /// version numbers. The class does not stop more than one sub-message from being set at
        /// once; each is written whenever it is non-null.
        /// </summary>
        [ProtoContract()]
        public class SpecificData : BRADATOProtoBuf, IExtensible
        {
            private IExtension __pbn__extensionData;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

            /// <summary>
            /// A nested message with no presence methods: it is written when non-null and reads as
            /// null otherwise.
            /// </summary>
            [ProtoMember(1)]
            public TrayBlueprintMetadata bp_metadata
            {
                get => __pbn__bp_metadata;
                set { var newValue = value; var oldValue = bp_metadata; if(object.Equals(newValue, oldValue)) return; __pbn__bp_metadata = newValue; OnPropertyChanged("bp_metadata"); }
            }
            private TrayBlueprintMetadata __pbn__bp_metadata;

            /// <summary>
            /// The same null-means-absent rule as bp_metadata, in field 2.
            /// </summary>
            [ProtoMember(2)]
            public TrayHouseholdMetadata hh_metadata
            {
                get => __pbn__hh_metadata;
                set { var newValue = value; var oldValue = hh_metadata; if(object.Equals(newValue, oldValue)) return; __pbn__hh_metadata = newValue; OnPropertyChanged("hh_metadata"); }
            }
            private TrayHouseholdMetadata __pbn__hh_metadata;

            /// <summary>
            /// It sits next to fields 1 and 2 in the source, but its wire number is 7. The number,
            /// not the position, identifies it.
            /// </summary>
            [ProtoMember(7)]
            public TrayRoomBlueprintMetadata ro_metadata
            {
                get => __pbn__ro_metadata;
                set { var newValue = value; var oldValue = ro_metadata; if(object.Equals(newValue, oldValue)) return; __pbn__ro_metadata = newValue; OnPropertyChanged("ro_metadata"); }
            }
            private TrayRoomBlueprintMetadata __pbn__ro_metadata;

            /// <summary>
            /// Field 26. It follows the same null-means-absent rule as the other typed
            /// sub-messages.
            /// </summary>
            [ProtoMember(26)]
            public TrayPartMetadata part_metadata
            {
                get => __pbn__part_metadata;
                set { var newValue = value; var oldValue = part_metadata; if(object.Equals(newValue, oldValue)) return; __pbn__part_metadata = newValue; OnPropertyChanged("part_metadata"); }
            }
            private TrayPartMetadata __pbn__part_metadata;

            /// <summary>
            /// Like every bool here, this reads false when unset. Assigning false to an unset field
            /// stores it, so an explicit false becomes present.
            /// </summary>
            [ProtoMember(3)]
            public bool is_hidden
            {
                get => __pbn__is_hidden.GetValueOrDefault();
                set { var newValue = value; var oldValue = __pbn__is_hidden; if(newValue == oldValue) return; __pbn__is_hidden = newValue; OnPropertyChanged("is_hidden"); }
            }
            public bool ShouldSerializeis_hidden() => __pbn__is_hidden != null;
            public void Resetis_hidden() => __pbn__is_hidden = null;
            private bool? __pbn__is_hidden;

            /// <summary>
            /// A flag. Reading false does not show whether false was assigned or the field was
            /// never set; ShouldSerializeis_downloadtemp tells them apart.
            /// </summary>
            [ProtoMember(4)]
            public bool is_downloadtemp
            {
                get => __pbn__is_downloadtemp.GetValueOrDefault();
                set { var newValue = value; var oldValue = __pbn__is_downloadtemp; if(newValue == oldValue) return; __pbn__is_downloadtemp = newValue; OnPropertyChanged("is_downloadtemp"); }
            }
            public bool ShouldSerializeis_downloadtemp() => __pbn__is_downloadtemp != null;
            public void Resetis_downloadtemp() => __pbn__is_downloadtemp = null;
            private bool? __pbn__is_downloadtemp;

            /// <summary>
            /// The same flag pattern as the others, in field 5.
            /// </summary>
            [ProtoMember(5)]
            public bool is_modded_content
            {
                get => __pbn__is_modded_content.GetValueOrDefault();
                set { var newValue = value; var oldValue = __pbn__is_modded_content; if(newValue == oldValue) return; __pbn__is_modded_content = newValue; OnPropertyChanged("is_modded_content"); }
            }
            public bool ShouldSerializeis_modded_content() => __pbn__is_modded_content != null;
            public void Resetis_modded_content() => __pbn__is_modded_content = null;
            private bool? __pbn__is_modded_content;

            /// <summary>
            /// Null until assigned. Readers must check it before reaching thumbnail_info.
            /// </summary>
            [ProtoMember(6)]
            public ExtraThumbnailInfo xti
            {
                get => __pbn__xti;
                set { var newValue = value; var oldValue = xti; if(object.Equals(newValue, oldValue)) return; __pbn__xti = newValue; OnPropertyChanged("xti"); }
            }
            private ExtraThumbnailInfo __pbn__xti;

            /// <summary>
            /// Reads as an empty string when absent. The text is stored exactly as given; nothing
            /// here parses or splits it.
            /// </summary>
            [ProtoMember(8), DefaultValue("")]
            public string description_hashtags
            {
                get => __pbn__description_hashtags ?? "";
                set { var newValue = value; var oldValue = __pbn__description_hashtags; if(string.Equals(newValue, oldValue, StringComparison.Ordinal)) return; __pbn__description_hashtags = newValue; OnPropertyChanged("description_hashtags"); }
            }
            public bool ShouldSerializedescription_hashtags() => __pbn__description_hashtags != null;
            public void Resetdescription_hashtags() => __pbn__description_hashtags = null;
            private string __pbn__description_hashtags;

            /// <summary>
            /// A numeric id in field 9. It reads 0 when unset.
            /// </summary>
            [ProtoMember(9)]
            public ulong language_id
            {
                get => __pbn__language_id.GetValueOrDefault();
                set { var newValue = value; var oldValue = __pbn__language_id; if(newValue == oldValue) return; __pbn__language_id = newValue; OnPropertyChanged("language_id"); }
            }
            public bool ShouldSerializelanguage_id() => __pbn__language_id != null;
            public void Resetlanguage_id() => __pbn__language_id = null;
            private ulong? __pbn__language_id;

            /// <summary>
            /// A numeric id in field 10. It is stored independently of sku2_id in field 23.
            /// </summary>
            [ProtoMember(10)]
            public ulong sku_id
            {
                get => __pbn__sku_id.GetValueOrDefault();
                set { var newValue = value; var oldValue = __pbn__sku_id; if(newValue == oldValue) return; __pbn__sku_id = newValue; OnPropertyChanged("sku_id"); }
            }
            public bool ShouldSerializesku_id() => __pbn__sku_id != null;
            public void Resetsku_id() => __pbn__sku_id = null;
            private ulong? __pbn__sku_id;

            /// <summary>
            /// The same flag pattern as the others, in field 11.
            /// </summary>
            [ProtoMember(11)]
            public bool is_maxis_content
            {
                get => __pbn__is_maxis_content.GetValueOrDefault();
                set { var newValue = value; var oldValue = __pbn__is_maxis_content; if(newValue == oldValue) return; __pbn__is_maxis_content = newValue; OnPropertyChanged("is_maxis_content"); }
            }
            public bool ShouldSerializeis_maxis_content() => __pbn__is_maxis_content != null;
            public void Resetis_maxis_content() => __pbn__is_maxis_content = null;
            private bool? __pbn__is_maxis_content;

            /// <summary>
            /// A uint in field 12. Nothing here checks it against any actual payload length.
            /// </summary>
            [ProtoMember(12)]
            public uint payloadsize
            {
                get => __pbn__payloadsize.GetValueOrDefault();
                set { var newValue = value; var oldValue = __pbn__payloadsize; if(newValue == oldValue) return; __pbn__payloadsize = newValue; OnPropertyChanged("payloadsize"); }
            }
            public bool ShouldSerializepayloadsize() => __pbn__payloadsize != null;
            public void Resetpayloadsize() => __pbn__payloadsize = null;
            private uint? __pbn__payloadsize;

            /// <summary>
            /// The same flag pattern as the others. It is independent of was_reviewed_and_cleared,
            /// and both may be true at once.
            /// </summary>
            [ProtoMember(13)]
            public bool was_reported
            {
                get => __pbn__was_reported.GetValueOrDefault();
                set { var newValue = value; var oldValue = __pbn__was_reported; if(newValue == oldValue) return; __pbn__was_reported = newValue; OnPropertyChanged("was_reported"); }
            }
            public bool ShouldSerializewas_reported() => __pbn__was_reported != null;
            public void Resetwas_reported() => __pbn__was_reported = null;
            private bool? __pbn__was_reported;

            /// <summary>
            /// The same flag pattern as the others, in field 14.
            /// </summary>
            [ProtoMember(14)]
            public bool was_reviewed_and_cleared
            {
                get => __pbn__was_reviewed_and_cleared.GetValueOrDefault();
                set { var newValue = value; var oldValue = __pbn__was_reviewed_and_cleared; if(newValue == oldValue) return; __pbn__was_reviewed_and_cleared = newValue; OnPropertyChanged("was_reviewed_and_cleared"); }
            }
            public bool ShouldSerializewas_reviewed_and_cleared() => __pbn__was_reviewed_and_cleared != null;
            public void Resetwas_reviewed_and_cleared() => __pbn__was_reviewed_and_cleared = null;
            private bool? __pbn__was_reviewed_and_cleared;

            /// <summary>
            /// Separate from is_modded_content. The two flags are set and read independently.
            /// </summary>
            [ProtoMember(15)]
            public bool is_image_modded_content
            {
                get => __pbn__is_image_modded_content.GetValueOrDefault();
                set { var newValue = value; var oldValue = __pbn__is_image_modded_content; if(newValue == oldValue) return; __pbn__is_image_modded_content = newValue; OnPropertyChanged("is_image_modded_content"); }
            }
            public bool ShouldSerializeis_image_modded_content() => __pbn__is_image_modded_content != null;
            public void Resetis_image_modded_content() => __pbn__is_image_modded_content = null;
            private bool? __pbn__is_image_modded_content;

            /// <summary>
            /// Stored apart from TrayMetadata.creator_platform. Nothing keeps the outer value and
            /// this one in step.
            /// </summary>
            [ProtoMember(16), DefaultValue(ExchangeItemPlatform.EXCHANGE_PLATFORM_UNKNOWN)]
            public ExchangeItemPlatform sd_creator_platform
            {
                get => __pbn__sd_creator_platform.GetValueOrDefault();
                set { var newValue = value; var oldValue = __pbn__sd_creator_platform; if(newValue == oldValue) return; __pbn__sd_creator_platform = newValue; OnPropertyChanged("sd_creator_platform"); }
            }
            public bool ShouldSerializesd_creator_platform() => __pbn__sd_creator_platform != null;
            public void Resetsd_creator_platform() => __pbn__sd_creator_platform = null;
            private ExchangeItemPlatform? __pbn__sd_creator_platform;

            /// <summary>
            /// Stored apart from TrayMetadata.modifier_platform, with the same enum and fallback
            /// rules.
            /// </summary>
            [ProtoMember(17), DefaultValue(ExchangeItemPlatform.EXCHANGE_PLATFORM_UNKNOWN)]
            public ExchangeItemPlatform sd_modifier_platform
            {
                get => __pbn__sd_modifier_platform.GetValueOrDefault();
                set { var newValue = value; var oldValue = __pbn__sd_modifier_platform; if(newValue == oldValue) return; __pbn__sd_modifier_platform = newValue; OnPropertyChanged("sd_modifier_platform"); }
            }
            public bool ShouldSerializesd_modifier_platform() => __pbn__sd_modifier_platform != null;
            public void Resetsd_modifier_platform() => __pbn__sd_modifier_platform = null;
            private ExchangeItemPlatform? __pbn__sd_modifier_platform;

            /// <summary>
            /// The cast makes the attribute's default a ulong that matches the property type,
            /// rather than the int a bare 0 literal would give.
            /// </summary>
            [ProtoMember(18), DefaultValue((ulong)0)]
            public ulong sd_creator_platform_persona_id
            {
                get => __pbn__sd_creator_platform_persona_id.GetValueOrDefault();
                set { var newValue = value; var oldValue = __pbn__sd_creator_platform_persona_id; if(newValue == oldValue) return; __pbn__sd_creator_platform_persona_id = newValue; OnPropertyChanged("sd_creator_platform_persona_id"); }
            }
            public bool ShouldSerializesd_creator_platform_persona_id() => __pbn__sd_creator_platform_persona_id != null;
            public void Resetsd_creator_platform_persona_id() => __pbn__sd_creator_platform_persona_id = null;
            private ulong? __pbn__sd_creator_platform_persona_id;

            /// <summary>
            /// The modifier counterpart of the field above. It has the same ulong-typed default and
            /// the same unset-reads-0 behavior.
            /// </summary>
            [ProtoMember(19), DefaultValue((ulong)0)]
            public ulong sd_modifier_platform_persona_id
            {
                get => __pbn__sd_modifier_platform_persona_id.GetValueOrDefault();
                set { var newValue = value; var oldValue = __pbn__sd_modifier_platform_persona_id; if(newValue == oldValue) return; __pbn__sd_modifier_platform_persona_id = newValue; OnPropertyChanged("sd_modifier_platform_persona_id"); }
            }
            public bool ShouldSerializesd_modifier_platform_persona_id() => __pbn__sd_modifier_platform_persona_id != null;
            public void Resetsd_modifier_platform_persona_id() => __pbn__sd_modifier_platform_persona_id = null;
            private ulong? __pbn__sd_modifier_platform_persona_id;

            /// <summary>
            /// The same flag pattern as the others, in field 20.
            /// </summary>
            [ProtoMember(20)]
            public bool is_cg_item
            {
                get => __pbn__is_cg_item.GetValueOrDefault();
                set { var newValue = value; var oldValue = __pbn__is_cg_item; if(newValue == oldValue) return; __pbn__is_cg_item = newValue; OnPropertyChanged("is_cg_item"); }
            }
            public bool ShouldSerializeis_cg_item() => __pbn__is_cg_item != null;
            public void Resetis_cg_item() => __pbn__is_cg_item = null;
            private bool? __pbn__is_cg_item;

            /// <summary>
            /// The same flag pattern as the others, in field 21. It is independent of is_cg_item.
            /// </summary>
            [ProtoMember(21)]
            public bool is_cg_interested
            {
                get => __pbn__is_cg_interested.GetValueOrDefault();
                set { var newValue = value; var oldValue = __pbn__is_cg_interested; if(newValue == oldValue) return; __pbn__is_cg_interested = newValue; OnPropertyChanged("is_cg_interested"); }
            }
            public bool ShouldSerializeis_cg_interested() => __pbn__is_cg_interested != null;
            public void Resetis_cg_interested() => __pbn__is_cg_interested = null;
            private bool? __pbn__is_cg_interested;

            /// <summary>
            /// Reads as an empty string when absent. An empty string that is assigned explicitly is
            /// still written.
            /// </summary>
            [ProtoMember(22), DefaultValue("")]
            public string cg_name
            {
                get => __pbn__cg_name ?? "";
                set { var newValue = value; var oldValue = __pbn__cg_name; if(string.Equals(newValue, oldValue, StringComparison.Ordinal)) return; __pbn__cg_name = newValue; OnPropertyChanged("cg_name"); }
            }
            public bool ShouldSerializecg_name() => __pbn__cg_name != null;
            public void Resetcg_name() => __pbn__cg_name = null;
            private string __pbn__cg_name;

            /// <summary>
            /// Field 23, separate from sku_id in field 10.
            /// </summary>
            [ProtoMember(23)]
            public ulong sku2_id
            {
                get => __pbn__sku2_id.GetValueOrDefault();
                set { var newValue = value; var oldValue = __pbn__sku2_id; if(newValue == oldValue) return; __pbn__sku2_id = newValue; OnPropertyChanged("sku2_id"); }
            }
            public bool ShouldSerializesku2_id() => __pbn__sku2_id != null;
            public void Resetsku2_id() => __pbn__sku2_id = null;
            private ulong? __pbn__sku2_id;

            /// <summary>
            /// Repeated field 24. Only replacing the array is seen as a change; editing an element
            /// in place is not.
            /// </summary>
            [ProtoMember(24)]
            public uint[] cds_patch_base_changelists { get => __pbn__cds_patch_base_changelists; set { var newValue = value; var oldValue = cds_patch_base_changelists; if(object.Equals(newValue, oldValue)) return; __pbn__cds_patch_base_changelists = newValue; OnPropertyChanged("cds_patch_base_changelists"); } }
            private uint[] __pbn__cds_patch_base_changelists;

            /// <summary>
            /// The same flag pattern as the others, in field 25.
            /// </summary>
            [ProtoMember(25)]
            public bool cds_content_patch_mounted
            {
                get => __pbn__cds_content_patch_mounted.GetValueOrDefault();
                set { var newValue = value; var oldValue = __pbn__cds_content_patch_mounted; if(newValue == oldValue) return; __pbn__cds_content_patch_mounted = newValue; OnPropertyChanged("cds_content_patch_mounted"); }
            }
            public bool ShouldSerializecds_content_patch_mounted() => __pbn__cds_content_patch_mounted != null;
            public void Resetcds_content_patch_mounted() => __pbn__cds_content_patch_mounted = null;
            private bool? __pbn__cds_content_patch_mounted;

            /// <summary>
            /// Field 1000 is typed with the enum below. The default named in the attribute is the
            /// enum's zero member, v000, which is also what the getter returns when unset.
            /// </summary>
            [ProtoMember(1000), DefaultValue(default(TrayMetadataVersion))]
            public TrayMetadataVersion version_OBSOLETE
            {
                get => __pbn__version_OBSOLETE.GetValueOrDefault();
                set { var newValue = value; var oldValue = __pbn__version_OBSOLETE; if(newValue == oldValue) return; __pbn__version_OBSOLETE = newValue; OnPropertyChanged("version_OBSOLETE"); }
            }
            public bool ShouldSerializeversion_OBSOLETE() => __pbn__version_OBSOLETE != null;
            public void Resetversion_OBSOLETE() => __pbn__version_OBSOLETE = null;
            private TrayMetadataVersion? __pbn__version_OBSOLETE;

            /// <summary>
            /// Field 1001 is a plain uint, so it can hold numbers that have no TrayMetadataVersion
            /// member. Nothing in this class links it to version_OBSOLETE.
            /// </summary>
            [ProtoMember(1001), DefaultValue(default(uint))]
            public uint version
            {
                get => __pbn__version.GetValueOrDefault();
                set { var newValue = value; var oldValue = __pbn__version; if(newValue == oldValue) return; __pbn__version = newValue; OnPropertyChanged("version"); }
            }
            public bool ShouldSerializeversion() => __pbn__version != null;
            public void Resetversion() => __pbn__version = null;
            private uint? __pbn__version;
        }

        /// <summary>
        /// The values are not contiguous: they run in steps of 100 to 900, then jump to 6400 and
        /// rise in irregular steps. Code that steps through versions by arithmetic will hit values
        /// that have no member.
        /// </summary>
        [ProtoContract()]
        public enum TrayMetadataVersion
        {
            /// <summary>
            /// It has no ProtoEnum attribute; its C# name is used unchanged.
            /// </summary>
            v000 = 0,
            /// <summary>
            /// The attribute gives the lowercase schema name v100, while the C# member is V100. The
            /// same mapping applies to each capitalized member through V7800.
            /// </summary>
            [ProtoEnum(Name = @"v100")]
            V100 = 100,
            [ProtoEnum(Name = @"v200")]
            V200 = 200,
            [ProtoEnum(Name = @"v300")]
            V300 = 300,
            [ProtoEnum(Name = @"v400")]
            V400 = 400,
            [ProtoEnum(Name = @"v500")]
            V500 = 500,
            [ProtoEnum(Name = @"v600")]
            V600 = 600,
            [ProtoEnum(Name = @"v700")]
            V700 = 700,
            [ProtoEnum(Name = @"v800")]
            V800 = 800,
            [ProtoEnum(Name = @"v900")]
            V900 = 900,
            [ProtoEnum(Name = @"v6400")]
            V6400 = 6400,
            [ProtoEnum(Name = @"v6600")]
            V6600 = 6600,
            [ProtoEnum(Name = @"v6800")]
            V6800 = 6800,
            [ProtoEnum(Name = @"v6900")]
            V6900 = 6900,
            [ProtoEnum(Name = @"v7000")]
            V7000 = 7000,
            [ProtoEnum(Name = @"v7100")]
            V7100 = 7100,
            [ProtoEnum(Name = @"v7200")]
            V7200 = 7200,
            [ProtoEnum(Name = @"v7300")]
            V7300 = 7300,
            [ProtoEnum(Name = @"v7400")]
            V7400 = 7400,
            [ProtoEnum(Name = @"v7500")]
            V7500 = 7500,
            [ProtoEnum(Name = @"v7800")]
            V7800 = 7800,
            /// <summary>
            /// From here on, the C# names are already lowercase, so callers see mixed casing across
            /// the enum while the schema names stay uniform.
            /// </summary>
            [ProtoEnum(Name = @"v8000")]
            v8000 = 8000,
            [ProtoEnum(Name = @"v8900")]
            v8900 = 8900,
            [ProtoEnum(Name = @"v9000")]
            v9000 = 9000,
            [ProtoEnum(Name = @"v9600")]
            v9600 = 9600,
            [ProtoEnum(Name = @"v9700")]
            v9700 = 9700,
            [ProtoEnum(Name = @"v9900")]
            v9900 = 9900,
            [ProtoEnum(Name = @"v10000")]
            v10000 = 10000,
            [ProtoEnum(Name = @"v10100")]
            v10100 = 10100,
            [ProtoEnum(Name = @"v10300")]
            v10300 = 10300,
            [ProtoEnum(Name = @"v10500")]
            v10500 = 10500,
            [ProtoEnum(Name = @"v10600")]
            v10600 = 10600,
            [ProtoEnum(Name = @"v10700")]
            v10700 = 10700,
            [ProtoEnum(Name = @"v10800")]
            v10800 = 10800,
            [ProtoEnum(Name = @"v10900")]
            v10900 = 10900,
            [ProtoEnum(Name = @"v11000")]
            v11000 = 11000,
            [ProtoEnum(Name = @"v11100")]
            v11100 = 11100,
            [ProtoEnum(Name = @"v11200")]
            v11200 = 11200,
            [ProtoEnum(Name = @"v11300")]
            v11300 = 11300,
            /// <summary>
            /// Shares the value 11300 with v11300, so the two compare equal. Adding a newer version
            /// means changing this value as well as adding a member.
            /// </summary>
            currentVersion = 11300,
        }
    }
}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
