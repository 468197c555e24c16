/*
 * Wraps one Build/Buy catalog entry for display in a catalog and clones it, with its models,
 * materials, slots, trims and thumbnails, into a package. Display properties read from the
 * metadata given to the constructor; the thumbnail and its bitmap are loaded on first access and
 * cached. Cloning starts in a subclass's Clone override, which is expected to call
 * CloneBuyBuildModelContent or the Clone*Ref helpers. These helpers take the catalog entry's
 * instance and a hash salt and rewrite resource keys in place to point at the renumbered copies.
 * Models and material sets already in the result package are reused: the new material variant is
 * appended to them instead of adding a duplicate.
 */
using System.ComponentModel;
using SolneNia.Core;
using SolneNia.Data;
using SolneNia.Data.FileDb.Models;
using SolneNia.Data.IO.Animation;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.BuyBuild.Geometry;
using SolneNia.Data.IO.BuyBuild.Lights;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Core.Geometry;
using SolneNia.Data.IO.Images;
using SolneNia.Data.IO.Locale;
using SolneNia.Data.IO.Material;
using SolneNia.Data.IO.Package;
using SolneNia.Data.IO.Tags;
using SolneNia.Data.Util;
using SolneNia.Shared;
using SolneNia.ViewModels.Warehouse;

namespace SolneNia.ViewModels.BuildBuy;

public abstract class BuyBuildPrototypeBase : ViewModelBase, ICatalogItem
{
    public static ShaderField[] OmittedShaderFields = BuyBuildSwatchContent.OmittedShaderFields;
    /// <summary>
    /// Cached bitmap behind ThumbnailImage; stays null while the thumbnail yields no bitmap, so the
    /// lookup is retried.
    /// </summary>
    private IBitmap? bmp;

    protected IResourceProvider game_files;
    private bool is_selected;
    /// <summary>
    /// Catalog metadata that backs nearly every display property and the instance that cloning
    /// starts from.
    /// </summary>
    protected BuyBuildContentMetadata meta;

    /// <summary>
    /// Backing field for Name.
    /// </summary>
    private string pze;

    /// <summary>
    /// Lazily filled by Thumbnail; once set, it is never reloaded.
    /// </summary>
    protected Sims4Image? thumbnail_image;

    protected BuyBuildPrototypeBase(IResourceProvider gameFiles, BuyBuildContentMetadata meta, uint type)
    {
        this.meta = meta;
        // Goes through the Name setter, so a non-null table value marks the item changed and
        // raises notifications during construction; a null value equals the initial null field and
        // raises nothing.
        Name = global_stbl.GetValue(meta.NameKey);
        game_files = gameFiles;
        Type = type;
    }

    /// <summary>
    /// Resolved on every access from the application singleton rather than stored per item.
    /// </summary>
    protected IStringTableCache global_stbl => AppModel.Instance.GlobalStringTable;

    public uint Type { get; }

    public abstract void Clone(IDBPFPackage package, string hash_salt, BuyBuildCloneOptions options);

    public virtual uint DefaultThumbGroup => 3;

    /// <summary>
    /// Tries the image keyed by ThumbnailHash first, when the hash is non-zero, then the thumbnail
    /// resource at group DetermineGroupNumber(3, Instance); if neither is found, an empty thumbnail
    /// resource is cached so later reads skip the lookups.
    /// </summary>
    public virtual Sims4Image? Thumbnail {
        get {
            if (thumbnail_image == null)
            {
                if (meta.ThumbnailHash != 0)
                {
                    thumbnail_image = (game_files.Find(DSTImageResource.Type, (ulong)meta.ThumbnailHash)
                        ?.Data<DSTImageResource>());
                    if (thumbnail_image != null) return thumbnail_image;
                }

                IResourceHandle? handle = game_files.Find(BuyBuildThumbnailResource.Type,
                    DetermineGroupNumber(3, Instance), Instance);
                if (handle != null)
                    thumbnail_image = handle.Data<BuyBuildThumbnailResource>();
                else thumbnail_image = new BuyBuildThumbnailResource();
            }

            return thumbnail_image;
        }
    }

    public string PackageName => meta.PackageName;

