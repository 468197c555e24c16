/*
 * Wraps one object metadata record as a selectable catalog entry that raises change notifications,
 * and clones such objects into a package. Most properties read from or write through to the
 * metadata, and each setter raises notifications for the properties derived from the value it
 * changed. The thumbnail is looked up lazily in the game files and cached. The static CloneObj
 * reads an object's definition and catalog from the game resources, along with its related swatch
 * objects that share a prototype id. It writes salted, hash-derived copies of the option-selected
 * parts into the result package: strings, icons, rigs, slots, models, lights, footprints,
 * thumbnails and cutouts.
 */
using SolneNia.Data;
using SolneNia.Data.FileDb;
using SolneNia.Data.FileDb.Models;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.BuyBuild.Geometry;
using SolneNia.Data.IO.BuyBuild.Lights;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Core.Geometry;
using SolneNia.Data.IO.Images;
using SolneNia.Data.IO.Locale;
using SolneNia.Data.IO.Package;
using SolneNia.Data.IO.Tags;
using SolneNia.Data.Util;
using SolneNia.Shared;
using SolneNia.ViewModels;
using SolneNia.ViewModels.Warehouse;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using ResourceKey = SolneNia.Data.IO.Core.ResourceKey;

namespace SolneNia.Core
{
    /// <summary>
    /// Serves both as a catalog entry for display and search, and as the host of the static clone
    /// routine, which does not use any instance state.
    /// </summary>
    public class OBJItem : ViewModelBase, ICatalogItem, ISelectableItem, INotifyPropertyChanged
    {
        /// <summary>
        /// Resource lookups for the thumbnail and the pack icon go through this provider.
        /// </summary>
        private readonly IResourceProvider game_files;
        /// <summary>
        /// Backing record for most properties; setters such as ObjectName and PackageName write
        /// straight into it.
        /// </summary>
        private readonly ObjectContentMetadata meta;
        /// <summary>
        /// Lazily filled cache for Thumbnail; it stays null when both lookups fail, so each later
        /// read searches again.
        /// </summary>
        private Sims4Image _thumbnail;
        /// <summary>
        /// Cached bitmap for ThumbnailImage, set on the first read that finds a non-null thumbnail
        /// bitmap.
        /// </summary>
        private IBitmap bmp;
        private uint _type;
        private ulong _instance;
        private uint _group;
        private int _sortIndex;
        private bool _isSelected;

        /// <summary>
        /// Instance is assigned through its setter, so a non-zero instance also sets IsChanged and
        /// raises the thumbnail and search notifications during construction.
        /// </summary>
        public OBJItem(IResourceProvider game_files, ObjectContentMetadata obj)
        {
            meta = obj;
            this.game_files = game_files;
            Instance = (ulong) obj.Instance;
            // The metadata holds the prototype id as a base-16 string; a string that is not hex
            // makes Convert throw FormatException.
            PrototypeId = Convert.ToUInt64(obj.PrototypeId, 16);
            // Starts as debug and is cleared only when the catalog flags equal exactly 128 or 160
            // and the price is positive; for example, flags 160 with price 0 stays debug.
            IsDebug = true;
            if (obj.CatalogFlags == 128 || obj.CatalogFlags == 160)
                if (obj.Price > 0)
                    IsDebug = false;
        }

        public string ObjectName
        {
            get => meta.ObjectName;
            set
            {
                // Ordinal comparison skips the write, the IsChanged flag and the notification when
                // the name is unchanged.
                if (string.Equals(ObjectName, value, StringComparison.Ordinal))
                    return;
                meta.ObjectName = value;
                IsChanged = true;
                OnPropertyChanged(nameof(ObjectName));
            }
        }

        public string PackageName
        {
            get => meta.PackageName;
            set
            {
                // DisplayName, SearchText and IsCC are all computed from PackageName, so bindings
                // on them are notified as well.
                if (string.Equals(PackageName, value, StringComparison.Ordinal))
                    return;
                meta.PackageName = value;
                IsChanged = true;
                OnPropertyChanged(nameof(DisplayName));
                OnPropertyChanged(nameof(SearchText));
                OnPropertyChanged(nameof(IsCC));
                OnPropertyChanged(nameof(PackageName));
            }
        }

