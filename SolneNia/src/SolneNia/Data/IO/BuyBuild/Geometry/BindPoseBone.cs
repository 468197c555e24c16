using System.Numerics;

namespace SolneNia.Data.IO.BuyBuild.Geometry
{
    /// <summary>
    /// One bone of a skin controller: the hash of the bone's name and its inverse bind pose.
    /// </summary>
    public class BindPoseBone
    {
        public BindPoseBone(Matrix4x4 inverseBindPose, uint boneNameHash)
        {
            InverseBindPose = inverseBindPose;
            BoneNameHash = boneNameHash;
        }

        public uint BoneNameHash { get; set; }

        public Matrix4x4 InverseBindPose { get; set; }
    }
}
