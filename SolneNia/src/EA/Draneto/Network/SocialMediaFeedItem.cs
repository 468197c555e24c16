/*
 * Represents one social media post as a protobuf-net message. It holds post, author and target
 * ids, a post type, a time, localized text, reactions and an author-reaction flag. Every scalar is
 * nullable-backed, so it is written only after being set. Each scalar pairs with a ShouldSerialize
 * method that protobuf-net consults and a Reset method that clears it back to unset. Setters
 * compare with the stored value and call OnPropertyChanged only on a change.
 */
namespace EA.Draneto.Network
{
    using ProtoBuf;
    using System.ComponentModel;
    using System.Collections.Generic;
    using SolneNia.Shared;

    [ProtoContract]
    public class SocialMediaFeedItem : BRADATOProtoBuf, IExtensible
    {
        private IExtension __pbn__extensionData;
        /// <summary>
        /// Null here means unset. Because the getters map null to 0 or false, only the
        /// ShouldSerialize methods tell an unset field from a stored zero.
        /// </summary>
        private ulong? __pbn__post_id;
        private ulong? __pbn__author_sim_id;
        private ulong? __pbn__target_sim_id;
        private uint? __pbn__post_type;
        private ulong? __pbn__post_time;
        private bool? __pbn__has_author_reacted;

        [ProtoMember(1)]
        public ulong post_id
        {
            get => this.__pbn__post_id.GetValueOrDefault(0UL);
            set
            {
                // This compares the backing field. Setting 0 on an unset field stores it, so it is
                // serialized.
                if (__pbn__post_id == value) return;
                __pbn__post_id = value;
                this.OnPropertyChanged("post_id");}
        }
        public bool ShouldSerializepost_id() => this.__pbn__post_id != null;
        public void Resetpost_id()
        {
            this.__pbn__post_id = null;
        }
        
        /// <summary>
        /// The sim ids use fixed eight-byte encoding, while post_id and post_time are varints. A
        /// post_id of 300 takes two bytes, but an author_sim_id of 300 takes eight.
        /// </summary>
        [ProtoMember(2, DataFormat = DataFormat.FixedSize)]
        public ulong author_sim_id
        {
            get => this.__pbn__author_sim_id.GetValueOrDefault(0UL);
            set
            {
                if (__pbn__author_sim_id == value) return;
                __pbn__author_sim_id = value;
                this.OnPropertyChanged("author_sim_id");}
        }
        public bool ShouldSerializeauthor_sim_id() => this.__pbn__author_sim_id != null;
        public void Resetauthor_sim_id()
        {
            this.__pbn__author_sim_id = null;
        }
        
        [ProtoMember(3, DataFormat = DataFormat.FixedSize)]
        public ulong target_sim_id
        {
            get => this.__pbn__target_sim_id.GetValueOrDefault(0UL);
            set
            {
                if (__pbn__target_sim_id == value) return;
                __pbn__target_sim_id = value;
                this.OnPropertyChanged("target_sim_id");}
        }
        public bool ShouldSerializetarget_sim_id() => this.__pbn__target_sim_id != null;
        public void Resettarget_sim_id()
        {
            this.__pbn__target_sim_id = null;
        }
        [ProtoMember(4)]
        public uint post_type
        {
            // While unset this getter returns 0. Once any value, 0 included, has been stored,
            // ShouldSerializepost_type returns true and the field is written.
            get => this.__pbn__post_type.GetValueOrDefault(0U);
            set
            {
                if (__pbn__post_type == value) return;
                __pbn__post_type = value;
                this.OnPropertyChanged("post_type");}
        }
        public bool ShouldSerializepost_type() => this.__pbn__post_type != null;
        public void Resetpost_type()
        {
            this.__pbn__post_type = null;
        }
        
        [ProtoMember(5)]
        public ulong post_time
        {
            get => this.__pbn__post_time.GetValueOrDefault(0UL);
            set {
                if (__pbn__post_time == value) return;
                __pbn__post_time = value;
                this.OnPropertyChanged("post_time");}
        }
        public bool ShouldSerializepost_time() => this.__pbn__post_time != null;
        public void Resetpost_time()
        {
            this.__pbn__post_time = null;
        }
        
        /// <summary>
        /// This reference-typed text has no ShouldSerialize method, so protobuf-net writes it
        /// whenever it is non-null.
        /// </summary>
        private LocalizedString _post_text;
        [ProtoMember(6)]
        public LocalizedString post_text
        {
            get => _post_text;
            set {
                if (Equals(_post_text, value)) return;
                _post_text = value;
                this.OnPropertyChanged("post_text");}
        }

        /// <summary>
        /// DefaultValue(false) matches the getter's fallback. Setting false on an unset field
        /// stores it, like the 0 case above.
        /// </summary>
        [ProtoMember(8), DefaultValue(false)]
        public bool has_author_reacted
        {
            get => this.__pbn__has_author_reacted.GetValueOrDefault(false);
            set {
                if (__pbn__has_author_reacted == value) return;
                __pbn__has_author_reacted = value;
                this.OnPropertyChanged("has_author_reacted");}
        }
        public bool ShouldSerializehas_author_reacted() => this.__pbn__has_author_reacted != null;
        public void Resethas_author_reacted()
        {
            this.__pbn__has_author_reacted = null;
        }
        /// <summary>
        /// The list uses tag 7, between post_text at 6 and has_author_reacted at 8, though it is
        /// declared last. It is never null, and protobuf-net appends to it on read.
        /// </summary>
        private List<SocialMediaReaction> _reactions = new List<SocialMediaReaction>();
        [ProtoMember(7)]
        public List<SocialMediaReaction> reactions => _reactions;

        /// <summary>
        /// This stores fields with unknown tags for round-tripping. Passing createIfMissing true
        /// allocates the store on demand.
        /// </summary>
        ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
    }

}
