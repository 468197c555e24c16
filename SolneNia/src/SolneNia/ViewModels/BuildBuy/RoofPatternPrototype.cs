/*
 * Clones a roof pattern catalog entry and its one material into an output package. The material
 * clone leaves out the diffuse, specular and normal map fields on top of the base set of omitted
 * shader fields.
 */
using System;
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
using SolneNia.Data.Util;
using SolneNia.Data.IO.Material;
using SolneNia.Data.IO.Images;

namespace SolneNia.ViewModels.BuildBuy
{
    public class RoofPatternPrototype : BuyBuildPrototypeBase
    {
        public RoofPatternPrototype(IResourceProvider gameFiles, RoofPatternContentMetadata meta) : base(gameFiles, meta, RoofPatternResource.Type) { }

        /// <summary>
        /// Unlike floors, the material goes through CloneMaterial before CloneResource, and the
        /// pattern's material key is set only after both calls, so it takes the key the copy has at
        /// the end.
        /// </summary>
        public override void Clone(IDBPFPackage result, string hash_salt, BuyBuildCloneOptions options)
        {
            var override_mode = (options.Mode == CloneRenumberOption.Override);

            var res = CloneCommon<RoofPatternResource>(result, hash_salt, options);

            // Clone the material used by the roof pattern
            var hsh = game_files.Find(res.Material.Key).Data<MaterialDefinition>().Copy();
            MaterialCloneUtils.CloneMaterial(game_files, result, hash_salt, hsh, !override_mode, true, OmittedShaderFields);
            CloneUtils.CloneResource(hsh, hash_salt, !override_mode, result);
            res.Material.Key.Set(hsh.Key);
        }

        /// <summary>
        /// Hides the base field of the same name; Union drops duplicates, so a field the base
        /// already omits appears once.
        /// </summary>
        public static ShaderField[] OmittedShaderFields = BuyBuildPrototypeBase.OmittedShaderFields.Union(new ShaderField[] { ShaderField.DiffuseMap, ShaderField.SpecMap, ShaderField.NormalMap }).ToArray();

    }
}
