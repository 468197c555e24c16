/*
 * Holds a skinned mesh's bind pose bones, each a bone name hash paired with an inverse bind pose
 * matrix. After its tag and version, the block stores a bone count, then all the name hashes, then
 * all the matrices in 4x3 form. ReadData therefore fills the two arrays separately and pairs them
 * by index. WriteData must emit them in the same two passes.
 */
using System.Collections.Generic;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Core.Geometry;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO.BuyBuild.Geometry
{
    public class SkinController : InternalLinkedResource
    {
        private uint version;

        private List<BindPoseBone> bind_pose_bones;

        public static uint Type = 0x1D0E76Bu;

        public uint Version
        {
            get { return version; }
            set
            {
                if (value == version) return;
                version = value;
                OnPropertyChanged("Version");
            }
        }

        public List<BindPoseBone> BindPoseBones
        {
            get { return bind_pose_bones; }
            set
            {
                if (Equals(value, bind_pose_bones)) return;
                bind_pose_bones = value;
                OnPropertyChanged("BindPoseBones");
            }
        }

        protected override string Tag
        {
            get { return "SKIN"; }
        }

        public SkinController(IResourceKey key)
            : base(key)
        {
            // Starts empty so that WriteData can run on a new controller, writing a count of 0.
            bind_pose_bones = new List<BindPoseBone>();
        }

        public SkinController()
            : this(new ResourceKey(Type))
        {
        }

        public override void ReadData(System.IO.Stream stream, IReferenceList references)
        {
            var io = new BinaryStreamWrapper(stream);
            ReadTag(stream);
            version = io.ReadUInt32();
            int count = io.ReadInt32();
            // Rejects a negative count, or one larger than the remaining bytes divided by 4,
            // because each bone needs at least its 4-byte hash; with 100 bytes left, at most 25
            // bones pass. This stops a corrupt count from allocating huge arrays before any read
            // fails.
            if (count < 0 || count > (stream.Length - stream.Position) / sizeof(uint))
                throw new System.IO.InvalidDataException(string.Format("Invalid bind pose bone count {0} in skin controller {1}", count, Key));
            uint[] ui = new uint[count];
            var matrices = new System.Numerics.Matrix4x4[count];
            for (int i = 0; i < count; i++)
            {
                ui[i] = io.ReadUInt32();
            }
            for (int i = 0; i < count; i++)
            {
                matrices[i] = io.DeserializeMatrix4X3();
            }
            // The list is built only after both arrays are filled, so the old list stays in place
            // if reading throws.
            bind_pose_bones = new List<BindPoseBone>();
            for (int i = 0; i < count; i++)
            {
                bind_pose_bones.Add(new BindPoseBone(matrices[i], ui[i]));
            }
        }

        public override void WriteData(System.IO.Stream stream, IReferenceList references)
        {
            var io = new BinaryStreamWrapper(stream);
            WriteTag(stream);
            io.Write(version);
            io.Write(bind_pose_bones.Count);
            foreach (var bone in bind_pose_bones)
            {
                io.Write(bone.BoneNameHash);
            }
            foreach (var bone in bind_pose_bones)
            {
                io.SerializeMatrix4X3(bone.InverseBindPose);
            }
        }

    }
}
