// Catalog and CAS resources: an object definition and a CAS mesh written into a package with the
// program's own classes and read back; the pets patch repaint of a mesh's vertex colours; a pet
// coat pattern, a household template and a live event reward record read back.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Numerics;
using SolneNia.Data.IO;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.CAS;
using SolneNia.Data.IO.CAS.Geometry;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Core.Geometry;
using SolneNia.Data.IO.Package;
using SolneNia.Data.IO.Tags;
using SolneNia.Tests.Packages;
using Xunit;

namespace SolneNia.Tests.Resources
{
    public class CatalogAndCASTests
    {
        /// <summary>
        /// Writes one resource into a new package and fetches it back by the same key. The tests
        /// therefore check a copy the package read, not the object they built.
        /// </summary>
        static T RoundTrip<T>(T resource) where T : class, IPackedResource, new()
        {
            var file = TestPackages.Write(Path.Combine(TestPackages.NewFolder(), "c.package"), resource);
            return new DBPFPackage(file).FetchResource<T>(resource.Key);
        }

        /// <summary>
        /// Serializes a resource straight to memory without a package. Comparing the bytes of the
        /// original and the read-back copy checks fields that no assert names.
        /// </summary>
        static byte[] Bytes(IPackedResource resource)
        {
            using var ms = new MemoryStream();
            resource.Write(ms);
            return ms.ToArray();
        }

        [Fact]
        public void ObjectDefinitionKeepsItsPropertiesAndLists()
        {
            // Version 2 is set before any property, so the round trip writes that version.
            var def = new ObjectDefinitionResource(new ResourceKey(ObjectDefinitionResource.Type, 0, 0x51)) { Version = 2 };
            def.Name = "chair";
            def.Tuning = "object_chair";
            def.Model = new List<ResourceKey> { new ResourceKey(0x01661233, 0, 0xAB) };
            def.EnvironmentScoreEmotionTags.Add(new TagEntry { Tag = TagValue.Archetype_Asian });

            var back = RoundTrip(def);
            Assert.Equal("chair", back.Name);
            Assert.Equal("object_chair", back.Tuning);
            var model = Assert.Single(back.Model);
            Assert.Equal((0x01661233u, 0xABul), (model.Type, model.Instance));
            Assert.Equal(TagValue.Archetype_Asian, Assert.Single(back.EnvironmentScoreEmotionTags).Tag);
            // Byte equality also covers every property this test leaves at its default.
            Assert.Equal(Bytes(def), Bytes(back));
        }

        [Fact]
        public void ObjectDefinitionTakesANewByteProperty()
        {
            var def = new ObjectDefinitionResource(new ResourceKey(ObjectDefinitionResource.Type, 0, 0x52)) { Version = 2 };
            // U1 is a nullable byte, so setting it has to survive the round trip as 7 rather than
            // null.
            def.U1 = 7;

            Assert.Equal((byte?)7, RoundTrip(def).U1);
        }

        /// <summary>
        /// Writes the product, rewinds, reads it into a fresh CTProduct and asserts the read
        /// stopped exactly at the end. That catches a reader that consumes fewer or more bytes than
        /// were written.
        /// </summary>
        static CTProduct ReadProduct(CTProduct product)
        {
            using var ms = new MemoryStream();
            product.Write(ms);
            ms.Position = 0;
            var back = new CTProduct();
            back.Read(ms);
            Assert.Equal(ms.Length, ms.Position);
            return back;
        }

        [Fact]
        public void CatalogProductBlockKeepsPriceTagsAndPack()
        {
            // The pack is stored as a short through PackIDInternal. The assert reads it back as
            // the enum through PackID.
            var product = new CTProduct { NameHash = 0x1234, SimoleonPrice = 250, PackIDInternal = (short)PackID.GP01_OutdoorRetreat };
            product.Tags.Add(new TagEntry(TagValue.Archetype_Latin));

            var back = ReadProduct(product);
            Assert.Equal((0x1234u, 250, PackID.GP01_OutdoorRetreat), (back.NameHash, back.SimoleonPrice, back.PackID));
            Assert.Equal(TagValue.Archetype_Latin, Assert.Single(back.Tags).Tag);
        }

        /// <summary>
        /// Builds one vertex per red value, at x = its index, with colour (red, 0, 0, 255). A
        /// 12-byte Float position and a 4-byte ARGB colour are declared, and one triangle 0 1 2 is
        /// added, so at least three reds are needed.
        /// </summary>
        static GeometryResource Mesh(params float[] reds)
        {
            var geom = new GeometryResource(new ResourceKey(GeometryResource.Type, 0, 0x61));
            geom.VertexFormat.Declarations.Add(new VertexDeclaration { Usage = VertexElementUsage.Position, Format = VertexElementFormat.Float, Size = 12 });
            geom.VertexFormat.Declarations.Add(new VertexDeclaration { Usage = VertexElementUsage.Color, Format = VertexElementFormat.ARGB, Size = 4 });
            // Pairs each red value with its position in the array, which becomes the vertex's x.
            foreach (var (red, i) in reds.Select((r, i) => (r, i)))
                geom.Vertices.Add(new Vertex { Position = new float[] { i, 0, 0 }, Color = new List<float[]> { new float[] { red, 0, 0, 255 } } });
            geom.Indices.AddRange(new ushort[] { 0, 1, 2 });
            // The bone list starts unset; a mesh is written with its (here empty) list.
            geom.Bones = new List<uint>();
            return geom;
        }

