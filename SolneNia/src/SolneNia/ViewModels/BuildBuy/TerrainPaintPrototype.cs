/*
 * Clones a terrain paint prototype into a result package. After the shared resource clone, each
 * referenced material is copied from the game files, cloned into the result and put back on the
 * cloned resource.
 */
using System;
using System.Linq;
using SolneNia.Core;
using SolneNia.Data;
using SolneNia.Data.FileDb.Models;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.Material;
using SolneNia.Data.IO.Package;
using SolneNia.Shared;

namespace SolneNia.ViewModels.BuildBuy
{
    public class TerrainPaintPrototype : BuyBuildPrototypeBase
    {
        public TerrainPaintPrototype(IResourceProvider gameFiles, TerrainContentMetadata meta)
            : base(gameFiles, meta, TerrainPaintResource.Type)
        {
        }

        public override void Clone(IDBPFPackage result, string hash_salt, BuyBuildCloneOptions options)
        {
            var overrideOld = options.Mode == CloneRenumberOption.Override;

            TerrainPaintResource res = CloneCommon<TerrainPaintResource>(result, hash_salt, options);

            var materials = res.Materials.ToArray();
            // The materials are copied to an array before the clear, so the loop can refill the
            // same list with the clones in their original order.
            res.Materials.Clear();

            // Clone materials
            foreach (var material in materials)
            {
                MaterialDefinition clonedMaterial = game_files.Find(material.Key).Data<MaterialDefinition>().Copy();

                // Both clone calls get the negation of Override mode, which is false only when the
                // renumber option is Override.
                CloneUtils.CloneResource(clonedMaterial, hash_salt, !overrideOld, result);
                MaterialCloneUtils.CloneMaterial(game_files, result, hash_salt, clonedMaterial, !overrideOld, true, OmittedShaderFields);

                res.Materials.Add(clonedMaterial);
            }
        }
    }
}
