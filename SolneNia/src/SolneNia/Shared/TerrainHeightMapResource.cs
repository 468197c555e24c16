/*
 * Exposes a height map as an image. A fixed 20-byte header gives the width, the height and three
 * further values, followed by one signed 16-bit sample per pixel, which is turned into a
 * three-channel bitmap on demand.
 */
using System;
using System.Linq;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Images;

namespace SolneNia.Shared;

public class TerrainHeightMapResource : Sims4Image
{
	public static uint Type = 0x2AD195F2;

	public TerrainHeightMapResource(IResourceKey key) : base(key)
	{

	}
	public TerrainHeightMapResource() : this(new ResourceKey(Type))
	{
	}

	public override string Extension => ".png";

	public int Width => BitConverter.ToInt32(Data, 0x00);
	public int Height => BitConverter.ToInt32(Data, 0x04);
	public float U1 => BitConverter.ToSingle(Data, 0x08);
	public float U2 => BitConverter.ToSingle(Data, 0x0C);
	public uint U3 => BitConverter.ToUInt32(Data, 0x10);

	/// <summary>
	/// Each sample is widened to int and its first three bytes are kept. On a little-endian
	/// machine, 0x0123 gives 23 01 00 and -1 gives FF FF FF. This is recomputed on every access.
	/// </summary>
	byte[] Pixels => Enumerable.Range(0, Width * Height)
		.Select(x => BitConverter.GetBytes((int)BitConverter.ToInt16(Data, 0x14 + x * sizeof(short))))
		.SelectMany(x => x.Take(3))
		.ToArray();

	public override byte[] RawImageData
	{
		get
		{
			var bitmap = TC.CreateImage();
			bitmap.LoadPixels(Width, Height, Pixels, 3);
			return bitmap.SaveBytes();
		}
		// The image is built from the height samples alone; a picture set here is not stored.
		set { }
	}
}
