/*
 * Defines two protobuf-net contracts. SocialCandidateStatisticSubmessage holds one candidate's
 * byte id, counts, platform, category, report flag and expiry. SocialCandidatesMessage carries a
 * list of those under tag 6, alongside a count, restrictions, a challenge string, a byte digest
 * and its own expiry. Scalars sit in nullable backing fields, and strings and byte arrays in
 * references. Each therefore has a getter with a default, a ShouldSerialize method that tells
 * protobuf-net whether to write it, and a Reset that clears it. Setters return early on an equal
 * value and otherwise store and raise OnPropertyChanged on the base class.
 */
using ProtoBuf;
using SolneNia.Shared;
using System;
using System.Collections.Generic;

namespace DRASANEX.Draneto.Network
{
    [ProtoContract]
    public class SocialCandidateStatisticSubmessage : BRADATOProtoBuf, IExtensible
    {
        private IExtension __pbn__extensionData;
        private byte[] __pbn__remote_id;
        private uint? __pbn__views_count;
        private uint? __pbn__wins_count;
        private uint? __pbn__platform;
        private uint? __pbn__category;
        private bool? __pbn__was_reported;
        private ulong? __pbn__expires_epoch_sec;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        [ProtoMember(1)]
        public byte[] remote_id
        {
            get => __pbn__remote_id;
            // The check reads the property, which returns the backing field. Object.Equals
            // compares arrays by reference, so a copy with identical bytes is stored and notified,
            // while null over null is a no-op.
            set { if (object.Equals(remote_id, value)) { return; } __pbn__remote_id = value; OnPropertyChanged(); }
        }

        /// <summary>
        /// Only null counts as absent; an empty array is present and is written as a zero-length
        /// field.
        /// </summary>
        public bool ShouldSerializeremote_id() => __pbn__remote_id != null;

        public void Resetremote_id() => __pbn__remote_id = null;

        [ProtoMember(2)]
        public uint views_count
        {
            get => __pbn__views_count ?? default;
            // The comparison reads the backing field, so assigning 0 while unset stores it and
            // ShouldSerialize turns true. The same applies to every uint, bool and ulong field
            // below.
            set { if (__pbn__views_count == value) { return; } __pbn__views_count = value; OnPropertyChanged(); }
        }

        public bool ShouldSerializeviews_count() => __pbn__views_count.HasValue;

        /// <summary>
        /// After Reset the getter still reads 0 but ShouldSerialize returns false. An explicit 0
        /// and a reset field differ only in whether the field is written.
        /// </summary>
        public void Resetviews_count() => __pbn__views_count = null;

        [ProtoMember(3)]
        public uint wins_count
        {
            get => __pbn__wins_count ?? default;
            set { if (__pbn__wins_count == value) { return; } __pbn__wins_count = value; OnPropertyChanged(); }
        }

        public bool ShouldSerializewins_count() => __pbn__wins_count.HasValue;

        public void Resetwins_count() => __pbn__wins_count = null;

        [ProtoMember(4)]
        public uint platform
        {
            get => __pbn__platform ?? default;
            set { if (__pbn__platform == value) { return; } __pbn__platform = value; OnPropertyChanged(); }
        }

        public bool ShouldSerializeplatform() => __pbn__platform.HasValue;

        public void Resetplatform() => __pbn__platform = null;

        [ProtoMember(5)]
        public uint category
        {
            get => __pbn__category ?? default;
            set { if (__pbn__category == value) { return; } __pbn__category = value; OnPropertyChanged(); }
        }

        public bool ShouldSerializecategory() => __pbn__category.HasValue;

        public void Resetcategory() => __pbn__category = null;

        [ProtoMember(6)]
        public bool was_reported
        {
            // Assigning false while unset stores it, so was_reported becomes present; it still
            // reads as false.
            get => __pbn__was_reported ?? default;
            set { if (__pbn__was_reported == value) { return; } __pbn__was_reported = value; OnPropertyChanged(); }
        }

        public bool ShouldSerializewas_reported() => __pbn__was_reported.HasValue;

        public void Resetwas_reported() => __pbn__was_reported = null;

        /// <summary>
        /// A ulong with no DataFormat is varint-encoded, so values below 128 take one byte and
        /// ulong.MaxValue takes ten.
        /// </summary>
        [ProtoMember(7)]
        public ulong expires_epoch_sec
        {
            get => __pbn__expires_epoch_sec ?? default;
            set { if (__pbn__expires_epoch_sec == value) { return; } __pbn__expires_epoch_sec = value; OnPropertyChanged(); }
        }

