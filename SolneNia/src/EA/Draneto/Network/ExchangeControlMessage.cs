/*
 * Defines a protobuf-net message with one required operation code, an optional result code, an
 * optional transaction id, and a set of optional nested payload messages, each on its own field
 * number. Each property has a private backing field. Its setter stores a new value and then calls
 * OnPropertyChanged with the property name, skipping both when the value is unchanged. The two
 * scalar optionals use nullable backing fields so that "never set" can be told apart from a set
 * value, and protobuf-net consults their ShouldSerialize methods when writing. Fields from the
 * wire that this class does not declare are kept in the extension object, so they are written back
 * out after a read.
 */
namespace EA.Draneto.Network
{
    using global::System;
    using global::System.ComponentModel;
    using global::System.Diagnostics;
    using global::System.Diagnostics.CodeAnalysis;
    using global::System.Windows;
    using global::System.Windows.Controls;
    using global::System.Windows.Input;
    using global::System.Windows.Media;
    using global::System.Windows.Media.Animation;
    using global::ProtoBuf;
    using global::System.Collections.Generic;
    
    
    /// <summary>
    /// protobuf-net maps each ProtoMember number below to a wire tag, so the numbers must stay
    /// stable for peers that read or write this message; renaming a property leaves the wire format
    /// alone, but renumbering changes it.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute()]
    public class ExchangeControlMessage : global::SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Store for fields whose tags this class does not declare; it stays null until
        /// protobuf-net has one to record.
        /// </summary>
        private global::ProtoBuf.IExtension __pbn__extensionData;
        /// <summary>
        /// protobuf-net calls this while reading and writing; with createIfMissing true the helper
        /// allocates the store through the ref argument, with false it returns whatever is there,
        /// possibly null.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        /// <summary>
        /// Non-nullable, so a fresh message holds the enum's zero value until opcode is assigned.
        /// </summary>
        private ExchangeOpTypes __pbn__opcode;
        /// <summary>
        /// IsRequired makes protobuf-net write tag 1 on every serialization, even when opcode still
        /// holds that zero value.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired=true)]
        public ExchangeOpTypes opcode
        {
            get
            {
                return __pbn__opcode;
            }
            set
            {
                // Equal values return early, so re-assigning the current opcode raises no change
                // notification.
                if (__pbn__opcode == value) return;
                this.__pbn__opcode = value;
                // The notification comes after the store, as in every setter here, so a handler
                // reading the property sees the new value.
                OnPropertyChanged("opcode");
            }
        }

        /// <summary>
        /// Null means never set; ShouldSerializeresult and Resetresult inspect this field rather
        /// than the public getter.
        /// </summary>
        private global::System.Nullable<ExchangeOpResult> __pbn__result;
        [global::ProtoBuf.ProtoMemberAttribute(2), global::System.ComponentModel.DefaultValue(ExchangeOpResult.EXCHANGE_OP_RESULT_UNINITIALIZED)]
        public ExchangeOpResult result
        {
            get
            {
                // Unset reads as EXCHANGE_OP_RESULT_UNINITIALIZED, the same value the DefaultValue
                // attribute names, so the getter alone cannot tell unset from an explicitly stored
                // UNINITIALIZED; ShouldSerializeresult can.
                return __pbn__result ?? ExchangeOpResult.EXCHANGE_OP_RESULT_UNINITIALIZED;
            }
            set
            {
                // This compares the backing field, not the getter. Assigning
                // EXCHANGE_OP_RESULT_UNINITIALIZED to an unset result stores it, so it is written.
                if (__pbn__result == value) return;
                this.__pbn__result = value;
                OnPropertyChanged("result");
            }
        }
        /// <summary>
        /// protobuf-net calls ShouldSerialize plus the member name before writing, and false here
        /// drops tag 2. Example: on a new message this returns false and nothing is written; after
        /// result is set to any value it returns true and tag 2 is written.
        /// </summary>
        public bool ShouldSerializeresult()
        {
            return __pbn__result != null;
        }
        /// <summary>
        /// Reset plus the member name is the System.ComponentModel convention that property grids
        /// and similar tools use to restore a default.
        /// </summary>
        public void Resetresult()
        {
            // The getter then yields EXCHANGE_OP_RESULT_UNINITIALIZED and tag 2 is omitted again;
            // unlike the setter, no OnPropertyChanged is raised here.
            __pbn__result = null;
        }

