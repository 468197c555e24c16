/*
 * View model for editing a standalone wall pattern whose swatches are WallSwatchContent objects
 * drawn by a wall preview renderer. Adding a swatch clones the selected swatch's wall resource,
 * gives its material definitions and diffuse textures new instance ids derived from a timestamp,
 * and stores the copies in the local package. Removing a swatch deletes those resources before the
 * base removal runs. On a swatch change, the current height, shader field and corner selection
 * carry over, and UpdatePreview rerenders the wall.
 */
namespace SolneNia.ViewModels.BuildBuy;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Images;
using SolneNia.Data.IO.Locale;
using SolneNia.Data.IO.Material;
using SolneNia.Data.IO.Package;
using SolneNia.Data;
using SolneNia.Data.Util;
using SolneNia.Core;
using SolneNia.Shared;
using SolneNia.ViewModels.Generic;
using SolneNia.ViewModels.BuildBuy.Tags;
using System.Xml.Linq;

public class WallPatternStandalone : BuyBuildSims4CustomContent<WallResource>
{
	/// <summary>
	/// Null until the first read, which loads the value from the app settings.
	/// </summary>
	bool? autoresize_textures;
	bool corner_mode;
	IWallPreview qcs;

	public WallPatternStandalone(IWindow window, IResourceProvider remoteSource, IDBPFPackage localPackage, ulong prototype_id)
		: base(window, remoteSource, localPackage, prototype_id)
	{
		// The renderer is created before the first render so that the initial swatch is drawn
		// during construction.
		Preview = new WallRendererWPF();
		Preview?.RenderWall(SelectedWallSwatch);
	}

	public override ThumbnailGroupStrategy ThumbnailGroupStrategy => ThumbnailGroupStrategy.Size;

	public WallSwatchContent SelectedWallSwatch
	{
		get => (WallSwatchContent)SelectedSwatch;
		set
		{
			if (Equals(SelectedWallSwatch, value))
				return;

			SelectedSwatch = value;
			IsChanged = true;
			OnPropertyChanged();
		}
	}

	/// <summary>
	/// True when any swatch has at least one corner texture.
	/// </summary>
	public bool HasCorners => Swatches.OfType<WallSwatchContent>().Any(x => x.CornerTextures.Any());

	public bool CornerMode
	{
		get => corner_mode;
		set
		{
			if (corner_mode == value)
				return;

			corner_mode = value;
			IsChanged = true;
			OnPropertyChanged();
		}
	}

	public bool AutoresizeTextures
	{
		get
		{
			if (autoresize_textures is null)
				autoresize_textures = AppModel.Instance.Settings.AutoresizeWallTextures;
			return autoresize_textures.Value;
		}
		set
		{
			if (AutoresizeTextures == value)
				return;

			// Only a value that differs from the cached one is written to the settings and saved.
			if (autoresize_textures != value)
			{
				autoresize_textures = value;
				AppModel.Instance.Settings.AutoresizeWallTextures = value;
				AppModel.Instance.Settings.Save();
			}

			IsChanged = true;
			OnPropertyChanged();
		}
	}

	public IWallPreview Preview
	{
		get => qcs;
		set
		{
			if (object.Equals(qcs, value))
				return;
			qcs = value;
			IsChanged = true;
			OnPropertyChanged();
		}
	}

	public override Sims4SwatchContent CreateSwatch(ISwatchResource resource)
	{
		return new WallSwatchContent(this, resource);
	}

	/// <summary>
	/// Removes the selected swatch's material definitions with their diffuse textures, plus each
	/// corner's diffuse texture, from the local package; materials not found in the global source
	/// are skipped.
	/// </summary>
	protected override void RemoveSwatchData()
	{
		WallResource wall = (WallResource)SelectedSwatch.SwatchResource;

		foreach (WallResource.WallMaterialEntry entry in wall.WallMaterials)
		{
			var wall_material_definition = GlobalSource.Find(entry.Material.Key)?.Data<MaterialDefinition>();
			if (wall_material_definition is not null)
			{
				LocalPackage.Remove(wall_material_definition.Material.DiffuseMap.Texture);
				LocalPackage.Remove(wall_material_definition);
			}
		}

		foreach (WallResource.WallCornerEntry corner_model in wall.WallCorners)
			LocalPackage.Remove(corner_model.TextureDiffuse.Key);

		base.RemoveSwatchData();
	}

