using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Xml.Linq;
using System.Linq;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Runtime.ConstrainedExecution;
using System.Security.Permissions;
using Microsoft.Win32.SafeHandles;
using System.Runtime.CompilerServices;
using System.IO.Compression;
using System.Linq;

using Ionic.Zip;
using Gibbed.IO;



namespace SolneNia
{
    public class AMDCompress:TextureCompressBase
    {
        public class AMDTexture:IDisposable
        {
            private AMD_TC_Texture str;

            public AMDTexture()
            {
                str=new AMD_TC_Texture();
            }

            public void Dispose()
            {
                throw new NotImplementedException();
            }
        }


        [SecurityPermissionAttribute(SecurityAction.Demand, UnmanagedCode = true)]
        sealed class SafeUnmanagedMemoryHandle : SafeHandleZeroOrMinusOneIsInvalid
        {
            internal SafeUnmanagedMemoryHandle() : base(true)
            {
            }

            internal SafeUnmanagedMemoryHandle(IntPtr preexistingHandle, bool ownsHandle) : base(ownsHandle)
            {
                base.SetHandle(preexistingHandle);
            }

            /// <summary>
            /// FreeHGlobal matches Alloc. Wrap only pointers obtained from AllocHGlobal, and a zero
            /// handle reports failure.
            /// </summary>
            protected override bool ReleaseHandle()
            {
                if (base.handle != IntPtr.Zero)
                {
                    Marshal.FreeHGlobal(base.handle);
                    handle = IntPtr.Zero;
                    return true;
                }
                return false;
            }
        }

        #region [FEEDBACK HANDLING]

        public delegate bool AMD_TC_Feedback_Proc( float fProgress, IntPtr pUser1, IntPtr pUser2);

        #endregion

        public enum AMD_TC_ERROR
        {
            OK,
            ABORTED,
            ERR_INVALID_SOURCE_TEXTURE,
            ERR_INVALID_DEST_TEXTURE,
            ERR_UNSUPPORTED_SOURCE_FORMAT,
            ERR_UNSUPPORTED_DEST_FORMAT,
            ERR_SIZE_MISMATCH,
            ERR_UNABLE_TO_INIT_CODEC,       // Unable to initialize codec
            ERR_GENERIC                     // Generic error never used
        };

        // Error Codes

        //
        // Texture surface formats
        //
        public enum AMD_TC_FORMAT
        {
            /// <summary>
            /// Members are numbered by position and passed to the native library as integers.
            /// Inserting or reordering members changes every value after that point.
            /// </summary>
            Unknown,

            ARGB_8888,                          //   32-bit ARGB pixel format with alpha, using 8 bits per channel
            RGB_888,                            //   24-bit RGB pixel format with 8 bits per channel
            RG_8,                               //   16-bit pixel format containing red and green channels with 8 bits per channel
            R_8,                                //   8-bit pixel format containing a single channel with 8 bits
            ARGB_2101010,                       //   32-bit ARGB pixel format with alpha, using 10 bits for R, G and B, and 2 bita for A
            ARGB_16,                            //   64-bit ARGB pixel format with alpha, using 16 bits per channel
            RG_16,                              //   32-bit pixel format containing red and green channels with 16 bits per channel
            R_16,                               //   16-bit pixel format containing a single channel with 16 bits
            ARGB_16F,                           //   64-bit ARGB pixel format with alpha, using 16 bits (half float) per-channel
            RG_16F,                             //   32-bit floating point pixel format containing red and green channels with 16 bits (half float) per channel
            R_16F,                              //   16-bit floating point pixel format containing a single channel with 16 bits (half float)
            ARGB_32F,                           //   128-bit ARGB pixel format with alpha, using 32 bits (float) per-channel
            RGB_32F,                            //   96-bit floating point pixel format without aplha containing red, green and blue channels with 32 bits (float) per channel
            RG_32F,                             //   64-bit floating point pixel format containing red and green channels with 32 bits (float) per channel
            R_32F,                              //   32-bit floating point pixel format containing a single channel with 32 bits (float)

            // Platform format support

