using System.IO;
using SolneNia.Images;

namespace SolneNia
{
    /// <summary>
    /// The texture compressors' members over the program's image type (IBitmap, as WindowsBitmap):
    /// each hands on to the Bitmap members of compress.cs.
    /// </summary>
    public abstract partial class TextureCompressBase
    {
        public IBitmap DecompressImage(byte[] buffer, bool fast = false) => new WindowsBitmap(DDS2BMP(buffer, fast));

        public IBitmap DecompressImage(string filename, bool fast = false) => new WindowsBitmap(DDS2BMP(filename, fast));

        public IBitmap DecompressImage(Stream stream, bool fast = false) => new WindowsBitmap(DDS2BMP(stream, fast));

        public byte[] CompressImage(string file) => BMP2DDS(LoadBitmap(file));

        /// <summary>
        /// None compresses (with alpha where the image or the caller needs it); Uncompressed keeps
        /// 32-bit pixels; Luminance keeps one grey byte a pixel.
        /// </summary>
        public byte[] CompressImage(IBitmap bmp, bool requiresAlpha, CompressOption option)
        {
            var bitmap = ((WindowsBitmap)bmp).Bitmap;
            if (option == CompressOption.None)
                return BMP2DDS(bitmap, requiresAlpha);
            return WindowsBitmap.SaveUncompressedDDS(bitmap, option == CompressOption.Luminance);
        }

        public bool IsAlphaBitmap(IBitmap bmp) => IsAlphaBitmap(((WindowsBitmap)bmp).Bitmap);
    }
}
