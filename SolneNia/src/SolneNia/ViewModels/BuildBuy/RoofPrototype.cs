/*
 * Clones a roof catalog entry into a target package, together with the resources it points to.
 * Clone copies the roof itself first, then each of its two trims, then its pattern. Every clone is
 * written into the same package and uses the same hash salt. Each copied resource's key field on
 * the roof is then moved to its new key. Renumbering is turned off only when the options ask for
 * override mode.
 */
using SolneNia.Core;
using SolneNia.Data;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.BuyBuild.Geometry;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Material;
using SolneNia.Data.IO.Package;
using System;
using System.Runtime.CompilerServices;

namespace SolneNia.ViewModels.BuildBuy {
    public class RoofPrototype : BuyBuildPrototypeBase {
        public RoofPrototype(IResourceProvider gameFiles, Data.FileDb.Models.RoofContentMetadata meta)
            : base(gameFiles, meta, RoofResource.Type) {
        }

        /// <summary>
        /// Copies the pattern so the cached original is not changed. It clears the thumbnail hash
        /// and ties the copy to the roof's prototype id.
        /// </summary>
        public void ClonePattern(IDBPFPackage package, RoofResource roof, IResourceKey pattern_key, String hash_salt, bool renumber) {
            var pattern = game_files.Find(pattern_key).Data<RoofPatternResource>().Copy();
            pattern.Common.ThumbnailHash = 0;
            pattern.PrototypeId = roof.PrototypeId;

            // The material is cloned first, and its new key is written into the pattern. This way
            // the pattern clone saved on the next step already refers to the cloned material.
            var matdef = game_files.Find(pattern.Material.Key).Data<MaterialDefinition>().Copy();
            CloneEngine.CloneMaterial(game_files, package, hash_salt, matdef, renumber, true);
            pattern.Material.Key.Set(
                CloneEngine.CloneResource(matdef, hash_salt, renumber, package)
            );

            CloneEngine.CloneResource(pattern, hash_salt, renumber, package);

            roof.PatternKey = pattern.Key;
        }

        public RoofTrimResource CloneTrim(IDBPFPackage package, RoofResource roof, IResourceKey trim_key, String hash_salt, bool renumber) {
            // When the trim key resolves to nothing, the method returns null. The caller then
            // keeps the roof's original trim key.
            var trim_handle = game_files.Find(trim_key);
            if (trim_handle == null) return null;
            var trim = trim_handle.Data<RoofTrimResource>().Copy();
            // The trim's model is cloned and stored before the trim itself, so the trim clone
            // carries the model's new key.
            var model = game_files.Find(trim.ModelKey).Data<Model>().Copy();
            bool mtx = false;
            CloneEngine.CloneModel(game_files, ref mtx, model, package, hash_salt, "", "",
                new(), renumber, true, true);
            CloneEngine.CloneResource(model, hash_salt, renumber, package);
            trim.ModelKey = new ResourceKey(model.Key);
            CloneEngine.CloneResource(trim, hash_salt, renumber, package);
            trim.TrimKey = CloneEngine.CloneResourceKey(trim.TrimKey, game_files, hash_salt, renumber, package);
            return trim;
        }

        public override void Clone(IDBPFPackage result, String hash_salt, BuyBuildCloneOptions options) {
            bool override_mode = options.Mode == Shared.CloneRenumberOption.Override;
            var roof = CloneCommon<RoofResource>(result, hash_salt, options);

            var trim1 = CloneTrim(result, roof, roof.TrimKey1, hash_salt, !override_mode);
            if (trim1 != null) roof.TrimKey1 = trim1.Key;

            var trim2 = CloneTrim(result, roof, roof.TrimKey2, hash_salt, !override_mode);
            if (trim2 != null) roof.TrimKey2 = trim2.Key;

            ClonePattern(result, roof, roof.PatternKey, hash_salt, !override_mode);
        }

        /// <summary>
        /// Lists the floor cube map and floor grid map shader fields.
        /// </summary>
        public static ShaderField[] OmittedShaderFields = new ShaderField[] {
            ShaderField.FloorCubeMap,
            ShaderField.FloorGridMap
        };
    }
}
