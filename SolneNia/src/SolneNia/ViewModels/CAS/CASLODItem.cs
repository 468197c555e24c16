/*
 * Presents one level of detail of a standalone CAS part to the UI. It lazily builds part view
 * models from the LOD's model keys and the list of region states those parts cover, and it sums
 * vertex and polygon counts over the parts in the root's selected state. ExportMesh and ImportMesh
 * move that geometry to and from a Blender file through a scratch folder under the script working
 * path, which a finally block deletes whether or not the step succeeds. Both clear the cached
 * parts so the next read of Parts rebuilds them. Import writes the edited geometry into the local
 * package, then refreshes the counts and the mannequin on the UI thread.
 */
namespace SolneNia.ViewModels.CAS
{
    using System;
    using System.Collections.ObjectModel;
    using System.IO;
    using System.Linq;

    using SolneNia.Blender;
    using SolneNia.Data;
    using SolneNia.Data.IO.CAS;
    using SolneNia.Data.IO.CAS.Geometry;
    using SolneNia.Data.IO.Core;
    using SolneNia.Data.IO.Images;
    using SolneNia.Data.IO.Package;
    using SolneNia.Data.IO.Tags;
    using SolneNia.Rendering;
    using SolneNia.Util;
    using SolneNia.ViewModels.Generic;

    public class CASLODItem : Sims4CustomContent, IExportMesh, ILevelOfDetail
    {
        /// <summary>
        /// Source record for this level; Level, LODName and the part list are all read from it.
        /// </summary>
        private readonly CASPartLod lod;
        private ObservableCollection<CASLODPart> parts;
        private ObservableCollection<CASLodState> states;

        public CASLODItem(IResourceProvider remoteSource, IDBPFPackage localPackage, CASStandalone parent, CASPartLod lod)
            : base(parent.Window, remoteSource, localPackage, parent)
        {
            this.lod = lod;
        }

        public CASStandalone Prototype => (CASStandalone)this.Parent;

        public int Level => this.lod.Level;

        public ObservableCollection<CASLODPart> Parts
        {
            get
            {
                // Built once on first read, one part per LOD model key in that order; ExportMesh
                // and ImportMesh set the field to null to force a rebuild.
                if (this.parts == null)
                {
                    this.parts = new ObservableCollection<CASLODPart>();

                    foreach (var model in this.lod.LodModels)
                    {
                        this.parts.Add(new CASLODPart(this.RemoteSource, this.LocalPackage, this, model));
                    }
                }

                return this.parts;
            }
        }

        public ObservableCollection<CASLodState> States
        {
            get
            {
                // Cached after the first read, unlike Parts, which the mesh methods reset.
                if (this.states == null)
                {
                    this.states = new ObservableCollection<CASLodState>();

                    RegionMap rmap = this.CASRoot.RegionMap;

                    foreach (CASLodState cas_lod_state in CASLodState.States)
                    {
                        // A predefined state is kept when any part maps to at least one of its
                        // regions; for example, a part whose only region is HairHatA keeps No Hat
                        // but not Hat 1 or Hat 2.
                        if (this.Parts.Any(x => x.GetRegions(rmap).Any(y => cas_lod_state.Regions.Contains(y))))
                        {
                            this.states.Add(cas_lod_state);
                        }
                    }
                    // When nothing matches, such as when the region map is missing and every part
                    // yields no regions, a lone Base state is added so the list is never empty.
                    if (!this.states.Any())
                    {
                        this.states.Add(
                            new CASLodState
                            {
                                Name = "Base",
                                Regions = new System.Collections.Generic.List<CASPartRegion>
                                {
                                    CASPartRegion.Base
                                }
                            });
                    }
                }

                return this.states;
            }
        }

        public bool IsMultiState
        {
            get
            {
                // The Base fallback alone gives false.
                return this.States.Count > 1;
            }
        }

        public System.Collections.Generic.IEnumerable<CASLODPart> SelectedParts
        {
            get
            {
                // Re-evaluated on every enumeration against the root's current selected state, so
                // the counts below follow selection changes; a part is included when any of its
                // regions is in that state.
                return this.Parts.Where(x => x.Regions.Any(y => this.CASRoot.SelectedState.Regions.Contains(y)));
            }
        }

        public CASStandalone CASRoot
            => (CASStandalone)this.Root;

        public string LodName
            => this.LODName;

