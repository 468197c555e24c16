/*
 * Floor swatch whose preview is a flat square carrying its default texture, in place of the root's
 * LOD meshes, and whose thumbnail is the diffuse map's bitmap used as is.
 */
using System.Collections.Generic;
using HelixToolkit.Wpf;
using SolneNia.Data;
using SolneNia.Data.IO.Core.Geometry;
using SolneNia.Data.IO.Material;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.Images;
using SolneNia.Data.IO.Package;
using SolneNia.ViewModels.Generic;

namespace SolneNia.ViewModels.BuildBuy;

public class FloorSwatchContent : BuyBuildSwatchContent, IGenerateThumbnails
{
	public FloorSwatchContent(IResourceProvider remoteSource, IDBPFPackage localPackage, BuyBuildSims4CustomContent parent, ISwatchResource swatchResource) : base(remoteSource, localPackage, parent, swatchResource)
	{
	}

	public IBitmap GenerateThumbnail(Sims4SwatchTextureBase texture)
	{
		return texture.Image.Bitmap;
	}

	public bool ShouldGenerateThumbnail(Sims4SwatchTextureBase texture)
	{
		// Only the diffuse map gets a thumbnail, and GenerateThumbnail then returns its bitmap
		// unchanged.
		return texture.ShaderField == ShaderField.DiffuseMap;
	}

	public override IEnumerable<MeshData> RenderableMeshes
	{
		get
		{
			// PLANE VERTEX TEST
			float yOffset = 0.01f;

			// This is a 1 by 1 square centred on the origin in the XZ plane, raised by yOffset,
			// with UVs running from (0,0) to (1,1) at opposite corners. The index list draws both
			// triangles twice with opposite winding, so the square shows from above and from
			// below.
			MeshData mesh = new MeshData
			{
				Verts = new Vertex[]
				{
					new Vertex
					{
						Position = new float[] { -0.5f, yOffset, -0.5f },
						Normal = new float[]{1f,0,0},
						UV = new List<float[]> { new float[2] }
					},
					new Vertex
					{
						Position = new float[] {  0.5f, yOffset, -0.5f },
						Normal = new float[]{1f,0,0},
						UV = new List<float[]>{ new float[]{1,0} }
					},
					new Vertex
					{
						Position = new float[] { -0.5f, yOffset,  0.5f },
						Normal = new float[]{1f,0,0},
						UV = new List<float[]>{ new float[]{ 0,1 } }
					},
					new Vertex
					{
						Position = new float[] { 0.5f, yOffset, 0.5f },
						Normal = new float[]{1f,0,0},
						UV = new List<float[]>{ new float[]{1,1} }
					}
				},
				Indices = new int[]
				{
					2, 1, 0, 1, 2, 3, 0, 1, 2, 3, 2, 1
				}
			};
			var result = new MeshData[]
			{
				mesh,
			};
			// The texture is decompressed from the default texture's DDS data on every read of
			// this property. The cast throws if the default image is of another type.
			result[0].DiffuseTexture = new IBitmap[] {
				TC.DDS.DecompressImage(((DSTImageResource)DefaultTexture.Image).DDS, false),
			};
			return result;
		}
	}
}
