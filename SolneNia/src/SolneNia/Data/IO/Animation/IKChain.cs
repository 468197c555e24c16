/*
 * Describes a chain stored as references into the bones of an owning RigResource, keeping only
 * bone indices on the stream. Read turns each index back into a Bone through skeleton.Bones, and
 * Write turns each Bone back into its index with IndexOf, so the skeleton's bone list must already
 * be loaded and in the same order for both. The rig's major version decides whether the eleven
 * info nodes and the slot-info bone are present on the stream.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
using List = System.Collections.Generic.List<SolneNia.Data.IO.Animation.Bone>;
using Serializable = SolneNia.Data.IO.Core.Serializable;

namespace SolneNia.Data.IO.Animation {
    public class IKChain : Serializable {
        RigResource skeleton;
        private List<Bone> bones;
        private Bone[] info_nodes;
        Bone pole;
        Bone slot_info;
        Bone slot_offset;
        Bone root;

        /// <summary>
        /// The skeleton is kept for Read and Write, which both index into its bone list; info_nodes
        /// starts as eleven null slots so a chain from a rig before version 4 still has a full
        /// array.
        /// </summary>
        public IKChain(RigResource skeleton) {
            this.skeleton = skeleton;
            bones = new List();
            info_nodes = new Bone[11];
        }

        [JsonIgnore]
        public RigResource Skeleton => skeleton;

        public List<Bone> Bones {
            get => bones;
            set {
                if (Equals(value, bones)) return;
                bones = value;
                OnPropertyChanged(nameof(Bones));
            }
        }
        public Bone[] InfoNodes {
            get => info_nodes;
            set {
                if (Equals(value, info_nodes)) return;
                info_nodes = value;
                OnPropertyChanged(nameof(InfoNodes));
            }
        }
        public Bone Pole {
            get => pole;
            set {
                if (Equals(value, pole)) return;
                pole = value;
                OnPropertyChanged(nameof(Pole));
            }
        }
        public Bone SlotInfo {
            get => slot_info;
            set {
                if (Equals(value, slot_info)) return;
                slot_info = value;
                OnPropertyChanged(nameof(SlotInfo));
            }
        }
        public Bone SlotOffset {
            get => slot_offset;
            set {
                if (Equals(value, slot_offset)) return;
                slot_offset = value;
                OnPropertyChanged(nameof(SlotOffset));
            }
        }
        public Bone Root {
            get => root;
            set {
                if (Equals(value, root)) return;
                root = value;
                OnPropertyChanged(nameof(Root));
            }
        }

        public override void Read(Stream stream, IReferenceList resources = null) {
            BinaryStreamWrapper reader = new BinaryStreamWrapper(stream);
            int count = reader.ReadInt32();
            bones = new List();
            for (int i = 0; i < count; i++) {
                // Chain bones use the plain indexer, so an index outside skeleton.Bones is not
                // mapped to null the way the single references below are.
                Bone bone = skeleton.Bones[reader.ReadInt32()];
                bones.Add(bone);
            }
            if (skeleton.VersionMajor >= 4) {
                info_nodes = new Bone[11];
                for (int i = 0; i < 11; i++)
                    info_nodes[i] = skeleton.Bones.ElementAtOrDefault(reader.ReadInt32());
            }
            pole = skeleton.Bones.ElementAtOrDefault(reader.ReadInt32());
            if (skeleton.VersionMajor >= 4)
                slot_info = skeleton.Bones.ElementAtOrDefault(reader.ReadInt32());
            slot_offset = skeleton.Bones.ElementAtOrDefault(reader.ReadInt32());
            root = skeleton.Bones.ElementAtOrDefault(reader.ReadInt32());
        }

        public override void Write(Stream stream, IReferenceList resources = null) {
            BinaryStreamWrapper writer = new BinaryStreamWrapper(stream);
            writer.Write(bones.Count);
            foreach (Bone bone in bones)
                writer.Write(skeleton.Bones.IndexOf(bone));
            if (skeleton.VersionMajor >= 4) {
                for (int i = 0; i < 11; i++)
                    writer.Write(skeleton.Bones.IndexOf(info_nodes.ElementAtOrDefault(i)));
            }
            writer.Write(skeleton.Bones.IndexOf(pole));
            if (skeleton.VersionMajor >= 4)
                writer.Write(skeleton.Bones.IndexOf(slot_info));
            writer.Write(skeleton.Bones.IndexOf(slot_offset));
            writer.Write(skeleton.Bones.IndexOf(root));
        }

        public override string ToString() => $"Root: {Root}";
    }
}