        public void ExportMesh(BlenderUtilities blender_util, string blender_path)
        {
            CASLODItem lod_item = this;

            // Drops the cached parts so the geometry loop below runs over freshly built parts.
            this.parts = null;

            // A GUID-named folder gives each export its own scratch space under the script working
            // path.
            string temp_dir = Path.Combine(blender_util.ScriptWorkingPath, Guid.NewGuid().ToString()) + FileUtil.DirectorySeparatorChar;
            FileUtil.CreateDirectory(temp_dir);
            try
            {
                CASPartResource part = this.CASRoot.SelectedCASSwatch.CASPart;
                Sims4Image texture = this.CASRoot.SelectedCASSwatch.DefaultTexture.Image;

                // The body shape is chosen from the selected swatch's age-gender, species and body
                // type, plus the values of any occult-category tags.
                SimBody sim_body = SimBody.FromAgeGender(this.CASRoot.SelectedCASSwatch.CASPart.AgeGender, this.CASRoot.SelectedCASSwatch.CASPart.Species, this.CASRoot.SelectedCASSwatch.CASPart.Tags.Where(x => x.Category == TagCategory.Occult).Select(x => x.TagValue), this.CASRoot.SelectedCASSwatch.CASPart.BodyType);
                // Writes mannequin files for this LOD level into the scratch folder and returns
                // their paths for the Blender export.
                SimBuilder.ExtractMannequin(this.GlobalSource, temp_dir, sim_body, part.BodyType, lod_item.Level, out var base_path, out var socket_path, out var skin_path);

                string template_path = Path.Combine(temp_dir, texture.Key + ".dds");
                using (FileStream stream = System.IO.File.Create(template_path))
                {
                    byte[] data = texture.RawImageData;
                    // A swatch whose texture has no raw bytes still gets a template file, because
                    // a generated 1024 by 2048 image is written in its place.
                    if (data.Length == 0)
                    {
                        data = TC.CreateImage(1024, 2048, true, null).SaveBytes();
                    }

                    stream.Write(data, 0, data.Length);
                }

                string simgeom_path = Path.Combine(temp_dir, "GEOM") + FileUtil.DirectorySeparatorChar;
                FileUtil.CreateDirectory(simgeom_path);

                for (int i = 0; i < lod_item.Parts.Count; i++)
                {
                    GeometryResource geom = lod_item.Parts[i].Geometry;
                    // Parts whose geometry cannot be found are skipped, so the folder may hold
                    // fewer files than there are parts.
                    if (geom == null)
                    {
                        continue;
                    }

                    // Name is type, group and instance in hex plus the part index, e.g. type 0x1,
                    // group 0x2, instance 0x3 and index 0 give
                    // 00000001-00000002-0000000000000003-0.simgeom; the index keeps names distinct
                    // when parts share a key.
                    using (FileStream stream = System.IO.File.Create(Path.Combine(simgeom_path, $"{geom.Key.Type:X8}-{geom.Key.Group:X8}-{geom.Key.Instance:X16}-{i}.simgeom")))
                    {
                        geom.Write(stream);
                    }
                }

                // Blender writes into the scratch folder first, under the target's file name, and
                // only a finished export is copied over the real target.
                string cm_path = Path.Combine(temp_dir, Path.GetFileName(blender_path));

                // The shader name comes from the first part only: a first part with no geometry
                // gives None, and an LOD with no parts passes null.
                blender_util.ExportGeom(cm_path, simgeom_path, template_path, part.Name, base_path, socket_path, skin_path, (lod_item.Parts.Select(x => (x.Geometry?.Shader ?? Data.IO.Material.ShaderType.None).ToString())).FirstOrDefault());

                System.IO.File.Copy(cm_path, blender_path, true);
            }
            finally
            {
                // Removes the scratch folder and all its contents even when extraction or export
                // throws.
                Directory.Delete(temp_dir, true);
            }
        }