    public IBitmap? PackIcon => PackIconCache.GetIcon(game_files, meta.PackID);

    public string Name {
        get => pze;
        set {
            // Ordinal comparison: setting an identical string raises no notifications and leaves
            // IsChanged as it is.
            if (string.Equals(pze, value, StringComparison.Ordinal)) return;
            pze = value;
            IsChanged = true;
            // SearchText includes Name, so listeners are told it changed too.
            OnPropertyChanged(nameof(SearchText));
            OnPropertyChanged(nameof(Name));
        }
    }

    public bool IsDebug {
        // Only the two exact flag values 0b10000000 and 0b10100000 count as non-debug; every other
        // value, zero included, makes the item debug.
        get => meta.CatalogFlags == 0b10000000 || meta.CatalogFlags == 0b10100000 ? false : true;
    }

    public int SortIndex => 0;

    /// <summary>
    /// Parses the metadata string as hexadecimal, e.g. "1A" gives 26; text that is not valid hex
    /// throws.
    /// </summary>
    public ulong PrototypeId => Convert.ToUInt64(meta.PrototypeId, 16);

    public uint Group => 0;

    public ulong Instance => (ulong)meta.Instance;

    public string DisplayName {
        get {
            // Maps both null and empty package names to "".
            if (string.IsNullOrEmpty(meta.PackageName)) return "";
            return meta.PackageName;
        }
    }

    /// <summary>
    /// Joins the package name, name, 16-digit hex instance and pack name with spaces, dropping
    /// empty parts, e.g. instance 0x1234 contributes "0000000000001234".
    /// </summary>
    public string SearchText =>
        string.Join(" ", new[] { meta.PackageName, Name, Instance.ToString("X16"), ((PackID)(short)meta.PackID).ToString() }
            .Where(x => !string.IsNullOrEmpty(x)));

    public IBitmap? ThumbnailImage {
        get {
            // Stores the bitmap only once it is non-null, so a thumbnail without a bitmap is asked
            // again on the next read.
            if (bmp == null && Thumbnail != null) bmp = Thumbnail?.Bitmap;
            return bmp;
        }
    }

    public virtual bool ShowName {
        get => false;
    }

    public PackID PackID => (PackID)(short)meta.PackID;

    public bool IsSelected {
        get => is_selected;
        set {
            if (is_selected == value) return;
            is_selected = value;
            OnPropertyChanged(nameof(IsSelected));
        }
    }

    /// <summary>
    /// An item counts as custom content exactly when it carries a non-empty package name.
    /// </summary>
    public bool IsCC => string.IsNullOrEmpty(meta.PackageName) == false;

    public int MeshGroups => 0;

    /// <summary>
    /// Compares raw tag numbers, so any tag entry whose value equals the enum's value matches.
    /// </summary>
    public bool HasTag(TagValue tag) => meta.Tags.Any(x => x.Tag == (uint)tag);

    /// <summary>
    /// Base mapping leaves the group unchanged; Thumbnail and CloneThumb both pass through it, so
    /// an override changes where both look.
    /// </summary>
    public virtual uint DetermineGroupNumber(uint group, ulong instance)
    {
        return group;
    }

    /// <summary>
    /// Hashes text such as "0000000000000001-0000000000000002-A" for instance 1, property 2 and
    /// height 10 with 32-bit FNV.
    /// </summary>
    public static uint GetMaterialNameHash(ulong catalog_instance, ulong property_id, byte height = 0)
    {
        return FNV.Hash32($"{catalog_instance:X16}-{property_id:X16}-{height:X}");
    }

    public override string ToString()
    {
        // Type is printed as 8 hex digits, Group always as 00000000, Instance as 16.
        return $"{Name} ({Type:X8}-{Group:X8}-{Instance:X16})";
    }

    protected virtual T? CloneCommon<T>(IDBPFPackage result, string hash_salt, BuyBuildCloneOptions options)
        where T : IBuyBuildCatalogResource
    {
        // Copies the catalog resource for this item's Instance; the renumber mode comes straight
        // from the clone options.
        return CloneUtils.CloneCatalogResource<T>(game_files, global_stbl, result, Instance, hash_salt, options.Mode);
    }

