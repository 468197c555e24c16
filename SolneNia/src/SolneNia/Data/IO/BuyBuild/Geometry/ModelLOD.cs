/*
 * Holds a version and a list of meshes and converts them to and from a tagged block of version,
 * mesh count and the meshes in order. Reading creates every mesh with the block's version before
 * any of them reads its data. RenderableMeshes gathers each mesh's renderable output, logging and
 * skipping a mesh that throws; CalculateBounds merges mesh bounds except shadow-material meshes;
 * ReplaceMeshData copies geometry from a second set of meshes matched by name.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Core.Geometry;
using SolneNia.Data.IO.Material;
using SolneNia.Data.IO.Util;
using SolneNia.Logging;

namespace SolneNia.Data.IO.BuyBuild.Geometry
{
    public class ModelLOD : LinkedResource, IMesh
    {
        public static uint Type = 0x1D10F34;
        private uint version;
        private List<ModelMesh> meshes;

        /// <summary>
        /// The constructors leave the mesh list null, so WriteData, RenderableMeshes and
        /// CalculateBounds need ReadData or the Meshes setter to have supplied one first.
        /// </summary>
        public ModelLOD(IResourceKey key) : base(key)
        {
        }

        public ModelLOD() : this(new ResourceKey(Type))
        {
        }

        public uint Version {
            get { return version; }
            set {
                if (value == version) return;
                version = value;
                OnPropertyChanged(nameof(Version));
            }
        }

        public List<ModelMesh> Meshes {
            get { return meshes; }
            set {
                if (Equals(value, meshes)) return;
                meshes = value;
                OnPropertyChanged(nameof(Meshes));
            }
        }

        protected override string Tag => "MLOD";

        public override void WriteData(Stream stream, IReferenceList references)
        {
            BinaryStreamWrapper f_Writer = new BinaryStreamWrapper(stream);

            WriteTag(stream);
            f_Writer.Write(version);
            // The count goes before the meshes so ReadData knows how many to create.
            f_Writer.Write(meshes.Count);
            foreach (var x in meshes) {
                x.Write(stream, references);
            }
        }

        public override void ReadData(Stream stream, IReferenceList references)
        {
            BinaryStreamWrapper f_Reader = new BinaryStreamWrapper(stream);

            ReadTag(stream);
            version = f_Reader.ReadUInt32();
            int num_meshes = f_Reader.ReadInt32();

            meshes = new List<ModelMesh>();

            for (int i = 0; i < num_meshes; i++) {
                // All meshes are created with the LOD's version first, and the next loop then
                // reads them in stream order; a negative count leaves the list empty.
                var mesh = new ModelMesh(version);
                meshes.Add(mesh);
            }

            for (int i = 0; i < num_meshes; i++) {
                var mesh = meshes[i];
                mesh.Read(stream, references);
            }
        }
        [Browsable(false)]
        public IEnumerable<MeshData> RenderableMeshes {
            get {
                var result = new List<MeshData>();
                // A mesh that throws is logged and left out, so one bad mesh does not drop the
                // others.
                foreach (var mesh in meshes) {
                    try {
                        result.AddRange(mesh.RenderableMeshes);
                    }
                    catch (Exception e) {
                        BRADATOLog.Instance.Log(e);
                    }
                }

                return result;
            }
        }

        public BoundingBox CalculateBounds()
        {
            BoundingBox bounds = new BoundingBox();
            // The box is initialised before any mesh is added; if every mesh is skipped it is
            // returned as Init left it.
            bounds.Init();

            foreach (var mesh in Meshes) {
                // A mesh is skipped when its material resource is a MaterialDefinition whose
                // shader name contains "shadow" in any case; meshes without a material are
                // included.
                if (mesh.Material != null
                    && mesh.Material.Resource is MaterialDefinition material
                    && material.Shader.ToString().ToLower().Contains("shadow")) {
                    continue;
                }

                bounds.Add(mesh.Bounds);
            }
            
            return bounds;
        }

        public void ReplaceMeshData(IEnumerable<ModelMesh> src)
        {
            // This is a deferred query, so src is enumerated again for each destination mesh
            // tested.
            var src_mesh_names = src.Select(x => x.Name);

            // Destination meshes with no same-named source are dropped, and source meshes with no
            // destination match are not added; anything not copied below, such as Material, stays
            // from the destination.
            meshes = meshes.Where(x => src_mesh_names.Contains(x.Name)).ToList();
            foreach (var dest_mesh in meshes) {
                var src_mesh = src.FirstOrDefault(x => x.Name == dest_mesh.Name);
                if (src_mesh == null) continue;
                // These casts throw InvalidCastException when a source resource is of another
                // type.
                var vertex_buffer = (VertexBuffer)src_mesh.VertexBuffer.Resource;
                var index_buffer = (IndexBuffer)src_mesh.IndexBuffer.Resource;
                var scale_offsets = (ScaleOffsets)src_mesh.ScaleOffsets.Resource;
                var skin_controller = src_mesh.SkinController;

                // Resources are assigned by reference, so source and destination meshes share the
                // same buffer objects afterwards.
                dest_mesh.VertexBuffer.Resource = vertex_buffer;
                dest_mesh.IndexBuffer.Resource = index_buffer;
                dest_mesh.SkinController = skin_controller;
                dest_mesh.Bones = src_mesh.Bones;
                dest_mesh.Bounds = src_mesh.Bounds;
                // StartIndex and PrimitiveCount are copied with the index buffer, since GetIndices
                // reads PrimitiveCount * 3 entries from StartIndex of that buffer.
                dest_mesh.StartIndex = src_mesh.StartIndex;
                dest_mesh.MinVertexIndex = src_mesh.MinVertexIndex;
                dest_mesh.PrimitiveCount = src_mesh.PrimitiveCount;
                dest_mesh.VertexCount = src_mesh.VertexCount;
                dest_mesh.ScaleOffsets.Resource = scale_offsets;
            }
        }
    }
}
