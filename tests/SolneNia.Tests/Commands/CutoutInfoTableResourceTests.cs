// The model cutout table the cloners copy from: written into a package, read back with its
// entries, and an entry copied and pointed at a new model as the clone job does, leaving the
// game's entry as it was.
using System.IO;
using System.Numerics;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Core.Geometry;
using SolneNia.Data.IO.Package;
using SolneNia.Tests.Packages;
using Xunit;

namespace SolneNia.Tests.Commands
{
    public class CutoutInfoTableResourceTests
    {
        [Fact]
        public void EntriesReadBackAndACopiedEntryTakesTheNewModel()
        {
            var table = new CutoutInfoTableResource(new ResourceKey(CutoutInfoTableResource.Type, 0, 0x77));
            table.Entries.Add(new CutoutInfoTableEntry { ModelId = 0x10, BaseFileNameHash = 0x20, NumberOfLevels = 1, VfxHash = 0x30,
                Bounds = new BoundingBox { Min = new Vector3(-1, 0, -2), Max = new Vector3(1, 3, 2) } });
            table.Entries.Add(new CutoutInfoTableEntry { ModelId = 0x11, Flags = 5 });
            var file = TestPackages.Write(Path.Combine(TestPackages.NewFolder(), "mtbl.package"), table);

            var back = new DBPFPackage(file).FetchResource<CutoutInfoTableResource>(table.Key);

            Assert.Equal(2, back.Entries.Count);
            var first = back.Entries[0];
            Assert.Equal((0x10ul, 0x20ul, (byte)1, 0x30ul), (first.ModelId, first.BaseFileNameHash, first.NumberOfLevels, first.VfxHash));
            Assert.Equal(new Vector3(1, 3, 2), first.Bounds.Max);
            Assert.Equal((0x11ul, 5u), (back.Entries[1].ModelId, back.Entries[1].Flags));

            var copy = first.Copy();
            copy.ModelId = 0x99;
            Assert.Equal(0x10ul, first.ModelId);
            Assert.Equal(new Vector3(-1, 0, -2), copy.Bounds.Min);
        }
    }
}