    protected virtual T? CloneBuyBuildModelContent<T>(IDBPFPackage result, string hash_salt,
        BuyBuildCloneOptions options)
        where T : IBuyBuildCatalogResource, IBuyBuildCatalogVariantResource
    {
        // Package-only view of the result, handed to AddTrim so it can detect a trim already
        // cloned into this package.
        var rs = new PackageResourceProvider(result);
        T? clone = CloneCommon<T>(result, hash_salt, options);

        // The cloned catalog resource is always placed in group 0.
        clone.Key.Group = 0;

        // Override mode keeps the original keys; every other mode renumbers the cloned resources.
        var clone_options = new CloneObjectOptions {
            Renumber = options.Mode != CloneRenumberOption.Override
        };

        uint material_variant = clone.MaterialVariant;
        uint new_material_variant = material_variant;
        {
            // The new variant id comes from the salt, so the same salt gives the same id; in
            // Override mode the original variant is kept.
            if (options.Mode != CloneRenumberOption.Override)
                new_material_variant = FNV.Hash32(hash_salt + "_VARIANT");
        }

        // All cutout tables from the game are searched for entries of the original models;
        // matching entries are rekeyed into a new table whose instance is derived from the salt.
        var game_mtbl = ModelCloneUtils.GetAllCutoutInfo(game_files);
        var new_mtbl = new CutoutInfoTableResource();
        new_mtbl.Key.Instance = FNV.Hash64(hash_salt + "_MTBL");

        var packageContainedModels = new List<Model>();

        // Clone model
        if (clone is IBuyBuildModelResource model_resource)
            foreach (IResourceKey model_key in model_resource.AllModels().Where(x => x.Instance != 0))
            {
                // Keys with instance 0 are skipped above; CloneModelKey rewrites each key in place
                // to the clone's key.
                Model? packageModel = CloneModelKey(result, hash_salt, clone_options, material_variant,
                    new_material_variant,
                    game_mtbl, new_mtbl, model_key);
                // Collects each distinct returned model once, so trim materials are processed once
                // per model.
                if (packageModel != null && !packageContainedModels.Contains(packageModel))
                    packageContainedModels.Add(packageModel);
            }

        // Clone slot contents
        if (clone is IBuyBuildSlotResource slot)
            foreach (IResourceKey slot_key in slot.AllSlots())
            {
                // Clones the slot resource and also the rig with the same key but the rig type,
                // then points the catalog's slot key at the new slot.
                ResourceKey new_slot_key = CloneUtils.CloneResourceKey(slot_key, game_files, hash_salt,
                    options.Renumber, result, false, false);
                CloneUtils.CloneResourceKey(slot_key.OfType(RigResource.Type), game_files, hash_salt,
                    options.Renumber, result, false, false);

                slot_key.Set(new_slot_key);
            }

        // The same trim material can be used by multiple models - so we need to keep track of the clones we make so that the editor doesn't think there's multiple different materials
        if (clone is IBuildTrim trim)
            AddTrim(result, hash_salt, rs, clone_options, material_variant, new_material_variant,
                packageContainedModels, trim.TrimKey);

        // The cutout table is added only if at least one model had an entry.
        if (new_mtbl.Entries.Any()) result.Add(new_mtbl, DBPFCompressionType.Zlib);

        // Set last because model, material and trim cloning all still need the original variant to
        // select the entries they copy.
        clone.MaterialVariant = new_material_variant;

        return clone;
    }

