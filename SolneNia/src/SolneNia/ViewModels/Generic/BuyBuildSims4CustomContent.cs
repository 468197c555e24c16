/*
 * Provides a base view model for buy/build catalog content built from swatches, exposing its
 * models, levels of detail, rigs, bones, tags, thumbnails and material variants to the editor.
 * Models are collected lazily from every swatch's model keys. LOD items are built from those
 * models, and preview LODs and the selected LOD come from that list. Rigs are built from rig/slot
 * key pairs of the selected swatch, and the selected rig follows the selected LOD through
 * ModelIndex, matching rigs to models by position. Adding a swatch clones the catalog resource,
 * its material set entries and textures under a fresh material variant hash. Removing a swatch
 * deletes its variant entries and diffuse textures from the local package.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Windows.Input;
using SolneNia.Core;
using SolneNia.Data;
using SolneNia.Data.IO.Animation;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.BuyBuild.Geometry;
using SolneNia.Data.IO.BuyBuild.Slots;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Core.Geometry;
using SolneNia.Data.IO.Material;
using SolneNia.Data.IO.Package;
using SolneNia.Data.Util;
using SolneNia.Logging;
using SolneNia.Shared;
using SolneNia.Shared.ViewModels;
using SolneNia.Shared.ViewModels.BuildBuy.Objects;
using SolneNia.Shared.ViewModels.Objects;
using SolneNia.ViewModels.BuildBuy;
using SolneNia.ViewModels.BuildBuy.Tags;
using SolneNia.ViewModels.Thumbnails;

namespace SolneNia.ViewModels.Generic
{
    public abstract class BuyBuildSims4CustomContent :
        CatalogSims4CustomContent, IHasStyleCollectionEditor, Shared.ViewModels.IExtraModels,
        IHasExportMeshes, IHasLevelOfDetail, IHasObjectTooltipEditor, IRigContentViewModel
    {
        /// <summary>
        /// Each pair maps a key to a number and feeds the ThumbnailSizes dictionary; BBThumb5 is
        /// not in the default set built there.
        /// </summary>
        public static KeyValuePair<uint, int> BBThumb0 = new(0, 32);
        public static KeyValuePair<uint, int> BBThumb1 = new(1, 64);
        public static KeyValuePair<uint, int> BBThumb2 = new(2, 78);
        public static KeyValuePair<uint, int> BBThumb3 = new(3, 116);
        public static KeyValuePair<uint, int> BBThumb5 = new(5, 180);

        /// <summary>
        /// The concrete catalog resource type, passed to the tag manager and to the cloning code.
        /// </summary>
        private readonly Type type;
        /// <summary>
        /// Read in the constructor through reflection from the static Type field of the given type.
        /// </summary>
        private readonly uint typeId;
        /// <summary>
        /// Caches the prototype lookup as nullable so that null means not yet checked.
        /// </summary>
        private bool? is_ea_prototype;
        private ObservableCollection<BuyBuildLodItem>? lods;
        private ObservableCollection<Model>? models;
        private ObservableCollection<LodItem>? preview_lods;
        private BuyBuildLodItem? selected_lod_level;
        private ObjectRigViewModel? selected_rig;
        private BuyBuildTagsManager? tag_manager;

        /// <summary>
        /// The Type argument must declare a public static field named Type whose value unboxes to
        /// uint, because the constructor reads it with GetValue(null).
        /// </summary>
        protected BuyBuildSims4CustomContent(
            IWindow window, IResourceProvider remoteSource,
            IDBPFPackage localPackage, ulong prototype_id, Type type) :
            base(window, remoteSource, localPackage, prototype_id, type)
        {
            ModelViewClicked = new GenericUserCommand(OnModelViewClicked);
            // The first delegate enables the command only while HasEntitlements is true. The
            // second zeroes both description keys on every BuyBuildSwatchContent swatch and then
            // raises a change for HasEntitlements, so the command's enabled state can refresh.
            ClearEntitlements = new GenericUserCommand
            (
                () =>
                {
                    return HasEntitlements;
                },
                () =>
                {
                    foreach (var swatch in Swatches.OfType<BuyBuildSwatchContent>())
                    {
                        swatch.BuyBuildSwatchResource.Common.GameplayUnlockedDescriptionKey = 0;
                        swatch.BuyBuildSwatchResource.Common.GameplayLockedDescriptionKey = 0;
                    }
                    OnPropertyChanged(nameof(HasEntitlements));
                }
            );
            StyleCollectionEditor = new StyleCollectionEditor(this);
            ObjectTooltipEditor = new ObjectTooltipEditor(this);
            this.type = type;
            typeId = (uint)type.GetField(nameof(Type)).GetValue(null);
        }

        public override bool UsesEAPrototype
        {
            get
            {
                if (is_ea_prototype == null)
                {
                    try
                    {
                        // The result is cached in is_ea_prototype, so the game file table is
                        // queried at most once per instance.
                        is_ea_prototype = AppModel.Instance.GameFileTable.IsGamePrototype(SelectedSwatch.SwatchResource.Key.Type, SelectedSwatch.SwatchResource.PrototypeId);
                    }
                    catch (Exception x)
                    {
                        BRADATOLog.Instance.Log(x);
                        // A failed lookup is logged and cached as false, so later reads do not
                        // retry it.
                        is_ea_prototype = false;
                    }
                }

                return is_ea_prototype.GetValueOrDefault();
            }
        }
        /// <summary>
        /// Only the selected swatch's resource is checked, with a locked key above zero or any
        /// nonzero unlocked key counting. ClearEntitlements, however, zeroes the keys on all
        /// swatches.
        /// </summary>
        public bool HasEntitlements => BuyBuildResource != null && (BuyBuildResource.Common.GameplayLockedDescriptionKey > 0 || BuyBuildResource.Common.GameplayUnlockedDescriptionKey != 0);
        public ICommand ClearEntitlements { get; }
        public IBuyBuildCatalogResource? BuyBuildResource => SelectedSwatch?.SwatchResource as IBuyBuildCatalogResource;
        public BuyBuildTagsManager TagManager
        {
            get
            {
                // Created on first access. The TagChanged handler and InitTagManager run before
                // the swatch is assigned, so subclasses' tag setup is in place when the manager
                // first sees a resource.
                if (tag_manager == null)
                {
                    tag_manager = new BuyBuildTagsManager(Window, typeId, LocalPackage, type);
                    tag_manager.TagChanged += OnTagChanged;
                    InitTagManager(tag_manager);
                    tag_manager.SelectedSwatch = (IBuyBuildCatalogResource?)SelectedSwatch?.SwatchResource;
                }
                return tag_manager;
            }
        }
        public override uint CatalogNameKey => BuyBuildResource?.Common.NameHash ?? 0;
        public override uint CatalogDescKey => BuyBuildResource?.Common.DescriptionHash ?? 0;
        public override bool HasPrice => true;
        public override int Price => BuyBuildResource?.Common?.SimoleonPrice ?? 0;

        public virtual BuyBuildLodItem? SelectedLodLevel
        {
            get
            {
                // Defaults lazily to the first LOD, which comes from the first model's lowest Id.
                selected_lod_level ??= Lods.FirstOrDefault();
                return selected_lod_level;
            }
            set
            {
                // Setting the same item again returns early, so it neither marks the content
                // changed nor raises notifications.
                if (object.Equals(selected_lod_level, value)) return;
                selected_lod_level = value;
                IsChanged = true;
                OnPropertyChanged(nameof(ModelIndex));
                // The change is raised under the full interface name because SelectedLod is
                // implemented explicitly, so listeners bound through the interface are notified.
                OnPropertyChanged("SolneNia.ViewModels.Generic.IHasLevelOfDetail.SelectedLod");
                OnPropertyChanged(nameof(SelectedLodLevel));
                SelectedLodLevel?.RefreshTexture();
                OnPropertyChanged(nameof(ExtraModels));
                // SelectedRig depends on ModelIndex, so it and ExtraModels, which lists the rig's
                // bones, must be refreshed whenever the LOD changes.
                OnPropertyChanged(nameof(SelectedRig));
            }
        }

        /// <summary>
        /// Gives the position of the selected LOD's model key within the selected swatch's model
        /// list. For example, with models [A, B, C] and a selected LOD of model B, the result is 1.
        /// It returns -1 only when there is no LOD; a key that is not found gives 0.
        /// </summary>
        public int ModelIndex
        {
            get
            {
                var level = SelectedLodLevel;
                if (level == null) return -1;
                var swatch = (BuyBuildSwatchContent)SelectedSwatch;
                int index = -1;

                // A swatch that is itself a model resource uses its AllModels order; otherwise the
                // object definition's Model list supplies the order.
                if (swatch.SwatchResource is IBuyBuildModelResource model)
                {
                    var models = model.AllModels().ToList();
                    var current_model = models.FirstOrDefault(x => x.Equals(level.Model.Key));
                    index = models.IndexOf(current_model);
                }
                else if (swatch.HasDefinition)
                {
                    var model_key = swatch.ObjectDefinition.Model.FirstOrDefault(x => x.Equals(level.Model.Key));
                    index = swatch.ObjectDefinition.Model.IndexOf(model_key);
                }

                // Falls back to 0 when the key is missing, so SelectedRig still picks a rig.
                if (index < 0) index = 0;
                return index;
            }
        }

        private bool is_editing_rigs;
        public bool IsEditingRigs
        {
            get => is_editing_rigs;
            set
            {
                if (is_editing_rigs == value) return;
                is_editing_rigs = value;
                IsChanged = true;
                OnPropertyChanged(nameof(IsEditingRigs));
                // Every rig's preview is refreshed, not only the selected one, so all of them
                // reflect the new editing mode.
                foreach (var rig in Rigs)
                {
                    rig.UpdatePreview();
                }
            }
        }

        public virtual IEnumerable<Model>? Models
        {
            get
            {
                if (models == null)
                {
                    models = new ObservableCollection<Model>();
                    // Keys are merged across all swatches and deduplicated. Keys that GlobalSource
                    // cannot resolve to a Model are skipped, so this can hold fewer models than
                    // keys.
                    foreach (var key in Swatches.SelectMany(x => ModelKeys(x)).Distinct())
                    {
                        var model = GlobalSource.Find(key)?.Data<Model>();
                        if (model != null)
                        {
                            models.Add(model);
                        }
                    }
                }
                return models;
            }
        }

        public virtual IEnumerable<BuyBuildLodItem> Lods
        {
            get
            {
                if (lods == null)
                {
                    lods = new ObservableCollection<BuyBuildLodItem>();
                    foreach (var model in Models)
                    {
                        // Each model's LODs are added in ascending Id order, so Lods is grouped by
                        // model and sorted within each model.
                        foreach (var mlod in model.Lods.OrderBy(x => x.Id))
                        {
                            // Uses the LOD resource already attached to the entry if it is a
                            // ModelLOD, otherwise looks it up by key; entries found in neither
                            // place produce no item.
                            var l = mlod.Model.Resource as ModelLOD ?? GlobalSource.Find(mlod.Model.Resource.Key)?.Data<ModelLOD>();
                            if (l != null)
                            {
                                var lod = new BuyBuildLodItem(this, l, mlod, model);
                                lods.Add(lod);
                            }
                        }
                    }
                }
                return lods;
            }
        }

        /// <summary>
        /// True when more than one mesh shares the lowest preview level.
        /// </summary>
        public bool IsMultiMesh => PreviewLods.Count() > 1;

        public IEnumerable<LodItem>? PreviewLods
        {
            get
            {
                if (preview_lods == null)
                {
                    preview_lods = new ObservableCollection<LodItem>();
                    if (Lods.Any())
                    {
                        // Only levels whose upper 16 bits are zero qualify, and the lowest of them
                        // is taken. For example, levels 0x0, 0x1 and 0x10000 give 0, and every LOD
                        // at level 0 is then added, one per model that has it.
                        var lod_level = Lods.Where(x => (x.Level & 0xFFFF0000) == 0).Min(x => x.Level);
                        foreach (var lod in Lods.Where(x => x.Level == lod_level))
                        {
                            preview_lods.Add(lod);
                        }
                    }
                }
                return preview_lods;
            }
        }

        public LodItem? PreviewLod => PreviewLods.FirstOrDefault();

        public BuyBuildSwatchContent? SelectedBuyBuildSwatch => SelectedSwatch as BuyBuildSwatchContent;

        /// <summary>
        /// Footprint and rig presence are checked in the local package only, not in GlobalSource.
        /// </summary>
        public bool HasFootprint => LocalPackage.FindAllByType(FootprintResource.Type).Any();

        public bool HasRig => LocalPackage.FindAllByType(RigResource.Type).Any();

        public bool HasModels => Models?.Any() == true;
        public bool HasMultipleModels => Models?.Count() > 1;

        public IEnumerable<Model>? ModelResource => Models;

        private ICommand? model_view_clicked;
        public ICommand ModelViewClicked { get => model_view_clicked; set => Set(ref model_view_clicked, value); }
        /// <summary>
        /// The hit object is compared with each bone's preview render of the selected rig. Shift
        /// toggles that bone's selection; a plain click makes it the rig's selected bone.
        /// </summary>
        private void OnModelViewClicked(object xevt)
        {
            object? preview_object = Shared.Common.HitTest3DUtility.GetHitPosition(xevt);
            if (preview_object == null) return;
            var bone = SelectedRig?.Bones?.FirstOrDefault(x => x.Preview.Render == preview_object);
            if (bone != null)
            {
                if (Window.Keyboard.IsShiftPressed)
                {
                    bone.IsSelected = !bone.IsSelected;
                }
                else
                {
                    SelectedRig.SelectedBone = bone;
                }
            }
        }

        /// <summary>
        /// Works on the selected swatch's material sets. It removes entries only when at least one
        /// set has two entries with the same key, and returns the total removed across all sets.
        /// </summary>
        public int CleanupVariants()
        {
            var swatch = (BuyBuildSwatchContent)SelectedSwatch;
            var set = GetMaterialSets(swatch).ToArray();
            bool any = set.Any(mtst => mtst.Entries.GroupBy(entry => entry.GetKey()).Any(grp => grp.Count() > 1));
            int count = 0;
            if (any)
            {
                foreach (var mtst in set)
                {
                    int subCount = CleanupVariants(mtst);
                    count += subCount;
                }
                BRADATOLog.Instance.Log(LogLevel.Info, $"Cleaned up {count} duplicate material variants.");
            }
            return count;
        }

        /// <summary>
        /// Keeps the first entry of each key group and removes the rest. For example, keys K1, K1,
        /// K2 remove the second K1 and return 1. Each group is copied with ToArray before entries
        /// are removed from the list.
        /// </summary>
        public static int CleanupVariants(MaterialSet mtst)
        {
            int count = 0;
            foreach (var group in mtst.Entries.GroupBy(entry => entry.GetKey()))
            {
                // Skip the first one because it's supposed to represent the base material.
                foreach (var entry in group.Skip(1).ToArray())
                {
                    mtst.Entries.Remove(entry);
                    count += 1;
                }
            }
            return count;
        }

        protected override ISwatchResource? CreateSwatchData()
        {
            var swatch = (BuyBuildSwatchContent)SelectedSwatch;

            var timestamp = CloneUtils.GetTimestamp(DateTime.Now);
            // A timestamp plus a random number forms the name root used to rename every cloned
            // resource and texture, so repeated clones get distinct names.
            string name_root = $"{timestamp}{new Random().Next()}";

            var resource = CloneUtils.CloneCatalogResource
            (
                type,
                GlobalSource,
                null,
                LocalPackage,
                SelectedSwatch.SwatchResource.Key.Instance,
                name_root,
                Shared.CloneRenumberOption.AddSwatch,
                true,
                null
            );

            // The clone keeps the current swatch's group while taking a new instance from the
            // cloning call.
            resource.Key.Group = swatch.SwatchResource.Key.Group;

            uint materialVariantHash;
            if (swatch.HasDefinition)
            {
                // The copied definition takes the new resource's instance and renamed swatch
                // names. Its MaterialVariant string is then hashed with 32-bit FNV, so the catalog
                // resource and the material entries share that variant id.
                var definition = swatch.ObjectDefinition.Copy();
                definition.Key.Instance = resource.Key.Instance;
                var name_root_ = DefinitionCloneUtils.GetNameRootFromObjectName(swatch.ObjectDefinition.Name, Settings.Default.CreatorName, name_root);
                DefinitionCloneUtils.UpdateObjectSwatchNames(LocalPackage, definition, name_root_, false);

                LocalPackage.Add(definition, DBPFCompressionType.Zlib);

                materialVariantHash = FNV.Hash32(definition.MaterialVariant);
            }
            else
            {
                var hashes = Swatches.OfType<BuyBuildSwatchContent>().Select(x => x.MaterialVariantId).ToHashSet();

                // Without a definition, names set1-materialVariant, set2-materialVariant and so on
                // are hashed until one differs from every existing swatch's variant id. If set1's
                // hash is taken, set2 is tried next.
                int i = 1;
                do
                {
                    materialVariantHash = FNV.Hash32($"set{i++}-materialVariant");
                }
                while (hashes.Contains(materialVariantHash));
            }

            foreach (var set in GetMaterialSets(swatch))
            {
                // Entries of the current swatch's variant are copied under the new variant hash.
                // Their diffuse and masked diffuse textures are then cloned into the local package
                // so the new swatch can be edited independently.
                foreach (var entry in MaterialCloneUtils.CopyMaterialSetEntries(set, swatch.MaterialVariantId, materialVariantHash, name_root))
                {
                    var material_definition = (MaterialDefinition)entry.Material.Resource;

                    if (material_definition.Material.DiffuseMap != null)
                    {
                        material_definition.Material.DiffuseMap.Texture.Key.Set(CloneUtils.CloneResourceKey(material_definition.Material.DiffuseMap.Texture.Key, LocalSource, name_root, true, LocalPackage));

                        if (material_definition.Material.AlphaMap != null)
                        {
                            // The alpha map is pointed at the diffuse key after that key has been
                            // replaced, so it ends up on the cloned texture rather than the
                            // original.
                            material_definition.Material.AlphaMap.Texture.Key.Set(material_definition.Material.DiffuseMap.Texture.Key);
                        }

                        if (material_definition.Material.MaskedUVModeDiffuseMap != null)
                        {
                            material_definition.Material.MaskedUVModeDiffuseMap.Texture.Key.Set(CloneUtils.CloneResourceKey(material_definition.Material.MaskedUVModeDiffuseMap.Texture.Key, LocalSource, name_root, true, LocalPackage));
                        }
                    }
                }
            }

            // Only resources that carry a material variant receive the new hash; other types are
            // returned without one.
            if (resource is IBuyBuildCatalogVariantResource catalog_resource)
            {
                catalog_resource.MaterialVariant = materialVariantHash;
            }

            return resource;
        }

        public override CatalogThumbnailManager CreateThumbnailManager()
        {
            return new BuyBuildThumbnailManager
            (
                this,
                ThumbnailGroupStrategy,
                ThumbnailInstanceStrategy,
                ThumbnailSizes
            );
        }

        private ObjectTooltipEditor? object_tooltip_editor;
        public ObjectTooltipEditor ObjectTooltipEditor { get => object_tooltip_editor; set => Set(ref object_tooltip_editor, value); }

        private StyleCollectionEditor? style_collection_editor;
        public StyleCollectionEditor StyleCollectionEditor { get => style_collection_editor; set => Set(ref style_collection_editor, value); }

        public virtual ThumbnailGroupStrategy ThumbnailGroupStrategy => ThumbnailGroupStrategy.InstanceLeft8;

        /// <summary>
        /// A new dictionary is built on every read from the four default pairs; subclasses can
        /// override this to change the set.
        /// </summary>
        public virtual IDictionary<uint, int> ThumbnailSizes => new Dictionary<uint, int>(new[] { BBThumb0, BBThumb1, BBThumb2, BBThumb3 });

        public virtual ThumbnailInstanceStrategy ThumbnailInstanceStrategy => ThumbnailInstanceStrategy.Default;

        /// <summary>
        /// True for zero rigs as well as for several.
        /// </summary>
        public bool IsMultiRig => Rigs.Count != 1;

        private ObservableCollection<ObjectRigViewModel>? _rigs;
        public ObservableCollection<ObjectRigViewModel> Rigs
        {
            get
            {
                if (_rigs == null)
                {
                    var slots = GetRigSlots().ToArray();
                    // Rig/slot pairs whose rig key GlobalSource cannot find are dropped. Each view
                    // model gets the instance ids of the rig key and the slot key.
                    _rigs = new ObservableCollection<ObjectRigViewModel>(slots.Where(x => GlobalSource.Find(x.Item1) != null).Select(x => new ObjectRigViewModel(this, x.Item1.Instance, x.Item2.Instance)));
                }
                return _rigs;
            }
        }

        public ObjectRigViewModel? SelectedRig
        {
            get
            {
                // With no rigs the result is null before anything is cached.
                if (!Rigs.Any()) return null;

                selected_rig ??= Rigs.FirstOrDefault();

                if (SelectedSwatch == null) return null;

                // When LODs exist, the rig at ModelIndex is chosen, falling back to the first. For
                // example, with two rigs and ModelIndex 3, ElementAtOrDefault gives null and the
                // first rig is used.
                if (Lods.Any())
                {
                    selected_rig = Rigs.ElementAtOrDefault(ModelIndex) ?? Rigs.FirstOrDefault();
                }

                return selected_rig;
            }
        }

        IEnumerable<ILevelOfDetail>? IHasLevelOfDetail.Lods => Lods;
        ILevelOfDetail? IHasLevelOfDetail.SelectedLod { get => SelectedLodLevel; set => SelectedLodLevel = value as BuyBuildLodItem; }
        /// <summary>
        /// Flattens the export meshes of every LOD of every model, not just the selected one.
        /// </summary>
        public IEnumerable<IExportMesh> ExportMeshes => Lods.OfType<BuyBuildLodItem>().SelectMany(x => x.ExportMeshes);

        public virtual IEnumerable<object>? ExtraModels
        {
            get
            {
                // Yields the preview render of each bone in the selected rig, lazily on each
                // enumeration.
                if (SelectedRig is ObjectRigViewModel model)
                {
                    foreach (var bone in model.Bones ?? Enumerable.Empty<ObjectBoneViewModel>())
                    {
                        yield return bone.Preview.Render;
                    }
                }
            }
        }

        protected override void OnSwatchesCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            base.OnSwatchesCollectionChanged(sender, e);
            // Runs after every add, remove or move in the swatch collection, so the flag always
            // follows the current first swatch.
            FixSwatchOrder();
        }

        public void FixSwatchOrder()
        {
            bool first = true;
            foreach (var swatch in this.Swatches)
            {
                if (swatch.SwatchResource is IBuyBuildCatalogResource catalog_resource)
                {
                    // Set HideFromStore flag on the first swatch only and clear it on the others as a bandaid fix for out-of-order object swatches.

                    if (first && (IsStandalone || IsOverride))
                    {
                        catalog_resource.Common.DevCategoryFlags |= DevCategoryFlags.HideFromStore;
                        first = false;
                    }
                    else
                    {
                        catalog_resource.Common.DevCategoryFlags &= ~DevCategoryFlags.HideFromStore;
                    }
                }
            }
        }

        /// <summary>
        /// Empty hook that subclasses override to react to tag edits; it is subscribed when
        /// TagManager is created and unsubscribed in Dispose.
        /// </summary>
        protected virtual void OnTagChanged(object sender, UpdateCatalogEventArgs e)
        {

        }
        /// <summary>
        /// Called once from the TagManager getter; overrides can replace or extend the default
        /// color and miscellaneous tags.
        /// </summary>
        protected virtual void InitTagManager(BuyBuildTagsManager tag_manager)
        {
            tag_manager.AddColors();
            tag_manager.AddMiscTags();
        }

        public override void OnSelectedSwatchChanged()
        {
            base.OnSelectedSwatchChanged();
            OnPropertyChanged(nameof(SelectedBuyBuildSwatch));
            // Reading TagManager creates it if needed, and its selected resource is then updated
            // to the new swatch.
            if (TagManager != null && SelectedSwatch != null)
            {
                TagManager.SelectedSwatch = (IBuyBuildCatalogResource?)SelectedSwatch?.SwatchResource;
            }
        }

        /// <summary>
        /// By default only swatches that are themselves model resources supply keys; all others
        /// contribute none to Models or GetMaterialSets.
        /// </summary>
        public virtual IEnumerable<IResourceKey> ModelKeys(Sims4SwatchContent swatch)
        {
            if (swatch.SwatchResource is IBuyBuildModelResource model)
            {
                return model.AllModels();
            }

            return Enumerable.Empty<IResourceKey>();
        }

        public override void Dispose()
        {
            base.Dispose();
            selected_rig = null;
            // Rigs and LODs are disposed from a snapshot and their collections cleared; the
            // handler is detached from the tag manager before it is disposed and dropped.
            if (_rigs != null)
            {
                foreach (var rig in _rigs.ToArray())
                {
                    rig.Dispose();
                }
                _rigs.Clear();
            }
            if (lods != null)
            {
                foreach (var lod in lods.ToArray())
                {
                    lod.Dispose();
                }
                lods.Clear();
            }
            if (tag_manager != null)
            {
                tag_manager.TagChanged -= OnTagChanged;
                tag_manager.Dispose();
                tag_manager = null;
            }
            if (StyleCollectionEditor != null)
            {
                StyleCollectionEditor?.Dispose();
                StyleCollectionEditor = null;
            }
        }

        /// <summary>
        /// Forces the Model Bounds to be recomputed.
        /// </summary>
        public virtual void RecalculateBounds()
        {
            // For each model, bounds are recomputed from its first LOD in Lods. Models with no LOD
            // item keep their bounds, and their cutout and mirror data stay untouched.
            foreach (var model in this.Models)
            {
                var lod = this.Lods.FirstOrDefault(x => object.Equals(x.Model, model));
                if (lod != null)
                {
                    model.Bounds = lod.ModelLOD.CalculateBounds();

                    // Update CUTS, too.
                    foreach (var cuts in LocalSource.FindAllByType(CutoutInfoTableResource.Type).Select(x => x.Data<CutoutInfoTableResource>()).ToArray())
                    {
                        if (cuts != null)
                        {
                            // Cutout tables in the local source take the same bounds for every
                            // entry whose ModelId equals the model's instance.
                            foreach (var entry in cuts.Entries.Where(x => x.ModelId == model.Key.Instance))
                            {
                                entry.Bounds = model.Bounds;
                            }
                        }
                    }

                    // Mirror Planes
                    foreach (var x in Lods.Where(x => x.Model == model).ToArray())
                    {
                        // Mirror planes are updated on the meshes of every LOD of this model, not
                        // only the one used for bounds.
                        foreach (ObjectMeshItem y in x.Meshes.Cast<ObjectMeshItem>())
                        {
                            y.Mesh.UpdateMirrorPlane();
                        }
                    }
                }
            }
        }

        public override void UpdatePreview()
        {
            base.UpdatePreview();
            if (SelectedSwatch != null)
            {
                // The LOD texture is refreshed only when a swatch is selected.
                SelectedLodLevel?.RefreshTexture();
            }
        }

        protected virtual IEnumerable<(IResourceKey, IResourceKey)> GetRigSlots()
        {
            var bb = SelectedBuyBuildSwatch;
            // With an object definition, its Rig and Slot lists are paired by position, and Zip
            // stops at the shorter list.
            if (bb.HasDefinition)
            {
                var definition = bb.ObjectDefinition;
                return definition.Rig.OfType<IResourceKey>().Zip(definition.Slot, (r, s) => (r, (IResourceKey)s));
            }
            else if (bb.SwatchResource is IBuyBuildSlotResource slots)
            {
                // Each distinct slot key is paired with the same key converted by OfType to the
                // rig type.
                return slots.AllSlots().Distinct().Select(s => (Rigs: s.OfType(RigResource.Type), Slots: s)).Select(a => ((IResourceKey)a.Rigs, a.Slots));
            }
            else if (bb.SwatchResource is IBuyBuildModelResource resource)
            {
                // Each distinct model key yields a rig key and a slot key derived from it with
                // OfType.
                return resource.AllModels().Distinct()
                    .Select(m => (m, r: m.OfType(RigResource.Type)))
                    .Select(a => (a, s: a.m.OfType(SlotResource.Type)))
                    .Select(a => ((IResourceKey)a.a.r, (IResourceKey)a.s));
            }
            else
            {
                return Enumerable.Empty<(IResourceKey, IResourceKey)>();
            }
        }

        protected override void RemoveSwatchData()
        {
            base.RemoveSwatchData();

            var swatch = SelectedSwatch as BuyBuildSwatchContent;

            // Diffuse textures of the selected swatch's materials are removed from the local
            // package after the base removal runs.
            foreach (var mat in swatch.MaterialDefinitions)
            {
                var diffuse = mat.Material.DiffuseMap;
                if (diffuse != null)
                {
                    LocalPackage.Remove((PackedResource)diffuse.Value);
                }
            }

            var sets = GetMaterialSets(swatch);
            foreach (var set in sets)
            {
                // Every entry of the swatch's material variant is dropped from each of its
                // material sets.
                set.Entries.RemoveAll(x => x.VariantId == swatch.MaterialVariantId);
            }
        }

        protected virtual IEnumerable<MaterialSet> GetMaterialSets(BuyBuildSwatchContent swatch)
        {
            // Gathers sets from each model key through MaterialSetsFromModel, then appends the
            // swatch's trim materials; cleanup, cloning and removal all operate on this list.
            var sets = ModelKeys(swatch).SelectMany(MaterialSetsFromModel).ToList();
            sets.AddRange(swatch.TrimMaterials);
            return sets;
        }

        public override Sims4SwatchContent CreateSwatch(ISwatchResource resource)
        {
            // Every swatch is wrapped as BuyBuildSwatchContent, which is the type other members
            // cast SelectedSwatch to.
            return new BuyBuildSwatchContent(this, resource);
        }
    }
}