	protected override ISwatchResource? CreateSwatchData()
	{
		// Adding a random number to the timestamp lowers the chance that two swatches created in
		// quick succession derive the same instance ids.
		var timestamp = CloneUtils.GetTimestamp(DateTime.Now) + new Random().Next();
		var resource = CloneUtils.CloneCatalogResource<WallResource>(GlobalSource, null, LocalPackage, SelectedSwatch.SwatchResource.Key.Instance, timestamp, CloneRenumberOption.AddSwatch);

		foreach (WallResource.WallMaterialEntry entry in resource.WallMaterials)
		{
			PackedResource current = entry.Material;
			// The material is copied so it can be renamed without altering the resource it came
			// from.
			var material_definition = LocalSource.Find(current.Key).Data<MaterialDefinition>().Copy();

			var diffuse_map = material_definition.Material.DiffuseMap;
			var diffuse = LocalPackage.FetchResource<DSTImageResource>(diffuse_map.Texture.Key);
			diffuse = diffuse.Copy();
			// The new instance is a 64-bit FNV hash of the old key text plus the timestamp, so
			// each clone gets its own texture id.
			diffuse.Key.Instance = FNV.Hash64($"texture{diffuse.Key}{timestamp}");
			diffuse_map.Texture = diffuse;
			LocalPackage.Add(diffuse);

			// MaterialName and the key instance are rehashed with the same timestamp, and the
			// entry is then pointed at the new material.
			material_definition.MaterialName = FNV.Hash32($"{material_definition.MaterialName:X8}{timestamp}");
			material_definition.Key.Instance = FNV.Hash64($"{material_definition.Key.Instance}MATD{timestamp}");
			LocalPackage.Add(material_definition);
			entry.Material = material_definition;
		}

		foreach (WallResource.WallCornerEntry corner_model in resource.WallCorners)
		{
			// Corner textures are read from the global source, then copied, renumbered and added
			// to the local package.
			var diffuse = GlobalSource.Find(corner_model.TextureDiffuse.Key).Data<DSTImageResource>().Copy();
			diffuse.Key.Instance = FNV.Hash64($"{diffuse.Key.Instance}{timestamp}");
			corner_model.TextureDiffuse = diffuse;
			LocalPackage.Add(diffuse);
		}

		return resource;
	}

	public override void OnSelectedSwatchChanging(Sims4SwatchContent selected_swatch, Sims4SwatchContent value)
	{
		base.OnSelectedSwatchChanging(selected_swatch, value);

		if (value is WallSwatchContent swatch)
		{
			// Picks the incoming swatch's entry with the same height as the current selection, or
			// null if none matches.
			swatch.SelectedWallEntry = swatch.WallEntries.FirstOrDefault(x => x.Height == SelectedWallSwatch.SelectedWallEntry.Height);
			// Keeps the same texture type on the newly selected entry.
			swatch.SelectedWallTexture = swatch.WallTextures.FirstOrDefault(x => x.WallEntry == swatch.SelectedWallEntry && x.ShaderField == SelectedWallSwatch.SelectedWallTexture?.ShaderField);
			// Corner textures are matched by NameKey, which combines height, side and shader
			// field.
			swatch.SelectedCornerTexture = swatch.CornerTextures.FirstOrDefault(x => x.NameKey == SelectedWallSwatch.SelectedCornerTexture?.NameKey);
		}
	}

	public override void OnSelectedSwatchChanged()
	{
		base.OnSelectedSwatchChanged();
		OnPropertyChanged(nameof(SelectedWallSwatch));
	}

	public override void UpdatePreview()
	{
		base.UpdatePreview();
		Preview?.RenderWall(SelectedWallSwatch);
	}


	/// <summary>
	/// Enables the color, wall pattern, wall effect and misc tag groups for this content.
	/// </summary>
	protected override void InitTagManager(BuyBuildTagsManager tag_manager)
	{
		tag_manager.AddColors();
		tag_manager.AddWallPatterns();
		tag_manager.AddWallPatternEffects();
		tag_manager.AddMiscTags();
	}
}
