/*
 * Wraps one level of detail of a buy/build object's model: it builds mesh items and geometry
 * states from a ModelLOD on first read and reports names, counts and renderable meshes for
 * display. Assigning ModelLOD clears those caches and raises change notifications, so they are
 * rebuilt from the new resource. Mesh export and import both first give every mesh the selected
 * geometry state, then write the LOD (and a rig, when one is selected) into a temporary folder,
 * run the Blender utility and delete the folder. Import adopts the meshes Blender writes back,
 * resets bounds and position scales, then clears caches and notifies the parent through the
 * window.
 */
using SolneNia.Blender;
using SolneNia.Data.IO.Animation;
using SolneNia.Data.IO.BuyBuild.Geometry;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Core.Geometry;
using SolneNia.Data.IO.Material;
using SolneNia.Resources;
using SolneNia.Shared;
using SolneNia.Shared.ViewModels;
using SolneNia.Shared.ViewModels.Objects;
using SolneNia.ViewModels.Generic;
using SolneNia.Util;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using SolneNia.ViewModels.Objects;

namespace SolneNia.ViewModels
{
    /// <summary>
    /// Subscribes to language changes in the constructor and unsubscribes in Dispose, so the
    /// localized LOD name follows the current language.
    /// </summary>
    public class BuyBuildLodItem : LodItem, Shared.ViewModels.IExtraModels, IHasExportMeshes, ILevelOfDetail
    {
        /// <summary>
        /// Null means no state has been chosen yet; the SelectedState getter then picks the first
        /// state on demand.
        /// </summary>
        private GeometryStateItem _selectedState;

        /// <summary>
        /// Lazily built from ModelLOD.Meshes; null means the list is rebuilt on the next read of
        /// Meshes.
        /// </summary>
        private IEnumerable<MeshItem> meshes;
        /// <summary>
        /// Cache behind States; like meshes, it is reset whenever the LOD or its meshes are
        /// replaced.
        /// </summary>
        private GeometryStateItem[] states;

        /// <summary>
        /// Backing field for ModelLOD.
        /// </summary>
        private ModelLOD onb;

        public BuyBuildLodItem(
            BuyBuildSims4CustomContent parent,
            ModelLOD model_lod,
            ModelLODEntry lodEntry,
            Model model
        )
            : base(parent)
        {
            Model = model;
            // Goes through the private setter rather than the field, so a new item starts with
            // IsChanged set, empty caches and all dependent properties announced.
            ModelLOD = model_lod;
            ModelEntry = lodEntry;
            // Removed again in Dispose.
            Localization.LanguageChanged += OnLocalizationOnLanguageChanged;
        }

        public IEnumerable<GeometryStateItem> States
        {
            get
            {
                // The states are built once and cached; a later change to ModelLOD clears this
                // cache.
                if (states == null)
                {
                    // Gathers every distinct state id found on any object mesh's geometry states.
                    var allStates = Meshes.OfType<ObjectMeshItem>()
                        .SelectMany(x => x.Mesh.GeometryStates)
                        .Select(x => x.State).Distinct()
                        .ToArray();
                    // With no states on any mesh the list stays empty, so HasGeometryStates is
                    // false and ExportMeshes falls back to this item itself.
                    if (!allStates.Any())
                    {
                        states = Array.Empty<GeometryStateItem>();
                    }
                    else
                    {
                        // Union appends state 0 when it is missing and drops duplicates, keeping
                        // first-seen order: states {5, 7} become {5, 7, 0}, while {0, 5} stay {0,
                        // 5}.
                        states = allStates.Union(new uint[1])
                            .Select(x => new GeometryStateItem(this, x))
                            .ToArray();
                    }
                }

                return states;
            }
        }

        public override GeometryStateItem SelectedState
        {
            get
            {
                // Stays null when there are no states at all.
                if (_selectedState == null && HasGeometryStates)
                {
                    _selectedState = States.FirstOrDefault();
                }

                return _selectedState;
            }
            set
            {
                // Re-selecting the current state is a no-op, so meshes are not rebuilt needlessly.
                if (Equals(_selectedState, value))
                {
                    return;
                }

                _selectedState = value;
                IsChanged = true;
                OnPropertyChanged(nameof(SelectedState));
                // Rebuilds every mesh item for the new state; the counts are announced afterwards
                // because they are sums over those items.
                RefreshMesh();

                OnPropertyChanged(nameof(VertexCount));
                OnPropertyChanged(nameof(PolygonCount));
            }
        }

