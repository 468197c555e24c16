// Models: a detail level (MLOD) with one mesh, its vertex format, vertex and index buffers and a
// geometry state, and a model (MODL) linking it, written into a package and read back through the
// program's own classes.
using System.IO;
using System.Linq;
using System.Numerics;
using SolneNia.Data.IO.BuyBuild.Geometry;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Core.Geometry;
using SolneNia.Data.IO.Material;
using SolneNia.Data.IO.Util;
using SolneNia.Tests.Packages;
using Xunit;

namespace SolneNia.Tests.Geometry
{
    /// <summary>
    /// Each test builds its resources in memory, writes them with TestPackages.Write into a fresh
    /// folder and reads them back with DBPFPackage.FetchResource, so a pass shows that writer and
    /// reader agree with each other.
    /// </summary>
    public class ModelTests
    {
        /// <summary>
        /// The read-back tests reach buffers and LODs through a link's Resource, so a link made
        /// here must come back from the package with its resource attached.
        /// </summary>
        static ResourceLink Link(IPackedResource resource) =>
            new ResourceLink { AccessLevel = LinkAccessLevel.Private, Resource = resource };

        // Four vertices (x = 0..3), two triangles: 0 1 2 and 1 2 3; state 0xABCD draws the second
        // triangle only, from vertex 1 on.
        static ModelLOD NewLod()
        {
            // Stride 12 is three 4-byte floats: the single Float3 position declaration, and
            // exactly what each pass of the write loop below emits.
            var format = new ModelVertexFormat { Stride = 12 };
            format.Declarations.Add(new ModelVertexDeclaration { Usage = ModelVertexElementUsage.Position, Format = ModelVertexElementFormat.Float3 });
            var vertices = new VertexBuffer { BufferData = new VertexBuffer.Buffer() };
            var w = new BinaryStreamWrapper(new MemoryStream());
            // Each pass writes x = i, y = 0, z = 0, so four passes give 48 bytes, which is four
            // vertices at stride 12.
            for (int i = 0; i < 4; i++) { w.Write((float)i); w.Write(0f); w.Write(0f); }
            // ToArray returns the whole stream contents whatever its Position, so the wrapper
            // needs no rewind before the bytes are taken.
            vertices.BufferData.RawData = ((MemoryStream)w.BaseStream).ToArray();
            // Six indices make the two triangles of three each that PrimitiveCount 2 promises for
            // a triangle list.
            var indices = new IndexBuffer { Flags = new IndexBufferFlags(1), Buffer = { 0, 1, 2, 1, 2, 3 } };

            // VertexCount 4 and PrimitiveCount 2 are set to match the buffers. Material, format
            // and buffers are each held through a private link.
            var mesh = new ModelMesh(0x205)
            {
                Material = Link(new MaterialDefinition { Material = new MaterialBlock() }),
                VertexFormat = Link(format),
                VertexBuffer = Link(vertices),
                IndexBuffer = Link(indices),
                SkinController = null,
                PrimitiveType = ModelPrimitiveType.TriangleList,
                VertexCount = 4,
                PrimitiveCount = 2,
            };
            // StartIndex 3 skips the first triangle's three indices and leaves 1 2 3.
            // MinVertexIndex 1 with VertexCount 3 covers vertices 1..3. Rebasing by 1 gives 0 1 2,
            // which is what the first test expects from GetIndices for this state.
            mesh.GeometryStates.Add(new GeometryState { State = 0xABCD, StartIndex = 3, MinVertexIndex = 1, VertexCount = 3, PrimitiveCount = 1 });
            // Instance 0x42 is the key the read-back tests fetch by.
            return new ModelLOD(new ResourceKey(ModelLOD.Type, 0, 0x42)) { Version = 0x205, Meshes = new() { mesh } };
        }

        [Fact]
        public void ReadsMeshesBuffersAndStatesBackFromAPackage()
        {
            var file = TestPackages.Write(Path.Combine(TestPackages.NewFolder(), "m.package"), NewLod());

            // The key must match NewLod's exactly: the LOD type, group 0, instance 0x42.
            var lod = new SolneNia.Data.IO.Package.DBPFPackage(file).FetchResource<ModelLOD>(new ResourceKey(ModelLOD.Type, 0, 0x42));
            var mesh = Assert.Single(lod.Meshes);
            Assert.Equal(ModelPrimitiveType.TriangleList, mesh.PrimitiveType);
            // The links come back holding the read buffer objects, so casting the Resource is
            // enough to reach them.
            var vbuf = (VertexBuffer)mesh.VertexBuffer.Resource;
            var ibuf = (IndexBuffer)mesh.IndexBuffer.Resource;

            // Whole mesh: differenced indices come back as written.
            Assert.Equal(new[] { 0f, 1f, 2f, 3f }, vbuf.ReadVertices(mesh, null).Select(v => v.Position[0]));
            // With no state, all six indices return unchanged.
            Assert.Equal(new[] { 0, 1, 2, 1, 2, 3 }, ibuf.GetIndices(mesh));

            // The state's triangle, with indices counted from its first vertex.
            var state = vbuf.ReadVertices(mesh, 0xABCD);
            // Worked case: the state's indices 1, 2, 3 minus MinVertexIndex 1 give 0, 1, 2.
            var idx = ibuf.GetIndices(mesh, 0xABCD);
            Assert.Equal(new[] { 0, 1, 2 }, idx);
            // The state's vertex list starts at vertex 1, so state[0..2] have x = 1, 2, 3. Pairing
            // rebased indices with that list has to land on the same vertices the whole mesh used.
            Assert.Equal(new[] { 1f, 2f, 3f }, idx.Select(i => state[i].Position[0]));
        }