        /// <summary>
        /// Payload fields 3 to 29 all follow this pattern: a reference-typed backing field that
        /// starts null. protobuf-net writes nothing for a null member, so only assigned payloads
        /// appear on the wire.
        /// </summary>
        private ExchangeEnvelope __pbn__envelope;
        /// <summary>
        /// Nothing in this class checks that the payload matches opcode; several payload properties
        /// may be set together, and every non-null one is serialized.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(3)]
        public ExchangeEnvelope envelope
        {
            get
            {
                return __pbn__envelope;
            }
            set
            {
                // object.Equals is true when both are null or the same instance, and otherwise
                // defers to the payload type's own Equals, so whether an equal but distinct
                // instance raises a notification depends on that type.
                if (object.Equals(__pbn__envelope, value)) return;
                this.__pbn__envelope = value;
                OnPropertyChanged("envelope");
            }
        }

        private ExchangeListResults __pbn__getlistmsg;
        [global::ProtoBuf.ProtoMemberAttribute(4)]
        public ExchangeListResults getlistmsg
        {
            get
            {
                return __pbn__getlistmsg;
            }
            set
            {
                if (object.Equals(__pbn__getlistmsg, value)) return;
                this.__pbn__getlistmsg = value;
                OnPropertyChanged("getlistmsg");
            }
        }

        private ExchangeWebserverUri __pbn__webserveruri;
        [global::ProtoBuf.ProtoMemberAttribute(5)]
        public ExchangeWebserverUri webserveruri
        {
            get
            {
                return __pbn__webserveruri;
            }
            set
            {
                if (object.Equals(__pbn__webserveruri, value)) return;
                this.__pbn__webserveruri = value;
                OnPropertyChanged("webserveruri");
            }
        }

        /// <summary>
        /// As with every payload, assigning null removes it from the next write, and the setter
        /// raises a notification for that change like any other.
        /// </summary>
        private ExchangeSearchRequest __pbn__searchrequestmsg;
        [global::ProtoBuf.ProtoMemberAttribute(6)]
        public ExchangeSearchRequest searchrequestmsg
        {
            get
            {
                return __pbn__searchrequestmsg;
            }
            set
            {
                if (object.Equals(__pbn__searchrequestmsg, value)) return;
                this.__pbn__searchrequestmsg = value;
                OnPropertyChanged("searchrequestmsg");
            }
        }

        private ExchangeFetchByStatRequest __pbn__fetchbystatmsg;
        [global::ProtoBuf.ProtoMemberAttribute(7)]
        public ExchangeFetchByStatRequest fetchbystatmsg
        {
            get
            {
                return __pbn__fetchbystatmsg;
            }
            set
            {
                if (object.Equals(__pbn__fetchbystatmsg, value)) return;
                this.__pbn__fetchbystatmsg = value;
                OnPropertyChanged("fetchbystatmsg");
            }
        }

        private ExchangeGetUpdatedStats __pbn__getupdatedstatsmsg;
        [global::ProtoBuf.ProtoMemberAttribute(8)]
        public ExchangeGetUpdatedStats getupdatedstatsmsg
        {
            get
            {
                return __pbn__getupdatedstatsmsg;
            }
            set
            {
                if (object.Equals(__pbn__getupdatedstatsmsg, value)) return;
                this.__pbn__getupdatedstatsmsg = value;
                OnPropertyChanged("getupdatedstatsmsg");
            }
        }