        /// <summary>
        /// Reading this builds Meshes and States on first use.
        /// </summary>
        public bool HasGeometryStates => States.Any();

        public BuyBuildSims4CustomContent BuyBuildRoot => (BuyBuildSims4CustomContent)Parent;

        public Model Model { get; }

        public ModelLODEntry ModelEntry { get; }

        /// <summary>
        /// The numeric value of the entry's LOD id.
        /// </summary>
        public override uint Level => (uint)ModelEntry.Id;

        public override string ModelName
        {
            get
            {
                // For multi-mesh objects the swatch's prefix for this model is put in front,
                // giving prefix + "Model".
                var name = "Model";
                if (BuyBuildRoot.IsMultiMesh)
                {
                    var model = Model;
                    name = BuyBuildRoot.SelectedBuyBuildSwatch.GetModelPrefix(model) + name;
                }
                return name;
            }
        }
        public override string LodName
        {
            get
            {
                var name = "";
                // Maps each of the eight LOD ids, visible and shadow, to its localization key.
                switch (ModelEntry.Id)
                {
                    case ObjectLODID.HighDetail:
                        name = "object_lod_high";
                        break;
                    case ObjectLODID.MediumDetail:
                        name = "object_lod_medium";
                        break;
                    case ObjectLODID.LowDetail:
                        name = "object_lod_low";
                        break;
                    case ObjectLODID.VeryLowDetail:
                        name = "object_lod_very_low";
                        break;
                    case ObjectLODID.ShadowHighDetail:
                        name = "object_lod_high_shadow";
                        break;
                    case ObjectLODID.ShadowMediumDetail:
                        name = "object_lod_medium_shadow";
                        break;
                    case ObjectLODID.ShadowLowDetail:
                        name = "object_lod_low_shadow";
                        break;
                    case ObjectLODID.ShadowVeryLowDetail:
                        name = "object_lod_very_low_shadow";
                        break;
                }

                // OnLocalizationOnLanguageChanged re-raises LodName, so bound text is looked up
                // again in the new language.
                var value = Localization.Get(name);
                if (BuyBuildRoot.IsMultiMesh)
                {
                    // The model prefix is added only when a swatch is selected.
                    if (BuyBuildRoot?.SelectedBuyBuildSwatch != null)
                    {
                        var model = Model;
                        value = BuyBuildRoot.SelectedBuyBuildSwatch.GetModelPrefix(model) + value;
                    }
                }
                return value;
            }
        }

        public override IEnumerable<MeshItem> Meshes
        {
            get
            {
                if (meshes == null)
                {
                    // The list is stored before RefreshMesh and RefreshTexture run; both read
                    // Meshes, which now returns this cached list instead of building it again.
                    // ToList keeps one set of item objects rather than creating new ones on each
                    // enumeration.
                    meshes = ModelLOD.Meshes
                        .Select(modelMesh => new ObjectMeshItem(modelMesh, this)).ToList();
                    RefreshMesh();
                    RefreshTexture();
                }
                return meshes;
            }
        }

        public override string PreviewName
        {
            get
            {
                // One-based position of this item among the root's preview LODs; an item not in
                // that list yields "Item 0" because IndexOf returns -1.
                var index = BuyBuildRoot.PreviewLods.ToList().IndexOf(this);

                return $"Item {index + 1}";
            }
        }

        public ModelLOD ModelLOD
        {
            get => onb;
            private set
            {
                // Assigning the same resource changes nothing and raises no notifications.
                if (Equals(onb, value))
                {
                    return;
                }

                onb = value;
                // Caches are cleared so the next reads rebuild from the new resource; the selected
                // state is reset because it may not exist there.
                meshes = null;
                states = null;
                _selectedState = null;
                IsChanged = true;
                OnPropertyChanged(nameof(Meshes));
                OnPropertyChanged(nameof(States));
                OnPropertyChanged(nameof(SelectedState));
                OnPropertyChanged(nameof(HasGeometryStates));
                OnPropertyChanged(nameof(ExportMeshes));
                OnPropertyChanged(nameof(RenderableMeshes));
                OnPropertyChanged(nameof(ExtraModels));

                OnPropertyChanged(nameof(PolygonCount));
                OnPropertyChanged(nameof(VertexCount));

                OnPropertyChanged(nameof(ModelLOD));
            }
        }

