/*
 * Clones a game column into a package. The column resource is copied with group zero, and its
 * object definition is copied under the column's new instance. Every model and footprint the
 * column references is then cloned through the base-class helpers. When renumbering is requested,
 * the definition's swatch names are rewritten first, and the material-variant hashes from before
 * and after are passed to each model clone. Cutout info gathered from the game files feeds one
 * shared cutout table, which is added only if some model clone put entries in it.
 */
using SolneNia.Core;
using SolneNia.ViewModels.BuildBuy;
using SolneNia.Data;
using SolneNia.Data.FileDb.Models;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.Core.Geometry;
using SolneNia.Data.IO.Package;
using SolneNia.Data.Util;
using SolneNia.ViewModels;
using System;
using System.Linq;

namespace SolneNia.Shared.ViewModels.BuildBuy.Columns;

class ColumnPrototype : BuyBuildPrototypeBase
{
    public ColumnPrototype(IResourceProvider gameFiles, ColumnContentMetadata meta)
        : base(gameFiles, meta, ColumnResource.Type)
    { }

    public override uint DetermineGroupNumber(uint group, ulong instance)
    {
        // Packs the low 28 bits of the instance into bits 4 and up, then ORs in the group; e.g.
        // instance 0x12 and group 0x3 give 0x123. Group bits above the low four would overlap the
        // shifted instance.
        return (uint)((instance & 0x0FFFFFFF) << 4) | group;
    }

    public override void Clone(IDBPFPackage result, string hash_salt, BuyBuildCloneOptions options)
    {
        var cur_col = CloneCommon<ColumnResource>(result, hash_salt, options);
        cur_col.Key.Group = 0;

        var game_def = game_files.Find(ObjectDefinitionResource.Type, Instance).Data<ObjectDefinitionResource>();
        var col_def = game_def.Copy();
        col_def.Key.Instance = cur_col.Key.Instance;

        result.Add(col_def, DBPFCompressionType.Zlib);

        CloneObjectOptions opts = new CloneObjectOptions
        {
            Renumber = options.Renumber
        };

        // The old hash comes from the untouched game definition, and the new one is taken after
        // UpdateObjectSwatchNames may have changed col_def.
        var old_variant_hash = FNV.Hash32(game_def.MaterialVariant);

        var name_root = DefinitionCloneUtils.GetNameRootFromObjectName(col_def.Name, AppModel.Instance.Settings.CreatorName, hash_salt);

        if (options.Renumber)
            DefinitionCloneUtils.UpdateObjectSwatchNames(result, col_def, name_root, false);

        var new_variant_hash = FNV.Hash32(col_def.MaterialVariant);

        var cutout_infos = ModelCloneUtils.GetAllCutoutInfo(game_files);
        var cutouttable = new CutoutInfoTableResource();
        cutouttable.Key.Instance = FNV.Hash64($"{hash_salt}_MTBL");

        foreach (var model in cur_col.AllModels())
        {
            CloneModelRef(
                result,
                hash_salt,
                model,
                col_def,
                opts,
                old_variant_hash,
                new_variant_hash,
                cutout_infos,
                cutouttable);
        }

        foreach (var fp in cur_col.AllFootprints())
        {
            CloneFootprintRef(result, hash_salt, options, col_def, fp);
        }

        if (cutouttable.Entries.Any())
            result.Add(cutouttable, DBPFCompressionType.Zlib);
    }
}
