// Lot architecture and world lists: a lot's architecture bundle written into a package and its
// records read back through ArchitectureResourceFactory; a world's colour list, water masks and
// placed lights read back from a package.
using System.IO;
using System.Linq;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Package;
using SolneNia.Data.IO.World.Architecture;
using SolneNia.Shared;
using SolneNia.Tests.Packages;
using Xunit;

namespace SolneNia.Tests.Geometry
{
    /// <summary>
    /// Round-trips a lot architecture bundle with one known and one unknown record, then reads a
    /// world's colour list, water masks and lights back from one package.
    /// </summary>
    public class WorldLotArchitectureResourceTests
    {
        /// <summary>
        /// Serializes a resource to bytes, passing null as the second argument of Write.
        /// </summary>
        private static byte[] Bytes(ISerializable res)
        {
            var ms = new MemoryStream();
            res.Write(ms, null);
            return ms.ToArray();
        }

        [Fact]
        public void ArchitectureRecordsReadBackTypedAndUnknownOnesKeepTheirBytes()
        {
            var arch = new WorldLotArchitectureResource(new ResourceKey(WorldLotArchitectureResource.Type, 0, 0x42));
            // A lot size of 2 × 3 × 1 at version 3, stored in the bundle as serialized bytes under
            // its own key.
            var size = new ArchitectureResourceFactory.LotSize { Version = 3, Width = 2, Height = 3, Depth = 1 };
            arch.RecordBundle.Records.Add(new RecordBundle.Record(arch.RecordBundle, size.Key, Bytes(size)));
            // Type 0x1234 has no typed record, so its three raw bytes must survive untouched.
            arch.RecordBundle.Records.Add(new RecordBundle.Record(arch.RecordBundle, new ResourceKey(0x1234u, 0, 1), new byte[] { 9, 8, 7 }));
            var file = TestPackages.Write(Path.Combine(TestPackages.NewFolder(), "lot.package"), arch);

            var back = new DBPFPackage(file).FetchResource<WorldLotArchitectureResource>(arch.Key);

            // GetSection finds the lot size record and returns it as its typed class.
            var lot = back.RecordBundle.GetSection<ArchitectureResourceFactory.LotSize>();
            Assert.Equal(((byte)2, (byte)3, (byte)1), (lot.Width, lot.Height, lot.Depth));
            // The display name joins width, height and depth with "x": 2, 3, 1 become "2x3x1".
            Assert.Equal("2x3x1", back.DisplayName);
            var unknown = back.RecordBundle.Records.Single(r => r.Key.Type == 0x1234u).Data;
            // An unknown record type comes back as UnknownResource, which writes back exactly the
            // bytes it was given.
            Assert.IsType<UnknownResource>(unknown);
            Assert.Equal(new byte[] { 9, 8, 7 }, Bytes(unknown));
            // The whole bundle, with both records, writes back byte for byte.
            Assert.Equal(Bytes(arch), Bytes(back));
        }

        [Fact]
        public void WorldColourListWaterMasksAndLightsReadBack()
        {
            var colors = new ColorListResource { Version = 3, U1 = 5 };
            // Color1 has alpha 0x11 and red, green and blue 0x22, 0x33, 0x44. Color2 is the named
            // White.
            colors.Colors.Add(new ColorListResource.ColorPair { Color1 = System.Drawing.Color.FromArgb(0x11, 0x22, 0x33, 0x44), Color2 = System.Drawing.Color.White });
            var masks = new WaterMaskListResource { Version = 1 };
            masks.WaterMasks.Add(new WaterMaskReference { Key = new ResourceKey(0xABu, 2, 0x99) });
            var lights = new WorldLightsInfo();
            // The 0x8 flag stores two more values: the entry after it must still line up.
            lights.Items.Add(new WorldLightsInfo.Item { Flags = 0x8, ObjectId = 1, U4 = 4, U5 = 5 });
            // The second light uses flag 0x1 with S1 set. It only reads correctly if the 0x8 entry
            // before it used exactly its extra bytes.
            lights.Items.Add(new WorldLightsInfo.Item { Flags = 0x1, ObjectId = 2, S1 = 6 });
            var package = new DBPFPackage(TestPackages.Write(Path.Combine(TestPackages.NewFolder(), "world.package"), colors, masks, lights));

            var pair = Assert.Single(package.FetchResource<ColorListResource>(colors.Key).Colors);
            // Colours are compared through ToArgb because Color equality also compares
            // named-colour state, and White would differ from the read-back value even with the
            // same ARGB.
            Assert.Equal(System.Drawing.Color.FromArgb(0x11, 0x22, 0x33, 0x44).ToArgb(), pair.Color1.ToArgb());
            Assert.Equal(System.Drawing.Color.White.ToArgb(), pair.Color2.ToArgb());
            Assert.Equal(0x99ul, Assert.Single(package.FetchResource<WaterMaskListResource>(masks.Key).WaterMasks).Key.Instance);
            var items = package.FetchResource<WorldLightsInfo>(lights.Key).Items;
            // Each light keeps only the value its flag stores. The first has U5 = 5 and S1 = 0,
            // and the second has U5 = 0 and S1 = 6.
            Assert.Equal(new[] { (1ul, 5u, (ushort)0), (2ul, 0u, (ushort)6) }, items.Select(i => (i.ObjectId, i.U5, i.S1)));
        }
    }
}
