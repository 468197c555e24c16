/*
 * Defines protobuf-net contracts for social control traffic. A SocialControlMessage envelope
 * carries an opcode, an optional subop, a transaction id and a result, plus one optional slot per
 * payload type; three of those payload classes are declared here. Scalars and strings sit in
 * nullable backing fields so that "never set" stays distinct from "set to the default". Getters
 * return the default when a field is unset, ShouldSerialize methods tell protobuf-net whether to
 * write the field, and Reset methods return it to unset. Every setter returns early on an equal
 * value and otherwise stores it and calls OnPropertyChanged.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
using SolneNia.Shared;
using System.ComponentModel;
using DRASANEX.Draneto.Network;

namespace EA.Draneto.Network
{

    /// <summary>
    /// Holds one player id and a list of PlayerInfo entries. The envelope carries it in its
    /// response_player_info_list_msg slot, tag 29.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class SocialGetPlayerInfoListMessage : BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Holds deserialized fields whose tags have no member in this class, so serializing the
        /// object again writes them back. It stays null until GetExtensionObject is called with
        /// createIfMissing true.
        /// </summary>
        private global::ProtoBuf.IExtension __pbn__extensionData;
        /// <summary>
        /// This is an explicit interface implementation, so it is reachable only through
        /// IExtensible. The field is passed by ref so the helper can create it lazily in place.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// Null means unset. The getter turns null into 0, so a reader cannot tell unset from an
        /// explicit 0 without ShouldSerializeplayer_nucleus_id.
        /// </summary>
        private ulong? __pbn__player_nucleus_id;
        [global::ProtoBuf.ProtoMember(1)]
        public ulong player_nucleus_id
        {
            get { return __pbn__player_nucleus_id ?? default(ulong); }
            // The guard compares the backing field, so assigning 0 to an unset field stores it: it
            // is written and a change is raised.
            set { if (__pbn__player_nucleus_id == value) return; __pbn__player_nucleus_id = value; OnPropertyChanged("player_nucleus_id"); }
        }
        /// <summary>
        /// protobuf-net finds this method by its name pattern and writes tag 1 only when it returns
        /// true. Any stored value counts, including an explicit 0.
        /// </summary>
        public bool ShouldSerializeplayer_nucleus_id() => __pbn__player_nucleus_id != null;
        /// <summary>
        /// This writes the field directly and bypasses the setter, so no change notification is
        /// raised. Afterwards the getter reads 0 and the field is no longer written.
        /// </summary>
        public void Resetplayer_nucleus_id() => __pbn__player_nucleus_id = null;

        /// <summary>
        /// The list is created with the object and the property has no setter, so it is never null.
        /// Deserializing adds entries to this instance, and an empty list writes nothing for tag 2.
        /// Adding or removing entries does not call OnPropertyChanged.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2)]
        public global::System.Collections.Generic.List<PlayerInfo> player_info_list { get; } = new global::System.Collections.Generic.List<PlayerInfo>();

        /// <summary>
        /// Describes one entry in player_info_list: an id and two persona strings, each tracked as
        /// set or unset independently of the others.
        /// </summary>
        [global::ProtoBuf.ProtoContract()]
        public class PlayerInfo : BRADATOProtoBuf, global::ProtoBuf.IExtensible
        {
            private global::ProtoBuf.IExtension __pbn__extensionData;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

            /// <summary>
            /// Same unset-versus-zero scheme as player_nucleus_id. For example, a new entry reads 0
            /// and is not written; after nucleus_id = 0 it still reads 0 but tag 1 is written.
            /// </summary>
            private ulong? __pbn__nucleus_id;
            [global::ProtoBuf.ProtoMember(1)]
            public ulong nucleus_id
            {
                get { return __pbn__nucleus_id ?? default(ulong); }
                set { if (__pbn__nucleus_id == value) return; __pbn__nucleus_id = value; OnPropertyChanged("nucleus_id"); }
            }
            /// <summary>
            /// Returns true only when the setter has stored a value, so an entry built without
            /// assigning nucleus_id sends no tag 1.
            /// </summary>
            public bool ShouldSerializenucleus_id() => __pbn__nucleus_id != null;
            public void Resetnucleus_id() => __pbn__nucleus_id = null;

            /// <summary>
            /// Null means unset. There is no separate flag; nullness alone drives both the getter
            /// and ShouldSerializeorigin_persona.
            /// </summary>
            private string __pbn__origin_persona;
            [global::ProtoBuf.ProtoMember(2)]
            [DefaultValue("")]
            public string origin_persona
            {
                // The getter returns "" in place of null to match the declared DefaultValue, so
                // callers reading the property never see null.
                get { return __pbn__origin_persona ?? ""; }
                // This compares the raw backing field. Assigning "" to an unset field therefore
                // marks it set: it is then written as an empty string and a change is raised.
                // Assigning null unsets it again and also raises a change.
                set { if (string.Equals(__pbn__origin_persona, value, global::System.StringComparison.Ordinal)) return; __pbn__origin_persona = value; OnPropertyChanged("origin_persona"); }
            }
            /// <summary>
            /// This is the only way to tell "never assigned" from "assigned an empty string",
            /// because the getter returns "" in both cases.
            /// </summary>
            public bool ShouldSerializeorigin_persona() => __pbn__origin_persona != null;
            public void Resetorigin_persona() => __pbn__origin_persona = null;

            /// <summary>
            /// Follows the same rules as origin_persona: null means unset, "" and null are distinct
            /// stored states, and comparison is ordinal.
            /// </summary>
            private string __pbn__first_party_persona;
            [global::ProtoBuf.ProtoMember(3)]
            [DefaultValue("")]
            public string first_party_persona
            {
                get { return __pbn__first_party_persona ?? ""; }
                // Ordinal comparison is case-sensitive and culture-free. Changing "Name" to "name"
                // therefore stores the new value and raises a change.
                set { if (string.Equals(__pbn__first_party_persona, value, global::System.StringComparison.Ordinal)) return; __pbn__first_party_persona = value; OnPropertyChanged("first_party_persona"); }
            }
            public bool ShouldSerializefirst_party_persona() => __pbn__first_party_persona != null;
            public void Resetfirst_party_persona() => __pbn__first_party_persona = null;
        }

    }

    /// <summary>
    /// Names a comment by three independent fields: a numeric id, a byte-array id and a string key.
    /// The envelope carries it at tag 22.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class SocialCommentPetitionMessage : BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// Same unset-versus-zero scheme as the other ulong ids. The getter returns 0 while unset,
        /// and ShouldSerializenucleusid separates that from an explicit 0.
        /// </summary>
        private ulong? __pbn__nucleusid;
        [global::ProtoBuf.ProtoMember(1)]
        public ulong nucleusid
        {
            get { return __pbn__nucleusid ?? default(ulong); }
            set { if (__pbn__nucleusid == value) return; __pbn__nucleusid = value; OnPropertyChanged("nucleusid"); }
        }
        public bool ShouldSerializenucleusid() => __pbn__nucleusid != null;
        public void Resetnucleusid() => __pbn__nucleusid = null;

        /// <summary>
        /// Unlike the string fields, the getter returns the raw array, so an unset commentid reads
        /// as null rather than an empty array.
        /// </summary>
        private byte[] __pbn__commentid;
        [global::ProtoBuf.ProtoMember(2)]
        public byte[] commentid
        {
            get { return __pbn__commentid; }
            // The guard reads through the getter and uses object.Equals, which compares arrays by
            // reference. A new array with the same bytes is stored and raises a change, while
            // editing the stored array in place raises nothing.
            set { if (object.Equals(commentid, value)) return; __pbn__commentid = value; OnPropertyChanged("commentid"); }
        }
        /// <summary>
        /// Returns true for any non-null array, including a zero-length one, so an empty array is
        /// still written as tag 2.
        /// </summary>
        public bool ShouldSerializecommentid() => __pbn__commentid != null;
        public void Resetcommentid() => __pbn__commentid = null;

        private string __pbn__commentKey;
        [global::ProtoBuf.ProtoMember(3)]
        [DefaultValue("")]
        public string commentKey
        {
            get { return __pbn__commentKey ?? ""; }
            // Same behaviour as the persona strings: "" and null are different stored states, and
            // a case-only change counts as a change.
            set { if (string.Equals(__pbn__commentKey, value, global::System.StringComparison.Ordinal)) return; __pbn__commentKey = value; OnPropertyChanged("commentKey"); }
        }
        public bool ShouldSerializecommentKey() => __pbn__commentKey != null;
        public void ResetcommentKey() => __pbn__commentKey = null;
    }


    /// <summary>
    /// Petition against a bio. Both ids use the unset-versus-zero scheme; assigning 0 to an unset
    /// id stores it, so it is written.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class SocialBioPetitionMessage : BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Same lazily created extension slot as the other classes. Unknown tags read into a
        /// SocialBioPetitionMessage are kept here.
        /// </summary>
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        private ulong? __pbn__nucleusid;
        [global::ProtoBuf.ProtoMember(1)]
        public ulong nucleusid
        {
            get { return __pbn__nucleusid ?? default(ulong); }
            set { if (__pbn__nucleusid == value) return; __pbn__nucleusid = value; OnPropertyChanged("nucleusid"); }
        }
        public bool ShouldSerializenucleusid() => __pbn__nucleusid != null;
        public void Resetnucleusid() => __pbn__nucleusid = null;

        /// <summary>
        /// Stored separately from nucleusid, so either id can be set without the other. Each still
        /// reads 0 when unset, so check its ShouldSerialize method before relying on a 0.
        /// </summary>
        private ulong? __pbn__bio_nucleusid;
        [global::ProtoBuf.ProtoMember(2)]
        public ulong bio_nucleusid
        {
            get { return __pbn__bio_nucleusid ?? default(ulong); }
            set { if (__pbn__bio_nucleusid == value) return; __pbn__bio_nucleusid = value; OnPropertyChanged("bio_nucleusid"); }
        }
        public bool ShouldSerializebio_nucleusid() => __pbn__bio_nucleusid != null;
        public void Resetbio_nucleusid() => __pbn__bio_nucleusid = null;
    }


    /// <summary>
    /// Carries a single byte-array feed id. The envelope holds it in feedremovalmsg, tag 23.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class SocialFeedRemovalMessage : BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        private byte[] __pbn__feed_id;
        [global::ProtoBuf.ProtoMember(1)]
        public byte[] feed_id
        {
            get { return __pbn__feed_id; }
            // Arrays are compared by reference here too. Assigning a copy with equal bytes raises
            // a change, while in-place edits to the current array do not.
            set { if (object.Equals(feed_id, value)) return; __pbn__feed_id = value; OnPropertyChanged("feed_id"); }
        }
        public bool ShouldSerializefeed_id() => __pbn__feed_id != null;
        public void Resetfeed_id() => __pbn__feed_id = null;
    }

    /// <summary>
    /// The envelope for every social operation. The opcode is always present; the payload slots are
    /// independent optional fields, and nothing in this class limits how many are set or ties them
    /// to the opcode. Every non-null payload is serialized under its own tag.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class SocialControlMessage : BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// The field is not nullable and has no ShouldSerialize or Reset method. With IsRequired it
        /// is always written, including when it still holds default(SocialOpTypes) on a new
        /// message.
        /// </summary>
        private SocialOpTypes __pbn__opcode;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public SocialOpTypes opcode
        {
            get { return __pbn__opcode; }
            // A new message already holds default(SocialOpTypes), so assigning that same value
            // returns early and raises no change.
            set { if (__pbn__opcode == value) return; __pbn__opcode = value; OnPropertyChanged("opcode"); }
        }

        private SocialOpTypes? __pbn__subop;
        [global::ProtoBuf.ProtoMember(2)]
        [DefaultValue(SocialOpTypes.SOP_PUBLIC_MIN)]
        public SocialOpTypes subop
        {
            // An unset subop reads as SOP_PUBLIC_MIN, matching the DefaultValue attribute.
            // ShouldSerializesubop is the only way to tell that apart from an explicit assignment.
            get { return __pbn__subop ?? SocialOpTypes.SOP_PUBLIC_MIN; }
            // Because the guard reads the backing field, assigning SOP_PUBLIC_MIN to an unset field
            // stores it, so it is written.
            set { if (__pbn__subop == value) return; __pbn__subop = value; OnPropertyChanged("subop"); }
        }
        public bool ShouldSerializesubop() => __pbn__subop != null;
        /// <summary>
        /// Returns subop to unset without notification. The getter again reads SOP_PUBLIC_MIN and
        /// tag 2 is no longer written.
        /// </summary>
        public void Resetsubop() => __pbn__subop = null;

        private ulong? __pbn__transactionId;
        [global::ProtoBuf.ProtoMember(3)]
        public ulong transactionId
        {
            // An unset field reads as 0; assigning 0 to an unset field stores it.
            get { return __pbn__transactionId ?? default(ulong); }
            // Example: on a new message, transactionId = 0 stores 0 and
            // ShouldSerializetransactionId becomes true. A second transactionId = 0 returns early.
            // ResettransactionId() then clears the field silently, and tag 3 is dropped.
            set { if (__pbn__transactionId == value) return; __pbn__transactionId = value; OnPropertyChanged("transactionId"); }
        }
        public bool ShouldSerializetransactionId() => __pbn__transactionId != null;
        public void ResettransactionId() => __pbn__transactionId = null;

        /// <summary>
        /// Payload slots have no ShouldSerialize method; protobuf-net writes a slot only when it is
        /// non-null. Changes made inside a payload object do not raise a change on this envelope.
        /// </summary>
        private SocialGetWallCommentsMessage __pbn__getwallcommentsmsg;
        [global::ProtoBuf.ProtoMember(4)]
        public SocialGetWallCommentsMessage getwallcommentsmsg
        {
            get { return __pbn__getwallcommentsmsg; }
            // object.Equals returns true for the same reference or two nulls, and otherwise defers
            // to the payload type's Equals. Whether an equal but distinct instance is skipped
            // therefore depends on that type.
            set { if (object.Equals(getwallcommentsmsg, value)) return; __pbn__getwallcommentsmsg = value; OnPropertyChanged("getwallcommentsmsg"); }
        }

        private SocialPostWallCommentMessage __pbn__postwallcommentmsg;
        [global::ProtoBuf.ProtoMember(5)]
        public SocialPostWallCommentMessage postwallcommentmsg
        {
            get { return __pbn__postwallcommentmsg; }
            set { if (object.Equals(postwallcommentmsg, value)) return; __pbn__postwallcommentmsg = value; OnPropertyChanged("postwallcommentmsg"); }
        }

        private SocialDeleteWallCommentMessage __pbn__deletewallcommentmsg;
        [global::ProtoBuf.ProtoMember(6)]
        public SocialDeleteWallCommentMessage deletewallcommentmsg
        {
            get { return __pbn__deletewallcommentmsg; }
            set { if (object.Equals(deletewallcommentmsg, value)) return; __pbn__deletewallcommentmsg = value; OnPropertyChanged("deletewallcommentmsg"); }
        }

        private SocialFriendMsg __pbn__friendmsg;
        [global::ProtoBuf.ProtoMember(7)]
        public SocialFriendMsg friendmsg
        {
            get { return __pbn__friendmsg; }
            set { if (object.Equals(friendmsg, value)) return; __pbn__friendmsg = value; OnPropertyChanged("friendmsg"); }
        }

        private SocialGenericResponse __pbn__genericresponse;
        [global::ProtoBuf.ProtoMember(8)]
        public SocialGenericResponse genericresponse
        {
            get { return __pbn__genericresponse; }
            set { if (object.Equals(genericresponse, value)) return; __pbn__genericresponse = value; OnPropertyChanged("genericresponse"); }
        }

        private SocialPlayerInfoList __pbn__playerinfo;
        [global::ProtoBuf.ProtoMember(9)]
        public SocialPlayerInfoList playerinfo
        {
            get { return __pbn__playerinfo; }
            set { if (object.Equals(playerinfo, value)) return; __pbn__playerinfo = value; OnPropertyChanged("playerinfo"); }
        }

        private SocialFeedSubMessage __pbn__feedsubmsg;
        [global::ProtoBuf.ProtoMember(10)]
        public SocialFeedSubMessage feedsubmsg
        {
            get { return __pbn__feedsubmsg; }
            set { if (object.Equals(feedsubmsg, value)) return; __pbn__feedsubmsg = value; OnPropertyChanged("feedsubmsg"); }
        }

        private SocialSearchMsg __pbn__searchresultmsg;
        [global::ProtoBuf.ProtoMember(11)]
        public SocialSearchMsg searchresultmsg
        {
            get { return __pbn__searchresultmsg; }
            set { if (object.Equals(searchresultmsg, value)) return; __pbn__searchresultmsg = value; OnPropertyChanged("searchresultmsg"); }
        }

        private SocialInviteResponseMessage __pbn__inviteresponsemsg;
        [global::ProtoBuf.ProtoMember(12)]
        public SocialInviteResponseMessage inviteresponsemsg
        {
            get { return __pbn__inviteresponsemsg; }
            set { if (object.Equals(inviteresponsemsg, value)) return; __pbn__inviteresponsemsg = value; OnPropertyChanged("inviteresponsemsg"); }
        }

        private OriginErrorMessage __pbn__originerror;
        [global::ProtoBuf.ProtoMember(13)]
        public OriginErrorMessage originerror
        {
            get { return __pbn__originerror; }
            set { if (object.Equals(originerror, value)) return; __pbn__originerror = value; OnPropertyChanged("originerror"); }
        }

        private SocialCassandraTest __pbn__socialcassandratest;
        [global::ProtoBuf.ProtoMember(14)]
        public SocialCassandraTest socialcassandratest
        {
            get { return __pbn__socialcassandratest; }
            set { if (object.Equals(socialcassandratest, value)) return; __pbn__socialcassandratest = value; OnPropertyChanged("socialcassandratest"); }
        }

        private SocialFriendListRequestMessage __pbn__socialfriendlistrequestmsg;
        [global::ProtoBuf.ProtoMember(15)]
        public SocialFriendListRequestMessage socialfriendlistrequestmsg
        {
            get { return __pbn__socialfriendlistrequestmsg; }
            set { if (object.Equals(socialfriendlistrequestmsg, value)) return; __pbn__socialfriendlistrequestmsg = value; OnPropertyChanged("socialfriendlistrequestmsg"); }
        }

        private SocialRequestNucleusIdFromPersona __pbn__socialrequestnucleusidfrompersona;
        [global::ProtoBuf.ProtoMember(16)]
        public SocialRequestNucleusIdFromPersona socialrequestnucleusidfrompersona
        {
            get { return __pbn__socialrequestnucleusidfrompersona; }
            set { if (object.Equals(socialrequestnucleusidfrompersona, value)) return; __pbn__socialrequestnucleusidfrompersona = value; OnPropertyChanged("socialrequestnucleusidfrompersona"); }
        }

        private SocialNucleusIdFromPersonaResponse __pbn__socialnucleusidfrompersonaresponse;
        [global::ProtoBuf.ProtoMember(17)]
        public SocialNucleusIdFromPersonaResponse socialnucleusidfrompersonaresponse
        {
            get { return __pbn__socialnucleusidfrompersonaresponse; }
            set { if (object.Equals(socialnucleusidfrompersonaresponse, value)) return; __pbn__socialnucleusidfrompersonaresponse = value; OnPropertyChanged("socialnucleusidfrompersonaresponse"); }
        }

        private SocialExchangeMessage __pbn__socialexchangemessage;
        [global::ProtoBuf.ProtoMember(18)]
        public SocialExchangeMessage socialexchangemessage
        {
            get { return __pbn__socialexchangemessage; }
            set { if (object.Equals(socialexchangemessage, value)) return; __pbn__socialexchangemessage = value; OnPropertyChanged("socialexchangemessage"); }
        }

        private SocialRequestFeedWallMessage __pbn__socialrequestfeedwallmessage;
        [global::ProtoBuf.ProtoMember(19)]
        public SocialRequestFeedWallMessage socialrequestfeedwallmessage
        {
            get { return __pbn__socialrequestfeedwallmessage; }
            set { if (object.Equals(socialrequestfeedwallmessage, value)) return; __pbn__socialrequestfeedwallmessage = value; OnPropertyChanged("socialrequestfeedwallmessage"); }
        }

        /// <summary>
        /// Tag 100 sits well outside the payload range. Tags, not declaration order, identify
        /// fields on the wire, so moving this declaration changes nothing, but renumbering any tag
        /// breaks compatibility with peers using the old numbers.
        /// </summary>
        private uint? __pbn__result;
        [global::ProtoBuf.ProtoMember(100)]
        public uint result
        {
            // An unset field reads as 0; assigning 0 to an unset field stores it, so a 0 result can
            // be reported explicitly.
            get { return __pbn__result ?? default(uint); }
            set { if (__pbn__result == value) return; __pbn__result = value; OnPropertyChanged("result"); }
        }
        /// <summary>
        /// Returns true after any assignment, so an explicitly assigned 0 result is sent while a
        /// result left unset is omitted.
        /// </summary>
        public bool ShouldSerializeresult() => __pbn__result != null;
        public void Resetresult() => __pbn__result = null;

        /// <summary>
        /// Declared after result but tagged 21. No member here uses tag 20, so an incoming field 20
        /// ends up in the extension data.
        /// </summary>
        private ExchangeStatTickerMessage __pbn__stat_tickers;
        [global::ProtoBuf.ProtoMember(21)]
        public ExchangeStatTickerMessage stat_tickers
        {
            get { return __pbn__stat_tickers; }
            set { if (object.Equals(stat_tickers, value)) return; __pbn__stat_tickers = value; OnPropertyChanged("stat_tickers"); }
        }

        /// <summary>
        /// Holds the SocialCommentPetitionMessage defined above; its own unset fields are still
        /// governed by that class's ShouldSerialize methods.
        /// </summary>
        private SocialCommentPetitionMessage __pbn__comment_petition_msg;
        [global::ProtoBuf.ProtoMember(22)]
        public SocialCommentPetitionMessage comment_petition_msg
        {
            get { return __pbn__comment_petition_msg; }
            set { if (object.Equals(comment_petition_msg, value)) return; __pbn__comment_petition_msg = value; OnPropertyChanged("comment_petition_msg"); }
        }

        /// <summary>
        /// Holds the SocialFeedRemovalMessage defined above. A non-null instance is written even if
        /// its feed_id is unset.
        /// </summary>
        private SocialFeedRemovalMessage __pbn__feedremovalmsg;
        [global::ProtoBuf.ProtoMember(23)]
        public SocialFeedRemovalMessage feedremovalmsg
        {
            get { return __pbn__feedremovalmsg; }
            set { if (object.Equals(feedremovalmsg, value)) return; __pbn__feedremovalmsg = value; OnPropertyChanged("feedremovalmsg"); }
        }

        /// <summary>
        /// Holds the SocialBioPetitionMessage defined above, written whenever this slot is
        /// non-null.
        /// </summary>
        private SocialBioPetitionMessage __pbn__bio_petition_msg;
        [global::ProtoBuf.ProtoMember(24)]
        public SocialBioPetitionMessage bio_petition_msg
        {
            get { return __pbn__bio_petition_msg; }
            set { if (object.Equals(bio_petition_msg, value)) return; __pbn__bio_petition_msg = value; OnPropertyChanged("bio_petition_msg"); }
        }

        private SocialFacebookEventMessage __pbn__fb_event_msg;
        [global::ProtoBuf.ProtoMember(25)]
        public SocialFacebookEventMessage fb_event_msg
        {
            get { return __pbn__fb_event_msg; }
            set { if (object.Equals(fb_event_msg, value)) return; __pbn__fb_event_msg = value; OnPropertyChanged("fb_event_msg"); }
        }

        private SocialRequestFollowersMessage __pbn__requestfollowers_msg;
        [global::ProtoBuf.ProtoMember(26)]
        public SocialRequestFollowersMessage requestfollowers_msg
        {
            get { return __pbn__requestfollowers_msg; }
            set { if (object.Equals(requestfollowers_msg, value)) return; __pbn__requestfollowers_msg = value; OnPropertyChanged("requestfollowers_msg"); }
        }

        private SocialResponseFollowersMessage __pbn__responsefollowers_msg;
        [global::ProtoBuf.ProtoMember(27)]
        public SocialResponseFollowersMessage responsefollowers_msg
        {
            get { return __pbn__responsefollowers_msg; }
            set { if (object.Equals(responsefollowers_msg, value)) return; __pbn__responsefollowers_msg = value; OnPropertyChanged("responsefollowers_msg"); }
        }

        private SocialRequestIgnoreListMessage __pbn__requestignorelist_msg;
        [global::ProtoBuf.ProtoMember(28)]
        public SocialRequestIgnoreListMessage requestignorelist_msg
        {
            get { return __pbn__requestignorelist_msg; }
            set { if (object.Equals(requestignorelist_msg, value)) return; __pbn__requestignorelist_msg = value; OnPropertyChanged("requestignorelist_msg"); }
        }

        /// <summary>
        /// Holds the SocialGetPlayerInfoListMessage defined above. Its entry list is written as
        /// repeated tag 2 inside this field.
        /// </summary>
        private SocialGetPlayerInfoListMessage __pbn__response_player_info_list_msg;
        [global::ProtoBuf.ProtoMember(29)]
        public SocialGetPlayerInfoListMessage response_player_info_list_msg
        {
            get { return __pbn__response_player_info_list_msg; }
            set { if (object.Equals(response_player_info_list_msg, value)) return; __pbn__response_player_info_list_msg = value; OnPropertyChanged("response_player_info_list_msg"); }
        }

        private ServerPlayerIdentificationListMessage __pbn__player_identification_list_msg;
        [global::ProtoBuf.ProtoMember(30)]
        public ServerPlayerIdentificationListMessage player_identification_list_msg
        {
            get { return __pbn__player_identification_list_msg; }
            set { if (object.Equals(player_identification_list_msg, value)) return; __pbn__player_identification_list_msg = value; OnPropertyChanged("player_identification_list_msg"); }
        }

        private SocialCandidatesMessage __pbn__candidate_msg;
        [global::ProtoBuf.ProtoMember(31)]
        public SocialCandidatesMessage candidate_msg
        {
            get { return __pbn__candidate_msg; }
            set { if (object.Equals(candidate_msg, value)) return; __pbn__candidate_msg = value; OnPropertyChanged("candidate_msg"); }
        }

        private SocialEvaluationResultsMessage __pbn__evaluation_results_msg;
        [global::ProtoBuf.ProtoMember(32)]
        public SocialEvaluationResultsMessage evaluation_results_msg
        {
            get { return __pbn__evaluation_results_msg; }
            set { if (object.Equals(evaluation_results_msg, value)) return; __pbn__evaluation_results_msg = value; OnPropertyChanged("evaluation_results_msg"); }
        }

        private SocialCGUpdateMessage __pbn__cg_update_msg;
        [global::ProtoBuf.ProtoMember(33)]
        public SocialCGUpdateMessage cg_update_msg
        {
            get { return __pbn__cg_update_msg; }
            set { if (object.Equals(cg_update_msg, value)) return; __pbn__cg_update_msg = value; OnPropertyChanged("cg_update_msg"); }
        }

        /// <summary>
        /// Tag 34 is the highest payload tag in this class; only result, at tag 100, is higher.
        /// </summary>
        private UGCShare __pbn__ugc_share_msg;
        [global::ProtoBuf.ProtoMember(34)]
        public UGCShare ugc_share_msg
        {
            get { return __pbn__ugc_share_msg; }
            set { if (object.Equals(ugc_share_msg, value)) return; __pbn__ugc_share_msg = value; OnPropertyChanged("ugc_share_msg"); }
        }
    }

}