    /// <summary>
    /// Adds a new variant to a model already in the package: LODs and meshes are paired by index,
    /// so the clone must have at least as many LODs and meshes as the original.
    /// </summary>
    public static void CloneVariant(CloneObjectOptions clone_options, IResourceProvider game_files,
        Model model_original,
        Model model_clone, IDBPFPackage result, string hash_salt, uint original_variant, uint new_variant)
    {
        // Lets a clone LOD be resolved whether it was written to the package or still lives in the
        // game files.
        var rs = new CompositeResourceProvider {
            new PackageResourceProvider(result),
            game_files
        };

        for (var i = 0; i < model_original.Lods.Count; i++)
        {
            ModelLODEntry lod_entry_original = model_original.Lods[i];
            ModelLODEntry lod_entry_clone = model_clone.Lods[i];

            // A LOD not loaded inline is looked up by key; the original only in game files, the
            // clone in the composite provider.
            ModelLOD lod_original = lod_entry_original.Model.Resource as ModelLOD ??
                                    game_files.Find(lod_entry_original.Model.Resource.Key).Data<ModelLOD>();
            ModelLOD lod_clone = lod_entry_clone.Model.Resource as ModelLOD ??
                                 rs.Find(lod_entry_clone.Model.Resource.Key).Data<ModelLOD>();

            for (var j = 0; j < lod_original.Meshes.Count; j++)
            {
                ModelMesh mesh_original = lod_original.Meshes[j];
                ModelMesh mesh_clone = lod_clone.Meshes[j];

                if (mesh_original.Material.Resource is MaterialSet material_original &&
                    mesh_clone.Material.Resource is MaterialSet material_clone)
                {
                    // Only entries of the original variant are copied; other variants on the set
                    // stay as they are.
                    MaterialSetEntry[] entries_original = material_original.Entries
                        .Where(x => x.VariantId == original_variant).ToArray();

                    // Distinct diffuse texture keys used by the original variant, used below to
                    // spot alpha maps that reuse a diffuse texture.
                    IResourceKey[] base_textures = entries_original
                        .Select(x => x.Material.Resource)
                        .OfType<MaterialDefinition>()
                        .SelectMany(x => x.Material.Items)
                        .Where(x => x.Field == ShaderField.DiffuseMap).Select(x => x.Texture.Key)
                        .Distinct().ToArray();

                    foreach (MaterialSetEntry entry_original in entries_original)
                    {
                        // Each copied entry is relabelled with the new variant and gets its own
                        // cloned material definition.
                        MaterialSetEntry entry_clone = entry_original.Copy();
                        entry_clone.VariantId = new_variant;

                        if (entry_clone.Material.Resource is MaterialDefinition material_definition_clone)
                        {
                            MaterialCloneUtils.CloneMaterial(game_files, result, hash_salt, material_definition_clone,
                                clone_options.Renumber,
                                clone_options.CloneTextures);

                            // When the alpha map reuses one of the original diffuse textures, it
                            // is set to the clone's diffuse map so both follow the cloned texture.
                            if (material_definition_clone.Material?.AlphaMap?.Texture != null &&
                                base_textures.Contains(material_definition_clone.Material.AlphaMap.Texture.Key))
                                material_definition_clone.Material.AlphaMap =
                                    material_definition_clone.Material.DiffuseMap;

                            // Entries whose material is not an inline definition are not added for
                            // the new variant.
                            material_clone.Entries.Add(entry_clone);
                        }
                    }

                    // Sorted after all new entries have been appended.
                    material_clone.SortVariants();
                }
            }
        }
    }

