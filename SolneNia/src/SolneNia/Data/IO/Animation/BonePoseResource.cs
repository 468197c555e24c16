/*
 * Reads and writes a list of bone pose deltas: a version, a count, then one record per bone. Each
 * record holds a name hash, an offset, a scale and an orientation. BonePose handles a single
 * record, and BonePoseResource loops over the records on the same stream, so each record's reads
 * must consume exactly what its writes produce.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Core.Geometry;
using SolneNia.Data.IO.Util;
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Numerics;

namespace SolneNia.Data.IO.Animation
{
    public class BonePose : Serializable
    {
        public Vector3 Offset { get; set; }
        public Vector3 Scale { get; set; }
        public Quaternion Orientation { get; set; }
        public uint BoneNameHash { get; set; }
        /// <summary>
        /// Looked up through the shared bone name cache on every access rather than stored.
        /// </summary>
        public string BoneName { get { return SolneNia.Cache.BoneNameProvider.LookupBone(BoneNameHash); } }

        /// <summary>
        /// Defaults form a neutral pose: zero offset, unit scale and the identity quaternion, since
        /// System.Numerics puts W last.
        /// </summary>
        public BonePose()
        {
            Offset = new Vector3();
            Scale = new Vector3(1, 1, 1);
            Orientation = new Quaternion(0, 0, 0, 1);
        }

        public override void Read(Stream stream, IReferenceList resources = null)
        {
            BinaryStreamWrapper s = new BinaryStreamWrapper(stream);
            BoneNameHash = s.ReadUInt32();
            Offset = s.DeserializeVector3();
            Scale = s.DeserializeVector3();
            Orientation = s.DeserializeQuaternion();
        }

        public override void Write(Stream stream, IReferenceList resources = null)
        {
            BinaryStreamWrapper s = new BinaryStreamWrapper(stream);
            s.Write(BoneNameHash);
            s.SerializeVector3(Offset);
            s.SerializeVector3(Scale);
            s.SerializeQuaternion(Orientation);
        }
    }

    public class BonePoseResource : LinkedResource
    {
        public BonePoseResource(IResourceKey key) : base(key)
        {
            Deltas = new ObservableCollection<BonePose>();
        }

        /// <summary>
        /// Builds its key from a type value of zero rather than from Type.
        /// </summary>
        public BonePoseResource() : this(new ResourceKey(0u))
        {
        }

        public uint Version { get; set; }
        public ObservableCollection<BonePose> Deltas { get; set; }

        public override void ReadData(Stream stream, IReferenceList resources = null)
        {
            BinaryStreamWrapper s = new BinaryStreamWrapper(stream);
            Version = s.ReadUInt32();
            int count = s.ReadInt32();
            // Cleared first so that reading into an existing instance replaces its poses instead
            // of appending to them. A zero or negative count leaves the collection empty.
            Deltas.Clear();
            for (int i = 0; i < count; i++)
            {
                BonePose bone = new BonePose();
                bone.Read(stream);
                Deltas.Add(bone);
            }
        }

        /// <summary>
        /// The tag is empty, and neither ReadData nor WriteData here reads or writes a tag, so the
        /// data starts directly with the version.
        /// </summary>
        protected override string Tag
        {
            get { return ""; }
        }

        public override void WriteData(Stream stream, IReferenceList resources = null)
        {
            BinaryStreamWrapper s = new BinaryStreamWrapper(stream);
            s.Write(Version);
            s.Write(Deltas.Count);
            foreach (BonePose pose in Deltas)
            {
                pose.Write(stream);
            }
        }

        /// <summary>
        /// The type of this resource encoded as an unsigned 32 bit integer.
        /// </summary>
        public static uint Type = 0x0355E0A6;
    }
}
