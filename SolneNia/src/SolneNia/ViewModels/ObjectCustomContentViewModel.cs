/*
 * Object editing view model for build/buy content, plus static routines that add and remove object
 * swatches in a package. The view model connects a tuning editor, footprint commands and tag
 * editing to the selected swatch, and routes swatch creation and removal to AddObjectSwatch and
 * DeleteObjectSwatch. AddObjectSwatch copies the catalog and definition resources to a new
 * instance and gives the copy a fresh material variant name. For each mesh it makes sure the
 * material set has entries for variant 0, the base variant and the new variant, and clones
 * textures for the new variant. DeleteObjectSwatch removes everything with a swatch's instance,
 * its material set entries and textures no other variant uses, then RelinkFakeObjectSwatch refills
 * variant 0 textures.
 */
#region

using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using SolneNia.Core;
using SolneNia.Data;
using SolneNia.Data.IO;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.BuyBuild.Geometry;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Core.Geometry;
using SolneNia.Data.IO.Images;
using SolneNia.Data.IO.Material;
using SolneNia.Data.IO.Package;
using SolneNia.Data.IO.Tags;
using SolneNia.Data.Util;
using SolneNia.Shared;
using SolneNia.Shared.ViewModels.BuildBuy.Objects;
using SolneNia.Shared.ViewModels.BuildBuy.Objects.Addons;
using SolneNia.ViewModels.BuildBuy.Tags;
using SolneNia.ViewModels.Generic;
using Serilog;
using SolneNia.Resources;
using Color = System.Windows.Media.Color;
using DSTImageResource = SolneNia.Data.IO.Images.DSTImageResource;
using MaterialSet = SolneNia.Data.IO.Material.MaterialSet;
using static SolneNia.Shared.AppModel;

#endregion

namespace SolneNia.ViewModels
{
    /// <summary>
    /// Each swatch of this content is an ObjectSwatchItem wrapping an ObjectCatalogResource, and
    /// the casts below rely on that.
    /// </summary>
    public class ObjectCustomContentViewModel : BuyBuildSims4CustomContent<ObjectCatalogResource>, IHasSwatchTuningEditor
    {
        // Shaders ShaderType.Variant_1, ShaderType.Variant_3 and ShaderType.Map_1 have AlphaMap
        // like ShaderType.ShadowAttenuation, ShaderType.ShadowDecal and ShaderType.Shadowmap which are rarely used as regular material (but used for sp14_shadow textures)
        // however AlphaMap seem to be unused in indexing format most of the time even for sp14_shadow
        private static readonly ShaderType[] UnswatchableShaders = new[]
        {
            ShaderType.Dropshadow, ShaderType.SimDropShadow, ShaderType.ShadowAttenuation,
            ShaderType.ShadowDecal, ShaderType.Shadowmap, ShaderType.Shadowmapmerged, ShaderType.Occluder
        };

        /// <summary>
        /// Both command fields are created on first access to their property and then reused.
        /// </summary>
        private ICommand auto_footprint_command;
        private ICommand delete_command;
        private ObjectTuningEditor tuning_editor;

        /// <summary>
        /// A content item always starts with the umbrella addon and a tuning editor.
        /// </summary>
        public ObjectCustomContentViewModel(IWindow window, IResourceProvider globalFiles,
            IDBPFPackage localPackage, ulong prototype_id) : base(window, globalFiles, localPackage, prototype_id)
        {
            Addons.Add(new UmbrellaAddon(this));
            // Going through the setter, this assignment also sets IsChanged, because the field is
            // still null and never equals the new editor.
            TuningEditor = new ObjectTuningEditor(this);
        }

        #region IHasSwatchTuningEditor Members

        /// <summary>
        /// Raises two notifications, one on the interface-qualified name and one on the plain name,
        /// so bindings using either path refresh.
        /// </summary>
        public ObjectTuningEditor TuningEditor
        {
            get { return tuning_editor; }
            set
            {
                if (object.Equals(tuning_editor, value)) return;
                tuning_editor = value;
                IsChanged = true;
                OnPropertyChanged(nameof(IHasSwatchTuningEditor) + "." + nameof(TuningEditor));
                OnPropertyChanged(nameof(TuningEditor));
            }
        }