    /// <summary>
    /// Returns the model in the result package for this original: if the renumbered key is already
    /// there, only the variant is merged into it; otherwise a copy is cloned with its materials
    /// and, depending on the options, buffers, light, footprint and cutout entry.
    /// </summary>
    public static Model CloneModel(CloneObjectOptions clone_options, IResourceProvider game_files,
        Model model_original,
        IDBPFPackage result, string hash_salt, uint original_variant, uint new_variant,
        CutoutInfoTableResource[] game_mtbl,
        CutoutInfoTableResource package_mtbl)
    {
        IResourceKey resource_key = CloneUtils.RenumberResourceKey(model_original.Key, hash_salt,
            clone_options.Renumber, false, false, null);

        // A model shared by several catalog entries is cloned once; later calls only add variant
        // entries to it.
        IDBPFResourcePointer? existing = result.FindKey(resource_key);
        if (existing != null)
        {
            var existing_model = result.FetchResource<Model>(existing);
            CloneVariant(clone_options, game_files, model_original, existing_model, result, hash_salt, original_variant,
                new_variant);
            return existing_model;
        }

        var model_clone = model_original.Copy();
        CloneUtils.CloneResource(model_clone, hash_salt, clone_options.Renumber, result);

        foreach (ModelLODEntry entry in model_clone.Lods)
        {
            // An inline LOD is edited directly; otherwise a copy of the game's LOD is used, and it
            // is attached to the entry below only when CloneModel is set.
            var mlod =
                (entry.Model.Resource as ModelLOD ??
                 game_files.Find(entry.Model.Resource.Key).Data<ModelLOD>().Copy())!;

            foreach (ModelMesh mesh in mlod.Meshes)
            {
                IPackedResource material = mesh.Material.Resource;
                // Definitions are cloned directly; material sets clone the original variant's
                // entries into the new variant.
                if (material is MaterialDefinition definition)
                    MaterialCloneUtils.CloneMaterial(game_files, result, hash_salt, definition,
                        clone_options.Renumber,
                        clone_options.CloneTextures);
                else if (material is MaterialSet set)
                    MaterialCloneUtils.CloneMaterialSet(game_files, result, hash_salt, set, clone_options,
                        original_variant, new_variant);

                if (clone_options.CloneModel)
                {
                    LinkedResourceCloneUtils.CloneLinkedResource(mesh.Material, hash_salt, clone_options.Renumber,
                        result);
                    if (clone_options.Externalize)
                    {
                        // With Externalize, the buffer keys take the LOD's group before being
                        // cloned, so they end up in the same group as the LOD.
                        mesh.IndexBuffer.Resource.Key.Group = mlod.Key.Group;
                        mesh.VertexBuffer.Resource.Key.Group = mlod.Key.Group;
                    }

                    LinkedResourceCloneUtils.CloneLinkedResource(mesh.VertexBuffer, hash_salt, clone_options.Renumber,
                        result, true,
                        clone_options.Externalize);
                    LinkedResourceCloneUtils.CloneLinkedResource(mesh.IndexBuffer, hash_salt, clone_options.Renumber,
                        result, true,
                        clone_options.Externalize);
                    LinkedResourceCloneUtils.CloneLinkedResource(mesh.VertexFormat, hash_salt, clone_options.Renumber,
                        result);
                    LinkedResourceCloneUtils.CloneLinkedResource(mesh.SkinController, hash_salt, clone_options.Renumber,
                        result);
                    LinkedResourceCloneUtils.CloneLinkedResource(mesh.ScaleOffsets, hash_salt, clone_options.Renumber,
                        result);
                }
            }

            if (clone_options.CloneModel)
            {
                entry.Model.Resource = mlod;
                LinkedResourceCloneUtils.CloneLinkedResource(entry.Model, hash_salt, clone_options.Renumber, result);
            }
        }

        if (clone_options.CloneLite)
        {
            // The first light resource with the original model's instance is cloned, whatever its
            // group.
            IResourceHandle? reslite = game_files.FindAll(LightResource.Type, null,
                    model_original.Key.Instance)
                .FirstOrDefault();
            if (reslite != null)
                CloneUtils.CloneResource(reslite.Data<BasicResource>()
                        .Copy(),
                    hash_salt, clone_options.Renumber, result);
        }

        if (clone_options.CloneFootprint)
        {
            // Footprints are found the same way as the light, by the original model's instance.
            IResourceHandle? resflor = game_files.FindAll(FootprintResource.Type, null,
                    model_original.Key.Instance)
                .FirstOrDefault();
            if (resflor != null)
                CloneUtils.CloneResource(resflor.Data<BasicResource>()
                        .Copy(),
                    hash_salt, clone_options.Renumber, result);
        }

        if (clone_options.CloneMtbl)
        {
            // Takes a copy of the first entry for the original model in the first game table that
            // has one; the game table is not changed.
            CutoutInfoTableEntry? mtbl_entry = game_mtbl.Where(x =>
                    x.Entries.Any(y =>
                        y.ModelId == model_original.Key.Instance))
                .Select(x =>
                    x.Entries.FirstOrDefault(y => y.ModelId == model_original.Key.Instance)).FirstOrDefault()?.Copy();
            if (mtbl_entry != null)
            {
                // Clone MTBL
                mtbl_entry.ModelId = model_clone.Key.Instance;
                package_mtbl.Entries.Add(mtbl_entry);
            }
        }

        return model_clone;
    }

