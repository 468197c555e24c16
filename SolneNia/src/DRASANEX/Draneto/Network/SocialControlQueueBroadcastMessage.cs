/*
 * Defines SocialControlQueueBroadcastMessage, a protobuf-net contract pairing a nested
 * SocialControlMessage with a repeated list of ulong friendIds, both behind change-notifying
 * setters.
 */
using ProtoBuf;
using SolneNia.Shared;
using EA.Draneto.Network;

namespace DRASANEX.Draneto.Network
{
    [ProtoContract]
    public class SocialControlQueueBroadcastMessage : BRADATOProtoBuf, IExtensible
    {

        private IExtension __pbn__extensionData;
        private SocialControlMessage __pbn__control;
        private ulong[] __pbn__friendIds;

        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        [ProtoMember(1)]
        public SocialControlMessage control
        {
            get { return this.__pbn__control; }
            set { if (global::System.Object.Equals(this.__pbn__control, value)) return; this.__pbn__control = value; OnPropertyChanged(); }
        }

        /// <summary>
        /// No member uses tag 2, so a tag-2 field in the input lands in the extension object and is
        /// written back rather than lost.
        /// </summary>
        [ProtoMember(3)]
        public ulong[] friendIds
        {
            get { return this.__pbn__friendIds; }
            set { if (global::System.Object.Equals(this.__pbn__friendIds, value)) return; this.__pbn__friendIds = value; OnPropertyChanged(); }
        }

    }
}
