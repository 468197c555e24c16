/*
 * Defines SocialInvalidateMsg, a protobuf-net contract with an optional uint cache_index and an
 * optional byte[] key. Each keeps its presence in the backing field and exposes it through
 * ShouldSerialize and Reset methods.
 */
using ProtoBuf;
using SolneNia.Shared;
using System;

namespace DRASANEX.Draneto.Network
{
    [ProtoContract]
    public class SocialInvalidateMsg : BRADATOProtoBuf, IExtensible
    {
        private IExtension __pbn__extensionData;
        private uint? __pbn__cache_index;
        private byte[] __pbn__key;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        [ProtoMember(1)]
        public uint cache_index
        {
            get => __pbn__cache_index ?? default;
            // The comparison reads the backing field, so assigning 0 while unset stores it and it
            // is sent.
            set { if (__pbn__cache_index == value) { return; } __pbn__cache_index = value; OnPropertyChanged(); }
        }

        public bool ShouldSerializecache_index() => __pbn__cache_index.HasValue;

        public void Resetcache_index() => __pbn__cache_index = null;

        [global::ProtoBuf.ProtoMember(2)]
        public byte[] key
        {
            get => __pbn__key;
            // Object.Equals compares arrays by reference, so a new array with the same bytes still
            // replaces the field and notifies. An empty array counts as present and is sent.
            set { if (global::System.Object.Equals(key, value)) return; __pbn__key = value; OnPropertyChanged(); }
        }

        public bool ShouldSerializekey() => __pbn__key != null;

        public void Resetkey() => __pbn__key = null;
    }
}