        /// <summary>
        /// The mesh data of the current renderable mesh items.
        /// </summary>
        public override IEnumerable<MeshData> RenderableMeshes => GetMeshData(ModelLOD);

        public IEnumerable<object> ExtraModels
        {
            get
            {
                // Each renderable object mesh contributes its preview render.
                return Meshes.OfType<ObjectMeshItem>()
                    .Where(x => x.IsRenderable)
                    .Select(x => x.Preview.Render);
            }
        }

        /// <summary>
        /// With geometry states there is one export entry per state marked Present; without them,
        /// this item is the only entry.
        /// </summary>
        public IEnumerable<IExportMesh> ExportMeshes => HasGeometryStates ? States.Where(x => x.Present) : new[] { this };

        /// <summary>
        /// Both counts are sums over the mesh items, so they depend on the state each item was last
        /// refreshed for.
        /// </summary>
        public override int PolygonCount => Meshes.Sum(x => x.PolygonCount);

        public override int VertexCount => Meshes.Sum(x => x.VertexCount);

        string ILevelOfDetail.LODName => LodName;

        private void OnLocalizationOnLanguageChanged(object sender, EventArgs args)
        {
            OnPropertyChanged(nameof(LodName));
        }

        private string GetPrefixForModel(Model model, string prefix)
        {
            if (BuyBuildRoot.SelectedSwatch is ObjectSwatchItem objectSwatch)
            {
                return objectSwatch.GetModelPrefix(model);
            }

            return prefix;
        }

        public override IList<IPackedResource> GetMeshGroups()
        {
            // The LOD resource is the only packed resource this item groups.
            return new List<IPackedResource> { this.ModelLOD };
        }

        public override void ReplaceMeshGroups(IList<IPackedResource> mesh_groups)
        {

            // Only the first entry is used, and only when it is a ModelLOD; First throws on an
            // empty list.
            if (mesh_groups.First() is ModelLOD lod)
            {
                this.ModelLOD = lod;
                // Also points the LOD entry's model reference at the new resource, so the entry
                // and this item refer to the same LOD.
                this.ModelEntry.Model.Resource = lod;
            }
        }

        public IEnumerable<MeshData> GetMeshData(ModelLOD mlod)
        {
            return Meshes.Where(x => x.IsRenderable).Select(x => x.MeshData);
        }

        public void AddSelectedGeostate()
        {
            if (SelectedState == null)
            {
                return;
            }

            // Every object mesh lacking the selected state gets one spanning the whole mesh, with
            // the mesh's own vertex count, primitive count and start index. With state 5 selected,
            // a mesh holding only state 0 gains state 5, while a mesh already holding 5 is left
            // untouched.
            foreach (var mesh in Meshes.OfType<ObjectMeshItem>()
                         .Select(x => x.Mesh)
                         .Where(x => x.GeometryStates.All(y => y.State != SelectedState.State)))
            {
                mesh.GeometryStates.Add(new GeometryState()
                {
                    VertexCount = mesh.VertexCount,
                    PrimitiveCount = mesh.PrimitiveCount,
                    MinVertexIndex = 0,
                    StartIndex = mesh.StartIndex,
                    State = SelectedState.State
                });
            }
        }

        public override async System.Threading.Tasks.Task ExportMesh()
        {
            // Adding the state first means the written LOD holds the state whose id is passed to
            // Blender.
            AddSelectedGeostate();
            var blender_util = await WindowExtensions.EnsureBlender(this.BuyBuildRoot.Window);
            // A null result means no usable Blender, so nothing else is asked of the user.
            if (blender_util == null)
                return;

            var sfd = BuyBuildRoot.Window.GetSaveFilepath(FilePickerOptions.Blender());
            if (sfd.Result)
            {
                // The add-on install and export run as the loading task; the file is shown only
                // after that task has been awaited.
                await BuyBuildRoot.Window.BeginLoading(Strings.editor_export_mesh_loading, () =>
                {
                    blender_util.InstallAddon();
                    ExportMesh(blender_util, sfd.FileName);
                });

                UserFileUtil.ShowFile(sfd.FileName);
            }
        }

