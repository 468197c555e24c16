// Stands in for the NVIDIA Texture Tools .NET wrapper (namespace Nvidia.TextureTools, over the
// native nvtt library): the members the program's NVTT texture path calls. The compressor, its
// input (the mipmap data handed in) and its output options (the data and image callbacks) are
// kept as plain objects; nothing here runs the native compressor.
using System;

namespace Nvidia.TextureTools
{
    public class Compressor
    {
    }

    public class InputOptions
    {
        /// <summary>
        /// Hands in one mip level's pixels (BGRA, 8 bits a channel), by pointer, with the level's
        /// size, face and level number. The stand-in keeps nothing: no compressor runs here.
        /// </summary>
        public void SetMipmapData(IntPtr data, int width, int height, int depth, int face, int mipLevel)
        {
        }
    }

    public class OutputOptions
    {
        public delegate void WriteDataDelegate(IntPtr data, int size);

        public delegate void ImageDelegate(int size, int width, int height, int depth, int face, int miplevel);

        /// <summary>
        /// Receives the compressed data as it is written.
        /// </summary>
        public event WriteDataDelegate WriteData;

        /// <summary>
        /// Told of each image (size, dimensions, face and mip level) before its data is written.
        /// </summary>
        public event ImageDelegate ImageEvent;
    }
}
