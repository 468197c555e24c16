/*
 * One bone weight in a sim modifier: a 32-bit bone name hash followed by a float multiplier, read
 * and written in that order. The readable name is not stored; it is looked up from the hash on
 * each access.
 */
using System.IO;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO.Animation
{
    public class SimModifierBoneEntry : Serializable
    {
        public uint BoneNameHash { get; set; }
        public float Multiplier { get; set; }

        public string BoneName
        {
            get { return SolneNia.Cache.BoneNameProvider.LookupBone(BoneNameHash); }
        }

        public override void Read(Stream stream, IReferenceList resources = null)
        {
            var reader = new BinaryStreamWrapper(stream);

            BoneNameHash = reader.ReadUInt32();
            Multiplier = reader.ReadFloat();
        }

        public override void Write(Stream stream, IReferenceList resources = null)
        {
            var writer = new BinaryStreamWrapper(stream);

            writer.Write(BoneNameHash);
            writer.Write(Multiplier);
        }
    }
}