        [Fact]
        public void ReadsAModelsExtraBoundsBackAheadOfItsLods()
        {
            // Instance 0x43 keeps the model's key apart from the 0x42 that NewLod gives its LOD.
            var key = new ResourceKey(Model.Type, 0, 0x43);
            // U1 = 1 and U5 = 5 differ, so a read that swapped them would fail. MinZ 1 and MaxZ 2
            // differ for the same reason.
            var model = new Model(key) { U1 = 1, U5 = 5, Lods = { new ModelLODEntry { Model = Link(NewLod()), Id = ObjectLODID.MediumDetail, MinZ = 1, MaxZ = 2 } } };
            model.ExtraBounds.Add(new BoundingBox { Min = new Vector3(-1, -2, -3), Max = new Vector3(4, 5, 6) });
            // Only the model is passed to Write. The last assert still needs its linked LOD to
            // come back with its one mesh.
            var file = TestPackages.Write(Path.Combine(TestPackages.NewFolder(), "m.package"), model);

            var back = new SolneNia.Data.IO.Package.DBPFPackage(file).FetchResource<Model>(key);
            var bounds = Assert.Single(back.ExtraBounds);
            // Min and Max are compared as one tuple, so all six coordinates are checked in a
            // single assert.
            Assert.Equal((new Vector3(-1, -2, -3), new Vector3(4, 5, 6)), (bounds.Min, bounds.Max));
            Assert.Equal((1u, 5u), (back.U1, back.U5));
            var lod = Assert.Single(back.Lods);
            Assert.Equal((ObjectLODID.MediumDetail, 1f, 2f), (lod.Id, lod.MinZ, lod.MaxZ));
            Assert.Single(((ModelLOD)lod.Model.Resource).Meshes);
        }

        [Fact]
        public void Reads16BitIndicesAbove32767Back()
        {
            // 40000 and 65535 are above short.MaxValue 32767. Read as signed 16-bit values they
            // would come back as -25536 and -1.
            var indices = new IndexBuffer { Flags = new IndexBufferFlags(1), Buffer = { 0, 40000, 65535, 2 } };
            using var ms = new MemoryStream();
            indices.Write(ms);
            // Read starts at the stream's current position, so the stream is rewound after
            // writing.
            ms.Position = 0;
            var back = new IndexBuffer();
            back.Read(ms);
            Assert.Equal(new[] { 0, 40000, 65535, 2 }, back.Buffer);
        }

        [Fact]
        public void KeepsEachMeshsVerticesWhenTwoBuffersHoldTheSameBytesReordered()
        {
            // The second mesh shares the first mesh's material, vertex format and index buffer
            // links. Only its vertex buffer is new.
            var lod = NewLod();
            var first = lod.Meshes[0];
            var vertices = new VertexBuffer { BufferData = new VertexBuffer.Buffer() };
            var w = new BinaryStreamWrapper(new MemoryStream());
            // i runs 3 down to 0, so the records are the first buffer's four vertices in reverse
            // order: x = 3, 2, 1, 0.
            for (int i = 3; i >= 0; i--) { w.Write((float)i); w.Write(0f); w.Write(0f); }
            vertices.BufferData.RawData = ((MemoryStream)w.BaseStream).ToArray();
            lod.Meshes.Add(new ModelMesh(0x205)
            {
                Material = first.Material,
                VertexFormat = first.VertexFormat,
                VertexBuffer = Link(vertices),
                IndexBuffer = first.IndexBuffer,
                SkinController = null,
                PrimitiveType = ModelPrimitiveType.TriangleList,
                VertexCount = 4,
                PrimitiveCount = 2,
            });
            var file = TestPackages.Write(Path.Combine(TestPackages.NewFolder(), "m.package"), lod);

            var back = new SolneNia.Data.IO.Package.DBPFPackage(file).FetchResource<ModelLOD>(new ResourceKey(ModelLOD.Type, 0, 0x42));
            // Mesh 0 must still see x = 0..3 from its own buffer and not the reordered one.
            Assert.Equal(new[] { 0f, 1f, 2f, 3f }, ((VertexBuffer)back.Meshes[0].VertexBuffer.Resource).ReadVertices(back.Meshes[0], null).Select(v => v.Position[0]));
            // Mesh 1 must keep its reversed order, x = 3..0.
            Assert.Equal(new[] { 3f, 2f, 1f, 0f }, ((VertexBuffer)back.Meshes[1].VertexBuffer.Resource).ReadVertices(back.Meshes[1], null).Select(v => v.Position[0]));
        }
    }
}