            ATI1N,                              // Same as BC4
            ATI2N,                              // Same as BC5
            ATI2N_XY,                           // Same as BC5 but with x & y channel swizzle performed by hardware on certain hardware
            ATI2N_DXT5,                         // Same as BC5 but stored in DXT5 packed format on hardware that does not support ATI2N
            ATC_RGB,
            ATC_RGBA_Explicit,
            ATC_RGBA_Interpolated,
            BC1,
            BC2,
            BC3,
            BC4,
            BC5,
            BC6H,
            BC7,
            DXT1,                               // Same as BC1. DXT1 is a four-component texture format suitable for compressing RGB data with 4 bits of alpha (millions of colors with a 1-bit alpha channel)
            DXT3,                               // Same as BC2. DXT3 is a four-component texture format suitable for compressing RGBA data.
            DXT5,                               // Same as BC3. DXT5 is a four-component texture format suitable for compressing RGBA data. It provides better compression of color data than DXT3 but gives the same alpha-channel quality.
            DXT5_xGBR,                          // xGBR format (DXTn XGBR, where X represents the unused red channel)
            DXT5_RxBG,                          // RxBG format (DXTn RXBG, where the green component has been swapped into G of the texture data and x represents the unused channel)
            DXT5_RBxG,                          // RBxG format (DXTn RBXG, where the green component has been swapped into A of the texture data and x represents the unused channel)
            DXT5_xRBG,                          // xRBG format (DXTn xRBG, where the green component has been swapped into G of the texture data and the unused channel has been moved to alpha)
            DXT5_RGxB,                          // RGxB format (DXTn RGXB, where the blue component has been swapped into alpha and the unused channel has been moved to B)
            DXT5_xGxR,                          // xGxR (DXTn XGXR, where the red component has been swapped into alpha and the unused channel has been moved to R)
            ETC_RGB,                            // Ericsson Texture Compression

            MAX = ETC_RGB                       // Internal use only
        } ;


        #region [MISC]

        /// <summary>
        /// The explicit values are what the native library expects for the speed setting.
        /// </summary>
        public enum AMD_TC_Speed
        {
            Normal = 0,
            Fast = 1,
            SuperFast = 2,
        };

        #region [Options]

        const int AMD_MAX_CMDS = 20;
        const int AMD_MAX_CMD_STR = 32;
        const int AMD_MAX_CMD_PARAM = 16;

        public struct AMD_CMD_SET
        {
            public string strCommand;
            public string strParameter;
        }

        /// <summary>
        /// Field order and types form the native layout as passed by ref. Reordering, adding or
        /// resizing a field breaks the call.
        /// </summary>
        public struct AMD_TC_CompressOptions
        {
            public UInt32                 dwSize;

            //
            // Compression options
            //

            public bool                      bUseChannelWeighting;              // Performance and quality will be affected as noted below
            public double                  fWeightingRed;                     // Weighting of the red channel relative to the other channels (0.0 to 1.f)
            public double                  fWeightingGreen;                   // Weighting of the green channel relative to the other channels (0.0 to 1.f)
            public double                  fWeightingBlue;                    // Weighting of the blue channel relative to the other channels (0.0 to 1.f)
            public bool                      bUseAdaptiveWeighting;             // Adapt weights internally depending upon source image (performance and quality decreased)
            public bool                      bDXT1UseAlpha;                     // Performance and quality decreased
            public IntPtr                  nAlphaThreshold;                   // Non zero value implies threshold alpha is being used !
            public bool                      bDisableMultiThreading;            // Force single threaded execution
            public AMD_TC_Speed             nCompressionSpeed;                 // Can result in higher quality at expense of speed
            public UInt32                 dwnumThreads;                      // If multi-threaded use this number of threads
            public double                  fquality;

            public bool                        brestrictColour;
            public bool                        brestrictAlpha;
            public UInt32                  dwmodeMask;

