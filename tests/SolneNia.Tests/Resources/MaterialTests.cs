/*
 * Round-trip tests for material resources. A MaterialDefinition and two MaterialSets are saved in
 * a package by TestPackages and fetched back through a fresh DBPFPackage. They are then checked
 * field by field and by comparing the bytes each resource writes. Definition builds a definition
 * with a float, a float array, an int and a texture reference, so the reader's handling of each
 * shader data type used here is exercised.
 */
using System.IO;
using System.Linq;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Material;
using SolneNia.Data.IO.Package;
using SolneNia.Tests.Packages;
using Xunit;

namespace SolneNia.Tests.Resources
{
    public class MaterialTests
    {
        /// <summary>
        /// Serializes a resource to bytes so that an original and its read-back copy can be
        /// compared byte for byte.
        /// </summary>
        static byte[] Bytes(IPackedResource resource)
        {
            var ms = new MemoryStream();
            resource.Write(ms);
            return ms.ToArray();
        }

        static MaterialDefinition Definition(ulong instance)
        {
            // Every definition made here starts with MaterialName 0x1234; only the instance
            // differs until a caller changes the name.
            var matd = new MaterialDefinition(new ResourceKey(MaterialDefinition.Type, 0, instance))
            {
                MaterialName = 0x1234,
                Shader = ShaderType.Phong,
                Material = new MaterialBlock()
            };
            matd.Material.Items.Add(new ShaderData(ShaderField.Shininess, ShaderFieldDataType.Float, new[] { 0.5f }));
            // UVScales carries three floats, so a value longer than one element is read back too.
            matd.Material.Items.Add(new ShaderData(ShaderField.UVScales, ShaderFieldDataType.Float, new[] { 1f, 2f, 3f }));
            matd.Material.Items.Add(new ShaderData(ShaderField.AlphaMaskThreshold, ShaderFieldDataType.Int, new[] { 128 }));
            // The texture item holds only the key of an outside resource, which must come back
            // unchanged.
            matd.Material.Items.Add(new ShaderData(ShaderField.DiffuseMap, ShaderFieldDataType.Texture,
                new ExternalResource(new ResourceKey(0x00B2D882, 0, 0xABCDEFul))));
            return matd;
        }

        [Fact]
        public void MaterialDefinitionIsReadAndWrittenBackUnchanged()
        {
            var matd = Definition(0x10);
            var file = TestPackages.Write(Path.Combine(TestPackages.NewFolder(), "m.package"), matd);

            var back = new DBPFPackage(file).FetchResource<MaterialDefinition>(new ResourceKey(MaterialDefinition.Type, 0, 0x10));

            Assert.Equal(ShaderType.Phong, back.Shader);
            Assert.Equal(0x1234u, back.MaterialName);
            Assert.Equal(new[] { 1f, 2f, 3f }, back.Material.UVScales.FloatValue);
            // Fields without a property of their own are reached through the indexer by
            // ShaderField.
            Assert.Equal(new[] { 128 }, back.Material[ShaderField.AlphaMaskThreshold].IntValue);
            Assert.Equal(new ResourceKey(0x00B2D882, 0, 0xABCDEFul), back.Material.DiffuseMap.Texture.Key);
            // Byte equality shows nothing was dropped or reordered when the definition was read
            // and written again.
            Assert.Equal(Bytes(matd), Bytes(back));
        }
        [Fact]
        public void NewMaterialSetIsWrittenWithNoEntries()
        {
            // No Entries list is assigned, yet the set saves and reads back with an empty one.
            var set = new MaterialSet(new ResourceKey(MaterialSet.Type, 0, 0x23)) { NameHash = 7 };
            var file = TestPackages.Write(Path.Combine(TestPackages.NewFolder(), "e.package"), set);

            var back = new DBPFPackage(file).FetchResource<MaterialSet>(new ResourceKey(MaterialSet.Type, 0, 0x23));
            Assert.Equal(7u, back.NameHash);
            Assert.Empty(back.Entries);
        }

        [Fact]
        public void MaterialSetKeepsItsLinkedDefinitionsSortedByVariant()
        {
            var set = new MaterialSet(new ResourceKey(MaterialSet.Type, 0, 0x20)) { NameHash = 7, Entries = new System.Collections.Generic.List<MaterialSetEntry>() };
            // Variant 2 is added before variant 1, so the order read back shows that the entries
            // are sorted.
            var first = new MaterialSetEntry { StateId = 0, VariantId = 2 };
            first.Material.Resource = Definition(0x21);
            var second = new MaterialSetEntry { StateId = 0, VariantId = 1 };
            second.Material.Resource = Definition(0x22);
            ((MaterialDefinition)second.Material.Resource).MaterialName = 0x99;
            set.Entries.Add(first);
            set.Entries.Add(second);
            var file = TestPackages.Write(Path.Combine(TestPackages.NewFolder(), "s.package"), set);

            var back = new DBPFPackage(file).FetchResource<MaterialSet>(new ResourceKey(MaterialSet.Type, 0, 0x20));

            Assert.Equal(new uint[] { 1, 2 }, back.Entries.Select(x => x.VariantId));
            // Names follow the sorted order: variant 1 carries 0x99 and variant 2 the default
            // 0x1234, which shows each definition travelled with its own entry.
            Assert.Equal(new uint[] { 0x99, 0x1234 }, back.Entries.Select(x => ((MaterialDefinition)x.Material.Resource).MaterialName));
            // Both sets write the same bytes, so the order and the linked definitions survive
            // being written again.
            Assert.Equal(Bytes(set), Bytes(back));
        }
    }
}
