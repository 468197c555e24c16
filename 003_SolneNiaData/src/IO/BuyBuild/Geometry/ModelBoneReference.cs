/*
 * Wraps a bone name hash read from mesh data. The readable name is looked up in the rig resource
 * on every access, and ToString returns that name. The default constructor uses hash 0.
 */
using SolneNia.Data.IO.Animation;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO.BuyBuild.Geometry
{
    public class ModelBoneReference
    {
        public uint BoneNameHash { get; set; }

        public string BoneName
        {
            get
            {
                return RigResource.LookupBone(this.BoneNameHash);
            }
        }

        public override string ToString()
        {
            return this.BoneName;
        }

        public ModelBoneReference()
            : this(0)
        { }

        public ModelBoneReference(uint hash)
        {
            this.BoneNameHash = hash;
        }
    }
}
