/*
 * Image contract for loading and saving pixels through bytes, streams or files, and for deriving
 * bitmaps by resizing, tiling, masking, layering and reducing colors. Some operations return an
 * IBitmap, while void members such as Blur and DropAlphaChannel act on the instance.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Numerics;

namespace SolneNia;

public interface IBitmap : IDisposable, IDeepCopy<IBitmap>
{
    int Width { get; }
    int Height { get; }
    void LoadBytes(byte[] data);
    byte[] SaveBytes();
    void LoadStream(Stream s);
    void SaveStream(Stream s);
    void LoadFile(string s);
    void SaveFile(string s);
    /// <summary>
    /// Resize takes either a single maximum dimension or an explicit width and height.
    /// </summary>
    IBitmap Resize(int max_dimension);
    IBitmap Resize(int width, int height);
    IBitmap Tile(int width, int height);
    IBitmap ExtractAlphaMask();
    IBitmap ClipToMask();
    IBitmap AddOverlay(IBitmap overlay);
    IBitmap AddUnderlay(IBitmap overlay);
    void LoadComposite(IEnumerable<IBitmap> bmps);
    void LoadPixels(int width, int height, byte[] pixels, int bpp);
    void DropAlphaChannel();
    void Blur();
    IBitmap ReduceColors();
    Dictionary<int, byte>[] GetTransparentPixels(int v);
    void DrawCutouts(Vector3[][] loops);
    Dictionary<uint, byte[]> ExtractAlphaBlocks();
    void WriteMask(int width, int height, byte[] bytes, Stream output_mask);
    IBitmap Copy();
}