        public override void ExportMesh(BlenderUtilities blender_util, string blender_path)
        {
            // A fresh GUID folder per run keeps the working files of separate exports apart.
            string temp_working_path = Path.Combine(blender_util.ScriptWorkingPath, Guid.NewGuid().ToString());
            if (!Directory.Exists(temp_working_path))
            {
                Directory.CreateDirectory(temp_working_path);
            }

            try
            {
                string mesh_path = Path.Combine(temp_working_path, "bradato.mlod");
                string rig_path = Path.Combine(temp_working_path, "bradato.rig");
                // Blender writes into a copy inside the working folder, which is copied over the
                // chosen file, with overwrite, only after ExportMlod returns.
                string blender_path2 = Path.Combine(temp_working_path, Path.GetFileName(blender_path));
                using (var mesh_file_stream = File.Create(mesh_path))
                {
                    this.ModelLOD.Write(mesh_file_stream);
                }
                // The rig file is written only when the parent has a selected rig; rig_path is
                // passed to Blender either way.
                if (this.Parent is IRigContentViewModel rig_swatches)
                {
                    if (rig_swatches.SelectedRig != null)
                    {
                        using (var rig_file_stream = File.Create(rig_path))
                        {
                            rig_swatches.SelectedRig.Skeleton.Write(rig_file_stream);
                        }
                    }
                }

                // Textures are saved as 0.png, 1.png and so on in object-mesh order; index
                // advances even when a mesh has no texture, so each number stays tied to its mesh
                // position.
                int index = 0;
                foreach (var ded in this.Meshes.OfType<ObjectMeshItem>())
                {
                    var textureDirectory = Path.Combine(temp_working_path, $"{index}.png");
                    ded.RenderTexture?.Bitmap?.SaveFile(textureDirectory);
                    index++;
                }

                // The selected state id as decimal text, or an empty string when none is selected.
                var geoState = SelectedState?.State.ToString() ?? "";
                blender_util.ExportMlod(blender_path2, rig_path, mesh_path, geoState);
                File.Copy(blender_path2, blender_path, true);
            }
            finally
            {
                // Runs on success and failure alike and removes the folder together with its
                // contents.
                Directory.Delete(temp_working_path, true);
            }
        }

        public override async System.Threading.Tasks.Task ImportMesh()
        {
            AddSelectedGeostate();
            var blender_util = await WindowExtensions.EnsureBlender(this.BuyBuildRoot.Window);
            if (blender_util == null)
                return;
            var ofd = BuyBuildRoot.Window.GetOpenFilepath(FilePickerOptions.Blender());
            if (ofd.Result)
            {
                await BuyBuildRoot.Window.BeginLoading(Strings.editor_import_mesh_loading, () =>
                {
                    blender_util.InstallAddon();
                    ImportMesh(blender_util, ofd.FileName);
                });
            }
        }

