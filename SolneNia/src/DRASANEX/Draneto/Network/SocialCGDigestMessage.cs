/*
 * Encodes a protobuf message with a challenge string (field 1) and a repeated list of candidate
 * statistics (field 2), raising OnPropertyChanged when the challenge actually changes.
 */
using ProtoBuf;
using SolneNia.Shared;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

namespace DRASANEX.Draneto.Network
{
    [global::ProtoBuf.ProtoContract()]
    public class SocialCGDigestMessage : BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Keeps unknown wire fields across a decode and re-encode.
        /// </summary>
        private global::ProtoBuf.IExtension __pbn__extensionData;
        [global::ProtoBuf.ProtoMember(2)]
        public List<SocialCandidateStatisticSubmessage> candidates { get; } = new List<SocialCandidateStatisticSubmessage>();

        private string __pbn__challenge;
        [global::ProtoBuf.ProtoMember(1), DefaultValue("")]
        public string challenge
        {
            // Unset challenges read as "" rather than null.
            get => __pbn__challenge ?? "";
            set
            {
                if (string.Equals(__pbn__challenge, value, StringComparison.Ordinal)) return;
                __pbn__challenge = value;
                OnPropertyChanged("challenge");
            }
        }
        /// <summary>
        /// protobuf-net writes field 1 only when this is true, so an assigned "" is still sent
        /// while null is skipped.
        /// </summary>
        public bool ShouldSerializechallenge() { return __pbn__challenge != null; }
        public void Resetchallenge() { __pbn__challenge = null; }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }
}
