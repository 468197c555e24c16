/*
 * DecompressImage reads from bytes, a file name or a stream, with fast defaulting to false;
 * CompressImage accepts a file or a bitmap.
 */
using System.IO;

namespace SolneNia;

public partial interface ITextureCompress
{
    IBitmap DecompressImage(byte[] buffer, bool fast = false);
    IBitmap DecompressImage(string filename, bool fast = false);
    IBitmap DecompressImage(Stream stream, bool fast = false);
    byte[] CompressImage(string file);
    byte[] CompressImage(IBitmap bmp, bool requiresAlpha, CompressOption option);

    bool IsAlphaBitmap(IBitmap bmp);
}