        /// <summary>
        /// Same working-folder scheme as export, but Blender reads the chosen file and is expected
        /// to write bradato.out.mlod next to the input LOD.
        /// </summary>
        public override void ImportMesh(BlenderUtilities blender_util, string blender_path)
        {
            string temp_working_path = Path.Combine(blender_util.ScriptWorkingPath, Guid.NewGuid().ToString());

            try
            {

                if (!Directory.Exists(temp_working_path))
                {
                    Directory.CreateDirectory(temp_working_path);
                }
                string mesh_path = Path.Combine(temp_working_path, "bradato.mlod");
                string out_mesh_path = Path.Combine(temp_working_path, "bradato.out.mlod");
                string rig_path = Path.Combine(temp_working_path, "bradato.rig");

                if (this.Parent is BuyBuildSims4CustomContent rig_swatches)
                {
                    if (rig_swatches.SelectedRig != null)
                    {
                        var rig_res = rig_swatches.SelectedRig.Skeleton;
                        using (var rig_file_stream = File.Create(rig_path))
                        {
                            rig_res.Write(rig_file_stream);
                        }
                    }
                }
                using (var mesh_file_stream = File.Create(mesh_path))
                {
                    this.ModelLOD.Write(mesh_file_stream);
                }

                var geoState = SelectedState?.State.ToString() ?? "";

                blender_util.ImportMlod(blender_path, mesh_path, rig_path, geoState);

                // A missing output file is treated as a failed import; the message goes through
                // the window's BeginInvoke and the current meshes are kept.
                if (!File.Exists(out_mesh_path))
                {
                    BuyBuildRoot.Window.BeginInvoke(() =>
                    {
                        BuyBuildRoot.Window.ShowBlenderInfo($"An error occured importing {LodName}", "Import Error", blender_util);
                    });
                    return;
                }
                using (var mesh_file_stream = File.OpenRead(out_mesh_path))
                {
                    // A new LOD is given the current key before reading; only its meshes are
                    // adopted, so the existing ModelLOD object remains and its setter never runs,
                    // which is why the caches are cleared by hand below.
                    var import_lod = new ModelLOD();
                    import_lod.Key.Set(this.ModelLOD.Key);
                    import_lod.Read(mesh_file_stream);
                    ModelLOD.Meshes = import_lod.Meshes;

                    // Bounds are recalculated from the new meshes before the position scales are
                    // reset.
                    BuyBuildRoot.RecalculateBounds();
                    UpdatePosScales();

                    Window.BeginInvoke(() =>
                    {
                        // Clearing the caches makes the next reads of Meshes and States build new
                        // items from the imported meshes.
                        this.meshes = null;
                        this.states = null;
                        this._selectedState = null;
                        foreach (var swatch in BuyBuildRoot.Swatches)
                            swatch.ReloadTextures();
                        this.OnPropertyChanged(nameof(Meshes));

                        this.OnPropertyChanged(nameof(PolygonCount));
                        this.OnPropertyChanged(nameof(VertexCount));

                        // Re-raised on the root so views bound to the selected LOD level and
                        // swatch read them again.
                        BuyBuildRoot.OnPropertyChanged(nameof(BuyBuildSims4CustomContent.SelectedLodLevel));
                        BuyBuildRoot.OnPropertyChanged(nameof(BuyBuildSims4CustomContent.SelectedSwatch));
                        if (BuyBuildRoot.SelectedSwatch is BuildTrimSwatchContent trim_swatch)
                        {
                            // Trim swatches are updated from the first renderable mesh of the
                            // first imported mesh, or from null when there is none.
                            trim_swatch.Trim.UpdateFromMesh(import_lod.Meshes.Take(1).SelectMany(x => x.RenderableMeshes).FirstOrDefault());
                        }
                    });
                }
            }
            finally
            {
                Directory.Delete(temp_working_path, true);
            }
        }

        protected virtual void UpdatePosScales()
        {
            // Applies only when the key's group is 0x10000 or above; for each mesh whose material
            // is not a shadow-map shader, every PosScale component is set to 1, so {0.5, 0.5, 0.5}
            // becomes {1, 1, 1}.
            if (this.ModelLOD.Key.Group >= 0x10000)
            {
                foreach (var mesh in this.ModelLOD.Meshes)
                {
                    // A material set contributes the definition of its first entry; otherwise the
                    // mesh's material must itself be a definition.
                    var mesh_material_def = mesh.Material.Resource is MaterialSet def ? def.Entries.Select(x => x.Material.Resource as MaterialDefinition).FirstOrDefault() : mesh.Material.Resource as MaterialDefinition;
                    if (mesh_material_def != null)
                    {
                        if (mesh_material_def.Shader != ShaderType.Shadowmap)
                        {
                            // The values changed live in the mesh's scale-offset definition, not
                            // in the material checked above.
                            if (mesh.ScaleOffsets.Resource is MaterialDefinition scale_def)
                            {
                                var scale_offset = scale_def.Material.Items.FirstOrDefault(x => x.Field == ShaderField.PosScale);
                                if (scale_offset != null)
                                {
                                    var scale_value = scale_offset.FloatValue;
                                    if (scale_value != null)
                                    {
                                        for (int i = 0; i < scale_value.Length; i++)
                                        {
                                            scale_value[i] = 1;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        public override void RefreshTexture()
        {
            // Only object mesh items are refreshed, as in RefreshMesh below.
            foreach (var meshItem in Meshes.OfType<ObjectMeshItem>())
            {
                meshItem.RefreshTexture();
            }
        }

        public override void RefreshMesh()
        {
            foreach (var meshItem in Meshes.OfType<ObjectMeshItem>())
            {
                meshItem.RefreshMesh();
            }
        }

        public override void Dispose()
        {
            base.Dispose();
            // Undoes the constructor's subscription, so language changes no longer reach this
            // disposed item.
            Localization.LanguageChanged -= OnLocalizationOnLanguageChanged;
        }
    }
}
