/*
 * Holds a bone name hash and looks up its name through BoneNameProvider each time BoneName is
 * read; nothing about the name is cached here.
 */
using System.Runtime.CompilerServices;
using SolneNia.Cache;
using SolneNia.Data.Util;

namespace SolneNia.Data.IO.BuyBuild.Geometry
{
    public class ModelBoneReference
    {
        public ModelBoneReference(uint hash = 0x00000000)
        {
            BoneNameHash = hash;
        }

        public uint BoneNameHash { get; set; }

        public string BoneName {
            get {
                return BoneNameProvider.LookupBone(BoneNameHash);
            }
        }

        public override string ToString()
        {
            // If the lookup gives null, empty or whitespace, the hash is shown as eight uppercase
            // hex digits without a 0x prefix.
            if (!string.IsNullOrWhiteSpace(BoneName))
                return BoneName;
            else
                return BoneNameHash.ToString("X8");
        }
    }
}
