/*
 * Describes a family tree rooted at one node. Each FamilyTreeNode holds an optional sim id, an
 * optional spouse node and seven lists of related nodes. The structure is recursive: every related
 * node is itself a FamilyTreeNode that may carry its own relatives, and protobuf-net writes each
 * one as a nested message inside its parent.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace EA.Draneto.Network
{
    [ProtoContract()]
    public class ShowFamilyTree : SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        private FamilyTreeNode _root;
        [global::ProtoBuf.ProtoMember(1)]
        public FamilyTreeNode root
        {
            get => _root;
            set
            {
                var self = this;
                // A null root writes no field 1, which leaves an empty message.
                if (object.Equals(_root, value)) return;
                _root = value;
                self.OnPropertyChanged(nameof(root));
            }
        }

        /// <summary>
        /// Nodes are written by value. One node object placed in two lists, for example as both a
        /// child and a grandchild, is serialized twice and read back as two distinct objects.
        /// </summary>
        [global::ProtoBuf.ProtoContract()]
        public class FamilyTreeNode : SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
        {
            private global::ProtoBuf.IExtension __pbn__extensionData;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

            private ulong? __pbn__sim_id;
            /// <summary>
            /// FixedSize, so always 8 bytes. Assigning 0 while unset stores it.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
            public ulong sim_id
            {
                get => __pbn__sim_id ?? default;
                set
                {
                    var self = this;
                    if (__pbn__sim_id == value) return;
                    __pbn__sim_id = value;
                    self.OnPropertyChanged(nameof(sim_id));
                }
            }
            public bool ShouldSerializesim_id() => __pbn__sim_id != null;
            public void Resetsim_id() => __pbn__sim_id = null;

            private FamilyTreeNode _spouse;
            [global::ProtoBuf.ProtoMember(2)]
            public FamilyTreeNode spouse
            {
                get => _spouse;
                set
                {
                    var self = this;
                    // Assigning null clears the spouse, so field 2 is not written.
                    if (object.Equals(_spouse, value)) return;
                    _spouse = value;
                    self.OnPropertyChanged(nameof(spouse));
                }
            }

            /// <summary>
            /// Getter-only and created empty for each node, so it is never null; protobuf-net
            /// appends decoded entries to it when reading, and callers add to it rather than
            /// replace it. Changes to this and the other lists raise no OnPropertyChanged, unlike
            /// sim_id and spouse.
            /// </summary>
            [global::ProtoBuf.ProtoMember(3)]
            public List<FamilyTreeNode> parents { get; } = new List<FamilyTreeNode>();

            [global::ProtoBuf.ProtoMember(4)]
            public List<FamilyTreeNode> children { get; } = new List<FamilyTreeNode>();

            [global::ProtoBuf.ProtoMember(5)]
            public List<FamilyTreeNode> siblings { get; } = new List<FamilyTreeNode>();

            [global::ProtoBuf.ProtoMember(6)]
            public List<FamilyTreeNode> grandparents { get; } = new List<FamilyTreeNode>();

            [global::ProtoBuf.ProtoMember(7)]
            public List<FamilyTreeNode> grandchildren { get; } = new List<FamilyTreeNode>();

            [global::ProtoBuf.ProtoMember(8)]
            public List<FamilyTreeNode> divorced_spouses { get; } = new List<FamilyTreeNode>();

            /// <summary>
            /// Like the other relation lists, an empty list writes nothing, and each entry becomes
            /// its own field-9 nested message.
            /// </summary>
            [global::ProtoBuf.ProtoMember(9)]
            public List<FamilyTreeNode> dead_spouses { get; } = new List<FamilyTreeNode>();

        }

    }
}