        ISwatchTuningEditor IHasSwatchTuningEditor.TuningEditor
        {
            get { return TuningEditor; }
        }


        public ObjectSwatchItem SelectedObjectSwatch
        {
            // The "as" cast yields null when the selected swatch is not an ObjectSwatchItem,
            // rather than throwing.
            get { return SelectedSwatch as ObjectSwatchItem; }
            set
            {
                if (object.Equals(SelectedObjectSwatch, value)) return;
                SelectedSwatch = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public override ThumbnailInstanceStrategy ThumbnailInstanceStrategy
        {
            get { return ThumbnailInstanceStrategy.Object; }
        }

        public bool AutoFootprintHeight
        {
            // Stored in the application-wide settings, so every editor instance shares the value
            // and a change is saved at once.
            get { return Settings.Default.AutoFootprintHeight; }
            set
            {
                if (AutoFootprintHeight == value) return;
                var appSettings = Settings.Default;
                if (appSettings.AutoFootprintHeight != value)
                {
                    appSettings.AutoFootprintHeight = value;
                    appSettings.Save();
                }

                IsChanged = true;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Picks the footprint at the position given by ModelIndex from the definition's footprint
        /// list and looks it up only in the local package. For example, ModelIndex 1 on a
        /// definition with one footprint key gives null through ElementAtOrDefault.
        /// </summary>
        public FootprintResource CurrentFootprint
        {
            get
            {
                // Unlike SelectedObjectSwatch this is a hard cast and throws if the selection is
                // another swatch type.
                var swatch = (ObjectSwatchItem)SelectedSwatch;
                if (swatch == null) return null;
                var def = swatch.ObjectDefinition;
                if (def == null) return null;
                var footprintsIndex = ModelIndex;
                var footprintKey = def.Footprint.ElementAtOrDefault(footprintsIndex);
                if (footprintKey == null) return null;
                var footprint = LocalSource.Find(footprintKey);
                return footprint?.Data<FootprintResource>();
            }
        }

        public ICommand AutoFootprint
        {
            get
            {
                if (auto_footprint_command != null) return auto_footprint_command;

                // The command can run only while a current footprint resolves. It fits the
                // footprint to the combined bounds of the selected LOD's meshes.
                return auto_footprint_command = new GenericUserCommand(
                    () => CurrentFootprint != null,
                    () =>
                    {
                        var lod = SelectedLodLevel;
                        var bbox = new BoundingBox();
                        // The box is reset through Init before any mesh bounds are added to it.
                        bbox.Init();
                        // The shader-name test lowercases the name first, so any casing of
                        // "shadow" is excluded.
                        foreach (ObjectMeshItem mesh in lod.Meshes)
                        {
                            if (mesh.Mesh.ShaderName().ToString().ToLower().Contains("shadow")) continue; // ignore shadows
                            bbox.Add(mesh.Mesh.Bounds);
                        }

                        // CurrentFootprint is looked up again here rather than reusing the value
                        // from the check.
                        CurrentFootprint.AutoFooty(GlobalSource, bbox);
                        Window.Alert(Strings.editor_footprint_adjust_complete);
                    });
            }
        }

        public string NameReadOnly
        {
            get { return Name; }
        }

        public string DescriptionReadOnly
        {
            get { return Description; }
        }

        public ICommand DeleteCommand
        {
            get
            {
                // Only acts while rigs are being edited; the command parameter is passed on to the
                // selected rig's delete-bone command, and otherwise nothing happens.
                return delete_command ?? (delete_command = new GenericUserCommand(x =>
                {
                    if (IsEditingRigs)
                    {
                        SelectedRig.DeleteBoneCommand.Execute(x);
                    }
                }));
            }
        }

        #endregion

        public override void OnSelectedSwatchChanged()
        {
            // Also signals the typed alias so views bound to SelectedObjectSwatch follow a
            // selection change made through the base property.
            base.OnSelectedSwatchChanged();
            OnPropertyChanged(nameof(SelectedObjectSwatch));
        }

        public override Sims4SwatchContent CreateSwatch(ISwatchResource resource)
        {
            return new ObjectSwatchItem((ObjectCatalogResource)resource, this);
        }

        public override IEnumerable<IResourceKey> ModelKeys(Sims4SwatchContent sr)
        {
            return ((ObjectSwatchItem)sr).ObjectDefinition.Model;
        }

        /// <summary>
        /// AddObjectSwatch gives the new catalog and definition the same instance, so the catalog
        /// is read back from the local source by the definition's group and instance.
        /// </summary>
        protected override ISwatchResource CreateSwatchData()
        {
            var creator = Settings.Default.CreatorName;
            var buyObjectDefinition = AddObjectSwatch(GlobalSource, LocalPackage, SelectedSwatch.SwatchResource.Key.Instance, creator);
            return LocalSource.Find(ObjectCatalogResource.Type, buyObjectDefinition.Key.Group, buyObjectDefinition.Key.Instance).Data<ObjectCatalogResource>();
        }

        protected override void RemoveSwatchData()
        {
            // Removes the currently selected swatch's resources and material variant from the
            // local package.
            DeleteObjectSwatch(LocalPackage, SelectedSwatch.SwatchResource.Key.Instance);
        }

        public override void Dispose()
        {
            // The base class is disposed first, then each editor is disposed and cleared. Clearing
            // TuningEditor goes through its setter, which marks the content changed.
            base.Dispose();
            TuningEditor?.Dispose();
            TuningEditor = null;
            ObjectTooltipEditor?.Dispose();
            ObjectTooltipEditor = null;
        }

        public override void RecalculateBounds()
        {
            base.RecalculateBounds();

            // The current footprint is looked up again for every model, and its height is adjusted
            // once per model in Models.
            if (AutoFootprintHeight)
            {
                foreach (Model model in Models)
                {
                    var footprint = CurrentFootprint;
                    footprint?.AdjustHeight(GlobalSource, model);
                }
            }
        }

        protected override void InitTagManager(BuyBuildTagsManager tag_manager)
        {
            // Registers the tag groups offered for object content.
            tag_manager.AddColors();
            tag_manager.AddBuyCatComfort();
            tag_manager.AddBuyCatSurfaces();
            tag_manager.AddBuyCatStorage();
            tag_manager.AddBuyCatEntertainment();
            tag_manager.AddBuyCatElectronics();
            tag_manager.AddBuyCatPlumbing();
            tag_manager.AddBuyCatAppliances();
            tag_manager.AddBuyCatLights();
            tag_manager.AddBuyCatDeco();
            tag_manager.AddBuyCatRoom();
            tag_manager.AddBuyCatBuild();
            tag_manager.AddBuyCatSkill();
            tag_manager.AddBuyCatVenue();
            tag_manager.AddBuyCatCommunitySpace();
            tag_manager.AddGameplayEffects();
            tag_manager.AddOTGObjects();
            tag_manager.AddWaterObjects();
            tag_manager.AddCollections();
            tag_manager.AddLotReq();
            tag_manager.AddWaterBuild();
            tag_manager.AddWaterBuy();
            tag_manager.AddMiscTags();
        }

        /// <summary>
        /// Mirrors tag choices into the category flags under swatch.Unused2. A flag is written only
        /// when the editor's tag list contains the matching catch-all tag, and the value is whether
        /// any tag in that category is checked.
        /// </summary>
        protected override void OnTagChanged(object sender, UpdateCatalogEventArgs e)
        {
            base.OnTagChanged(sender, e);
            var tagEditor = (TagEditorCategory)sender;
            var swatch = (ObjectCatalogResource)e.SwatchResource;
            switch (tagEditor.Category)
            {
                case TagCategory.Build:
                {
                    var value = tagEditor.Tags.Any(x => x.IsChecked);
                    swatch.Unused2.Build = value;
                    break;
                }
                case TagCategory.BuyCatPA:
                {
                    // For example, a list holding both MiscAppliance and MiscPlumbing with any
                    // single tag checked sets both Appliances and Plumbing to true.
                    var hasAppliance = tagEditor.Tags.Any(x => x.Value == TagValue.BuyCatPA_MiscAppliance);
                    var hasPlumbing = tagEditor.Tags.Any(x => x.Value == TagValue.BuyCatPA_MiscPlumbing);
                    var checkValue = tagEditor.Tags.Any(x => x.IsChecked);
                    if (hasAppliance) 
                        swatch.Unused2.Appliances = checkValue;
                    if (hasPlumbing)
                        swatch.Unused2.Plumbing = checkValue;
                    break;
                }
                case TagCategory.BuyCatLD:
                {
                    var hasLights = tagEditor.Tags.Any(x => x.Value == TagValue.BuyCatLD_MiscLight);
                    var hasDecorative = tagEditor.Tags.Any(x => x.Value == TagValue.BuyCatLD_MiscDecoration);
                    var checkValue = tagEditor.Tags.Any(x => x.IsChecked);
                    if (hasLights) 
                        swatch.Unused2.Lights = checkValue;
                    // Rugs is set only here, and only when the Rug tag itself is checked, while
                    // Decorative follows any checked tag.
                    if (hasDecorative)
                    {
                        swatch.Unused2.Decorative = checkValue;
                        swatch.Unused2.Rugs = tagEditor.Tags.Any(x => x.Value == TagValue.BuyCatLD_Rug && x.IsChecked);
                    }
                    break;
                }
                case TagCategory.BuyCatEE:
                {
                    var hasElectronics = tagEditor.Tags.Any(x => x.Value == TagValue.BuyCatEE_MiscElectronics);
                    var hasEntertainment = tagEditor.Tags.Any(x => x.Value == TagValue.BuyCatEE_MiscEntertainment);
                    var checkValue = tagEditor.Tags.Any(x => x.IsChecked);
                    if (hasElectronics) 
                        swatch.Unused2.Electronics = checkValue;
                    if (hasEntertainment)
                        swatch.Unused2.Entertainment = checkValue;
                    break;
                }
                case TagCategory.BuyCatSS:
                {
                    var hasSurfaces = tagEditor.Tags.Any(x => x.Value == TagValue.BuyCatSS_MiscSurface);
                    var hasStorage = tagEditor.Tags.Any(x => x.Value == TagValue.BuyCatSS_MiscStorage);
                    var hasBed = tagEditor.Tags.Any(x => x.Value == TagValue.BuyCatSS_Bed);
                    var checkValue = tagEditor.Tags.Any(x => x.IsChecked);
                    if (hasSurfaces) 
                        swatch.Unused2.Surfaces = checkValue;
                    if (hasStorage)
                        swatch.Unused2.Storage = checkValue;
                    // A list containing the bed tag drives the Comfort flag.
                    if (hasBed)
                        swatch.Unused2.Comfort = checkValue;
                    break;
                }
            }
        }

        /// <summary>
        /// Collects the variant ids from every material set in the non-shadow LODs of the
        /// definition's models. It then sets MaterialVariant to the first name
        /// "set1-MaterialVariant", "set2-MaterialVariant", and so on whose 32-bit FNV hash is not
        /// already among them. For example, if the hashes of set1 and set2 are present, the result
        /// is "set3-MaterialVariant".
        /// </summary>
        private static void GetNextVariant(ObjectDefinitionResource d, IResourceProvider p)
        {
            // get variants
            var ids = new HashSet<uint>();
            foreach (var key in d.Model)
            {
                var model = p.Find(key).Data<Model>();
                foreach (var _lod in model.Lods.Where(x => !x.IsShadowLOD))
                {
                    // A delayed LOD link holds only a key, so the LOD is fetched from the
                    // provider; otherwise the linked resource is used directly.
                    var lod = _lod.Model.AccessLevel == LinkAccessLevel.Delayed ? p.Find(_lod.Model.Resource.Key).Data<ModelLOD>() : (ModelLOD)_lod.Model.Resource;
                    foreach (var pair in lod.Meshes)
                    {
                        var mtst = pair.Material.Resource as MaterialSet;
                        // Meshes with a single material definition have no variant ids to collect.
                        if (mtst == null) continue;
                        foreach (var entry in mtst.Entries)
                        {
                            ids.Add(entry.VariantId);
                        }
                    }
                }
            }

            var t = 0;
            string maybeSetName = null;
            do
                maybeSetName = $"set{t += 1}-MaterialVariant";
            while (maybeSetName == null || ids.Contains(FNV.Hash32(maybeSetName)));
            d.MaterialVariant = maybeSetName;
        }

        /// <summary>
        /// Clones an object swatch inside the package, giving catalog and definition a new instance
        /// and material variant, and returns the cloned definition. The random number plus
        /// timestamp in "swatch" salts every hash and clone made here, so repeated calls produce
        /// distinct keys.
        /// </summary>
        public static ObjectDefinitionResource AddObjectSwatch(IResourceProvider resourceProvider, IDBPFPackage result, ulong instance, string creator, bool lowInstance = true)
        {
            // isFake is true when the game files already hold a catalog resource with this
            // instance.
            var isFake = SolneNia.Shared.AppModel.Instance.GameFiles.Find(ObjectCatalogResource.Type, instance) != null;
            // The lowInstance argument is replaced here: it becomes true only when isFake is false
            // and the upper 32 bits of the instance are zero, e.g. 0x0000000012345678 not found in
            // the game files.
            lowInstance = !isFake && (instance & 0xFFFFFFFF00000000UL) == 0UL; // always low instances
            var timestamp = CloneUtils.GetTimestamp(DateTime.Now);
            var random = new Random().Next(int.MaxValue);
            var swatch = $"{random}{timestamp}";

            var package = new PackageResourceProvider(result);
            // Both originals are read from the package being edited, not from the global provider.
            var defOrig = package.Find(ObjectCatalogResource.Type, instance).Data<ObjectCatalogResource>();
            var buyDefOrig = package.Find(ObjectDefinitionResource.Type, instance).Data<ObjectDefinitionResource>();

            // An empty variant name on the original is filled in, so hashing the base variant
            // below always has a name to work from.
            if (string.IsNullOrEmpty(buyDefOrig.MaterialVariant))
                buyDefOrig.MaterialVariant = "set1-MaterialVariant";

            // The new instance is one past the highest definition instance in the package. Max
            // throws when the package holds no definitions.
            var newCatInstance = package.FindAll(ObjectDefinitionResource.Type)
                .Max(x => x.Instance) + 1;
            // For isFake instances a result that fits in 32 bits is replaced by a 64-bit hash of
            // the salt.
            if (isFake && (newCatInstance & 0xFFFFFFFF_00000000) == 0)
            {
                newCatInstance = FNV.Hash64(swatch + "NEW_OBJECT_INSTANCE_FOR_OVERRIDE");
            }

            // Captured before GetNextVariant renames the clone's variant, so it keeps the original
            // set name.
            var baseVariant = buyDefOrig.MaterialVariant;
            var defCloned = defOrig.Copy();
            var buyDefCloned = buyDefOrig.Copy();
            defCloned.Key.Instance = newCatInstance;
            buyDefCloned.Key.Instance = newCatInstance;
            // The clone starts with no variant thumbnail.
            defCloned.VariantThumbnailInstance = 0;
            // Keeps the name up to its last underscore, e.g. "chair_01" becomes "chair". A name
            // with no underscore is kept whole.
            var name = buyDefCloned.Name.Contains('_') ? buyDefCloned.Name.Substring(0, buyDefCloned.Name.LastIndexOf("_", StringComparison.OrdinalIgnoreCase)) : buyDefCloned.Name;
            // Reads the trimmed name, so clones of one object share a common base name.
            DefinitionCloneUtils.UpdateObjectSwatchNames(result, buyDefCloned, name, false);

            // Gives the cloned definition a variant name not used by any material set of its
            // models.
            GetNextVariant(buyDefCloned, package);

            foreach (var key in buyDefCloned.Model)
            {
                var model = package.Find(key).Data<Model>();
                foreach (var _lod in model.Lods.Where(x => !x.IsShadowLOD)) // model lod may be delayed, so refetching the value again
                {
                    var lod = _lod.Model.AccessLevel == LinkAccessLevel.Delayed ? package.Find(_lod.Model.Resource.Key).Data<ModelLOD>() : (ModelLOD)_lod.Model.Resource;
                    foreach (var pair in lod.Meshes)
                    {
                        // clone material
                        var mtst = pair.Material.Resource as MaterialSet;
                        // A mesh with a plain material definition is wrapped in a new material set
                        // so it can hold per-variant entries. Materials using a shader in
                        // UnswatchableShaders are skipped.
                        if (mtst == null)
                        {
                            var matd = pair.Material.Resource as MaterialDefinition;
                            if (matd == null || UnswatchableShaders.Contains(matd.Shader)) continue; // ignore non material

                            // The new set takes the instance of the definition it replaces.
                            mtst = new MaterialSet
                            {
                                Entries = new List<MaterialSetEntry>(),
                                Key =
                                {
                                    Instance = matd.Key.Instance,
                                }
                            };

                            // Each cloned material gets its key instance and material name
                            // rehashed with the salt, so its keys differ from the original's.
                            var cloned = matd.Copy();
                            mtst.NameHash = FNV.Hash32(
                                $"{cloned.MaterialName:X8}" +
                                $"_SET_" +
                                $"{swatch}");
                            cloned.Key.Instance = FNV.Hash64($"{cloned.Key.Instance:X16}" +
                                                             $"{swatch}");
                            cloned.MaterialName = FNV.Hash32($"{cloned.MaterialName:X8}" +
                                                             $"{swatch}");
                            // default variant 0
                            var en1 = new MaterialSetEntry
                            {
                                VariantId = 0,
                                Material = new ResourceLink
                                {
                                    AccessLevel = LinkAccessLevel.Private,
                                    Resource = cloned
                                }
                            };
                            mtst.Entries.Add(en1);

                            // preset variant
                            var cloned2 = cloned.Copy();
                            cloned2.Key.Instance = FNV.Hash64($"{cloned2.Key.Instance:X16}" +
                                                              $"{swatch}");
                            cloned2.MaterialName = FNV.Hash32($"{cloned2.MaterialName:X8}" +
                                                              $"{swatch}");
                            var en2 = new MaterialSetEntry
                            {
                                VariantId = FNV.Hash32(buyDefOrig.MaterialVariant),
                                Material = new ResourceLink
                                {
                                    AccessLevel = LinkAccessLevel.Private,
                                    Resource = cloned2
                                }
                            };
                            mtst.Entries.Add(en2);

                            // The mesh now points to the new set instead of the single definition.
                            pair.Material.Resource = mtst;
                        }

                        // If the new variant name still hashes like the original's, a new name is
                        // chosen before entries are copied to it.
                        if (FNV.Hash32(buyDefOrig.MaterialVariant) == FNV.Hash32(buyDefCloned.MaterialVariant))
                        {
                            GetNextVariant(buyDefCloned, package);
                        }

                        // clone the least priority one to variant based on nameHash of object swatch
                        var leastVariant = mtst.Entries.Min(x => x.VariantId);
                        if (!mtst.Entries.Where(x => x.VariantId == FNV.Hash32(baseVariant)).ToArray().Any())
                        {
                            MaterialCloneUtils.CopyMaterialSetEntries(mtst, leastVariant, FNV.Hash32(baseVariant), swatch);
                        }

                        // clone the least priority one to variant 0
                        leastVariant = mtst.Entries.Min(x => x.VariantId);
                        if (leastVariant != 0)
                        {
                            MaterialCloneUtils.CopyMaterialSetEntries(mtst, leastVariant, 0, swatch);
                        }

                        // clone default one to new generated variant
                        if (!mtst.Entries.Any(x => x.VariantId == FNV.Hash32(buyDefCloned.MaterialVariant)))
                        {
                            var list = MaterialCloneUtils.CopyMaterialSetEntries(mtst, baseVariant, buyDefCloned.MaterialVariant, swatch);
                            foreach (var x in list)
                            {
                                var md = (MaterialDefinition)x.Material.Resource;
                                if (md.Material.DiffuseMap != null)
                                {
                                    // The diffuse texture key is replaced with the key of a cloned
                                    // texture in the result package.
                                    md.Material.DiffuseMap.Texture.Key.Set(CloneUtils.CloneResourceKey(md.Material.DiffuseMap.Texture.Key, resourceProvider, swatch, true,
                                        result, false, false,
                                        null)); // detect every time because texture can be shared
                                    // The alpha map is pointed at the same cloned key as the
                                    // diffuse map.
                                    if (md.Material.AlphaMap != null)
                                        md.Material.AlphaMap.Texture.Key.Set(md.Material.DiffuseMap.Texture.Key);

                                    // A colour-blended terrain resource refers to further
                                    // textures, and each of those is cloned as well. This happens
                                    // only if the resource is present in the result package.
                                    if (md.Material.DiffuseMap.Texture.Key.Type == ColorBlendedTerrainResource.Type)
                                    {
                                        var resPtr = result.FindKey(md.Material.DiffuseMap.Texture.Key);
                                        if (resPtr != null)
                                        {
                                            var cbtRes = result.FetchResource<ColorBlendedTerrainResource>(resPtr);
                                            foreach (var tKey in cbtRes.Textures)
                                            {
                                                tKey.Set(CloneUtils.CloneResourceKey(tKey, resourceProvider, swatch, true, result, false, false,
                                                    null));
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // A thumbnail is copied from the provider and cloned into the result package, and the
            // clone's instance is stored. If the image cannot be found, the old instance is kept.
            if (defCloned.ThumbnailInstance != 0)
            {
                var t = resourceProvider.Find(DSTImageResource.Type, defCloned.ThumbnailInstance)?.Data<DSTImageResource>()?.Copy();
                if (t != null)
                {
                    CloneUtils.CloneResource(t, swatch, true, result, false, false, null);
                    defCloned.ThumbnailInstance = t.Key.Instance;
                }
            }

            // Both resources are written with the shared new instance, using the lowInstance value
            // worked out above.
            CloneUtils.CloneResource(defCloned, swatch, true, result, lowInstance, lowInstance, newCatInstance);
            CloneUtils.CloneResource(buyDefCloned, swatch, true, result, lowInstance, lowInstance, newCatInstance);
            return buyDefCloned;
        }

        /// <summary>
        /// Returns true if any material set entry of the given models still points to the target
        /// texture, apart from variant 0 and the variant named by materialVariant. Shadow LODs are
        /// included in the search.
        /// </summary>
        public static bool FindUsages(IDBPFPackage result, Model[] models, string materialVariant, IResourceKey targetTexture)
        {
            return models
                .SelectMany(modl => modl.Lods, (_, model_lod_entry) => model_lod_entry.Model.Resource as ModelLOD ?? result.FetchResource<ModelLOD>(model_lod_entry.Model.Resource.Key))
                .SelectMany(lod => lod.Meshes, (lod, model_mesh) => new {lod, model_mesh})
                .Where(a => a.model_mesh.Material.Resource is MaterialSet)
                .Select(a => (MaterialSet)a.model_mesh.Material.Resource)
                .SelectMany(mtst => mtst.Entries.Where(x => x.VariantId > 0
                                                            && x.VariantId != FNV.Hash32(materialVariant)).ToArray(),
                    (mtst, entry) => (MaterialDefinition)entry.Material.Resource)
                .SelectMany(definition => definition.Material.Items.Where(x => x.Texture != null), (definition, data) => data)
                .Any(data => data.Texture.Key.Equals(targetTexture));
        }

        /// <summary>
        /// For every material set it copies textures from a non-zero variant into the variant 0
        /// entries with the same state id. Only fields that already hold a texture in variant 0 are
        /// replaced. Nothing is done while any definition in the package has an empty variant name.
        /// </summary>
        private static void RelinkFakeObjectSwatch(IDBPFPackage result)
        {
            if (result.FindAllByType(ObjectDefinitionResource.Type)
                .Select(result.FetchResource<ObjectDefinitionResource>)
                .Any(x => string.IsNullOrEmpty(x.MaterialVariant)))
            {
                return;
            }

            var models = result.FindAllByType(Model.Type).Select(result.FetchResource<Model>).ToArray();
            foreach (var model in models)
            {
                foreach (var lodEntry in model.Lods)
                {
                    foreach (var pair in (lodEntry.Model.Resource as ModelLOD ?? result.FetchResource<ModelLOD>(result.FindKey(lodEntry.Model.Resource.Key))).Meshes
                        .Where(x => x.Material.Resource is MaterialSet))
                    {
                        var mtst = (MaterialSet)pair.Material.Resource;
                        // Only one variant is used as the source: the first non-zero id in the
                        // set's entries.
                        var variants = mtst.Entries.Where(x => x.VariantId != 0).Select(x => x.VariantId).Distinct().FirstOrDefault();
                        foreach (var emptyEntry in mtst.Entries.Where(x => x.VariantId == 0).ToArray())
                        {
                            var matSet = mtst.Entries.FirstOrDefault(x => x.VariantId == variants && x.StateId == emptyEntry.StateId);
                            if (matSet != null)
                            {
                                var material = emptyEntry.Material.Resource as MaterialDefinition;
                                var material2 = matSet.Material.Resource as MaterialDefinition;
                                if (material != null && material2 != null)
                                {
                                    foreach (var emptyField in material.Material.Items.Where(x => x.Texture != null))
                                    {
                                        // Textures are matched by field, so a diffuse slot takes
                                        // the diffuse texture of the source entry.
                                        var value = material2.Material.Items.FirstOrDefault(x => x.Field == emptyField.Field && x.Texture != null);
                                        if (value != null)
                                        {
                                            emptyField.Texture = value.Texture;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Removes a swatch by instance: its variant thumbnail, every resource sharing the
        /// instance, its material set entries and their diffuse textures. Returns early when the
        /// package has no definition with that instance.
        /// </summary>
        public static void DeleteObjectSwatch(IDBPFPackage result, ulong instance)
        {
            var buyDefPtr = result.FindByTypeAndInstance(ObjectDefinitionResource.Type, instance).FirstOrDefault();
            if (buyDefPtr == null) return;

            var catPtr = result.FindByTypeAndInstance(ObjectCatalogResource.Type, instance).FirstOrDefault();
            // The catalog pointer is used without a null check, so a definition with no matching
            // catalog fails here.
            var catRes = result.FetchResource<ObjectCatalogResource>(catPtr);

            var varImgPtr = result.FindByTypeAndInstance(DSTImageResource.Type, catRes.Common.VariantThumbImageHash).FirstOrDefault();
            if (varImgPtr != null)
            {
                result.Remove(varImgPtr);
            }

            // The definition is read before the loop below removes every resource with this
            // instance, because its models and variant name are still needed.
            var objd = result.FetchResource<ObjectDefinitionResource>(buyDefPtr);
            foreach (var variantRef in result.FindAllByInstance(instance).ToArray())
            {
                result.Remove(variantRef);
            }

            // Only models listed by the deleted definition are visited.
            var models = result.FindAllByType(Model.Type)
                .Where(x => objd.Model.Any(y => y.Equals(x)))
                .Select(result.FetchResource<Model>)
                .ToArray();
            foreach (var model in models)
            {
                foreach (var lodEntry in model.Lods)
                {
                    var lod = lodEntry.Model.Resource as ModelLOD ?? result.FetchResource<ModelLOD>(lodEntry.Model.Resource.Key);
                    foreach (var pair in lod.Meshes)
                    {
                        if (pair.Material.Resource is MaterialSet)
                        {
                            var mtst = (MaterialSet)pair.Material.Resource;
                            var variants = mtst.Entries.Select(x => x.VariantId.ToString("X8")).Distinct().ToArray();
                            // Entries hashed from the deleted definition's variant name are
                            // removed from the set before FindUsages runs, so they no longer count
                            // as users of their textures.
                            foreach (var mse in mtst.Entries.Where(x => x.VariantId == FNV.Hash32(objd.MaterialVariant)).ToArray())
                            {
                                mtst.Entries.Remove(mse);
                                MaterialDefinition md = (MaterialDefinition)mse.Material.Resource;
                                // A diffuse texture is removed only when no other non-zero variant
                                // of these models still refers to it.
                                if (md.Material.DiffuseMap != null
                                    && !FindUsages(result, models, objd.MaterialVariant, md.Material.DiffuseMap.Texture.Key)
                                )
                                {
                                    result.Remove(md.Material.DiffuseMap.Texture.Key);
                                }
                            }
                        }
                    }
                }
            }

            // relink fake if not
            try
            {
                // Any exception from relinking is discarded, so deletion still completes when
                // variant 0 textures cannot be refilled.
                RelinkFakeObjectSwatch(result);
            }
            catch (Exception)
            {
            }
        }
    }
}
