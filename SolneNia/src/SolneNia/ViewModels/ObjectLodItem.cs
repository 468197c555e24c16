/*
 * Wraps one level of detail of an object's model for the editor. It exposes the ModelLOD's meshes
 * as ObjectMeshItem views, offers geometry-state choices taken from those meshes, and builds
 * display names from the LOD id and the model's place in the selected swatch's object definition.
 * Meshes and States are built on first read and cached; ReplaceMeshGroups, EnsureNoGeometryStates
 * and ImportMesh clear these caches so the next read rebuilds them. Export and import write the
 * ModelLOD and the selected rig into a fresh temporary folder, hand them to the Blender helper
 * with the selected state as text, and delete the folder afterwards.
 */
using SolneNia.Blender;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.BuyBuild.Geometry;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Core.Geometry;
using SolneNia.Data.IO.Material;
using SolneNia.Resources;
using SolneNia.Shared.ViewModels;
using SolneNia.Util;
using SolneNia.ViewModels.Generic;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace SolneNia.ViewModels
{
    public class ObjectLodItem : LodItem, Shared.ViewModels.IExtraModels, IHasExportMeshes, ILevelOfDetail
    {
        /// <summary>
        /// Dialog filter in the label|pattern pair form, here four label and pattern pairs.
        /// </summary>
        private const string fbx_mesh_filter = "FBX|*.fbx|COLLADA|*.dae|Alias OBJ|*.obj|AutoCAD DXF|*.dxf";
        private Model model;
        /// <summary>
        /// Cached state items; null means States has not been built yet or a reset forced a
        /// rebuild.
        /// </summary>
        private GeometryStateItem[] states;
        private ModelLOD model_lod;
        private ModelLODEntry lod_entry;
        /// <summary>
        /// Cached mesh views; null until Meshes is first read, and set back to null whenever the
        /// underlying meshes are replaced.
        /// </summary>
        private IEnumerable<MeshItem> meshes;

        public ObjectLodItem(ObjectCustomContentViewModel parent, ModelLOD model_lod, ModelLODEntry lodEntry, Model model) : base(parent)
        {
            this.model = model;
            this.model_lod = model_lod;
            this.lod_entry = lodEntry;
            // Dispose removes this handler again; until then a language change raises LodName so
            // its localized text is fetched anew.
            Localization.LanguageChanged += OnLocalizationOnLanguageChanged;
        }

        public IEnumerable<GeometryStateItem> States
        {
            get
            {
                if (states == null)
                {
                    // Padding runs first, and it reads Meshes on every LOD of the object, so this
                    // LOD's mesh views are built here too. For example, if meshes carry states
                    // {5,7} and {7}, the second mesh gains a full-range entry for 5, and the
                    // distinct list becomes [5,7].
                    AddEmptyGeostate();
                    uint[] distinctStates = Meshes.OfType<ObjectMeshItem>().SelectMany(x => x.Mesh.GeometryStates).Select(x => x.State).Distinct().ToArray();
                    if (!distinctStates.Any())
                    {
                        // An empty array rather than null keeps the cache filled, so
                        // HasGeometryStates is simply false.
                        states = new GeometryStateItem[0];
                    }
                    else
                    {
                        states = distinctStates.Select(x => new GeometryStateItem(this, x)).ToArray();
                    }   
                }
                return states;
            }
        }
        private GeometryStateItem _selectedState;
        public override GeometryStateItem SelectedState
        {
            get
            {
                // Defaults lazily to the first state, but only when states exist; otherwise it
                // stays null.
                if (_selectedState == null && HasGeometryStates)
                {
                    _selectedState = States.FirstOrDefault();
                }
                return _selectedState;
            }
            set
            {
                // Setting the same item again leaves IsChanged and the mesh views alone.
                if (Equals(_selectedState, value)) return;
                _selectedState = value;
                IsChanged = true;
                OnPropertyChanged("SelectedState");
                // Mesh views are rebuilt for the new state before the counts are raised, because
                // both counts are summed from those views.
                RefreshMesh();
                OnPropertyChanged("VertexCount");
                OnPropertyChanged("PolygonCount");
            }
        }

        public bool HasGeometryStates => States.Any();

        private void OnLocalizationOnLanguageChanged(object sender, EventArgs args)
        {
            OnPropertyChanged("LodName");
        }

        public ObjectCustomContentViewModel ObjectRoot => (ObjectCustomContentViewModel)Parent;

        public Model Model => model;

        public ModelLODEntry ModelEntry => lod_entry;

        public override uint Level => (uint) lod_entry.Id;

        public override string ModelName
        {
            get
            {
                // Requires the selected swatch to be an ObjectSwatchItem. The number is the
                // 1-based position of the first definition entry equal to this model's key; if
                // IndexOf returns -1 the text reads "Model #0".
                var swatch = ObjectRoot.SelectedSwatch as ObjectSwatchItem;
                var obj = swatch.ObjectDefinition;
                var model = Model;
                var firstModel = obj.Model.Where(x => x.Equals(model.Key)).FirstOrDefault();
                int modelIndex = obj.Model.IndexOf(firstModel) + 1;
                return $"Model #{modelIndex}";
            }
        }

        public override string LodName
        {
            get
            {
                // LOD ids outside the eight listed cases keep this empty tag.
                string localizationTagName = "";
                switch (lod_entry.Id)
                {
                    case ObjectLODID.HighDetail:
                        localizationTagName = "object_lod_high";
                        break;
                    case ObjectLODID.MediumDetail:
                        localizationTagName = "object_lod_medium";
                        break;
                    case ObjectLODID.LowDetail:
                        localizationTagName = "object_lod_low";
                        break;
                    case ObjectLODID.VeryLowDetail:
                        localizationTagName = "object_lod_very_low";
                        break;
                    case ObjectLODID.ShadowHighDetail:
                        localizationTagName = "object_lod_high_shadow";
                        break;
                    case ObjectLODID.ShadowMediumDetail:
                        localizationTagName = "object_lod_medium_shadow";
                        break;
                    case ObjectLODID.ShadowLowDetail:
                        localizationTagName = "object_lod_low_shadow";
                        break;
                    case ObjectLODID.ShadowVeryLowDetail:
                        localizationTagName = "object_lod_very_low_shadow";
                        break;
                }
                string lodName = Localization.Get(localizationTagName);

                // If the object is multi mesh add the model number in the string
                if (ObjectRoot.IsMultiMesh)
                {
                    var swatch = ObjectRoot.SelectedSwatch as ObjectSwatchItem;
                    if (swatch != null && swatch != null)
                    {
                        var obj = swatch.ObjectDefinition;
                        var model = Model;
                        var firstModel = obj.Model.Where(x => x.Equals(model.Key)).FirstOrDefault();
                        int modelIndex = obj.Model.IndexOf(firstModel) + 1;
                        // For the second model of a multi-mesh object, "High" becomes "[2] High".
                        lodName = "[" + modelIndex + "] " + lodName;
                    }
                }

                return lodName;
            }
        }

        public override IEnumerable<MeshItem> Meshes
        {
            get
            {
                if (meshes == null)
                {
                    // The list is assigned before the refresh calls, so their own reads of Meshes
                    // see the new list instead of building it again.
                    meshes = model_lod.Meshes.Select(modelMesh => new ObjectMeshItem(modelMesh, this)).ToList();
                    RefreshMesh();
                    RefreshTexture();
                }

                return meshes;
            }
        }

        public override IList<IPackedResource> GetMeshGroups()
        {
            // The whole ModelLOD is this item's single mesh group.
            return new List<IPackedResource> { ModelLOD };
        }

        public override string PreviewName
        {
            get
            {
                // 1-based position in the object's preview list; an item not found there reads
                // "Item 0".
                var lodIndex = ObjectRoot.PreviewLods.ToList().IndexOf(this);
                return $"Item {lodIndex + 1}";
            }
        }

        public override void ReplaceMeshGroups(IList<IPackedResource> mesh_groups)
        {
            IResourceKey key = null;
            // Only the first group is used; First throws on an empty list, and a group that isn't
            // a ModelLOD leaves everything unchanged.
            var mlod = mesh_groups.First() as ModelLOD;
            if (mlod != null)
            {
                model_lod = mlod;
                // Points the LOD entry at the new resource as well, so both references stay the
                // same object.
                lod_entry.Model.Resource = mlod;
                // Clearing the caches makes Meshes, States and SelectedState rebuild from the new
                // resource on next read.
                meshes = null;
                states = null;
                _selectedState = null;
            }
        }

        public ModelLOD ModelLOD => model_lod;

        public override IEnumerable<MeshData> RenderableMeshes => GetMeshData(model_lod);

        public IEnumerable<MeshData> GetMeshData(ModelLOD mlod)
        {
            return Meshes.Select(x => x.MeshData);
        }

        /// <summary>
        /// Both counts are recomputed on every read from the current mesh views.
        /// </summary>
        public override int PolygonCount => Meshes.Sum(x => x.PolygonCount);

        public override int VertexCount => Meshes.Sum(x => x.VertexCount);

        /// <summary>
        /// Turns an axis-angle rotation (axis x, y, z, angle in radians) into heading, attitude and
        /// bank. The tested value x*y*(1-cos)+z*sin is the sine of the attitude.
        /// </summary>
        public float[] toEuler(double x, double y, double z, double angle)
        {
            double cos = Math.Cos(angle);
            double sin = Math.Sin(angle);
            double invcos = 1.0f - cos;

            double heading, attitude, bank;
            // Near ±1 the heading and bank cannot be separated, so bank is fixed at 0 and attitude
            // at ±π/2. Example: axis (0,0,1), angle π/2 gives 0+1 = 1, so heading = 2*atan2(0, cos
            // π/4) = 0 and attitude = π/2.
            if (x * y * invcos + z * sin > 0.998)
            {
                // north pole
                heading = 2.0f * Math.Atan2(x * Math.Sin(angle / 2.0f), Math.Cos(angle / 2.0f));
                attitude = Math.PI / 2.0f;
                bank = 0.0f;
            }
            else if (x * y * invcos + z * sin < -0.998)
            {
                // south pole
                heading = -2.0f * Math.Atan2(x * Math.Sin(angle / 2.0f), Math.Cos(angle / 2.0f));
                attitude = -Math.PI / 2.0f;
                bank = 0.0f;
            }
            else
            {
                heading = Math.Atan2(y * sin - x * z * invcos, 1.0f - (y * y + z * z) * invcos);
                attitude = Math.Asin(x * y * invcos + z * sin);
                bank = Math.Atan2(x * sin - y * z * invcos, 1.0f - (x * x + z * z) * invcos);
            }
            return new float[] { (float)heading, (float)attitude, (float)bank };
        }

        public bool EnsureNoGeometryStates()
        {
            // Checks every mesh of every LOD of the object, not only this one; the Cast throws if
            // a mesh view is not an ObjectMeshItem.
            var meshesInGroup = ObjectRoot.Lods.SelectMany(x => x.Meshes).Cast<ObjectMeshItem>();
            if (meshesInGroup.Where(x => x.Mesh != null).Any(x => x.Mesh.GeometryStates.Any()))
            {
                // Returns true when nothing needs removing or the user agrees to removal, and
                // false when the user declines.
                bool proceed = ObjectRoot.Window.Confirm("\nThis mesh has geometry states which are not supported by Studio yet.  \nStudio can remove these if you would like to continue working with this mesh.", "Geometry States");
                if (proceed)
                {
                    foreach (var meshItem in meshesInGroup)
                    {
                        meshItem.Mesh.GeometryStates.Clear();
                    }
                    // Each ObjectLodItem's state caches are reset so their States rebuild, now
                    // empty, after the clear.
                    foreach (var lodItem in ObjectRoot.Lods.OfType<ObjectLodItem>())
                    {
                        lodItem.states = null;
                        lodItem._selectedState = null;
                    }
                    return true;
                }
                else
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Changes the model's ModelMesh data itself, not only the views. States are gathered per
        /// LOD, so padding never mixes states between LODs.
        /// </summary>
        public void AddEmptyGeostate()
        {
            foreach (var lodItem in ObjectRoot.Lods)
            {
                uint[] lod_states = lodItem.Meshes.OfType<ObjectMeshItem>().SelectMany(x => x.Mesh.GeometryStates.Select(y => y.State)).Distinct().ToArray();

                foreach (ObjectMeshItem mesh in lodItem.Meshes.OfType<ObjectMeshItem>())
                {
                    ModelMesh m = mesh.Mesh;
                    InitGeostateMesh(lod_states, m);
                }
            }
        }

        /// <summary>
        /// Meshes with no geometry states are left untouched.
        /// </summary>
        static void InitGeostateMesh(uint[] lod_states, ModelMesh m)
        {
            if (m.GeometryStates.Any())
            {
                int prim = m.GeometryStates.Sum(x => x.PrimitiveCount);
                int vert = m.GeometryStates.Sum(x => x.VertexCount);

                // A full-range state 0 is added only when the LOD lacks that one state id, has at
                // most one state or zero summed primitives, and the existing states cover fewer
                // primitives or vertices than the mesh. Example: a 300-primitive mesh whose only
                // state 5 has 120 primitives gains state 0 spanning all 300.
                if (lod_states.ToList().Contains(0x2EA8FB98) == false)
                {
                    if (lod_states.Length <= 1 || prim == 0)
                    {
                        if (prim < m.PrimitiveCount || vert < m.VertexCount)
                        {
                            m.GeometryStates.Add(new GeometryState()
                            {
                                VertexCount = m.VertexCount,
                                PrimitiveCount = m.PrimitiveCount,
                                MinVertexIndex = 0,
                                StartIndex = m.StartIndex,
                                State = 0x00000000
                            });
                        }
                    }
                }

                // Every state used elsewhere in the LOD but missing here gets an entry spanning
                // the whole mesh. Example: with LOD states [5,7] and a mesh holding only 7, state
                // 5 is added. A state 0 added above is not in lod_states, so this loop does not
                // see it.
                foreach (uint state in lod_states)
                {
                    GeometryState gs = m.GeometryStates.FirstOrDefault(x => x.State == state);
                    if (gs == null)
                    {
                        gs = new GeometryState()
                        {
                            VertexCount = m.VertexCount,
                            PrimitiveCount = m.PrimitiveCount,
                            MinVertexIndex = 0,
                            StartIndex = m.StartIndex,
                            State = state
                        };
                        m.GeometryStates.Add(gs);
                    }
                }
            }
        }

        public async override Task ExportMesh()
        {
            // Pads geometry states before export, so each mesh has an entry for every state in its
            // LOD.
            AddEmptyGeostate();

            var blender_util = ObjectRoot.Window.EnsureBlender(out bool proceed);
            // Cancelling the Blender check or the file dialog ends the export with nothing
            // written.
            if (!proceed) return;

            var sfd = ObjectRoot.Window.GetSaveFilepath(FilePickerOptions.Blender());
            if (!sfd.Result) return;

            await ObjectRoot.Window.BeginLoading(Strings.editor_export_mesh_loading, () =>
            {
                blender_util.InstallAddon();
                this.ExportMesh(blender_util, sfd.FileName);
            });

            // Runs only after the loading task has finished, so the file exists when it is shown.
            UserFileUtil.ShowFile(sfd.FileName);
        }

        public override void ExportMesh(BlenderUtilities blender_util, string blender_path)
        {
            // A GUID folder under the helper's working path keeps concurrent runs from sharing
            // files.
            string tmpdir = Path.Combine(blender_util.ScriptWorkingPath, Guid.NewGuid().ToString());
            if (!Directory.Exists(tmpdir))
            {
                Directory.CreateDirectory(tmpdir);
            }

            try
            {
                string mlodpath = Path.Combine(tmpdir, "bradato.mlod");
                string rigpath = Path.Combine(tmpdir, "bradato.rig");
                // The helper writes into the temporary folder; the result is then copied over the
                // chosen path, replacing any existing file.
                string blendpath = Path.Combine(tmpdir, Path.GetFileName(blender_path));
                SolneNia.Data.IO.Animation.RigResource rig = ObjectRoot.SelectedRig.Skeleton;

                using (var stream = File.Create(mlodpath))
                    ModelLOD.Write(stream, null);

                using (var stream = File.Create(rigpath))
                    rig.Write(stream, null);

                // Textures are named by their position in Meshes (0.png, 1.png, ...). A mesh
                // without a texture or bitmap is skipped, but the counter still advances, so names
                // stay aligned with mesh order.
                int cnt = 0;
                foreach (var mesh in Meshes.OfType<ObjectMeshItem>())
                {
                    var tex_path = Path.Combine(tmpdir, string.Format("{0}.png", cnt++));
                    mesh.RenderTexture?.Bitmap?.SaveFile(tex_path);
                }

                // The state id is passed as decimal text, or as an empty string when no state is
                // selected.
                var state = SelectedState?.State.ToString() ?? "";
                bool valid = blender_util.ExportMlod(blendpath, rigpath, mlodpath, state);
                File.Copy(blendpath, blender_path, true);
            }
            finally
            {
                // The folder is removed whether or not export succeeded; any exception still
                // propagates.
                Directory.Delete(tmpdir, true);
            }
        }

        public async override Task ImportMesh()
        {
            // Pads geometry states first, so the ModelLOD written for the helper carries them.
            AddEmptyGeostate();

            var blender_util = ObjectRoot.Window.EnsureBlender(out bool proceed);
            if (!proceed) return;

            var ofd = ObjectRoot.Window.GetOpenFilepath(FilePickerOptions.Blender());
            if (!ofd.Result) return;

            await ObjectRoot.Window.BeginLoading(Strings.editor_import_mesh_loading, () =>
            {
                blender_util.InstallAddon();
                this.ImportMesh(blender_util, ofd.FileName);
            });
        }

        /// <summary>
        /// The user's chosen file is the helper's input; the helper writes its result back into the
        /// temporary folder.
        /// </summary>
        public override void ImportMesh(BlenderUtilities blender_util, string blender_path)
        {
            string tmpdir = Path.Combine(blender_util.ScriptWorkingPath, Guid.NewGuid().ToString());
            try
            {
                if (!Directory.Exists(tmpdir))
                {
                    Directory.CreateDirectory(tmpdir);
                }

                string mlodpath = Path.Combine(tmpdir, "bradato.mlod");
                string newmlodpath = Path.Combine(tmpdir, "bradato.out.mlod");
                string rigpath = Path.Combine(tmpdir, "bradato.rig");
                SolneNia.Data.IO.Animation.RigResource rig = ObjectRoot.SelectedRig.Skeleton;

                using (var stream = File.Create(mlodpath))
                    ModelLOD.Write(stream, null);

                using (var stream = File.Create(rigpath))
                    rig.Write(stream, null);

                DateTime last_change = File.GetLastAccessTime(mlodpath);

                // Same state text as export, so the import is done against the currently selected
                // state.
                var state = SelectedState?.State.ToString() ?? "";
                blender_util.ImportMlod(blender_path, mlodpath, rigpath, state);

                DateTime last_change2 = File.GetLastAccessTime(mlodpath);

                // The tool writes its result to bradato.out.mlod. The new ModelLOD takes this LOD's
                // key before reading, and only its Meshes are copied over, so the rest of
                // model_lod is kept.
                using (var stream = File.OpenRead(newmlodpath))
                {
                    var mlod = new ModelLOD();
                    mlod.Key.Set(this.ModelLOD.Key);
                    mlod.Read(stream, null);

                    model_lod.Meshes = mlod.Meshes;

                    // Bounds are recomputed after the mesh swap, and then the position scales are
                    // reset.
                    ObjectRoot.RecalculateBounds();
                    UpdatePosScales();

                    // Reload the UI
                    Window.BeginInvoke(new Action(() =>
                    {
                        this.meshes = null;
                        this.states = null;
                        this._selectedState = null;
                        foreach (var swatch in ObjectRoot.Swatches)
                            swatch.ReloadTextures();
                        OnPropertyChanged("Meshes");
                        OnPropertyChanged("PolygonCount");
                        OnPropertyChanged("VertexCount");
                        ObjectRoot.OnPropertyChanged("SelectedLodLevel");
                        ObjectRoot.OnPropertyChanged("SelectedSwatch");
                        ObjectRoot.SelectedSwatch.OnPropertyChanged("LocalTextures");
                    }));
                }
            }
            finally
            {
                // Runs even when the helper or the read fails, so no temporary files remain; the
                // error still propagates.
                Directory.Delete(tmpdir, true);
            }
        }

        protected virtual void UpdatePosScales()
        {
            // Applies only when the key's group is at or above 0x10000; otherwise nothing changes.
            var instances = model_lod.Key.Group >= 0x10000;
            if (!instances) return;

            foreach (var mesh in this.model_lod.Meshes)
            {
                // A mesh's material is either a definition or a set; for a set the first entry's
                // definition is used.
                var materialDefinition = mesh.Material.Resource as MaterialDefinition;
                if (materialDefinition == null)
                {
                    var materialSet = mesh.Material.Resource as MaterialSet;
                    materialDefinition = materialSet?.Entries.Select(x => x.Material.Resource as MaterialDefinition).FirstOrDefault();
                }

                // Meshes with no usable material or a Shadowmap shader are skipped.
                if (materialDefinition == null || materialDefinition.Shader == ShaderType.Shadowmap) continue;

                var override_material = mesh.ScaleOffsets.Resource as MaterialDefinition;
                if (override_material != null)
                {
                    var posscale_data = override_material.Material.Items.FirstOrDefault(x => x.Field == ShaderField.PosScale);
                    if (posscale_data != null)
                    {
                        var data = posscale_data.FloatValue;
                        if (data != null)
                        {
                            // Every PosScale component is set to 1 in place, so [0.5, 2, 1]
                            // becomes [1, 1, 1] in the override material.
                            for (var i = 0; i < data.Length; i++)
                                data[i] = 1.0f;
                        }
                    }
                }
            }
        }

        public IEnumerable<object> ExtraModels
        {
            get
            {
                // One preview render for each object mesh view, in mesh order.
                return Meshes.OfType<ObjectMeshItem>().Select(x => x.Preview.Render);
            }
        }

        public IEnumerable<IExportMesh> ExportMeshes
        {
            get
            {
                // With states, each state is exported as its own mesh; without states, this LOD is
                // the single export.
                if (HasGeometryStates)
                    return States;
                else
                    return new IExportMesh[] { this };
            }
        }

        /// <summary>
        /// The interface name maps to the same localized text as LodName.
        /// </summary>
        string ILevelOfDetail.LODName => this.LodName;

        public override void RefreshTexture()
        {
            foreach (var mesh in Meshes.OfType<ObjectMeshItem>())
            {
                mesh.RefreshTexture();
            }
        }

        public override void RefreshMesh()
        {
            foreach (var mesh in Meshes.OfType<ObjectMeshItem>())
            {
                mesh.RefreshMesh();
            }
        }

        public override void Dispose()
        {
            base.Dispose();
            // Detaches the language handler that the constructor added.
            Localization.LanguageChanged -= OnLocalizationOnLanguageChanged;
        }
    }
}
