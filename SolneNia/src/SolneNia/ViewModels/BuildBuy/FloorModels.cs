/*
 * Floor, foundation, frieze and platform content for the build/buy editor. FloorPrototype
 * deep-copies a floor and its materials into an output package. FloorStandalone creates new floor
 * swatches by cloning the selected swatch with freshly hashed texture and material keys. The
 * swatch content classes build preview meshes. FloorPrototype.Clone reads from game files, while
 * FloorStandalone.CreateSwatchData reads from and writes to the local package, so the selected
 * swatch's materials and textures must already be found there. The mesh getters place several
 * copies of each model by calling MeshesFromModel with different numeric arguments.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using SolneNia.Core;
using SolneNia.Data;
using SolneNia.Data.IO;
using SolneNia.Data.IO.Package;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Shared;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Core.Geometry;
using SolneNia.Data.FileDb.Models;

using SolneNia.ViewModels.BuildBuy.Tags;
using SolneNia.ViewModels.Generic;
using SolneNia.Data.Util;
using SolneNia.Data.IO.Material;
using SolneNia.Data.IO.Images;
using SolneNia.Data.IO.Locale;

namespace SolneNia.ViewModels.BuildBuy
{
    public class FloorPrototype : BuyBuildPrototypeBase
    {
        public FloorPrototype(IResourceProvider gameFiles, FloorContentMetadata meta) : base(gameFiles, meta, FloorResource.Type) { }

        /// <summary>
        /// Copies the floor through CloneCommon, then replaces each material entry with a copy of
        /// its game-file material definition, cloned under hash_salt; renumbering is asked for only
        /// when options.Mode is not Override.
        /// </summary>
        public override void Clone(IDBPFPackage result, string hash_salt, BuyBuildCloneOptions options)
        {
            var override_mode = (options.Mode == CloneRenumberOption.Override);

            var res = CloneCommon<FloorResource>(result, hash_salt, options);

            // The snapshot is taken before Clear so the loop still has the original entries;
            // iterating res.Materials after clearing it would visit nothing.
            var materials = res.Materials.ToArray();
            res.Materials.Clear(); // Clear out old materials

            foreach (var washable_mesh in materials)
            {
                var washable = game_files.Find(washable_mesh.Key).Data<MaterialDefinition>();
                var hsh_washable = washable.Copy();

                // Base textures always get renamed
                CloneUtils.CloneResource(hsh_washable, hash_salt, !override_mode, result);
                // OmittedShaderFields here resolves to the BuyBuildPrototypeBase list, unlike the
                // roof pattern prototype, which adds its own texture fields.
                MaterialCloneUtils.CloneMaterial(game_files, result, hash_salt, hsh_washable, !override_mode, true, OmittedShaderFields);                
                res.Materials.Add(hsh_washable);
            }
        }
    }

    #region Floor Selection Standalone Editing

    public class FloorStandalone : BuyBuildSims4CustomContent<FloorResource>
    {
        public FloorStandalone(IWindow window, IResourceProvider remoteSource, IDBPFPackage localPackage, ulong prototype_id) : base(window, remoteSource, localPackage, prototype_id)
        {
        }

        public override ThumbnailGroupStrategy ThumbnailGroupStrategy => ThumbnailGroupStrategy.Size;

        public override Sims4SwatchContent CreateSwatch(ISwatchResource resource)
        {
            return new FloorSwatchContent(RemoteSource, LocalPackage, this, resource);
        }

        /// <summary>
        /// Base tags are registered first, then the floor-specific pattern, gameplay-effect,
        /// pool-style and misc groups.
        /// </summary>
        protected override void InitTagManager(BuyBuildTagsManager tag_manager)
        {
            base.InitTagManager(tag_manager);
            tag_manager.AddFloorPatterns();
            tag_manager.AddFloorPatternGameplayEffects();
            tag_manager.AddFloorPoolStyles();
            tag_manager.AddMiscTags();
        }

        /// <summary>
        /// Builds a new swatch from the selected one: clones its catalog resource into LocalPackage
        /// in AddSwatch mode, then gives each material and its diffuse texture new instance ids, so
        /// the new swatch gets its own copies instead of sharing the source's keys.
        /// </summary>
        protected override ISwatchResource? CreateSwatchData()
        {
            var timestamp = CloneUtils.GetTimestamp(DateTime.Now);

            Random _r = new Random();
            // The random term keeps two swatches made with the same timestamp from hashing to the
            // same keys.
            var timestamp_salt = timestamp + _r.Next();

            // fetch source catalog item
            var res = CloneUtils.CloneCatalogResource<FloorResource>(GlobalSource, (IStringTableCache)null, LocalPackage, SelectedSwatch.SwatchResource.Key.Instance, timestamp_salt, CloneRenumberOption.AddSwatch);

            foreach (var washable_mesh in res.Materials.ToArray())
            {
                var washable = LocalSource.Find(washable_mesh.Key).Data<MaterialDefinition>();
                var hsh_washable = washable.Copy();

                // clone the texture
                var diffuse = hsh_washable.Material.DiffuseMap;
                // The texture is copied first and then rekeyed with a hash of "texture", the old
                // key text and the salt, so the source texture stays in the package under its old
                // key.
                var tile_texture = LocalPackage.FetchResource<DSTImageResource>(diffuse.Texture.Key).Copy();
                tile_texture.Key.Instance = FNV.Hash64("texture" + tile_texture.Key.ToString() + timestamp_salt);

                diffuse.Texture = tile_texture;
                LocalPackage.Add(tile_texture, DBPFCompressionType.Zlib);

                // Every material of the swatch gets a name derived from the new catalog instance
                // and prototype id, with index 0.
                hsh_washable.MaterialName = BuyBuildPrototypeBase.GetMaterialNameHash(res.Key.Instance, res.PrototypeId, 0);
                hsh_washable.Key.Instance = FNV.Hash64(hsh_washable.Key.Instance.ToString() + "MATD" + timestamp_salt);

                LocalPackage.Add(hsh_washable, DBPFCompressionType.Zlib);
                // Repoints the mesh entry at the new material; without this, the swatch would keep
                // referring to the original material key.
                washable_mesh.Key.Set(hsh_washable.Key);
            }

            return res;
        }
    }

    #endregion //Floor selection defs

    #region Foundation Macro Editing

    public class FoundationStandalone : BuyBuildSims4CustomContent<FoundationResource>
    {
        public FoundationStandalone(IWindow window, IResourceProvider remoteSource, IDBPFPackage localPackage, ulong prototype_id) : base(window, remoteSource, localPackage, prototype_id)
        {
        }

        public override Sims4SwatchContent CreateSwatch(ISwatchResource resource)
        {
            return new FoundationSwatchContent(RemoteSource, LocalPackage, this, resource);
        }
    }

    public class FoundationSwatchContent : BuyBuildSwatchContent, IMesh
    {
        public FoundationSwatchContent(IResourceProvider remoteSource, IDBPFPackage localPackage, BuyBuildSims4CustomContent parent, ISwatchResource swatchResource) : base(remoteSource, localPackage, parent, swatchResource)
        {
        }

        /// <summary>
        /// Expects SwatchResource to be a FoundationResource. Model 1 is emitted once. Model 2 is
        /// emitted four times, with its third argument at 0, -2, -1 and +1 and its fourth at 1.0.
        /// Model 3 is emitted five times at 0, ±2 and ±4, with its fourth argument at -3.0. The
        /// results are concatenated in that order, from ten calls.
        /// </summary>
        public override IEnumerable<MeshData> RenderableMeshes
        {
            get
            {
                var mesh = SwatchResource as FoundationResource;
                var models = new List<MeshData>();

                // model 1
                models.AddRange(MeshesFromModel(mesh.ModelResource, MaterialVariantId, 0.0f, 1.0f, 0, 0, 0, 0));
                // model 2
                models.AddRange(MeshesFromModel(mesh.ModelResource2, MaterialVariantId, 0.0f, 1.0f, 0, 0, 0, 0));
                models.AddRange(MeshesFromModel(mesh.ModelResource2, MaterialVariantId, -2, 1.0f, 0, 0, 0, 0));
                models.AddRange(MeshesFromModel(mesh.ModelResource2, MaterialVariantId, -1, 1.0f, 0, 0, 0, 0));
                models.AddRange(MeshesFromModel(mesh.ModelResource2, MaterialVariantId, +1, 1.0f, 0, 0, 0, 0));
                // model 3
                models.AddRange(MeshesFromModel(mesh.ModelResource3, MaterialVariantId, 0.0f, -3.0f, 0, 0, 0, 0));
                models.AddRange(MeshesFromModel(mesh.ModelResource3, MaterialVariantId, -2, -3.0f, 0, 0, 0, 0));
                models.AddRange(MeshesFromModel(mesh.ModelResource3, MaterialVariantId, +2, -3.0f, 0, 0, 0, 0));
                models.AddRange(MeshesFromModel(mesh.ModelResource3, MaterialVariantId, -4, -3.0f, 0, 0, 0, 0));
                models.AddRange(MeshesFromModel(mesh.ModelResource3, MaterialVariantId, +4, -3.0f, 0, 0, 0, 0));

                return models;
            }
        }
    }

    #endregion //Foundations macro

    #region Frieze Edition

    /// <summary>
    /// Adds no members of its own; meshes and swatch behaviour come from BuyBuildSwatchContent.
    /// </summary>
    public class FriezeSwatchContent : BuyBuildSwatchContent, IMesh
    {
        public FriezeSwatchContent(IResourceProvider remoteSource, IDBPFPackage localPackage, BuyBuildSims4CustomContent parent, ISwatchResource swatchResource) : base(remoteSource, localPackage, parent, swatchResource)
        {
        }
    }

    #endregion //Frieze

    #region Platform Color

    public class PlatformSwatchContent : BuildTrimSwatchContent, IMesh, IGenerateThumbnails
    {
        public PlatformSwatchContent(IResourceProvider remoteSource, IDBPFPackage localPackage, BuyBuildSims4CustomContent parent, ISwatchResource swatchResource) : base(remoteSource, localPackage, parent, swatchResource)
        {
        }

        /// <summary>
        /// Passes the bitmap width as both tile dimensions, so a 256×128 texture is tiled with 256,
        /// 256.
        /// </summary>
        public IBitmap GenerateThumbnail(Sims4SwatchTextureBase texture)
        {
            var tex_scale = texture.Image.Bitmap.Width;         
            return (texture.Image.Bitmap).Tile(tex_scale, tex_scale);
        }

        /// <summary>
        /// Returns true for any texture, so none is excluded from thumbnail generation.
        /// </summary>
        public bool ShouldGenerateThumbnail(Sims4SwatchTextureBase texture)
        {
            return true;
        }

        /// <summary>
        /// Expects a PlatformResource and emits its single ModelKey five times, with the third
        /// argument at 0, 0, -2, -1 and +1 and the fourth fixed at 1.0.
        /// </summary>
        public override IEnumerable<MeshData> RenderableMeshes
        {
            get
            {
                var mesh = SwatchResource as PlatformResource;
                var models = new List<MeshData>();

                // model 1
                models.AddRange(MeshesFromModel(mesh.ModelKey, MaterialVariantId, 0.0f, 1.0f, 0, 0, 0, 0));
                models.AddRange(MeshesFromModel(mesh.ModelKey, MaterialVariantId, 0.0f, 1.0f, 0, 0, 0, 0));
                models.AddRange(MeshesFromModel(mesh.ModelKey, MaterialVariantId, -2, 1.0f, 0, 0, 0, 0));
                models.AddRange(MeshesFromModel(mesh.ModelKey, MaterialVariantId, -1, 1.0f, 0, 0, 0, 0));
                models.AddRange(MeshesFromModel(mesh.ModelKey, MaterialVariantId, +1, 1.0f, 0, 0, 0, 0));

                return models;
            }
        }
    }

    #endregion
}
