/*
 * Roof pattern catalog content: it sets the swatch type, the texture fields cloned per swatch and
 * the tag groups offered. Adding a swatch clones the selected swatch's catalog resource into the
 * local package. Then, for each referenced material, it copies the definition, gives its tileable
 * and atlas textures new instances and a new material name, writes the clones, and points the
 * material entry at the new key. One salt string is shared by all clones from a single call.
 */
using Autofac;
using SolneNia.Core;
using SolneNia.Data;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.BuyBuild.Geometry;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Images;
using SolneNia.Data.IO.Material;
using SolneNia.Data.IO.Package;
using SolneNia.Data.Util;
using SolneNia.Shared;
using SolneNia.ViewModels.BuildBuy.Tags;
using SolneNia.ViewModels.Generic;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SolneNia.ViewModels.BuildBuy;

public class RoofPatternStandalone : BuyBuildSims4CustomContent<RoofPatternResource>
{
	public RoofPatternStandalone(IWindow window, IResourceProvider remoteSource, IDBPFPackage localPackage, ulong prototype_id) : base(window, remoteSource, localPackage, prototype_id) { }

	public override ThumbnailGroupStrategy ThumbnailGroupStrategy => ThumbnailGroupStrategy.Size;

	protected override IEnumerable<ShaderField> SwatchTextureFields => new ShaderField[]{
			ShaderField.DiffuseMapTileable, ShaderField.DiffuseMapAtlas
	};

	public override Sims4SwatchContent CreateSwatch(ISwatchResource resource)
	{
		return new RoofPatternSwatchContent(RemoteSource, LocalPackage, this, resource);
	}

	protected override ISwatchResource CreateSwatchData()
	{
		// A timestamp plus a random number, so two clones made at the same moment still get
		// different salts.
		string hash_salt = CloneUtils.GetTimestamp(DateTime.Now) + new Random().Next().ToString();
		var result = CloneUtils.CloneCatalogResource<RoofPatternResource>(GlobalSource, null, LocalPackage,
			SelectedSwatch.SwatchResource.Key.Instance, hash_salt, CloneRenumberOption.AddSwatch, true);

		if (result is IMaterialListResource materials)
		{
			foreach (var material_key in materials.Materials)
			{
				var material = LocalSource.Find(material_key.Key).Data<MaterialDefinition>().Copy();
				foreach (var shader in SwatchTextureFields)
				{
					CloneTexture(material, shader, hash_salt, result);
				}
				CloneUtils.CloneResource(material, hash_salt, true, LocalPackage);
				// The key is read after CloneResource, so the list entry gets whatever key the
				// material holds once it has been cloned.
				material_key.Key.Set(material.Key);
			}
		}

		return result;
	}

	private void CloneTexture(MaterialDefinition matd, ShaderField field, string hash_salt, ISwatchResource new_roof)
	{
		var shader = matd.Material.Items.FirstOrDefault(x => x.Field == field);
		var tex = LocalPackage.FetchResource<DSTImageResource>(shader.Texture.Key).Copy();
		// The new instance is the 64-bit FNV hash of "texture", the old key text and the salt, so
		// each clone of the same texture gets its own key.
		tex.Key.Instance = FNV.Hash64("texture" + tex.Key?.ToString() + hash_salt);
		shader.Texture = tex;
		// The material name is derived from the new roof's instance and prototype id with index 0.
		matd.MaterialName = BuyBuildPrototypeBase.GetMaterialNameHash(new_roof.Key.Instance, new_roof.PrototypeId, 0);
		CloneUtils.CloneResource(tex, hash_salt, true, LocalPackage);
	}

	protected override void InitTagManager(BuyBuildTagsManager tag_manager)
	{
		tag_manager.AddColors();
		tag_manager.AddRoofMaterialEffects();
		tag_manager.AddMiscTags();
	}
}