        public bool IsStudioRecolorable => meta.StudioRecolorable;

        public uint Type
        {
            get => _type;
            set
            {
                if (_type == value)
                    return;
                _type = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Type));
            }
        }

        public bool HasMesh => true;

        public Sims4Image Thumbnail
        {
            // The metadata thumbnail hash is tried first as a DST image instance; the buy/build
            // thumbnail keyed by the derived group and the instance is the fallback.
            get
            {
                if (_thumbnail == null)
                {
                    if (meta.ThumbnailHash != 0)
                    {
                        _thumbnail = game_files
                            .Find(DSTImageResource.Type, (ulong) meta.ThumbnailHash)?.Data<DSTImageResource>();
                        // A found DST image is returned immediately, so the buy/build lookup runs
                        // only when there is no hash or the hash lookup fails.
                        if (_thumbnail != null)
                            return _thumbnail;
                    }

                    var thumb = game_files.Find(BuyBuildThumbnailResource.Type,
                        DetermineGroupNumber(3, Instance), Instance);
                    // The found entry is used only if it is an IResourceHandle; otherwise the
                    // cache stays null.
                    if (thumb != null)
                        _thumbnail = (thumb as IResourceHandle)?.Data<CatalogThumbnail>();
                }

                return _thumbnail;
            }
        }

        /// <summary>
        /// Resolved on every read through the global string table, so the result may be null when
        /// the key is not present.
        /// </summary>
        public string Name =>
            AppModel.Instance.GlobalStringTable.GetValue(meta.NameKey);

        public ulong Instance
        {
            get => _instance;
            // Changing the instance raises Thumbnail, ThumbnailImage and SearchText because all
            // three are keyed on it.
            set
            {
                if (_instance == value)
                    return;
                _instance = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Thumbnail));
                OnPropertyChanged(nameof(ThumbnailImage));
                OnPropertyChanged(nameof(SearchText));
                OnPropertyChanged(nameof(Instance));
            }
        }

        public uint Group
        {
            get => _group;
            set
            {
                if (_group == value)
                    return;
                _group = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Group));
            }
        }

        public bool IsDebug { get; }

        public int SortIndex
        {
            get => _sortIndex;
            private set
            {
                if (_sortIndex == value)
                    return;
                _sortIndex = value;
                IsChanged = true;
                OnPropertyChanged(nameof(SortIndex));
            }
        }

        public ulong PrototypeId { get; }

        public string DisplayName
        {
            get
            {
                // Maps a null package name to an empty string so the display never shows null.
                if (string.IsNullOrEmpty(PackageName))
                    return "";
                return PackageName;
            }
        }

        /// <summary>
        /// Only non-empty parts are joined, separated by spaces. Example: no package, Name "Chair",
        /// ObjectName "objChair", Instance 0x1A gives "Chair objChair 000000000000001A".
        /// </summary>
        public string SearchText => string.Join(" ",
            new[] {PackageName, Name, meta.ObjectName, Instance.ToString("X16")}.Where(x => !string.IsNullOrEmpty(x)));

        public IBitmap PackIcon => PackIconCache.GetIcon(game_files, meta.PackID);

        public bool HasTag(TagValue tag)
        {
            // Compares against the tag's numeric value, so it matches any metadata tag entry
            // carrying that uint.
            return meta.Tags.Any(x => x.Tag == (uint) tag);
        }

        /// <summary>
        /// The assignment both stores and returns the value, so the bitmap is taken from Thumbnail
        /// at most until it is first non-null.
        /// </summary>
        public IBitmap ThumbnailImage => bmp = bmp ?? Thumbnail?.Bitmap;
        public bool ShowName => false;
        public PackID PackID => (PackID) meta.PackID;

        public bool IsSelected
        {
            get => _isSelected;
            set
            {
                if (_isSelected == value)
                    return;
                _isSelected = value;
                IsChanged = true;
                OnPropertyChanged(nameof(IsSelected));
            }
        }

        /// <summary>
        /// Any non-empty package name marks the item as CC; game objects carry none.
        /// </summary>
        public bool IsCC => !string.IsNullOrEmpty(PackageName);

        public int MeshGroups => meta.MeshGroups;

        public override string ToString()
        {
            // Null parts are printed as empty strings, and the instance is shown as 16 uppercase
            // hex digits.
            return $"{Name ?? ""} {meta.ObjectName ?? ""} {meta.PackageName ?? ""} ({Instance:X16}) - {PackID}";
        }

        /// <summary>
        /// Keeps the low 28 bits of the instance, shifts them left 4 and ORs in the group. Example:
        /// instance 0x123456789ABCDEF0 with group 3 gives 0xABCDEF0 &lt;&lt; 4 = 0xABCDEF00, then
        /// 0xABCDEF03.
        /// </summary>
        public uint DetermineGroupNumber(uint group, ulong instance)
        {
            return (uint) (((instance & 0xFFFFFFF) << 4) | group);
        }

        /// <summary>
        /// Reads the objects that share the given object's prototype id and treats the first as the
        /// master, the rest as variants. It writes the master's definition and catalog, then each
        /// variant's, with any enabled sub-resources, into result. It reports through swatchable
        /// what the model cloning sets.
        /// </summary>
        public static void CloneObj(IDBPFPackage result, string hashSalt, CloneObjectOptions opts,
            IStringTableCache globalStbl, IResourceProvider game, Sims4FileTable gameFiletable, ulong instance,
            string creator, out bool swatchable)
        {
            // The given instance's definition supplies only the name that seeds the new prototype
            // id; the catalog supplies the prototype id used to find the related objects.
            var oc = game.Find(ObjectDefinitionResource.Type, instance).Data<ObjectDefinitionResource>();
            var originalObjectCatalog =
                game.Find(ObjectCatalogResource.Type, instance).Data<ObjectCatalogResource>();
            // The new prototype id depends only on the definition name and the salt, so the same
            // pair always yields the same id.
            var newPID = FNV.Hash64(oc.Name + hashSalt);
            // ObjectItems stores prototype ids as hex strings, so the catalog id is formatted as
            // 16 uppercase hex digits to match.
            var objectDuplicates = gameFiletable.ObjectItems
                .Where(x => x.PrototypeId == originalObjectCatalog.PrototypeId.ToString("X16")).Distinct().ToArray();
            var st = new StringTable();
            swatchable = false;
            // All cutout tables in the game are gathered once, so each model can later look up its
            // own entry by model id.
            var cuts = ModelCloneUtils.GetAllCutoutInfo(game);
            var newCut = new CutoutInfoTableResource();
            // The new cutout table's instance comes from the salt, so the same salt reproduces the
            // same table key.
            newCut.Key.Instance = FNV.Hash64(hashSalt + "_MTBL");
            // Seeds sequential numbering; it is incremented once after the master and once after
            // each cloned variant, so under Sequential each object's definition and catalog
            // receive the same instance.
            var nextInstance = FNV.Hash64(hashSalt + "_OBJ");
            // The first object sharing the prototype id becomes the master whose definition and
            // catalog are cloned, which need not be the instance that was passed in.
            var masterInstance = objectDuplicates.FirstOrDefault();
            var newcat = (game.FindAll(type: ObjectCatalogResource.Type, instance: (ulong) masterInstance.Instance)
                .FirstOrDefault() as IResourceHandle)?.Data<ObjectCatalogResource>().Copy();
            var newDefinition =
                (game.FindAll(type: ObjectDefinitionResource.Type, instance: (ulong) masterInstance.Instance)
                    .FirstOrDefault() as IResourceHandle)?.Data<ObjectDefinitionResource>().Copy();
            // The catalog thumbnail is cloned only when enabled and non-zero. Otherwise, or when
            // the DST image is missing, the reference is zeroed.
            if (opts.CloneThumbnails && newcat.ThumbnailInstance != 0)
            {
                var newThumbnail = (game.Find(DSTImageResource.Type, newcat.ThumbnailInstance) as IResourceHandle)
                    ?.Data<DSTImageResource>()?.Copy();
                if (newThumbnail != null)
                    newcat.ThumbnailInstance = CloneUtils.CloneResource(newThumbnail, hashSalt, opts.Renumber,
                        result, false, false).Instance;
                else
                    newcat.ThumbnailInstance = 0;
            }
            else
            {
                newcat.ThumbnailInstance = 0;
            }

            // Hashes the material variant of every related object, master included, in
            // objectDuplicates order; ModelCloneUtils.CloneModel receives this list.
            var materialArray = objectDuplicates.Select(objectContentMetadata =>
                (game.FindAll(type: ObjectDefinitionResource.Type, instance: (ulong) objectContentMetadata.Instance)
                    .FirstOrDefault() as IResourceHandle)?.Data<ObjectDefinitionResource>()).Select(objd =>
                FNV.Hash32(objd.MaterialVariant)).ToList();
            // Renumbering moves the clone onto its own prototype id; variants get the same id
            // further down.
            if (opts.Renumber)
                newcat.PrototypeId = newPID;
            // The name root is computed once and reused for renaming the swatches of the master
            // and of every variant.
            var nameTypeRoot = DefinitionCloneUtils.GetNameRootFromObjectName(newDefinition.Name, creator, hashSalt);
            // Captured before the swatch-name update below, so CloneModel gets the label as it
            // stood in the master definition at this point.
            var newMaterialVariantLabel = newDefinition.MaterialVariant;
            if (opts.Renumber)
                DefinitionCloneUtils.UpdateObjectSwatchNames(result, newDefinition, nameTypeRoot, opts.CloneAll);
            // Name and description text is copied into a local string table. With Renumber, the
            // keys become FNV-32 of text plus salt plus "_NAME" or "_DESC"; otherwise the original
            // hashes are kept.
            if (opts.CloneString)
            {
                var name = globalStbl.GetValue(newcat.Common.NameHash);
                var desc = globalStbl.GetValue(newcat.Common.DescriptionHash);
                if (opts.Renumber)
                {
                    newcat.Common.NameHash = FNV.Hash32(name + hashSalt + "_NAME");
                    newcat.Common.DescriptionHash = FNV.Hash32(desc + hashSalt + "_DESC");
                }

                st[newcat.Common.NameHash] = name;
                st[newcat.Common.DescriptionHash] = desc;
                // The string table instance is derived from the salt, so repeated clones with one
                // salt write the same table.
                var newStblInstance = CloneUtils.GetLocalStringTableInstance(FNV.Hash32(hashSalt + "_STBL"));
                st.Key.Instance = newStblInstance;
                StringTableManager.FixLanguageSTBL(result, newStblInstance, st, true);
            }

            if (opts.CloneIcon)
            {
                if (newDefinition.Icon != null)
                {
                    // Keys with type 0 are dropped; if none remain, the original list is left
                    // untouched, including any zero keys.
                    var resources = newDefinition.Icon.Where(x => x.Type != 0).ToArray();
                    if (resources.Any())
                    {
                        var newResources = new List<ResourceKey>();
                        foreach (var res in resources)
                            newResources.Add(CloneUtils.CloneResourceKey(res, game, hashSalt, opts.Renumber, result));
                        newDefinition.Icon = newResources;
                    }
                }
            }

            if (opts.CloneRig)
            {
                if (newDefinition.Rig != null)
                {
                    // Same pattern as the icons: non-zero rig keys are cloned one by one and
                    // replace the list.
                    var resources = newDefinition.Rig.Where(x => x.Type != 0).ToArray();
                    if (resources.Any())
                    {
                        var newResources =
                            new List<ResourceKey>();
                        foreach (var res in resources)
                            newResources.Add(CloneUtils.CloneResourceKey(res, game, hashSalt, opts.Renumber, result));
                        newDefinition.Rig = newResources;
                    }
                }
            }

            if (opts.CloneSlot)
            {
                if (newDefinition.Slot != null)
                {
                    // Same pattern for slot keys.
                    var resources = newDefinition.Slot.Where(x => x.Type != 0).ToArray();
                    if (resources.Any())
                    {
                        var newResources =
                            new List<ResourceKey>();
                        foreach (var res in resources)
                            newResources.Add(CloneUtils.CloneResourceKey(res, game, hashSalt, opts.Renumber, result));
                        newDefinition.Slot = newResources;
                    }
                }
            }

            var model = newDefinition.Model;
            if (model != null)
            {
                // Models are walked when either models or textures are cloned, because CloneModel
                // also handles texture copying.
                if (opts.CloneModel || opts.CloneTextures)
                {
                    model = model.Where(x => x.Type != 0).ToList();
                    var newListKeys = new List<ResourceKey>();
                    foreach (var modelBlock in model)
                    {
                        // Finds the first cutout entry in any table whose model id equals this
                        // model's instance; null when the model has none.
                        var cut = cuts.Where(x => x.Entries.Any(y => y.ModelId == modelBlock.Instance))
                            .Select(x => x.Entries.FirstOrDefault(y => y.ModelId == modelBlock.Instance))
                            .FirstOrDefault();
                        
                        var m = (game.Find(modelBlock) as IResourceHandle)?.Data<Model>()?.Copy();
                        // A model key that cannot be resolved is kept as-is, so the definition
                        // still references it.
                        if (m == null)
                        {
                            newListKeys.Add(modelBlock);
                            continue;
                        }

                        ModelCloneUtils.CloneModel(opts, game, ref swatchable, m, result,
                            hashSalt, newMaterialVariantLabel, newDefinition, materialArray);
                        // A light stored under the model's instance is copied alongside the model.
                        if (opts.CloneLite)
                        {
                            var light = (game.FindAll(type: LightResource.Type, instance: modelBlock.Instance)
                                .FirstOrDefault() as IResourceHandle)?.Data<BasicResource>().Copy();
                            if (light != null)
                                CloneUtils.CloneResource(light, hashSalt, opts.Renumber, result);
                        }

                        if (opts.CloneModel)
                        {
                            // The cutout entry is copied and then re-pointed at the cloned model's
                            // key instance as it stands after CloneResource.
                            newListKeys.Add(CloneUtils.CloneResource(m, hashSalt, opts.Renumber, result));
                            if (cut != null)
                            {
                                cut = cut.Copy();
                                cut.ModelId = m.Key.Instance;
                                newCut.Entries.Add(cut);
                            }

                            // Two extra thumbnail resources and a cutout resource stored under the
                            // model's instance are carried over when present.
                            var cp1 = (game.FindAll(
                                type: ThumbnailExtra1Resource.Type,
                                instance: modelBlock.Instance).FirstOrDefault() as IResourceHandle)
                                ?.Data<BasicResource>().Copy();
                            if (cp1 != null)
                                CloneUtils.CloneResource(cp1, hashSalt, opts.Renumber, result);

                            var cp2 = (game.FindAll(type: ThumbnailExtra2Resource.Type,
                                instance: modelBlock.Instance).FirstOrDefault() as IResourceHandle)
                                ?.Data<BasicResource>().Copy();
                            if (cp2 != null)
                                CloneUtils.CloneResource(cp2, hashSalt, opts.Renumber, result);
                            var cutoutRes = (game.FindAll(type: ModelCutoutResource.Type,
                                instance: modelBlock.Instance).FirstOrDefault() as IResourceHandle)?.Data<BasicResource>().Copy();
                            if (cutoutRes != null)
                                CloneUtils.CloneResource(cutoutRes, hashSalt, opts.Renumber, result);
                        }
                    }

                    newDefinition.Model = newListKeys;
                }
            }

            if (opts.CloneFootprint)
            {
                if (newDefinition.Footprint != null)
                {
                    // Footprints are resolved as FootprintResource; a missing one keeps its
                    // original key, and a found one contributes its key as it stands after
                    // cloning.
                    var resources = newDefinition.Footprint.Where(x => x.Type != 0).ToArray();
                    if (resources.Any())
                    {
                        var newResources = new List<ResourceKey>();
                        foreach (var res in resources)
                        {
                            var originalFootprint = game.Find(res)?.Data<FootprintResource>().Copy();
                            if (originalFootprint != null)
                            {
                                CloneUtils.CloneResource(originalFootprint, hashSalt, opts.Renumber,
                                    result, false, false);
                                newResources.Add(new ResourceKey(originalFootprint.Key));
                            }
                            else
                            {
                                newResources.Add(res);
                            }
                        }

                        newDefinition.Footprint = newResources;
                    }
                }
            }

            // Every resource of any type at the variant thumbnail instance is cloned; the hash
            // ends up as the instance of the last one cloned.
            if (opts.CloneIcon && newcat.Common.VariantThumbImageHash > 0)
                foreach (var image in game.FindAllByInstance(newcat.Common.VariantThumbImageHash))
                {
                    var img = image.Data<BasicResource>().Copy();
                    var key = CloneUtils.CloneResource(img, hashSalt, opts.Renumber, result);
                    newcat.Common.VariantThumbImageHash = key.Instance;
                }

            // The definition and catalog share the optional sequential instance, so under
            // Sequential both use the same instance value.
            if (opts.CloneDefinition)
                CloneUtils.CloneResource(newDefinition, hashSalt, opts.Renumber, result, opts.LowInstance,
                    opts.LowInstance, opts.Sequential ? nextInstance : null);
            if (opts.CloneCatalog)
            {
                CloneUtils.CloneResource(newcat, hashSalt, opts.Renumber, result, opts.LowInstance, opts.LowInstance,
                    opts.Sequential ? nextInstance : null);
            }

            nextInstance++;
            // Under Renumber, a catalog whose pack id is non-zero copies the pack-icon visibility
            // from the user setting.
            if (opts.Renumber && newcat.Common.PackID != 0)
                newcat.Common.PackFlags.HidePackIcon =
                    Settings.Default.HidePackIconForStandalones;

            // Seeded with the master's material variant, so variants repeating a label already
            // seen are skipped. Example: master "wood" with variants "wood", "metal", "metal"
            // clones only the first "metal".
            var existingMaterialLabels = new HashSet<uint> {FNV.Hash32(newDefinition.MaterialVariant)};
            if (opts.CloneAll)
                foreach (var variant in objectDuplicates.Where(x => x.Instance != masterInstance.Instance))
                {
                    // Each variant's definition and catalog are read by that variant's own
                    // instance and then edited.
                    var def = (game.FindAll(type: ObjectDefinitionResource.Type, instance: (ulong) variant.Instance)
                        .FirstOrDefault() as IResourceHandle)?.Data<ObjectDefinitionResource>().Copy();
                    var materialHashed = FNV.Hash32(def.MaterialVariant);
                    if (existingMaterialLabels.Contains(materialHashed)) continue;
                    existingMaterialLabels.Add(materialHashed);
                    var cat = (game.FindAll(type: ObjectCatalogResource.Type, instance: (ulong) variant.Instance)
                        .FirstOrDefault() as IResourceHandle)?.Data<ObjectCatalogResource>().Copy();
                    // Under Renumber, variants take the clone's prototype id and string keys so
                    // they group as swatches of the new object.
                    if (opts.Renumber)
                    {
                        cat.PrototypeId = newPID;
                        cat.Common.NameHash = newcat.Common.NameHash;
                        cat.Common.DescriptionHash = newcat.Common.DescriptionHash;
                    }

                    if (opts.CloneThumbnails && cat.ThumbnailInstance != 0)
                    {
                        var newThumbnail =
                            (game.Find(DSTImageResource.Type, cat.ThumbnailInstance) as IResourceHandle)
                            ?.Data<DSTImageResource>()?.Copy();
                        if (newThumbnail != null)
                            cat.ThumbnailInstance = CloneUtils.CloneResource(newThumbnail, hashSalt, opts.Renumber,
                                result, false, false).Instance;
                        else
                            cat.ThumbnailInstance = 0;
                    }
                    else
                    {
                        cat.ThumbnailInstance = 0;
                    }

                    if (opts.Renumber)
                        DefinitionCloneUtils.UpdateObjectSwatchNames(result, def, nameTypeRoot, opts.CloneAll);

                    // Variants reuse the master clone's icon, model, rig, slot and footprint
                    // lists, so they point at the same cloned resources.
                    def.Icon = newDefinition.Icon.Copy();
                    def.Model = newDefinition.Model.Copy();
                    def.Rig = newDefinition.Rig.Copy();
                    def.Slot = newDefinition.Slot.Copy();
                    def.Footprint = newDefinition.Footprint.Copy();
                    // Variant thumbnails follow the same rule as the master's: the last cloned
                    // image's instance becomes the hash.
                    if (opts.CloneIcon && cat.Common.VariantThumbImageHash > 0)
                        foreach (var image in game.FindAllByInstance(cat.Common.VariantThumbImageHash))
                        {
                            var img = image.Data<BasicResource>().Copy();
                            var key = CloneUtils.CloneResource(img, hashSalt, opts.Renumber, result);
                            cat.Common.VariantThumbImageHash = key.Instance;
                        }

                    if (opts.Renumber && cat.Common.PackID != 0)
                        cat.Common.PackFlags.HidePackIcon =
                            Settings.Default.HidePackIconForStandalones;
                    if (opts.CloneDefinition)
                        CloneUtils.CloneResource(def, hashSalt, opts.Renumber, result, opts.LowInstance,
                            opts.LowInstance, opts.Sequential ? nextInstance : null);
                    if (opts.CloneCatalog)
                        CloneUtils.CloneResource(cat, hashSalt, opts.Renumber, result, opts.LowInstance,
                            opts.LowInstance, opts.Sequential ? nextInstance : null);
                    nextInstance++;
                }

            // Entries are collected only by model cloning, so the cutout table is written only
            // when a cloned model had a cutout entry and CloneMtbl is set.
            if (newCut.Entries.Count > 0 && opts.CloneMtbl)
            {
                CloneUtils.CloneResource(newCut, hashSalt, opts.Renumber, result, false, false);
                foreach (var cutentry in newCut.Entries)
                    if (cutentry.BaseFileNameHash > 0 && opts.CloneCutouts)
                    {
                        // The base cutout image is copied under the cloned model's instance,
                        // Zlib-compressed.
                        var cutout = game.Find(DSTImageResource.Type, cutentry.BaseFileNameHash) as IResourceHandle;
                        if (cutout != null)
                        {
                            var tmp = cutout.Data<BasicResource>().Copy();
                            tmp.Key.Instance = cutentry.ModelId;
                            result.Add(tmp, DBPFCompressionType.Zlib);
                        }

                        // Probes a 10 by 10 grid of tile images named by suffix. For x=2, z=7 the
                        // suffix is "_2_7_f", hashed with the base name to find the image and with
                        // the model id to name the copy; missing tiles are skipped.
                        var xmax = 10;
                        var zmax = 10;
                        for (var x = 0; x < xmax; x++)
                        for (var z = 0; z < zmax; z++)
                        {
                            var key = $"_{x}_{z}_f";
                            var hash = FNV.Hash64(cutentry.BaseFileNameHash, key);
                            var cutout2 = game.Find(DSTImageResource.Type, hash) as IResourceHandle;
                            if (cutout2 != null)
                            {
                                var tmp2 = cutout2.Data<BasicResource>().Copy();
                                tmp2.Key.Instance = FNV.Hash64(cutentry.ModelId, key);
                                result.Add(tmp2, DBPFCompressionType.Zlib);
                            }
                        }

                        // The entry's base name becomes the model id, matching the instances the
                        // copied cutout images were given.
                        cutentry.BaseFileNameHash = cutentry.ModelId;
                    }
            }
        }
    }
}
