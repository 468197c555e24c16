/*
 * Declares a protobuf-net message holding a list of suppression entries, each pairing a uint group
 * id with an int count. Both message types keep unrecognised fields in extension data so those
 * fields survive a read-then-write cycle. Each entry's setters raise a property-changed
 * notification only when the stored value actually changes.
 */
using DRASANEX.Draneto.Persistence;
using SolneNia.Shared;
using System.Collections.Generic;
using global::ProtoBuf;
using System.Windows.Documents;

namespace DRASANEX.Draneto.Persistence
{
    /// <summary>
    /// protobuf-net stores fields it does not recognise in __pbn__extensionData through
    /// GetExtensionObject, so data written by a newer schema is kept when this object is written
    /// again.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public class PersistableUiDialogService : BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// The list is get-only and created up front, so the deserializer appends entries into this
        /// existing list, and a message with no entries leaves it empty rather than null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1)]
        public List<SuppressionEntry> suppression_entries { get; } = new List<SuppressionEntry>();


        [global::ProtoBuf.ProtoContract]
        public class SuppressionEntry : BRADATOProtoBuf, global::ProtoBuf.IExtensible
        {
            private global::ProtoBuf.IExtension __pbn__extensionData;

            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

            private uint _group_id;
            /// <summary>
            /// IsRequired makes protobuf-net write group_id even when it is 0, so a zero id is
            /// still present on the wire.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
            public uint group_id
            {
                get
                {
                    return _group_id;
                }
                set
                {
                    var @this = this;
                    if (_group_id == value) return;
                    _group_id = (value);
                    @this.OnPropertyChanged("group_id");
                }
            }


            private int _suppression_count;
            [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
            public int suppression_count
            {
                get
                {
                    return _suppression_count;
                }
                set
                {
                    var @this = this;
                    // An equal assignment returns here, so setting the same count twice raises no
                    // notification.
                    if (_suppression_count == value) return;
                    _suppression_count = (value);
                    @this.OnPropertyChanged("suppression_count");
                }
            }
        }
    }
}