        public bool ShouldSerializeexpires_epoch_sec() => __pbn__expires_epoch_sec.HasValue;

        public void Resetexpires_epoch_sec() => __pbn__expires_epoch_sec = null;
    }

    [ProtoContract]
    public class SocialCandidatesMessage : BRADATOProtoBuf, IExtensible
    {
        /// <summary>
        /// Holds any field read under a tag other than 1 to 7, so it is written back rather than
        /// dropped.
        /// </summary>
        private IExtension __pbn__extensionData;
        private uint? __pbn__count;
        private uint? __pbn__platform_restriction;
        private uint? __pbn__category_restriction;
        private string __pbn__challenge;
        private byte[] __pbn__digest;
        private ulong? __pbn__expire_epoch_secs;

        /// <summary>
        /// The serializer identifies this member by tag 6, not by its place in the source. Get-only
        /// and never null; deserialized candidates are appended, and list changes raise no
        /// OnPropertyChanged.
        /// </summary>
        [ProtoMember(6)]
        public global::System.Collections.Generic.List<SocialCandidateStatisticSubmessage> candidates { get; } = new global::System.Collections.Generic.List<SocialCandidateStatisticSubmessage>();

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        /// <summary>
        /// Stored on its own and not derived from candidates.Count; nothing in this class keeps the
        /// two in step.
        /// </summary>
        [ProtoMember(1)]
        public uint count
        {
            get => __pbn__count ?? default;
            set { if (__pbn__count == value) { return; } __pbn__count = value; OnPropertyChanged(); }
        }

        public bool ShouldSerializecount() => __pbn__count.HasValue;

        public void Resetcount() => __pbn__count = null;

        [ProtoMember(2)]
        public uint platform_restriction
        {
            get => __pbn__platform_restriction ?? default;
            set { if (__pbn__platform_restriction == value) { return; } __pbn__platform_restriction = value; OnPropertyChanged(); }
        }

        public bool ShouldSerializeplatform_restriction() => __pbn__platform_restriction.HasValue;

        public void Resetplatform_restriction() => __pbn__platform_restriction = null;

        [ProtoMember(3)]
        public uint category_restriction
        {
            get => __pbn__category_restriction ?? default;
            set { if (__pbn__category_restriction == value) { return; } __pbn__category_restriction = value; OnPropertyChanged(); }
        }

        public bool ShouldSerializecategory_restriction() => __pbn__category_restriction.HasValue;

        public void Resetcategory_restriction() => __pbn__category_restriction = null;

        [ProtoMember(4)]
        [global::System.ComponentModel.DefaultValue("")]
        public string challenge
        {
            // Unset reads as "", and the setter compares the raw field. Assigning "" while unset
            // therefore marks it set, and ShouldSerializechallenge returns true, so an empty string
            // is sent.
            get => __pbn__challenge ?? "";
            set { if (string.Equals(__pbn__challenge, value, global::System.StringComparison.Ordinal)) return; __pbn__challenge = value; OnPropertyChanged(); }
        }

        public bool ShouldSerializechallenge() => __pbn__challenge != null;

        public void Resetchallenge() => __pbn__challenge = null;

        [ProtoMember(5)]
        public byte[] digest
        {
            get => __pbn__digest;
            // Same reference comparison as remote_id, and likewise an empty non-null digest is
            // still present and written as a zero-length field.
            set { if (object.Equals(digest, value)) { return; } __pbn__digest = value; OnPropertyChanged(); }
        }

        public bool ShouldSerializedigest() => __pbn__digest != null;

        public void Resetdigest() => __pbn__digest = null;

        /// <summary>
        /// Tag 7 here is independent of tag 7 in SocialCandidateStatisticSubmessage, since each
        /// message numbers its own fields.
        /// </summary>
        [ProtoMember(7)]
        public ulong expire_epoch_secs
        {
            get => __pbn__expire_epoch_secs ?? default;
            set { if (__pbn__expire_epoch_secs == value) { return; } __pbn__expire_epoch_secs = value; OnPropertyChanged(); }
        }

        public bool ShouldSerializeexpire_epoch_secs() => __pbn__expire_epoch_secs.HasValue;

        public void Resetexpire_epoch_secs() => __pbn__expire_epoch_secs = null;
    }
}