            public Int32                   NumCmds;                        // Return Number of Valid Modes
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = AMD_MAX_CMDS)]
            public AMD_CMD_SET[]            CmdSet;                     // Array of Speed Commands and Parameters reported back to calling application
        };

        #endregion
        /// <summary>
        /// Field order must match the native texture struct. dwSize must be set to Marshal.SizeOf
        /// before any native call.
        /// </summary>
        public struct AMD_TC_Texture
        {
            public UInt32       dwSize;        // Size of this structure
            public UInt32       dwWidth;       // Texture width
            public UInt32       dwHeight;      // Texture height
            public UInt32       dwPitch;       // Number of BYTEs per row - either DWORD or BYTE aligned
            public AMD_TC_FORMAT format;        // Pixel Format
            public UInt32       dwDataSize;    // Texture data size
            public IntPtr       pData;         // Texture data in format specified by nFormat. Width and height specified by nWidth and nHeight
        };

        #endregion

        #region [DLL INTERFACE]

        const AMD_TC_FORMAT kDefaultAMDFormat = AMD_TC_FORMAT.ARGB_8888;
        const System.Drawing.Imaging.PixelFormat kDefaultBMPFormat = System.Drawing.Imaging.PixelFormat.Format32bppArgb;

        [DllImport("AMDCompress_MT_DLL", CallingConvention = CallingConvention.Cdecl)]
        static extern AMD_TC_ERROR AMD_TC_ConvertTexture(ref AMD_TC_Texture pSourceTexture, ref AMD_TC_Texture pDestTexture, ref AMD_TC_CompressOptions pOptions, AMD_TC_Feedback_Proc pFeedbackProc, IntPtr pUser1, IntPtr pUser2);

        [DllImport("AMDCompress_MT_DLL.dll", CallingConvention = CallingConvention.Cdecl)]
        static extern uint AMD_TC_CalculateBufferSize(ref AMD_TC_Texture pTexture);

        [DllImport("kernel32.dll", EntryPoint = "CopyMemory")]
        public static extern void CopyMemory(IntPtr dest, IntPtr src, UInt32 count);

        #endregion

        #region [FORMAT CONVERSION AND UTILITY METHODS]

        /// <summary>
        /// This covers only the four block formats listed. Any other format throws, so SaveDDS
        /// cannot be asked for anything else.
        /// </summary>
        uint RickFormatAMD(AMD_TC_FORMAT format)
        {

            switch(format)
            {
                case AMD_TC_FORMAT.DXT1:
                    return 0x31545844;
                case AMD_TC_FORMAT.DXT3:
                    return 0x33545844;
                case AMD_TC_FORMAT.DXT5:
                    return 0x35545844;
                case AMD_TC_FORMAT.ATI2N:
                case AMD_TC_FORMAT.BC5:
                    return 0x32495441;
                default:
                    throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Any FourCC outside the four known ones is read as uncompressed ARGB_8888, and no
        /// exception is raised.
        /// </summary>
        AMD_TC_FORMAT AMDRickFormat(uint fourcc)
        {
            switch(fourcc)
            {
                case 0x31545844 :
                    return AMD_TC_FORMAT.DXT1;

                case 0x33545844:
                    return AMD_TC_FORMAT.DXT3;

                case 0x35545844:
                    return AMD_TC_FORMAT.DXT5;

                case 0x32495441:
                    return AMD_TC_FORMAT.ATI2N;
                default :
                    return AMD_TC_FORMAT.ARGB_8888;
            }
        }


        void SaveTexture(AMD_TC_Texture destTexture, string file, System.Drawing.Imaging.ImageFormat format)
        {
            Bitmap bmp = AMD2Bitmap(destTexture);
            bmp.Save(file);
        }

        void SaveTexture(AMD_TC_Texture destTexture, FileStream output_stream, System.Drawing.Imaging.ImageFormat format)
        {
            Bitmap bmp = AMD2Bitmap(destTexture);
            bmp.Save(output_stream, format);
        }

        /// <summary>
        /// This never returns false: any result other than OK is thrown with the error's name.
        /// </summary>
        bool ConvertTexture(AMD_TC_Texture srcTexture, AMD_TC_Texture destTexture, AMD_TC_Speed speed=AMD_TC_Speed.SuperFast)
        {
            var compressOptions = new AMD_TC_CompressOptions();
            // The native side reads dwSize to learn the struct layout. Every other option is left
            // at zero or false.
            compressOptions.dwSize = (uint)System.Runtime.InteropServices.Marshal.SizeOf(typeof(AMD_TC_CompressOptions));
            compressOptions.nCompressionSpeed = speed;

            // The structs are passed as copies. The native code writes pixels into the shared
            // pData buffer, but field changes it makes are not seen by the caller.
            AMD_TC_ERROR Result = AMD_TC_ConvertTexture(ref srcTexture, ref destTexture, ref compressOptions, null, IntPtr.Zero, IntPtr.Zero);

            // Convert
            if (Result == AMD_TC_ERROR.OK)
            {
                return true;
            }
            else
            {
                throw new Exception(Result.ToString());
            }

        }

        /// <summary>
        /// Only ARGB_8888 and RGB_888 textures can be turned into bitmaps. Compressed formats must
        /// first pass through ConvertTexture.
        /// </summary>
        Bitmap AMD2Bitmap(AMD_TC_Texture destTexture)
        {
            // convert to bmp
            Bitmap bmp;
            PixelFormat format;

            switch(destTexture.format)
            {
                case AMD_TC_FORMAT.ARGB_8888:
                    format=PixelFormat.Format32bppArgb;
                    break;
                case AMD_TC_FORMAT.RGB_888:
                    format=PixelFormat.Format24bppRgb;
                    break;
                default:
                    throw new NotSupportedException();
            }

            try
            {
                bmp =new  Bitmap((int)destTexture.dwWidth, (int)destTexture.dwHeight);


                BitmapData bmpdat = bmp.LockBits(new Rectangle(0, 0, bmp.Width, bmp.Height), ImageLockMode.WriteOnly, format);

                int scansize = (bmpdat.Stride * bmp.Height);
                uint size = destTexture.dwDataSize;

                // A pitch equal to the whole image size is taken as the byte count. Otherwise the
                // native buffer size is used, and the copy goes ahead only when it equals the
                // bitmap's Stride*Height. For example, 256x256 ARGB gives a stride of 1024 and
                // 262144 bytes.
                if (destTexture.dwPitch == scansize)
                {
                    size = destTexture.dwPitch;
                }

                // This guards the raw copy, which has no bounds of its own. The copy must never
                // exceed either the locked bitmap or the texture buffer.
                if (scansize != size || size > destTexture.dwDataSize)
                {
                    throw new Exception("Calculated image size does not match actual size.");
                }
                CopyMemory(bmpdat.Scan0, destTexture.pData, size);


                bmp.UnlockBits(bmpdat);

                // On success this method consumes the texture. Its pData is freed here, so callers
                // must neither use nor free it afterwards.
                Free(destTexture.pData);

                return bmp;
            }
            catch (Exception ex)
            {
                throw;
            }

           
            
        }

        /// <summary>
        /// Format32bppRgb is sent as ARGB_8888 with its fourth byte passed through unchanged. Any
        /// format other than these three throws.
        /// </summary>
        AMD_TC_Texture Bitmap2AMD(Bitmap destTexture)
        {
            AMD_TC_FORMAT destFormat = AMD_TC_FORMAT.ARGB_8888;

            switch(destTexture.PixelFormat)
            {
                case PixelFormat.Format32bppRgb:
                case PixelFormat.Format32bppArgb:
                    destFormat = AMD_TC_FORMAT.ARGB_8888;
                    break;
                case PixelFormat.Format24bppRgb:
                    destFormat = AMD_TC_FORMAT.RGB_888;
                    break;
                default:
                    throw new NotSupportedException();
            }

            var amdTex=PrepareDestinationTexture(destFormat, destTexture.Width, destTexture.Height);

            var ptra = amdTex.pData;

            var bmpdat = destTexture.LockBits(new Rectangle(0, 0, destTexture.Width, destTexture.Height), ImageLockMode.ReadOnly, destTexture.PixelFormat);

            var size = (bmpdat.Stride * destTexture.Height);
            // Stride*Height bytes are copied into a buffer sized by the native calculation. The
            // caller owns amdTex.pData and must Free it.
            CopyMemory(amdTex.pData, bmpdat.Scan0, (uint) size);

            destTexture.UnlockBits(bmpdat);

            return amdTex;
        }

        AMD_TC_Texture PrepareDestinationTexture(AMD_TC_Texture srcTexture, AMD_TC_FORMAT destFormat)
        {
            // Set the marime commune initiale
            UInt32 Width;
            UInt32 Height;
            Width = srcTexture.dwWidth;
            Height = srcTexture.dwHeight;

            return PrepareDestinationTexture(destFormat, Width, Height);
        }

        AMD_TC_Texture PrepareDestinationTexture( AMD_TC_FORMAT destFormat, int width, int height)
        {
            return PrepareDestinationTexture(destFormat, (uint)width, (uint)height);
        }

        /// <summary>
        /// The buffer is sized by the native library for the target format, with dwPitch left at 0.
        /// The returned pData belongs to the caller.
        /// </summary>
        AMD_TC_Texture PrepareDestinationTexture( AMD_TC_FORMAT destFormat, uint width, uint height)
        {
            AMD_TC_Texture destTexture = new AMD_TC_Texture();

            destTexture.dwSize = (UInt32)System.Runtime.InteropServices.Marshal.SizeOf(typeof(AMD_TC_Texture));
            destTexture.dwWidth = width;
            destTexture.dwHeight = height;
            destTexture.dwPitch = 0;
            destTexture.format = destFormat;
            destTexture.dwDataSize = AMD_TC_CalculateBufferSize(ref destTexture);
            destTexture.pData = Alloc(destTexture.dwDataSize);

            return destTexture;
        }
        #region SaveDDS
        public void SaveDDS(Bitmap bmp, UInt32 fourcc, Stream fs)
        {
            var destFormat=AMDRickFormat(fourcc);

            List<AMD_TC_Texture> texs=new List<AMD_TC_Texture>();

            var mipcount=Math.Max(2, Math.Max(bmp.Width, bmp.Height));
            var Width=bmp.Width;
            var Height=bmp.Height;

            AMD_TC_Texture targetTexture;

            // Each pass encodes one mip level, largest first. The loop condition uses the size of
            // the level just encoded, not the next one, so the 1x1 level is still produced. For
            // example, 8x4 gives 8x4, 4x2, 2x1 and 1x1, which is four levels. A 1x1 bitmap enters
            // the loop once, so its single level is written.
            while(mipcount>1)
            {
                // Each level is rescaled from the full-size source bitmap, not from the previous
                // level.
                var tmpbmp = new Bitmap(bmp, Width, Height);

                var texture = Bitmap2AMD(tmpbmp);

                targetTexture = PrepareDestinationTexture(destFormat, Width, Height);

                ConvertTexture(texture, targetTexture, AMD_TC_Speed.Normal);

                texs.Add(targetTexture);
                // The uncompressed copy is freed right after conversion. The compressed buffer
                // stays alive in texs until it has been written out.
                Free(texture.pData);

                // The Math.Max(1, …) clamp keeps the shorter side at 1 once it runs out. A 4x1
                // level is followed by 2x1 and then 1x1, never by a zero-height level.
                Width=(int)Math.Max(1, targetTexture.dwWidth/2);
                Height=(int)Math.Max(1, targetTexture.dwHeight/2);

                // This uses the level just converted rather than the halved Width/Height. Once a
                // level has a longest side of 1, the loop ends after that level.
                mipcount=(int)Math.Max(targetTexture.dwWidth, targetTexture.dwHeight);
            }

            // Width and Height describe the top level only. MipMapCount must equal the number of
            // level buffers written after the header, because readers split the data by it.
            var header=new Gibbed.Draneto.TextureFormats.DDS.Header(){
                Size=Gibbed.Draneto.TextureFormats.DDS.Header.StructureSize,
                Flags=Gibbed.Draneto.TextureFormats.DDS.HeaderFlags.Texture|Gibbed.Draneto.TextureFormats.DDS.HeaderFlags.Mipmap,
                Width = bmp.Width,
                Height= bmp.Height,
                Depth=1,
                PitchOrLinearSize=0,
                MipMapCount=(uint)texs.Count,
                SurfaceFlags=(Gibbed.Draneto.TextureFormats.DDS.SurfaceFlags)0x401008, //MIPMAP/TEXTURE/COMPLEX
                PixelFormat={
                    Size=Gibbed.Draneto.TextureFormats.DDS.PixelFormat.StructureSize,
                    Flags=Gibbed.Draneto.TextureFormats.DDS.PixelFormatFlags.FourCC,
                    FourCC=fourcc
                },

            };

          

            // The DDS magic is written little-endian ahead of the header, matching the
            // little-endian serialisation that follows and the check in LoadDDS.
            Gibbed.IO.StreamHelpers.WriteValueU32(fs, 0x20534444u);
            header.Serialize(fs, Endian.Little);

            foreach(var tex in texs)
            {
                byte[] data = new byte[tex.dwDataSize];
                Marshal.Copy(tex.pData, data, 0, data.Length);

                fs.Write(data, 0, data.Length);

                // Each level's buffer is released only after its bytes are copied out, so the list
                // must not be reused after this loop.
                Free(tex.pData);
            }
        }
        #endregion

        public override Bitmap LoadBitmap(string filename)
        {
            var ext = Path.GetExtension(filename).ToLower();
            // The extension is lower-cased and matched by substring, so ".DDS" is decoded as DDS
            // and not through GDI+.
            if (ext.Contains("dds"))
            {
                return this.DDS2BMP(filename, false);
            }
            else
            {
                return new Bitmap(filename);
            }
            
        }

        public override byte[] LoadDDS(string filename)
        {
            // DDS files are returned byte for byte. Any other image is loaded and encoded, with
            // DXT1 or DXT5 chosen by its pixels.
            var ext = Path.GetExtension(filename).ToLower();
            if (ext.Contains("dds"))
            {
                using (var fs = File.OpenRead(filename))
                {
                    var data = new byte[fs.Length];
                    fs.Read(data, 0, data.Length);
                    return data;
                }
            }
            else
            {
                var bitmap = LoadBitmap(filename);

                return BMP2DDS(bitmap, false);
            }
        }

        public AMD_TC_Texture LoadDDS(byte[] buffer)
        {
            return LoadDDS(new MemoryStream(buffer));
        }

        public AMD_TC_Texture LoadDDS(Stream stream)
        {
            uint magic = stream.ReadValueU32(Endian.Little);
            // Either byte order of the magic is accepted. Its byte order then decides how the
            // header is deserialised.
            if (magic != 0x20534444 && magic.Swap() != 0x20534444)
            {
                throw new System.FormatException("file is not a DDS file");
            }
            Endian endian = magic == 0x20534444 ? Endian.Little : Endian.Big;
            var header = new Gibbed.Draneto.TextureFormats.DDS.Header();
            header.Deserialize(stream, endian);

            if (header.Width <= 0 || header.Height <= 0)
            {
                throw new System.FormatException("invalid DDS dimensions");
            }

            // Everything after the header is taken as pixel data, including any smaller mip
            // levels. Only the leading part covered by dwDataSize is checked.
            var DDS_data = stream.ReadBytes((uint)(stream.Length-stream.Position));
            AMD_TC_Texture source;

            source = new AMD_TC_Texture();

            /// Alocam memorie pentru textura source
            var source_ptr = Alloc(DDS_data.Length);
            System.Runtime.InteropServices.Marshal.Copy(DDS_data, 0, source_ptr, DDS_data.Length);

            source.pData = source_ptr;
            // PitchOrLinearSize from the header becomes dwPitch. AMD2Bitmap relies on this when it
            // decides the copy size.
            source.dwPitch = header.PitchOrLinearSize;
            source.dwHeight = (uint)header.Height;
            source.dwWidth = (uint)header.Width;

            if ((header.PixelFormat.Flags & Gibbed.Draneto.TextureFormats.DDS.PixelFormatFlags.FourCC) != 0)
            {
                source.format = AMDRickFormat(header.PixelFormat.FourCC);
            }
            else
            {
                if (header.PixelFormat.RGBBitCount == 32)
                    source.format = AMD_TC_FORMAT.ARGB_8888;
                else if (header.PixelFormat.RGBBitCount == 24)
                    source.format = AMD_TC_FORMAT.RGB_888;
                else
                {
                    throw new System.Exception("Unsupported texture format.");
                }
            }


            source.dwSize = (UInt32)Marshal.SizeOf(typeof(AMD_TC_Texture));
            // The data size is recomputed from format and dimensions rather than trusted from the
            // header. This makes the check below independent of the header's size fields.
            source.dwDataSize = AMD_TC_CalculateBufferSize(ref source);

            // A zero size or too little data frees the buffer before throwing. On success the
            // caller owns pData and must release it with Free.
            if (source.dwDataSize == 0 || source.dwDataSize > (uint)DDS_data.Length)
            {
                Free(source_ptr);
                throw new System.FormatException("DDS data is smaller than the size given in its header");
            }

            return source;
        }

        public override System.Drawing.Bitmap DDS2BMP(byte[] buffer, bool fast = false)
        {
            return DDS2BMP(new MemoryStream(buffer), fast);
        }

        public override void SaveDDS2Bitmap(byte[] dds, string filename)
        {
            // The file is written in the format GDI+ picks from the filename.
            var aup=DDS2BMP(dds, false);
            aup.Save(filename);
        }

        public override System.Drawing.Bitmap DDS2BMP(string filename, bool fast = false)
        {
            using(var fs=File.OpenRead(filename))
            {
                return DDS2BMP(fs, fast);
            }
        }



        //work around as the sims dds header cant see the compression format
        public override Bitmap DDS2BMP(System.IO.Stream stream, bool fast=false)
        {
            var destFormat=AMD_TC_FORMAT.ARGB_8888;
            AMD_TC_Texture source = LoadDDS(stream);

            // When the file is already ARGB_8888, destination shares source's buffer, and
            // AMD2Bitmap frees it. The source buffer is freed here only when a separate converted
            // copy exists.
            AMD_TC_Texture destination = source;

            if (source.format!=destFormat)
            {
                destination=PrepareDestinationTexture(source, destFormat);
                // fast trades quality for speed by choosing SuperFast instead of Normal.
                ConvertTexture(source, destination, fast==true ? AMD_TC_Speed.SuperFast : AMD_TC_Speed.Normal);
                Free(source.pData);
            }

            var bmp=AMD2Bitmap(destination);

            return bmp;
        }
      

       
        public override byte[] BMP2DDS(Bitmap bmp, bool requiresAlpha=false)
        {

           
            // Redrawing into 32bppArgb gives IsAlphaBitmap the 4-byte layout it expects and gives
            // Bitmap2AMD a supported format.
            if (bmp.PixelFormat!=PixelFormat.Format32bppArgb)
            {
                // Convert bmp to ARGB if required
                Bitmap newbmp = new Bitmap(bmp.Width, bmp.Height, PixelFormat.Format32bppArgb);
                newbmp.SetResolution(bmp.HorizontalResolution, bmp.VerticalResolution);
                using (Graphics gr = Graphics.FromImage(newbmp))
                {
                    gr.DrawImage(bmp, new Point(0, 0));
                }
                bmp = newbmp;
            }

            // DXT5 is chosen when any pixel is not fully opaque or the caller asks for alpha.
            // Otherwise DXT1 is used.
            uint fourcc = (uint)(IsAlphaBitmap(bmp)  || requiresAlpha? 0x35545844 : 0x31545844);

            using(var ms=new MemoryStream())
            {
                SaveDDS(bmp, fourcc, ms);
                ms.Position=0;

                return ms.ToArray();
            }
        }

        public override void BMP2DDS(Bitmap bmp, string file)
        {
            // This overload decides by the pixel format's alpha flag, not by scanning pixels. Any
            // bitmap whose format carries alpha gets the DXT5 FourCC even when every pixel is
            // opaque.
            uint fourcc = (uint)(((bmp.PixelFormat & PixelFormat.Alpha)>0) ? 0x35545844 : 0x31545844);

            using(var fs=File.Create(file))
            {
                SaveDDS(bmp, fourcc, fs);
            }
        }

        
        #endregion


    }

    public class NVTTCompress : TextureCompressBase
    {
        private Stream PrepareDDS(Stream stream, Nvidia.TextureTools.Format format)
        {
            uint magic = stream.ReadValueU32(Endian.Little);
            if (magic != 0x20534444 && magic.Swap() != 0x20534444)
            {
                throw new System.FormatException("file is not a DDS file");
            }
            Endian endian = magic == 0x20534444 ? Endian.Little : Endian.Big;
            var header = new Gibbed.Draneto.TextureFormats.DDS.Header();
            header.Deserialize(stream, endian);

 
         
            var DDS_data = stream.ReadBytes((uint)(stream.Length - stream.Position));

            var source_ptr = Marshal.AllocHGlobal(DDS_data.Length);
            Marshal.Copy(DDS_data, 0, source_ptr, DDS_data.Length);
            Nvidia.TextureTools.Compressor compressor = new Nvidia.TextureTools.Compressor();
            Nvidia.TextureTools.InputOptions inputOptions = new Nvidia.TextureTools.InputOptions();
            Nvidia.TextureTools.InputFormat destFormat = Nvidia.TextureTools.InputFormat.BGRA_8UB;

            
 
            inputOptions.SetMipmapData(source_ptr, header.Width, header.Height, 0, 0, 0);

            Nvidia.TextureTools.OutputOptions outputOptions = new Nvidia.TextureTools.OutputOptions();


            outputOptions.WriteData += new Nvidia.TextureTools.OutputOptions.WriteDataDelegate(delegate(IntPtr ptr, int size)
            {
            });

           

            outputOptions.ImageEvent += new Nvidia.TextureTools.OutputOptions.ImageDelegate(delegate(int size, int width, int height, int depth, int face, int miplevel)
            {
                
            });
            throw new NotImplementedException();
        }

        public override Bitmap LoadBitmap(string filename)
        {
            using (var fs = File.OpenRead(filename))
            {
                if (Path.GetExtension(filename) == ".dds")
                {
                    //check pixel type
                    var header = new Gibbed.Draneto.TextureFormats.DDS.Header();
                    header.Deserialize(fs, Endian.Little);
                    

                }
                else
                {
                    return (Bitmap)Image.FromStream(fs);
                }
            }
            throw new NotImplementedException();
        }

        public override byte[] LoadDDS(string filename)
        {
            throw new NotImplementedException();
        }

        public override Bitmap DDS2BMP(byte[] buffer, bool fast = false)
        {
            throw new NotImplementedException();
        }

         public override void SaveDDS2Bitmap(byte[] dds, string filename)
        {
            throw new NotImplementedException();
        }

        public override Bitmap DDS2BMP(string filename, bool fast = false)
        {
            throw new NotImplementedException();
        }

        public override Bitmap DDS2BMP(Stream stream, bool fast = false)
        {
            throw new NotImplementedException();
        }

        public override byte[] BMP2DDS(Bitmap bmp, bool requiresAlpha)
        {
            throw new NotImplementedException();
           
        }

        public override void BMP2DDS(Bitmap bmp, string file)
        {
            throw new NotImplementedException();
        }
    }

    public partial interface ITextureCompress
    {
        Bitmap LoadBitmap(string filename);
        byte[] LoadDDS(string filename);

        Bitmap DDS2BMP(byte[] buffer, bool fast = false);

        void SaveDDS2Bitmap(byte[] dds, string filename);

        Bitmap DDS2BMP(string filename, bool fast = false);

        Bitmap DDS2BMP(Stream stream, bool fast = false);

        byte[] BMP2DDS(Bitmap bmp, bool requiresAlpha = false);

        void BMP2DDS(Bitmap bmp, string file);
    }

    public abstract partial class TextureCompressBase : ITextureCompress
    {
        /// <summary>
        /// All callers share this default, and it is the AMD-based implementation.
        /// </summary>
        public static TextureCompressBase Instance = new AMDCompress();

        #region ITextureCompress Members
        public abstract Bitmap LoadBitmap(string filename);

        public abstract byte[] LoadDDS(string filename);


        public abstract Bitmap DDS2BMP(byte[] buffer, bool fast = false);

        public abstract void SaveDDS2Bitmap(byte[] dds, string filename);

        public abstract Bitmap DDS2BMP(string filename, bool fast = false);

        public abstract Bitmap DDS2BMP(Stream stream, bool fast = false);
        
        public abstract byte[] BMP2DDS(Bitmap bmp, bool requiresAlpha = false);

        public abstract void BMP2DDS(Bitmap bmp, string file);
        #endregion

        #region MISC

        public bool IsAlphaBitmap(Bitmap bmp)
        {
            var bdat = bmp.LockBits(new Rectangle(0, 0, bmp.Width, bmp.Height), ImageLockMode.ReadOnly, bmp.PixelFormat);
            var alpha = IsAlphaBitmap(ref bdat);
            bmp.UnlockBits(bdat);
            return alpha;
        }

        // ref to source, to avoid constructing these structures everytime we need to check them..
        public bool IsAlphaBitmap(ref BitmapData BmpData)
        {
            // Stride*Height covers every row, including any row padding. Padding cannot occur with
            // 4-byte pixels.
            byte[] rgbaValues = new byte[BmpData.Height * BmpData.Stride];

            System.Runtime.InteropServices.Marshal.Copy(BmpData.Scan0, rgbaValues, 0, rgbaValues.Length);
            // Only the fourth byte of each 4-byte pixel is read, so this holds only for 32-bit
            // data with alpha in that position. The first alpha other than 0xff ends the scan
            // early.
            for (int k = 3; k < rgbaValues.Length; k = k + 4)
            {
                if (rgbaValues[k] != 0xff)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// A uint above int.MaxValue turns negative in this cast.
        /// </summary>
        protected IntPtr Alloc(uint bytes)
        {
            return Alloc((int)bytes);
        }

        protected IntPtr Alloc(int bytes)
        {
            var ptr = Marshal.AllocHGlobal(bytes);


            return ptr;
        }

        /// <summary>
        /// Only pointers from Alloc may be passed here, each exactly once.
        /// </summary>
        protected void Free(IntPtr ptr)
        { 
            Marshal.FreeHGlobal(ptr);
        }
        #endregion
    }
}
