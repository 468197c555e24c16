/*
 * Builds roof-pattern preview meshes from a fixed preview-house package by taking its first model
 * LOD and retexturing each mesh. The first mesh keeps the diffuse texture from its own material
 * set. Meshes hashed as "Tileable" or "Atlas" receive the two swatch images, which are
 * decompressed from DDS before being attached.
 */
namespace SolneNia.ViewModels.BuildBuy;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Core.Geometry;
using SolneNia.Data.IO.Images;
using SolneNia.Data.IO.Package;
using SolneNia.Data;
using SolneNia.Data.IO.BuyBuild.Geometry;
using SolneNia.Data.IO.Material;
using SolneNia.Data.Util;
using System.IO;
using ModelLOD = SolneNia.Data.IO.BuyBuild.Geometry.ModelLOD;

public class RoofPatternStudioHome
{
	/// <summary>
	/// Opened lazily on the first read and kept for the life of the process; the setter replaces it
	/// for all later previews.
	/// </summary>
	static IDBPFPackage? _studioHousePackage;
	public static IDBPFPackage StudioHousePackage
	{
		get
		{
			if (_studioHousePackage is null)
				_studioHousePackage = new DBPFPackage(Path.Combine(AppGlobals.StudioRecolorablesFolder, "SimsolneNia_RoofPreviewHouse.package"));

			return _studioHousePackage;
		}
		set
		{
			_studioHousePackage = value;
		}
	}

	public static IEnumerable<MeshData> GeneratePreview(DSTImageResource tileable, DSTImageResource atlas)
	{
		var source = new PackageResourceProvider(StudioHousePackage);

		var model_lod = source.FindAllByType(ModelLOD.Type).FirstOrDefault().Data<ModelLOD>();
		var meshes = model_lod.RenderableMeshes.ToArray();
		// Meshes and RenderableMeshes are indexed in parallel, so index i pairs a model mesh with
		// the renderable built from it.
		for (int i = 0; i < model_lod.Meshes.Count; i++)
		{
			var model_mesh = model_lod.Meshes[i];
			var mesh = meshes[i];

			DSTImageResource image = null;
			if (i == 0)
			{
				// Uses the diffuse texture of the first material set entry with a nonzero variant
				// id, looked up in the same package.
				var mat = (MaterialDefinition)((MaterialSet)model_mesh.Material.Resource)
					.Entries
					.FirstOrDefault(x => x.VariantId > 0)
					.Material
					.Resource;
				image = source.Find(mat.Material.DiffuseMap.Texture.Key).Data<DSTImageResource>();
			}
			else if (model_mesh.Name == FNV.Hash32("Tileable"))
				image = tileable;
			else if (model_mesh.Name == FNV.Hash32("Atlas"))
				image = atlas;

			// A mesh that matches no case, or whose image is null, keeps its existing texture.
			if (image != null)
				mesh.DiffuseTexture = new[] { TC.DDS.DecompressImage(image.DDS) };
		}

		return meshes;
	}
}