        private ExchangeGetPrefixMatch __pbn__getprefixmatch;
        [global::ProtoBuf.ProtoMemberAttribute(9)]
        public ExchangeGetPrefixMatch getprefixmatch
        {
            get
            {
                return __pbn__getprefixmatch;
            }
            set
            {
                if (object.Equals(__pbn__getprefixmatch, value)) return;
                this.__pbn__getprefixmatch = value;
                OnPropertyChanged("getprefixmatch");
            }
        }

        private ExchangeFetchKeywordRequest __pbn__fetchkeywordmsg;
        [global::ProtoBuf.ProtoMemberAttribute(10)]
        public ExchangeFetchKeywordRequest fetchkeywordmsg
        {
            get
            {
                return __pbn__fetchkeywordmsg;
            }
            set
            {
                if (object.Equals(__pbn__fetchkeywordmsg, value)) return;
                this.__pbn__fetchkeywordmsg = value;
                OnPropertyChanged("fetchkeywordmsg");
            }
        }

        private ExchangeFetchRecentRequest __pbn__fetchrecentmsg;
        [global::ProtoBuf.ProtoMemberAttribute(11)]
        public ExchangeFetchRecentRequest fetchrecentmsg
        {
            get
            {
                return __pbn__fetchrecentmsg;
            }
            set
            {
                if (object.Equals(__pbn__fetchrecentmsg, value)) return;
                this.__pbn__fetchrecentmsg = value;
                OnPropertyChanged("fetchrecentmsg");
            }
        }

        private ExchangeCombinedSearch __pbn__combinedsearchmsg;
        [global::ProtoBuf.ProtoMemberAttribute(12)]
        public ExchangeCombinedSearch combinedsearchmsg
        {
            get
            {
                return __pbn__combinedsearchmsg;
            }
            set
            {
                if (object.Equals(__pbn__combinedsearchmsg, value)) return;
                this.__pbn__combinedsearchmsg = value;
                OnPropertyChanged("combinedsearchmsg");
            }
        }

        private ExchangeTestParameters __pbn__exchangetest;
        [global::ProtoBuf.ProtoMemberAttribute(13)]
        public ExchangeTestParameters exchangetest
        {
            get
            {
                return __pbn__exchangetest;
            }
            set
            {
                if (object.Equals(__pbn__exchangetest, value)) return;
                this.__pbn__exchangetest = value;
                OnPropertyChanged("exchangetest");
            }
        }

        private ExchangeSocialMessage __pbn__exchangesocial;
        [global::ProtoBuf.ProtoMemberAttribute(14)]
        public ExchangeSocialMessage exchangesocial
        {
            get
            {
                return __pbn__exchangesocial;
            }
            set
            {
                if (object.Equals(__pbn__exchangesocial, value)) return;
                this.__pbn__exchangesocial = value;
                OnPropertyChanged("exchangesocial");
            }
        }

        private ExchangeWWCEMessage __pbn__wwcemsg;
        [global::ProtoBuf.ProtoMemberAttribute(15)]
        public ExchangeWWCEMessage wwcemsg
        {
            get
            {
                return __pbn__wwcemsg;
            }
            set
            {
                if (object.Equals(__pbn__wwcemsg, value)) return;
                this.__pbn__wwcemsg = value;
                OnPropertyChanged("wwcemsg");
            }
        }

        private ExchangeWWCEResponse __pbn__wwceresponse;
        [global::ProtoBuf.ProtoMemberAttribute(16)]
        public ExchangeWWCEResponse wwceresponse
        {
            get
            {
                return __pbn__wwceresponse;
            }
            set
            {
                if (object.Equals(__pbn__wwceresponse, value)) return;
                this.__pbn__wwceresponse = value;
                OnPropertyChanged("wwceresponse");
            }
        }

