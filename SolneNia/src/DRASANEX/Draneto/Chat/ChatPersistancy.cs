/*
 * Defines a protobuf-net contract for a list of named chat groups, each holding a list of users
 * identified by a numeric id and an optional name. The outer message owns the groups list and each
 * group owns its users list. protobuf-net fills both lists in place when reading, because they
 * have no setters. Every property setter returns early on an identical value; otherwise it stores
 * the value and calls OnPropertyChanged with the property name. Each level keeps its own extension
 * object for fields not in the contract.
 */
using ProtoBuf;
using SolneNia.Shared;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace DRASANEX.Draneto.Chat
{
    [ProtoContract]
    public class ChatPersistancy : BRADATOProtoBuf, IExtensible
    {
        /// <summary>
        /// Starts null and is passed by reference to GetExtensionObject, so a store created there
        /// is kept on this instance.
        /// </summary>
        private IExtension __pbn__extensionData;

        /// <summary>
        /// Repeated field 1: each group is written as its own entry in list order, and an empty
        /// list adds nothing to the output.
        /// </summary>
        [ProtoMember(1)]
        public List<ChatPersistancy.ChatGroup> groups { get; } = new List<ChatPersistancy.ChatGroup>();

        /// <summary>
        /// protobuf-net calls this to read or store unknown fields; the ref argument lets the
        /// helper create the store once and keep it here.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        [ProtoContract]
        public class ChatGroup : BRADATOProtoBuf, IExtensible
        {
            private string _groupName;
            private IExtension __pbn__extensionData;

            /// <summary>
            /// Required field 1, so protobuf-net writes it on every serialization, unlike a user's
            /// optional name.
            /// </summary>
            [ProtoMember(1, IsRequired = true)]
            public string groupName
            {
                get
                {
                    return _groupName;
                }
                set
                {
                    ChatPersistancy.ChatGroup chatGroup = this;
                    // Ordinal comparison, so a name differing only in letter case, such as 'Team'
                    // replacing 'team', counts as a change and is stored.
                    if (string.Equals(_groupName, value, System.StringComparison.Ordinal))
                        return;
                    this._groupName = value;
                    chatGroup.OnPropertyChanged("groupName");
                }
            }

            /// <summary>
            /// Repeated field 2; being read-only, deserialization appends decoded users to this
            /// instance's existing list.
            /// </summary>
            [ProtoMember(2)]
            public List<ChatPersistancy.ChatGroup.ChatGroupUser> users { get; } = new List<ChatPersistancy.ChatGroup.ChatGroupUser>();

            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            {
                return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
            }
            

            [ProtoContract]
            public class ChatGroupUser : BRADATOProtoBuf, IExtensible
            {
                private ulong _nucleusId;
                private string __pbn__name;
                private IExtension __pbn__extensionData;

                /// <summary>
                /// Required field 1, so an id of 0 is still written.
                /// </summary>
                [ProtoMember(1, IsRequired = true)]
                public ulong nucleusId
                {
                    get
                    {
                        return _nucleusId;
                    }
                    set
                    {
                        ChatPersistancy.ChatGroup.ChatGroupUser chatGroupUser = this;
                        if (_nucleusId == value)
                            return;
                        this._nucleusId = value;
                        chatGroupUser.OnPropertyChanged("nucleusId");
                    }
                }

                /// <summary>
                /// Optional field 2 backed by a nullable string: the getter falls back to an empty
                /// string when unset, and ShouldSerializename decides whether it is written.
                /// </summary>
                [ProtoMember(2)]
                [DefaultValue("")]
                public string name
                {
                    get
                    {
                        return this.__pbn__name ?? "";
                    }
                    set
                    {
                        ChatPersistancy.ChatGroup.ChatGroupUser chatGroupUser = this;
                        if (string.Equals(this.__pbn__name, value, System.StringComparison.Ordinal))
                            return;
                        this.__pbn__name = value;
                        chatGroupUser.OnPropertyChanged("name");
                    }
                }

                /// <summary>
                /// protobuf-net writes field 2 only when this returns true, that is after a
                /// non-null name has been assigned.
                /// </summary>
                public bool ShouldSerializename()
                {
                    return this.__pbn__name != null;
                }

                /// <summary>
                /// Returns name to its unset state, so field 2 is omitted on the next write and the
                /// getter falls back; OnPropertyChanged is not called.
                /// </summary>
                public void Resetname()
                {
                    this.__pbn__name = (string)null;
                }

                IExtension IExtensible.GetExtensionObject(bool createIfMissing)
                {
                    return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
                }
            }
        }
    }
}
