/*
 * Describes a protobuf-net message with an optional fixed64 previous sim id, an array of trait ids
 * and an optional flag. Each optional scalar keeps a nullable backing field: the getter reports 0
 * or false when the field is unset, ShouldSerialize lets protobuf-net skip fields never assigned,
 * and Reset returns the field to unset. Each setter returns early on an equal value and otherwise
 * notifies after storing it.
 */
using DRASANEX.Draneto.Persistence;
using SolneNia.Shared;
using System;
using global::ProtoBuf;

namespace DRASANEX.Draneto.Persistence
{
    [global::ProtoBuf.ProtoContract]
    public class ReincarnationData : BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        private global::System.Nullable<ulong> __pbn__previous_sim_id;
        /// <summary>
        /// FixedSize encodes the id as an 8-byte fixed64 rather than a varint, so large 64-bit ids
        /// take 8 bytes instead of up to 10.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong previous_sim_id
        {
            get { return __pbn__previous_sim_id ?? default(ulong); }
            set
            {
                var @this = this;
                // This compares the backing field, so on a field never set, assigning 0 stores it
                // and it is serialized.
                if (__pbn__previous_sim_id == value) return;
                __pbn__previous_sim_id = value;
                @this.OnPropertyChanged("previous_sim_id");
            }
        }
        /// <summary>
        /// protobuf-net finds ShouldSerializeprevious_sim_id by naming convention. Because the
        /// getter returns 0 both when unset and when 0 was stored, this method is the way to check
        /// presence.
        /// </summary>
        public bool ShouldSerializeprevious_sim_id() => __pbn__previous_sim_id != null;
        public void Resetprevious_sim_id() => __pbn__previous_sim_id = null;


        private ulong[] _trait_ids;
        [global::ProtoBuf.ProtoMember(2)]
        public ulong[] trait_ids
        {
            get
            {
                return _trait_ids;
            }
            set
            {
                var @this = this;
                // object.Equals on arrays compares references: assigning a new array with the same
                // contents still notifies, and changing elements in place notifies nothing.
                if (object.Equals(_trait_ids, value)) return;
                _trait_ids = (value);
                @this.OnPropertyChanged("trait_ids");
            }
        }


        private global::System.Nullable<bool> __pbn__has_shown_reincarnation_animation;
        [global::ProtoBuf.ProtoMember(3)]
        public bool has_shown_reincarnation_animation
        {
            get { return __pbn__has_shown_reincarnation_animation ?? default(bool); }
            set
            {
                var @this = this;
                // Same as previous_sim_id: assigning false to an unset field stores it.
                if (__pbn__has_shown_reincarnation_animation == value) return;
                __pbn__has_shown_reincarnation_animation = value;
                @this.OnPropertyChanged("has_shown_reincarnation_animation");
            }
        }
        public bool ShouldSerializehas_shown_reincarnation_animation() => __pbn__has_shown_reincarnation_animation != null;
        public void Resethas_shown_reincarnation_animation() => __pbn__has_shown_reincarnation_animation = null;
    }
}
