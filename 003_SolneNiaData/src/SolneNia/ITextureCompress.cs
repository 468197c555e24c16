/*
 * Contract for moving textures between DDS bytes and Bitmaps. It covers loading either kind from a
 * file, decoding DDS from bytes, a file or a stream, encoding a Bitmap to DDS bytes or a file, and
 * testing whether a bitmap uses alpha.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Gibbed.Draneto.TextureCompress;
using Gibbed.Draneto.TextureFormats.DDS;
using Nvidia.TextureTools;
using FourCC = Gibbed.Draneto.TextureFormats.DDS.FourCC;

namespace SolneNia
{
	public interface ITextureCompress
	{
		Bitmap LoadBitmap(string filename);
		byte[] LoadDDS(string filename);
		Bitmap DDS2BMP(byte[] buffer, bool fast = false);
		void SaveDDS2Bitmap(byte[] dds, string filename);
		Bitmap DDS2BMP(string filename, bool fast = false);
		Bitmap DDS2BMP(Stream stream, bool fast = false);
		byte[] BMP2DDS(Bitmap bmp, bool requiresAlpha);
		bool IsAlphaBitmap(Bitmap bmp);
		bool IsAlphaBitmap(ref BitmapData BmpData);
		void BMP2DDS(Bitmap bmp, string file);
	}
}
