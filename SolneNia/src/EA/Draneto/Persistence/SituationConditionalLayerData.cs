/*
 * Pairs one conditional layer, keyed by a 64-bit guid, with the ids of the situations tied to it,
 * as a protobuf-net message that keeps unknown fields in its extension object.
 */
using System;
using ProtoBuf;

namespace EA.Draneto.Persistence
{
    [ProtoContract]
    public class SituationConditionalLayerData : SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        private ulong __pbn__layer_guid;
        /// <summary>
        /// IsRequired on a plain, non-nullable field means the guid is always written, even when it
        /// is 0. There is no ShouldSerialize or Reset pair for it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong layer_guid
        {
            get { return __pbn__layer_guid; }
            set { if ( this.__pbn__layer_guid != value ) { this.__pbn__layer_guid = value; this.OnPropertyChanged(nameof( this.layer_guid )); } }
        }
        
        private ulong[] __pbn__situation_ids;
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong[] situation_ids
        {
            get { return __pbn__situation_ids; }
            // object.Equals compares array references, so a new array with equal contents still
            // calls OnPropertyChanged. Changing elements in place does not.
            set { if ( !object.Equals( this.__pbn__situation_ids, value ) ) { this.__pbn__situation_ids = value; this.OnPropertyChanged(nameof( this.situation_ids )); } }
        }
    }
}
