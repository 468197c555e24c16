/*
 * Swatch view model for a roof pattern. It renders its preview on the studio house from its
 * tileable and atlas diffuse textures, and builds thumbnails only from the tileable texture, using
 * its bitmap directly.
 */
namespace SolneNia.ViewModels.BuildBuy;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.Core.Geometry;
using SolneNia.Data.IO.Images;
using SolneNia.Data.IO.Material;
using SolneNia.Data.IO.Package;
using SolneNia.ViewModels.Generic;
using SolneNia.Data;

public class RoofPatternSwatchContent : BuyBuildSwatchContent, IMesh, IGenerateThumbnails
{
	public RoofPatternSwatchContent(IResourceProvider remoteSource, IDBPFPackage? localPackage, BuyBuildSims4CustomContent parent, ISwatchResource swatchResource) : base(remoteSource, localPackage, parent, swatchResource) { }
	public IBitmap GenerateThumbnail(Sims4SwatchTextureBase texture)
	{
		return texture.Image.Bitmap;
	}
	public bool ShouldGenerateThumbnail(Sims4SwatchTextureBase texture)
	{
		// Any texture that is not a Sims4SwatchTexture makes this cast throw InvalidCastException.
		var t = (Sims4SwatchTexture)texture;
		return t.TextureType == ShaderField.DiffuseMapTileable;
	}
	public override IEnumerable<MeshData> RenderableMeshes
	{
		get
		{
			// First() throws if the swatch has no texture of that type, while the as cast yields
			// null for a non-DST image, which leaves that mesh untextured.
			var tileable = Textures
				.Cast<Sims4SwatchTexture>()
				.Where(x => x.TextureType == ShaderField.DiffuseMapTileable)
				.Select(x => x.Image)
				.First() as DSTImageResource;
			var atlas = Textures
				.Cast<Sims4SwatchTexture>()
				.Where(x => x.TextureType == ShaderField.DiffuseMapAtlas)
				.Select(x => x.Image)
				.First() as DSTImageResource;

			return RoofPatternStudioHome.GeneratePreview(tileable, atlas);
		}
	}

	/// <summary>
	/// Hides the shader fields listed for roof prototypes from editing.
	/// </summary>
	public override void RemoveShaders()
	{
		OmittedShaders.AddRange(RoofPatternPrototype.OmittedShaderFields);
	}
}