        private ExchangeWWCEHideMessage __pbn__wwcehidemsg;
        [global::ProtoBuf.ProtoMemberAttribute(17)]
        public ExchangeWWCEHideMessage wwcehidemsg
        {
            get
            {
                return __pbn__wwcehidemsg;
            }
            set
            {
                if (object.Equals(__pbn__wwcehidemsg, value)) return;
                this.__pbn__wwcehidemsg = value;
                OnPropertyChanged("wwcehidemsg");
            }
        }

        private ExchangeFetchPlayerInfoMessage __pbn__fetchplayerinfomsg;
        [global::ProtoBuf.ProtoMemberAttribute(18)]
        public ExchangeFetchPlayerInfoMessage fetchplayerinfomsg
        {
            get
            {
                return __pbn__fetchplayerinfomsg;
            }
            set
            {
                if (object.Equals(__pbn__fetchplayerinfomsg, value)) return;
                this.__pbn__fetchplayerinfomsg = value;
                OnPropertyChanged("fetchplayerinfomsg");
            }
        }

        private ExchangeFetchPlayerStatistics __pbn__fetchplayerstats;
        [global::ProtoBuf.ProtoMemberAttribute(19)]
        public ExchangeFetchPlayerStatistics fetchplayerstats
        {
            get
            {
                return __pbn__fetchplayerstats;
            }
            set
            {
                if (object.Equals(__pbn__fetchplayerstats, value)) return;
                this.__pbn__fetchplayerstats = value;
                OnPropertyChanged("fetchplayerstats");
            }
        }

        private ExchangeFetchSubcriptionStats __pbn__subscribers_stats;
        [global::ProtoBuf.ProtoMemberAttribute(20)]
        public ExchangeFetchSubcriptionStats subscribers_stats
        {
            get
            {
                return __pbn__subscribers_stats;
            }
            set
            {
                if (object.Equals(__pbn__subscribers_stats, value)) return;
                this.__pbn__subscribers_stats = value;
                OnPropertyChanged("subscribers_stats");
            }
        }

        private ExchangeHashtagTrendsMessage __pbn__hashtagtrends;
        [global::ProtoBuf.ProtoMemberAttribute(21)]
        public ExchangeHashtagTrendsMessage hashtagtrends
        {
            get
            {
                return __pbn__hashtagtrends;
            }
            set
            {
                if (object.Equals(__pbn__hashtagtrends, value)) return;
                this.__pbn__hashtagtrends = value;
                OnPropertyChanged("hashtagtrends");
            }
        }

        private ExchangeModerateMessage __pbn__moderatemsg;
        [global::ProtoBuf.ProtoMemberAttribute(22)]
        public ExchangeModerateMessage moderatemsg
        {
            get
            {
                return __pbn__moderatemsg;
            }
            set
            {
                if (object.Equals(__pbn__moderatemsg, value)) return;
                this.__pbn__moderatemsg = value;
                OnPropertyChanged("moderatemsg");
            }
        }

        private ExchangeStatTickerMessage __pbn__stat_tickers;
        [global::ProtoBuf.ProtoMemberAttribute(23)]
        public ExchangeStatTickerMessage stat_tickers
        {
            get
            {
                return __pbn__stat_tickers;
            }
            set
            {
                if (object.Equals(__pbn__stat_tickers, value)) return;
                this.__pbn__stat_tickers = value;
                OnPropertyChanged("stat_tickers");
            }
        }

        private ExchangeGetSharedItemsByIdMessage __pbn__items_request;
        [global::ProtoBuf.ProtoMemberAttribute(24)]
        public ExchangeGetSharedItemsByIdMessage items_request
        {
            get
            {
                return __pbn__items_request;
            }
            set
            {
                if (object.Equals(__pbn__items_request, value)) return;
                this.__pbn__items_request = value;
                OnPropertyChanged("items_request");
            }
        }

