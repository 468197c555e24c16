/*
 * Defines two protobuf-net message contracts: a friend message with ids, text fields and a flag,
 * and a generic response. Each field keeps a nullable backing value so that "never set" is
 * distinct from "set to the default". Getters fall back to zero, false or "" when the field is
 * unset. Setters return early on an equal value; otherwise they store it and raise
 * OnPropertyChanged from the base class. protobuf-net calls the ShouldSerialize methods to decide
 * whether a field is written, and the Reset methods return a field to unset. Unknown fields read
 * from the wire are kept in per-instance extension data.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace EA.Draneto.Network
{

    [global::ProtoBuf.ProtoContract()]
    public class SocialFriendMsg : global::SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// This stays null until Extensible.GetExtensionObject is called with createIfMissing set
        /// to true, which then creates and stores it through the ref argument.
        /// </summary>
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// ProtoMember numbers are the wire tags, so changing one breaks compatibility with peers
        /// that still use the old number.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1)]
        public ulong simId
        {
            get => __pbn__simId ?? default;
            set
            {
                // The check reads the backing field, so assigning 0 to an unset field stores it and
                // it is serialized.
                if (__pbn__simId == value) return;
                __pbn__simId = value;
                OnPropertyChanged(nameof(simId));
            }
        }
        /// <summary>
        /// Example: on a fresh instance simId reads 0 and this returns false, so tag 1 is omitted.
        /// After simId = 5 it returns true, and assigning 5 again returns before OnPropertyChanged.
        /// </summary>
        public bool ShouldSerializesimId() => __pbn__simId != null;
        /// <summary>
        /// After a reset the getter reads 0 again and the field is left out of output, but no
        /// change notification is raised.
        /// </summary>
        public void ResetsimId() => __pbn__simId = null;
        private ulong? __pbn__simId;

        [global::ProtoBuf.ProtoMember(2)]
        public ulong nucleusid
        {
            get => __pbn__nucleusid ?? default;
            set
            {
                if (__pbn__nucleusid == value) return;
                __pbn__nucleusid = value;
                OnPropertyChanged(nameof(nucleusid));
            }
        }
        public bool ShouldSerializenucleusid() => __pbn__nucleusid != null;
        public void Resetnucleusid() => __pbn__nucleusid = null;
        private ulong? __pbn__nucleusid;

        /// <summary>
        /// DefaultValue("") matches the getter's fallback for an unset note.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3)]
        [global::System.ComponentModel.DefaultValue("")]
        public string note
        {
            get => __pbn__note ?? "";
            set
            {
                // This compares the raw backing value, so assigning "" to an unset note marks it
                // set and it is written. Assigning null clears it and still notifies.
                if (string.Equals(__pbn__note, value, global::System.StringComparison.Ordinal)) return;
                __pbn__note = value;
                OnPropertyChanged(nameof(note));
            }
        }
        public bool ShouldSerializenote() => __pbn__note != null;
        public void Resetnote() => __pbn__note = null;
        private string __pbn__note;

        [global::ProtoBuf.ProtoMember(4)]
        [global::System.ComponentModel.DefaultValue("")]
        public string prefix
        {
            get => __pbn__prefix ?? "";
            set
            {
                if (string.Equals(__pbn__prefix, value, global::System.StringComparison.Ordinal)) return;
                __pbn__prefix = value;
                OnPropertyChanged(nameof(prefix));
            }
        }
        public bool ShouldSerializeprefix() => __pbn__prefix != null;
        public void Resetprefix() => __pbn__prefix = null;
        private string __pbn__prefix;

        [global::ProtoBuf.ProtoMember(5)]
        [global::System.ComponentModel.DefaultValue("")]
        public string persona
        {
            get => __pbn__persona ?? "";
            set
            {
                if (string.Equals(__pbn__persona, value, global::System.StringComparison.Ordinal)) return;
                __pbn__persona = value;
                OnPropertyChanged(nameof(persona));
            }
        }
        public bool ShouldSerializepersona() => __pbn__persona != null;
        public void Resetpersona() => __pbn__persona = null;
        private string __pbn__persona;

        /// <summary>
        /// cheatForce follows the same tri-state scheme: unset reads false, and an explicitly
        /// assigned false is still written because its backing value is non-null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6)]
        public bool cheatForce
        {
            get => __pbn__cheatForce ?? default;
            set
            {
                if (__pbn__cheatForce == value) return;
                __pbn__cheatForce = value;
                OnPropertyChanged(nameof(cheatForce));
            }
        }
        public bool ShouldSerializecheatForce() => __pbn__cheatForce != null;
        public void ResetcheatForce() => __pbn__cheatForce = null;
        private bool? __pbn__cheatForce;

    }

    /// <summary>
    /// Carries a numeric error code, an operation type and two optional binary post ids, with the
    /// same presence tracking as SocialFriendMsg.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class SocialGenericResponse : global::SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// Zero is read back both when error is unset and when it was set to 0; only
        /// ShouldSerializeerror tells the two cases apart.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1)]
        public uint error
        {
            get => __pbn__error ?? default;
            set
            {
                if (__pbn__error == value) return;
                __pbn__error = value;
                OnPropertyChanged(nameof(error));
            }
        }
        public bool ShouldSerializeerror() => __pbn__error != null;
        public void Reseterror() => __pbn__error = null;
        private uint? __pbn__error;

        [global::ProtoBuf.ProtoMember(2)]
        [global::System.ComponentModel.DefaultValue(global::EA.Draneto.Network.SocialOpTypes.SOP_PUBLIC_MIN)]
        public global::EA.Draneto.Network.SocialOpTypes msg_type
        {
            // When unset, this returns the enum's zero value, not the DefaultValue attribute.
            // Assigning that zero value to an unset field stores it.
            get => __pbn__msg_type ?? default;
            set
            {
                if (__pbn__msg_type == value) return;
                __pbn__msg_type = value;
                OnPropertyChanged(nameof(msg_type));
            }
        }
        public bool ShouldSerializemsg_type() => __pbn__msg_type != null;
        public void Resetmsg_type() => __pbn__msg_type = null;
        private global::EA.Draneto.Network.SocialOpTypes? __pbn__msg_type;

        [global::ProtoBuf.ProtoMember(3)]
        public byte[] postId
        {
            // Unlike the other fields, an unset postId reads as null rather than an empty array,
            // so callers must handle null.
            get => __pbn__postId;
            set
            {
                // object.Equals on arrays compares references. A new array with the same bytes is
                // therefore stored and notifies, while reassigning the same instance does nothing.
                if (object.Equals(postId, value)) return;
                __pbn__postId = value;
                OnPropertyChanged(nameof(postId));
            }
        }
        /// <summary>
        /// Presence here is only a non-null check, so an empty array counts as set and is written
        /// as a zero-length field.
        /// </summary>
        public bool ShouldSerializepostId() => __pbn__postId != null;
        public void ResetpostId() => __pbn__postId = null;
        private byte[] __pbn__postId;

        [global::ProtoBuf.ProtoMember(4)]
        public byte[] postParentId
        {
            get => __pbn__postParentId;
            set
            {
                // This uses the same reference comparison as postId, so assigning null while the
                // field is already null returns early.
                if (object.Equals(postParentId, value)) return;
                __pbn__postParentId = value;
                OnPropertyChanged(nameof(postParentId));
            }
        }
        public bool ShouldSerializepostParentId() => __pbn__postParentId != null;
        public void ResetpostParentId() => __pbn__postParentId = null;
        private byte[] __pbn__postParentId;

    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
