/*
 * Describes one reaction group on a post for protobuf-net: a narrative type, a polarity type, a
 * count and the ids of the sims that reacted. The three uint fields are nullable-backed. They are
 * written only after a set, their getters return 0 while unset, and their Reset methods make them
 * unset again.
 */
namespace EA.Draneto.Network
{
    using ProtoBuf;
    using System.Collections.Generic;
    using SolneNia.Shared;
    [ProtoContract]
    public class SocialMediaReaction : BRADATOProtoBuf, IExtensible
    {
        private IExtension __pbn__extensionData;
        private uint? __pbn__narrative_type;
        private uint? __pbn__polarity_type;
        private uint? __pbn__count;
        [ProtoMember(1)]
        public uint narrative_type
        {
            get => this.__pbn__narrative_type.GetValueOrDefault(0U);
            set
            {
                // The lifted comparison treats null as unequal to 0, so setting 0 on an unset
                // field stores it and it is then written.
                if (__pbn__narrative_type == value) return;
                __pbn__narrative_type = value;
                this.OnPropertyChanged("narrative_type");}
        }
        public bool ShouldSerializenarrative_type() => this.__pbn__narrative_type != null;
        public void Resetnarrative_type()
        {
            this.__pbn__narrative_type = null;
        }
        
        [ProtoMember(2)]
        public uint polarity_type
        {
            get => this.__pbn__polarity_type.GetValueOrDefault(0U);
            set
            {
                if (__pbn__polarity_type == value) return;
                __pbn__polarity_type = value;
                this.OnPropertyChanged("polarity_type");}
        }
        public bool ShouldSerializepolarity_type() => this.__pbn__polarity_type != null;
        public void Resetpolarity_type()
        {
            this.__pbn__polarity_type = null;
        }
        
        /// <summary>
        /// count is a separate field, and nothing here keeps it equal to reacted_sims.Length. A
        /// count of 3 with a two-element array is accepted as is.
        /// </summary>
        [ProtoMember(3)]
        public uint count
        {
            get => this.__pbn__count.GetValueOrDefault(0U);
            set
            {
                if (__pbn__count == value) return;
                __pbn__count = value;
                this.OnPropertyChanged("count");}
        }
        public bool ShouldSerializecount() => this.__pbn__count != null;
        public void Resetcount()
        {
            this.__pbn__count = null;
        }
        private ulong[] _reacted_sims;
        /// <summary>
        /// Each sim id is encoded as eight fixed bytes, and a null array is not written. The setter
        /// compares with object.Equals, so a new array holding the same ids still counts as a
        /// change.
        /// </summary>
        [ProtoMember(4, DataFormat = DataFormat.FixedSize)]
        public ulong[] reacted_sims
        {
            get => _reacted_sims;
            set {
                if (Equals(_reacted_sims, value)) return;
                _reacted_sims = value;
                this.OnPropertyChanged("reacted_sims");}
        }

        /// <summary>
        /// This lets protobuf-net keep unknown fields so that reading and rewriting a reaction
        /// preserves them.
        /// </summary>
        ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
    }

}
