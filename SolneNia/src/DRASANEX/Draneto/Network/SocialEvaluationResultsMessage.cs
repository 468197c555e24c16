/*
 * Encodes a protobuf message listing winner ids (field 1), loser ids (field 2) and an optional
 * digest byte array (field 3); the id lists are get-only and filled in place during
 * deserialization.
 */
using ProtoBuf;
using SolneNia.Shared;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace DRASANEX.Draneto.Network
{
    [global::ProtoBuf.ProtoContract()]
    public class SocialEvaluationResultsMessage : BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        [global::ProtoBuf.ProtoMember(1)]
        public List<string> winner_ids { get; } = new List<string>();

        [global::ProtoBuf.ProtoMember(2)]
        public List<string> loser_ids { get; } = new List<string>();

        private byte[] __pbn__digest;
        [global::ProtoBuf.ProtoMember(3)]
        public byte[] digest
        {
            get => __pbn__digest;
            set
            {
                // Equals here compares array references, not contents, so assigning a new array
                // with identical bytes still raises the change notification.
                if (Equals(digest, value)) return;
                __pbn__digest = value;
                OnPropertyChanged("digest");
            }
        }
        /// <summary>
        /// A null digest is left out of the encoded message.
        /// </summary>
        public bool ShouldSerializedigest() { return __pbn__digest != null; }
        public void Resetdigest() { __pbn__digest = null; }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }
}
