/*
 * Defines SocialFacebookEventMessage, a protobuf-net contract of three strings marked IsRequired.
 * Each setter compares ordinally before storing the value and raising OnPropertyChanged.
 */
using ProtoBuf;
using SolneNia.Shared;
using System;

namespace DRASANEX.Draneto.Network
{
    [ProtoContract]
    public class SocialFacebookEventMessage : BRADATOProtoBuf, IExtensible
    {

        private IExtension __pbn__extensionData;
        private string __pbn__objectId;
        private string __pbn__accessToken;
        private string __pbn__guid;

        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        [ProtoMember(1, IsRequired = true)]
        public string objectId
        {
            // The getter returns the raw field, so an unset value reads as null rather than "".
            // These strings have no ShouldSerialize or Reset pair.
            get { return this.__pbn__objectId; }
            // Ordinal comparison treats two nulls as equal, so assigning null to an unset field
            // does nothing and raises no notification.
            set { if (string.Equals(this.__pbn__objectId, value, global::System.StringComparison.Ordinal)) return; this.__pbn__objectId = value; OnPropertyChanged(); }
        }

        [ProtoMember(2, IsRequired = true)]
        public string accessToken
        {
            get { return this.__pbn__accessToken; }
            set { if (string.Equals(this.__pbn__accessToken, value, global::System.StringComparison.Ordinal)) return; this.__pbn__accessToken = value; OnPropertyChanged(); }
        }

        [ProtoMember(3, IsRequired = true)]
        public string guid
        {
            get { return this.__pbn__guid; }
            set { if (string.Equals(this.__pbn__guid, value, global::System.StringComparison.Ordinal)) return; this.__pbn__guid = value; OnPropertyChanged(); }
        }

    }
}
