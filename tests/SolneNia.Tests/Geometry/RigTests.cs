// Rigs: bones with parent and opposite links written into a package and read back; the highest
// number among bones named after a pattern.
using System.IO;
using System.Linq;
using System.Numerics;
using SolneNia.Data.IO.Animation;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Package;
using SolneNia.Tests.Packages;
using Xunit;

namespace SolneNia.Tests.Geometry
{
    public class RigTests
    {
        [Fact]
        public void BonesKeepLinksAndTransforms()
        {
            var rig = new RigResource(new ResourceKey(RigResource.Type, 0, 9)) { VersionMajor = 4, Name = "rig" };
            var root = new Bone(rig) { Name = "b__ROOT__", Position = new Vector3(0, 1, 0) };
            var hand = new Bone(rig) { Name = "b__L_Hand__", Position = new Vector3(2, 0, 0), Parent = root };
            rig.Bones.Add(root);
            rig.Bones.Add(hand);

            var file = TestPackages.Write(Path.Combine(TestPackages.NewFolder(), "r.package"), rig);
            var back = new DBPFPackage(file).FetchResource<RigResource>(rig.Key);

            Assert.Equal("rig", back.Name);
            Assert.Equal(new[] { "b__ROOT__", "b__L_Hand__" }, back.Bones.Select(b => b.Name));
            Assert.Same(back.Bones[0], back.Bones[1].Parent);
            Assert.Null(back.Bones[0].Parent);
            // The child's place in the rig is its own offset moved by its parent's.
            Assert.Equal(new Vector3(2, 1, 0), back.Bones[1].AbsoluteTransform.Translation);
        }

        [Fact]
        public void FindIdSkipsBonesWithoutANumberAfterThePattern()
        {
            var rig = new RigResource(new ResourceKey(RigResource.Type, 0, 10));
            rig.Bones.Add(new Bone(rig) { Name = "b__Slot_2" });
            rig.Bones.Add(new Bone(rig) { Name = "b__Slot_Lid" });

            Assert.Equal(2, rig.FindId("b__Slot_#"));
        }
    }
}
