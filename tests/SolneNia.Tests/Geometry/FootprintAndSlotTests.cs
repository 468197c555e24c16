// Footprints and slots: written into a package with the program's own classes and read back;
// the placement flag word they sit beside.
using System.IO;
using System.Linq;
using System.Numerics;
using SolneNia.Data;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.BuyBuild.Slots;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Core.Geometry;
using SolneNia.Data.IO.Package;
using SolneNia.Tests.Packages;
using Xunit;

namespace SolneNia.Tests.Geometry
{
    /// <summary>
    /// Writes footprints and slots into packages with the program's classes, reads them back, and
    /// checks single-bit changes to the placement flag word.
    /// </summary>
    public class FootprintAndSlotTests
    {
        /// <summary>
        /// Writes the resource alone into a package in a new folder and fetches it again by its
        /// key. The constraints let T be passed on to FetchResource.
        /// </summary>
        static T RoundTrip<T>(T resource) where T : class, IPackedResource, new()
        {
            var file = TestPackages.Write(Path.Combine(TestPackages.NewFolder(), "f.package"), resource);
            return new DBPFPackage(file).FetchResource<T>(resource.Key);
        }

        [Fact]
        public void AutoPolygonFootprintReadsBack()
        {
            var footprint = new FootprintResource(new ResourceKey(FootprintResource.Type, 0, 7)) { Version = 12, MaxHeight = 2, MinHeight = 0 };
            var poly = new FootprintPolygon();
            // The box spans X from -0.5 to 0.5, Y from 0 to 1 and Z from -0.25 to 0.25, and the
            // polygon is built from it.
            footprint.SetupAutoPolygon(new BoundingBox { Min = new Vector3(-0.5f, 0, -0.25f), Max = new Vector3(0.5f, 1, 0.25f) }, poly);
            footprint.ObjectPolygons.Add(poly);

            var back = RoundTrip(footprint);
            var p = Assert.Single(back.ObjectPolygons);
            // The four corners use the box's X and Z as point X and Y, in the order (-0.5,-0.25),
            // (-0.5,0.25), (0.5,0.25), (0.5,-0.25).
            Assert.Equal(new[] { (-0.5f, -0.25f), (-0.5f, 0.25f), (0.5f, 0.25f), (0.5f, -0.25f) }, p.PointList.Select(x => (x.X, x.Y)));
            // Ground extent in X and Z, the stored order notwithstanding.
            Assert.Equal(new Vector3(-0.5f, 0, -0.25f), p.Bounds.Min);
            // Bounds.Max.Y reads 0 even though the box's Max.Y was 1.
            Assert.Equal(new Vector3(0.5f, 0, 0.25f), p.Bounds.Max);
            // MaxHeight is the value set on the resource, 2, not the box's height of 1.
            Assert.Equal(2f, back.MaxHeight);
            Assert.Empty(back.RoutingPolygons);
        }

        [Fact]
        public void UnlinkedFootprintTakesTheTemplateHeights()
        {
            // The template carries the heights and a single polygon with name hash 0x21 that the
            // unlinked footprint should inherit.
            var template = new FootprintResource(new ResourceKey(FootprintResource.Type, 0, 9)) { Version = 12, MaxHeight = 1.5f, MinHeight = -0.25f };
            template.ObjectPolygons.Add(new FootprintPolygon { NameHash = 0x21 });
            // The template lives in its own package, which the provider serves.
            var game = new PackageResourceProvider(TestPackages.Write(Path.Combine(TestPackages.NewFolder(), "game.package"), template));
            var footprint = new FootprintResource(new ResourceKey(FootprintResource.Type, 0, 10)) { Version = 12 };
            // The footprint has no heights or polygons of its own and points only at the
            // template's instance 9.
            footprint.TemplateKey = new ResourceKey(FootprintResource.Type, 0, 9);

            // After Unlink and a package round trip, the footprint holds the template's heights
            // and its polygon, as the asserts below check.
            footprint.Unlink(game);
            var back = RoundTrip(footprint);
            Assert.Equal((1.5f, -0.25f), (back.MaxHeight, back.MinHeight));
            Assert.Equal(0x21u, Assert.Single(back.ObjectPolygons).NameHash);
        }

        [Fact]
        public void SlotsKeepTransformsAndOffsets()
        {
            var slots = new SlotResource(new ResourceKey(SlotResource.Type, 0, 8));
            var moved = Matrix4x4.CreateTranslation(1, 2, 3);
            slots.ContainerSlots.Add(new ContainerSlot { NameHash = 0x11, BoneNameHash = 0x22, Transform = moved });
            // Only the middle slot of the three has an offset, so any shift of offsets to the
            // wrong slot would show up.
            slots.ContainerSlots.Add(new ContainerSlot { NameHash = 0x33, BoneNameHash = 0x44, Transform = Matrix4x4.Identity, Offset = new SlotOffset { Position = new Vector3(0, 0.5f, 0) } });
            slots.ContainerSlots.Add(new ContainerSlot { NameHash = 0x55, BoneNameHash = 0x66, Transform = Matrix4x4.Identity });

            var back = RoundTrip(slots);
            Assert.Equal(new uint[] { 0x11, 0x33, 0x55 }, back.ContainerSlots.Select(x => x.NameHash));
            // The translation matrix comes back exactly equal.
            Assert.Equal(moved, back.ContainerSlots[0].Transform);
            // Offsets carry no slot index: the second slot's offset stays on the second slot.
            Assert.True(back.ContainerSlots[0].Offset.IsDefault);
            Assert.Equal(new Vector3(0, 0.5f, 0), back.ContainerSlots[1].Offset.Position);
            Assert.True(back.ContainerSlots[2].Offset.IsDefault);
        }

        [Fact]
        public void PlacementFlagsChangeOneBitAndKeepTheRest()
        {
            // In 0x80000001, bit 0 is U1 and bit 31 is U32.
            var flags = new PlacementFlagsHigh(0x80000001);
            Assert.True(flags.U1);
            Assert.True(flags.U32);
            flags.RequiresTransparentFloor = true;
            flags.U1 = false;
            // Setting RequiresTransparentFloor and clearing U1 turns 0x80000001 into 0x80000002.
            // So RequiresTransparentFloor is the bit worth 2, and bit 31 is kept.
            Assert.Equal(0x80000002u, flags.Value);
        }
    }
}
