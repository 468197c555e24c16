/*
 * Clones a wall build/buy item into the result package, renumbering keys unless the mode is
 * Override. After the shared cloning step, each wall material's definition is copied, cloned with
 * its material data and swapped in, and each corner's texture keys are replaced with cloned keys.
 */
using SolneNia.Core;
using SolneNia.Data;
using SolneNia.Data.FileDb.Models;
using SolneNia.Data.IO;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Material;
using SolneNia.Data.IO.Package;
using SolneNia.Shared;
using Serilog;

namespace SolneNia.ViewModels.BuildBuy;

public class WallPrototype : BuyBuildPrototypeBase
{
	/// <summary>
	/// Passed to material cloning for every wall material.
	/// </summary>
	public ShaderField[] UnusedShaderFields = new ShaderField[]
	{
		ShaderField.FloorCubeMap
	};
	public WallPrototype(IResourceProvider gameFiles, BuyBuildContentMetadata meta) : base(gameFiles, meta, WallResource.Type)
	{
	}

	public override void Clone(IDBPFPackage result, string hash_salt, BuyBuildCloneOptions options)
	{
		var renumber = options.Mode != CloneRenumberOption.Override;
		var main = CloneCommon<WallResource>(result, hash_salt, options);
		foreach (var material in main.WallMaterials)
		{
			var old = game_files.Find(material.Material.Key).Data<MaterialDefinition>();
			// Edits go to a copy, not to the definition the lookup returned.
			var definition = old.Copy();
			CloneUtils.CloneResource(definition, hash_salt, renumber, result);

			MaterialCloneUtils.CloneMaterial(game_files, result, hash_salt, definition, renumber, true, UnusedShaderFields);
			// Points the wall at the cloned definition.
			material.Material = definition;
		}

		foreach (var corner in main.WallCorners)
		{
			corner.TextureDiffuse.Key.Set(CloneUtils.CloneResourceKey(corner.TextureDiffuse.Key, game_files, hash_salt, renumber, result));
			// Diffuse is always cloned; specular and normal only when BumpSpec is set.
			if(corner.Flags.BumpSpec)
			{
				corner.TextureSpecular.Key.Set(CloneUtils.CloneResourceKey(corner.TextureSpecular.Key, game_files, hash_salt, renumber, result));
				corner.TextureNormal.Key.Set(CloneUtils.CloneResourceKey(corner.TextureNormal.Key, game_files, hash_salt, renumber, result));
            }
		}
    }
}
