/*
 * Pairs a message id with an original post and an optional reply, both SocialMediaFeedItem
 * instances, for protobuf-net. message_id is required and so always written, even as 0. Each post
 * is written as a nested message only when it is non-null.
 */
namespace EA.Draneto.Network
{
    using ProtoBuf;
    using SolneNia.Shared;

    [ProtoContract]
    public class SocialMediaMessagesItem : BRADATOProtoBuf, IExtensible
    {
        private IExtension __pbn__extensionData;

        private ulong _message_id;
        [ProtoMember(1, IsRequired = true)]
        public ulong message_id
        {
            get => _message_id;
            set {
	            if (_message_id == value) return;
	            _message_id = value;
	            this.OnPropertyChanged("message_id");}
        }

        private SocialMediaFeedItem _message_post;
        [ProtoMember(2)]
        public SocialMediaFeedItem message_post
        {
            get => _message_post;
            set {
	            // object.Equals is used here, so assigning the same post instance is ignored and
	            // raises no notification.
	            if (Equals(_message_post, value)) return;
	            _message_post = value;
	            this.OnPropertyChanged("message_post");}
        }

        private SocialMediaFeedItem _reply_post;
        [ProtoMember(3)]
        public SocialMediaFeedItem reply_post
        {
            get => _reply_post;
            set {
	            if (Equals(_reply_post, value)) return;
	            _reply_post = value;
	            this.OnPropertyChanged("reply_post");}
        }

        ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
    }

}