    public void CloneModelKeyList(IDBPFPackage result, string hash_salt, CloneObjectOptions clone_options,
        uint original_variant,
        uint variant, CutoutInfoTableResource[] game_mtbl, CutoutInfoTableResource new_mtbl,
        IEnumerable<BuildModelEntry> ml)
    {
        // Returned models are discarded; only the in-place key rewrites matter here.
        foreach (BuildModelEntry m1 in ml)
            CloneModelKey(result, hash_salt, clone_options, original_variant, variant, game_mtbl, new_mtbl, m1.Key);
    }

    /// <summary>
    /// Returns null and leaves the key untouched when its type is 0 or no model is found; on
    /// success the key is overwritten with the clone's key.
    /// </summary>
    public Model? CloneModelKey(IDBPFPackage result, string hash_salt, CloneObjectOptions clone_options,
        uint original_variant,
        uint variant, CutoutInfoTableResource[] game_mtbl, CutoutInfoTableResource new_mtbl, IResourceKey m1)
    {
        if (m1.Type > 0)
        {
            Model? model_original = game_files.Find(m1)?.Data<Model>();
            if (model_original != null)
            {
                Model model_clone = CloneModel(clone_options, game_files, model_original, result, hash_salt,
                    original_variant, variant, game_mtbl, new_mtbl);
                m1.Set(new ResourceKey(model_clone.Key));
                return model_clone;
            }
        }

        return null;
    }

    /// <summary>
    /// Clones a trim once per package and attaches the new variant's materials from the given
    /// models to it; the trim key passed in is finally rewritten to the renumbered key.
    /// </summary>
    public void AddTrim(IDBPFPackage result, string hash_salt, PackageResourceProvider rs,
        CloneObjectOptions clone_options, uint original_variant,
        uint new_variant,
        IEnumerable<Model> models, IResourceKey trimR)
    {
        if (trimR.Type > 0)
        {
            IResourceHandle? res = game_files.Find(trimR);
            if (res != null)
            {
                TrimResource res_r = res.Data<TrimResource>();
                ResourceKey new_trim_key = CloneUtils.RenumberResourceKey(res_r.Key, hash_salt,
                    clone_options.Renumber, false, false, null);
                // Looks in the result package for a trim with the renumbered key, so another model
                // pointing at the same trim reuses it instead of adding a second copy.
                TrimResource? trim_r = rs.Find(new_trim_key)?.Data<TrimResource>();
                if (trim_r == null)
                {
                    trim_r = res_r.Copy();
                    trim_r.Key.Set(new ResourceKey(new_trim_key));

                    result.Add(trim_r, DBPFCompressionType.Zlib);

                    IResourceHandle? mtst_handle = game_files.Find(res_r.MaterialSet);
                    if (mtst_handle != null)
                    {
                        MaterialSet? mtst = mtst_handle.Data<MaterialSet>()?.Copy();
                        // The trim's material set is cloned for the original variant only, then
                        // renumbered and linked back to the trim.
                        MaterialCloneUtils.CloneMaterialSet(game_files, result, hash_salt, mtst, clone_options,
                            original_variant);

                        CloneUtils.CloneResource(mtst, hash_salt, clone_options.Renumber, result);
                        trim_r.MaterialSet = mtst.Key;
                    }
                }

                // ToArray finishes the lazy enumeration before any Add, so the package is not
                // changed while AddTrimMaterials is still looking up keys in it.
                foreach (MaterialSet mtst in models.Where(model => model != null).Select(model =>
                             AddTrimMaterials(result, hash_salt, clone_options, model, new_trim_key, original_variant,
                                 new_variant)).SelectMany(x => x).ToArray())
                    result.Add(mtst, DBPFCompressionType.Zlib);

                trimR.Set(new ResourceKey(new_trim_key));
            }
        }
    }