        [Fact]
        public void CASMeshReadsBackItsVerticesAndFaces()
        {
            var back = RoundTrip(Mesh(255, 128, 10));
            Assert.Equal(new[] { 0f, 1f, 2f }, back.Vertices.Select(v => v.Position[0]));
            Assert.Equal(new[] { 255f, 128f, 10f }, back.Vertices.Select(v => v.Color[0][0]));
            Assert.Equal(new ushort[] { 0, 1, 2 }, back.Indices);
        }

        [Fact]
        public void BlendGeometryKeepsItsLodCountAndTheLastVertexDelta()
        {
            var lod = new BlendLOD();
            // The first delta, id 10, carries only a position. The second, id 12, carries only a
            // normal, and it is the one checked after reading.
            lod.VertexDeltas.Add(new BlendVertex(10, new Vector3(1, 2, 0.5f), Vector3.Zero) { HasPosition = true });
            lod.VertexDeltas.Add(new BlendVertex(12, Vector3.Zero, new Vector3(0, 1, 0)) { HasNormal = true });
            // One LOD is given, so the read-back Lods must hold exactly one.
            var blend = new BlendGeometryResource(new ResourceKey(BlendGeometryResource.Type, 0, 0x62)) { Lods = new[] { lod } };

            var back = Assert.Single(RoundTrip(blend).Lods);
            Assert.Equal(new[] { 10, 12 }, back.VertexDeltas.Select(v => v.Id));
            var last = back.VertexDeltas[1];
            Assert.True(last.HasNormal);
            Assert.Equal(new Vector3(0, 1, 0), last.Normal);
        }

        [Fact]
        public void PetsPatchRepaintScalesOldColoursOnce()
        {
            var geom = Mesh(255, 128, 10);
            // The first call returns true because it changed colours. Here 255 becomes 63 and 128
            // becomes 32.
            Assert.True(geom.UpdateVertexPaint());
            // A channel already within the new range is left as it is.
            Assert.Equal(new[] { 63f, 32f, 10f }, geom.Vertices.Select(v => v.Color[0][0]));
            // The second call on the same mesh returns false.
            Assert.False(geom.UpdateVertexPaint());
        }

        [Fact]
        public void PetCoatPatternReadsIntoAPatternMadeFromItsKey()
        {
            // The pattern is made without a key, and its default Key is what the copy below is
            // made from.
            var pattern = new PetCoatPatternResource { Version = 1, SortOrder = 2 };
            pattern.AgeGenderFlags.Value = 0x2020;
            pattern.Tags.Add(new Tag { Category = TagCategory.Breed, TagValue = TagValue.Archetype_Latin });

            // The package's resource factory makes a resource from its key before reading it.
            var back = new PetCoatPatternResource(pattern.Key);
            // The copy is read straight from the serialized bytes, without a package.
            using var ms = new MemoryStream(Bytes(pattern));
            back.Read(ms);
            Assert.Equal(0x2020u, back.AgeGenderFlags.Value);
            Assert.Equal(TagValue.Archetype_Latin, Assert.Single(back.Tags).TagValue);
            // No pelt layers were added. Assert.Empty fails on null, so the list must come back
            // present and empty.
            Assert.Empty(back.PeltLayers);
        }

        [Fact]
        public void NewHouseholdTemplateIsSavedAndReadBack()
        {
            // Only the family name is set. Byte equality below then checks that the unset parts
            // also write and read back the same.
            var template = new HouseholdTemplateResource(new ResourceKey(HouseholdTemplateResource.Type, 0, 0x71))
            {
                FamilyData = new EA.Draneto.Network.FamilyData { family_account = new EA.Draneto.Network.AccountFamilyData { familyname = "Doe" } }
            };

            var back = RoundTrip(template);
            // DisplayName on the read copy comes from the family name set above.
            Assert.Equal("Doe", back.DisplayName);
            Assert.Equal(Bytes(template), Bytes(back));
        }

        [Fact]
        public void NewLiveEventRewardRecordIsSavedUnderItsOwnType()
        {
            // The resource is made without a key and only Instance is set. The fetch below uses
            // LiveEventRewardData2Resource.Type, so the write must have used that type.
            var reward = new LiveEventRewardData2Resource { Version = 2, Data = new LiveEventRewardData() };
            reward.Key.Instance = 0x72;
            var file = TestPackages.Write(Path.Combine(TestPackages.NewFolder(), "r.package"), reward);

            var back = new DBPFPackage(file).FetchResource<LiveEventRewardData2Resource>(new ResourceKey(LiveEventRewardData2Resource.Type, 0, 0x72));
            // The null-conditional makes a failed fetch fail this assert rather than throw.
            Assert.Equal(2u, back?.Version);
        }
    }
}