        private ExchangeItemListWebMessage __pbn__item_weblist;
        [global::ProtoBuf.ProtoMemberAttribute(25)]
        public ExchangeItemListWebMessage item_weblist
        {
            get
            {
                return __pbn__item_weblist;
            }
            set
            {
                if (object.Equals(__pbn__item_weblist, value)) return;
                this.__pbn__item_weblist = value;
                OnPropertyChanged("item_weblist");
            }
        }

        private ExchangeWWCEKickMessage __pbn__wwcekickmsg;
        [global::ProtoBuf.ProtoMemberAttribute(26)]
        public ExchangeWWCEKickMessage wwcekickmsg
        {
            get
            {
                return __pbn__wwcekickmsg;
            }
            set
            {
                if (object.Equals(__pbn__wwcekickmsg, value)) return;
                this.__pbn__wwcekickmsg = value;
                OnPropertyChanged("wwcekickmsg");
            }
        }

        private ExchangeRecommendationEngineResult __pbn__recommendation_engine_result;
        [global::ProtoBuf.ProtoMemberAttribute(27)]
        public ExchangeRecommendationEngineResult recommendation_engine_result
        {
            get
            {
                return __pbn__recommendation_engine_result;
            }
            set
            {
                if (object.Equals(__pbn__recommendation_engine_result, value)) return;
                this.__pbn__recommendation_engine_result = value;
                OnPropertyChanged("recommendation_engine_result");
            }
        }

        /// <summary>
        /// Tags 28 and 29 hold types outside the Exchange-named family, yet they are handled the
        /// same way: null by default and omitted when null.
        /// </summary>
        private ServerPlayerIdentificationListMessage __pbn__player_identification_list_msg;
        [global::ProtoBuf.ProtoMemberAttribute(28)]
        public ServerPlayerIdentificationListMessage player_identification_list_msg
        {
            get
            {
                return __pbn__player_identification_list_msg;
            }
            set
            {
                if (object.Equals(__pbn__player_identification_list_msg, value)) return;
                this.__pbn__player_identification_list_msg = value;
                OnPropertyChanged("player_identification_list_msg");
            }
        }

        private UGCShare __pbn__ugc_share_msg;
        [global::ProtoBuf.ProtoMemberAttribute(29)]
        public UGCShare ugc_share_msg
        {
            get
            {
                return __pbn__ugc_share_msg;
            }
            set
            {
                if (object.Equals(__pbn__ugc_share_msg, value)) return;
                this.__pbn__ugc_share_msg = value;
                OnPropertyChanged("ugc_share_msg");
            }
        }

        /// <summary>
        /// Nullable so that an unset id (null) differs from an id of 0;
        /// ShouldSerializetransactionId and ResettransactionId work on this field directly.
        /// </summary>
        private global::System.Nullable<ulong> __pbn__transactionId;
        /// <summary>
        /// No DataFormat is given, so protobuf-net uses its default varint encoding for ulong,
        /// where small ids take fewer bytes than large ones.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(30)]
        public ulong transactionId
        {
            get
            {
                // Unset reads as 0. Example: a message received without tag 30 reports
                // transactionId 0 while ShouldSerializetransactionId stays false, so serializing
                // it again still omits the tag.
                return __pbn__transactionId ?? default(ulong);
            }
            set
            {
                // Fresh message: setting 0 stores it, ShouldSerializetransactionId returns true,
                // and 0 is written as tag 30.
                if (__pbn__transactionId == value) return;
                this.__pbn__transactionId = value;
                OnPropertyChanged("transactionId");
            }
        }
        /// <summary>
        /// Consulted by protobuf-net before writing tag 30; true whenever a value, including 0, has
        /// been stored.
        /// </summary>
        public bool ShouldSerializetransactionId()
        {
            return __pbn__transactionId != null;
        }
        public void ResettransactionId()
        {
            // After this the getter returns 0 and tag 30 is dropped; no change notification is
            // raised.
            __pbn__transactionId = null;
        }
    }
}