    /// <summary>
    /// Lazily walks the material sets of inline-loaded LODs; LODs only referenced by key are
    /// skipped.
    /// </summary>
    private IEnumerable<MaterialSet> AddTrimMaterials(IDBPFPackage result, string hash_salt,
        CloneObjectOptions clone_options, Model model, ResourceKey new_trim_key, uint material_variant,
        uint new_material_variant)
    {
        foreach (MaterialSet mtst in model.Lods.Select(lod => new {
                             lod,
                             mlod = lod.Model.Resource as ModelLOD
                         })
                     .Where(a => a.mlod != null)
                     .SelectMany(a => a.mlod.Meshes, (a, mesh) => new { a, mesh })
                     .Select(a => new {
                         a,
                         mtst = a.mesh.Material.Resource as MaterialSet
                     })
                     .Where(a => a.mtst != null)
                     .Select(a => a.mtst))
        {
            IDBPFResourcePointer? existing = result.FindKey(mtst.Key);

            // A set already in the package gets copies of its original-variant entries relabelled
            // to the new variant; nothing is yielded for it.
            if (existing != null)
            {
                MaterialSet type = result.FetchResource<MaterialSet>(existing);
                foreach (MaterialSetEntry e in mtst!.Entries.Where(x => x.VariantId == material_variant)
                             .Select(x => x.Copy()))
                {
                    e.VariantId = new_material_variant;
                    type.Entries.Add(e);
                }
            }
            else
            {
                // A set not yet in the package is copied, cloned for the new variant and yielded
                // for the caller to add.
                MaterialSet new_mtst = mtst!.Copy();
                MaterialSet final =
                    MaterialCloneUtils.CloneMaterialSet(game_files, result, hash_salt, new_mtst, clone_options,
                        material_variant, new_material_variant);
                yield return final;
            }
        }
    }

    protected void CloneFootprintRef(IDBPFPackage result, string hash_salt, BuyBuildCloneOptions options,
        ObjectDefinitionResource? master_objd, IResourceKey ftptKey)
    {
        // The old key is copied first because the key is overwritten below and is then needed to
        // find the matching entry in the object definition.
        IResourceKey oldFtpt = ftptKey.Copy();
        FootprintResource footprint_res = game_files.Find(ftptKey).Data<FootprintResource>().Copy();
        // Renumbers unless the mode is Override, the same rule used for models.
        CloneUtils.CloneResource(footprint_res, hash_salt, options.Mode != CloneRenumberOption.Override, result,
            false);
        ftptKey.Set(footprint_res.Key);

        // The first footprint entry in the object definition equal to the old key is pointed at
        // the clone as well.
        IResourceKey? toReplaceFtpt = master_objd?.Footprint?.Find(x => x.Equals(oldFtpt));
        if (toReplaceFtpt != null) toReplaceFtpt.Set(footprint_res.Key);
    }

    protected void CloneModelRef(IDBPFPackage result, string hash_salt, IResourceKey columnModel,
        ObjectDefinitionResource? master_objd, CloneObjectOptions clone_options, uint original_variant, uint variant,
        CutoutInfoTableResource[] game_mtbl, CutoutInfoTableResource new_mtbl)
    {
        // Kept before CloneModelKey overwrites the key, so the matching model entry in the object
        // definition can still be found; if cloning fails, the key is unchanged and Set leaves
        // that entry as it was.
        IResourceKey oldKey = columnModel.Copy();
        CloneModelKey(result, hash_salt, clone_options, original_variant, variant, game_mtbl, new_mtbl,
            columnModel);
        IResourceKey? key = master_objd?.Model?.Find(x => x.Equals(oldKey));
        if (key != null) key.Set(columnModel);
    }

    protected virtual void CloneThumb(IDBPFPackage result, ulong new_instance)
    {
        // Checks groups 0 to 3, each mapped through DetermineGroupNumber, and copies every
        // thumbnail found under the new instance while keeping its group.
        for (uint i = 0; i < 4; i++)
            if (game_files.Find(BuyBuildThumbnailResource.Type,
                        DetermineGroupNumber(i, Instance), Instance)
                    is { } thumbRes)
            {
                BuyBuildThumbnailResource thumb = thumbRes.Data<BuyBuildThumbnailResource>().Copy();
                thumb.Key.Instance = new_instance;
                result.Add(thumb, DBPFCompressionType.Zlib);
            }
    }
}