        public void ImportMesh(BlenderUtilities blender_util, string blender_path)
        {
            string temp_dir = Path.Combine(blender_util.ScriptWorkingPath, Guid.NewGuid().ToString()) + FileUtil.DirectorySeparatorChar;
            try
            {
                // Invoke blocks until the root's IncludeMesh has run on the window's thread; only
                // after that is the parts cache cleared and rebuilt.
                this.Window.Invoke(new Action(this.CASRoot.IncludeMesh));
                this.parts = null;

                CASLODItem lod_item = this;

                CASPartResource part = this.CASRoot.SelectedCASSwatch.CASPart;

                if (!Directory.Exists(temp_dir))
                {
                    Directory.CreateDirectory(temp_dir);
                }
                // The current geometry is written with the same naming scheme as ExportMesh, so
                // each file name carries its resource key into ImportGeom's folder.
                for (int i = 0; i < lod_item.Parts.Count; i++)
                {
                    GeometryResource geom = lod_item.Parts[i].Geometry;
                    if (geom == null)
                    {
                        continue;
                    }

                    using (FileStream stream = System.IO.File.Create(Path.Combine(temp_dir, $"{geom.Key.Type:X8}-{geom.Key.Group:X8}-{geom.Key.Instance:X16}-{i}.simgeom")))
                    {
                        geom.Write(stream);
                    }
                }

                int body_type = (int)part.BodyType;
                // Only an exact Naked flag value switches the body type to 3; that value is passed
                // to ImportGeom, used for vertex processing and checked by the head fix below.
                if (part.ExcludePartFlags == CASPartExcludePartFlag.Naked)
                {
                    body_type = 3;
                }

                blender_util.ImportGeom(blender_path, temp_dir, body_type, null);

                bool has_top = false;
                // Every simgeom file in the folder after ImportGeom is read back; the key is
                // rebuilt from the first three dash-separated hex fields of the name, and the
                // trailing index is ignored.
                foreach (string path in Directory.EnumerateFiles(temp_dir, "*.simgeom"))
                {
                    var name = Path.GetFileNameWithoutExtension(path);
                    if (name == null)
                    {
                        continue;
                    }

                    string[] parts = name.Split('-');

                    uint type = Convert.ToUInt32(parts[0], 16);
                    uint group = Convert.ToUInt32(parts[1], 16);
                    ulong instance = Convert.ToUInt64(parts[2], 16);

                    ResourceKey key = new ResourceKey(type, group, instance);

                    var geom = new GeometryResource(key);
                    using (FileStream stream = System.IO.File.OpenRead(path))
                    {
                        geom.Read(stream);
                    }

                    // has_top turns true when any read geometry declares an Index vertex element,
                    // and it gates the head fix below.
                    if (geom.VertexFormat.Declarations.Any(x => x.Usage == VertexElementUsage.Index))
                    {
                        has_top = true;
                    }

                    // Only geometry already present in the local package is updated; keys not
                    // found there are skipped.
                    var dest = this.LocalSource.Find(key)?.Data<GeometryResource>();
                    if (dest == null)
                    {
                        continue;
                    }

                    // Vertices, indices, vertex format and bones are replaced on the package copy,
                    // while other fields of dest keep their values.
                    dest.Vertices = geom.Vertices;
                    dest.Indices = geom.Indices;
                    dest.VertexFormat = geom.VertexFormat;

                    dest.Bones.Clear();
                    dest.Bones.AddRange(geom.Bones);

                    // Per-geometry post-processing runs after the data swap: stitching, then slot
                    // ray adjustment, then vertex processing with the body type.
                    dest.Stitch();
                    dest.AdjustSlotRays(part, this.GlobalSource, false);
                    dest.ProcessVertices((byte)body_type);
                }

                // These whole-part passes run only after every geometry is replaced: normals are
                // retained against the global source, then vertices are stitched.
                CASNormalRetainer.RetainNormals(part, this.GlobalSource, this.LocalSource);
                CASVertexStitchUtility.StitchVertices(part, this.LocalSource);

                // The head fix runs only for human parts whose body_type is 3 when no imported
                // geometry carries an Index element, and it is asked to touch normals only.
                if (body_type == 3 && this.CASRoot.SelectedCASSwatch.CASPart.Species == Species.Human && !has_top)
                {
                    CASHeadFixer.FixHead(part, this.GlobalSource, this.LocalSource, includeIds: false, includeColors: false, includeNormals: true);
                }

                // BeginInvoke queues the count notifications and the mannequin refresh on the
                // window's thread without waiting for them.
                this.Window.BeginInvoke(new Action(() =>
                {
                    this.OnPropertyChanged(nameof(this.PolygonCount));
                    this.OnPropertyChanged(nameof(this.VertexCount));
                    this.CASRoot.Mannequin.Focus.UpdateMeshes();
                }));
            }
            finally
            {
                Directory.Delete(temp_dir, true);
            }
        }

        public string LODName
            => $"LOD {this.lod.Level}";

        public int VertexCount
        {
            get
            {
                // Sums over SelectedParts, which re-filters on each enumeration; no selected parts
                // gives 0.
                if (!this.SelectedParts.Any())
                {
                    return 0;
                }

                return this.SelectedParts.Sum(x => x.VertexCount);
            }
        }

        public int PolygonCount
        {
            get
            {
                // Copied to an array so the region filter runs once for both the emptiness check
                // and the sum.
                CASLODPart[] parts = this.SelectedParts.ToArray();

                if (!parts.Any())
                {
                    return 0;
                }

                return parts.Sum(x => x.PolygonCount);
            }
        }
    }
}
