/*
 * Converts textures between uncompressed 32-bit DDS data and LRLE data, and replaces RLE2 images
 * in a package with LRLE copies. The stored Data is LRLE. RawImageData and Bitmap rebuild a DDS
 * header and mip chain from it on demand, and setting RawImageData runs the DDS input through
 * ImportToLRLE's checks. The ConvertRLE2toLRLE overloads narrow step by step from a key, to a
 * package record, to a decoded image. The last overload encodes the image and swaps the resources
 * in the package.
 */
using Gibbed.IO;
using Gibbed.Draneto.TextureCompress;
using Gibbed.Draneto.TextureFormats.DDS;
using LRLE;
using System;
using System.IO;
using System.Linq;
using System.Text.Json.Serialization;
using SolneNia.Data.IO.CAS;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Images;
using SolneNia.Data.IO.Package;

namespace SolneNia.Shared;

public class LRLEImageResource : Sims4Image
{
    public static uint Type = 0x2BC04EDF;

    private const uint kDDSMagic = 0x20534444u;

    public override string Extension =>"lrle";

    [JsonIgnore]
    public override byte[] RawImageData
    {
        get
        {
            if(Data.Length == 0)
            {
                return new byte[0];
            }

            // 20 is above the 16 levels ImportToLRLE accepts, so for data made by ImportToLRLE
            // every stored level is exported.
            return ExportFromLRLE(Data, 20);
        }
        // Images are handed in as DDS, the form the getter gives out.
        set => Data = ImportToLRLE(value);
    }

    public override bool RequiresAlpha => true;

    /// <summary>
    /// Only the top mip level is exported before decoding, since the bitmap needs just the
    /// full-size image.
    /// </summary>
    public override IBitmap Bitmap => TC.DDS.DecompressImage(ExportFromLRLE(Data, 1), false);

    public LRLEImageResource(IResourceKey k) : base(k)
    {

    }

    public LRLEImageResource() : this(new ResourceKey(Type))
    {

    }

    public static byte[] ImportToLRLE( byte[] ddsBytes )
    {
        using var ddsMS = new MemoryStream( ddsBytes );
        using var outputStream = new MemoryStream();

        // The first four bytes must equal kDDSMagic, and the header is read right after them.
        if(ddsMS.ReadValueU32( Endian.Little ) != kDDSMagic )
        {
            throw new RLEImageException( RLEErrorCode.NotDDS, null );
        }

        var lrleWriter = LRLEUtility.GetWriter();
        var header = new Header();

        header.Deserialize( ddsMS, Endian.Little );

        if(header.Size != Header.StructureSize )
        {
            throw new FormatException( "bad header size" );
        }

        if((header.Flags & HeaderFlags.Texture) != HeaderFlags.Texture )
        {
            throw new FormatException( "header missing required texture flags" );
        }

        if (header.PixelFormat.Size != PixelFormat.StructureSize )
        {
            throw new FormatException( "bad pixel format size" );
        }

        // A nonzero FourCC marks block-compressed data. Only raw pixels are accepted because each
        // level is read below as four bytes per pixel.
        if(header.PixelFormat.FourCC != 0 )
        {
            throw new RLEImageException(
                RLEErrorCode.RequiresUncompressed,
                header );
        }

        if( header.Width > ushort.MaxValue || header.Height > ushort.MaxValue )
        {
            throw new NotSupportedException(
                "texture dimensions are too large" );
        }

        if( header.MipMapCount > 16 )
        {
            throw new NotSupportedException(
                "texture has too many mipmaps" );
        }

        // Together with the check above, this limits the mip count to 1 through 16.
        if(header.MipMapCount == 0 )
        {
            throw new RLEImageException(
                RLEErrorCode.NoMipMaps,
                header );
        }

        // sqr is true only for a nonzero power-of-two width: 256 & 255 is 0, while 300 & 299 is
        // not. heightisDouble needs one side to be exactly twice the other, so 256x512 and 512x256
        // pass but a square 256x256 texture is rejected.
        bool sqr = ((header.Width != 0) && ((header.Width & (header.Width - 1)) == 0));
        bool heightisDouble = header.Height == (header.Width * 2) || header.Width == (header.Height * 2);
        if (!sqr || !heightisDouble)
        {
            throw new RLEImageException(
                RLEErrorCode.InvalidSize,
                header );
        }

        // Only single-layer textures pass, and a Depth of 0 is normalized to 1.
        if(header.Depth != 1 && header.Depth != 0 )
        {
            throw new NotSupportedException();
        }else if (header.Depth == 0)
        {
            header.Depth = 1;
        }

        // Levels are read in order, each Width>>i by Height>>i at four bytes per pixel, stopping
        // before the first level with a side under 4. For a 256x512 texture with 10 mips, levels 0
        // to 6 (down to 4x8) are stored, and 2x4 onward are left unread.
        for( int i = 0; i < header.MipMapCount; i++ )
        {
            var mipWidth = header.Width >> i;
            var mipHeight = header.Height >> i;

            if( mipWidth < 4 || mipHeight < 4 )
            {
                break;
            }

            var pixels = ddsMS.ReadBytes( mipWidth * mipHeight * 4 );

            lrleWriter.AddMip( mipWidth, mipHeight, pixels );
        }

        lrleWriter.Write( outputStream );

        return outputStream.ToArray();

    }


    private static byte[] ExportFromLRLE(byte[] lrleData, int maxmip)
    {
        using var inputStream = new MemoryStream( lrleData );
        using var outputStream = new MemoryStream();
        var lrleReader = LRLEUtility.GetReader( inputStream );

        // The header describes uncompressed 32-bit ARGB pixels with a pitch of Width*4 bytes.
        // MipMapCount is min(maxmip, MipCount) but at least 1: a 7-level LRLE gives 7 with maxmip
        // 20 and 1 with maxmip 1.
        var header = new Header
        {
            Size = Header.StructureSize,
            Flags = HeaderFlags.Caps |
                    HeaderFlags.Height |
                    HeaderFlags.Width |
                    HeaderFlags.Pitch |
                    HeaderFlags.PixelFormat |
                    HeaderFlags.Mipmap,
            Width = lrleReader.Width,
            Height = lrleReader.Height,
            PitchOrLinearSize = (uint)(lrleReader.Width * 4),
            Depth = 0,
            MipMapCount = (uint)System.Math.Max(1, System.Math.Min(maxmip, lrleReader.MipCount)),
            PixelFormat =
            {
                Size = PixelFormat.StructureSize,
                Flags = PixelFormatFlags.RGBA,
                RGBBitCount = 32,
                AlphaBitMask = 0xFF000000,
                RedBitMask = 0x00FF0000,
                GreenBitMask = 0x0000FF00,
                BlueBitMask = 0x000000FF,
            },
            SurfaceFlags = SurfaceFlags.Texture |
                           SurfaceFlags.Mipmap,
        };

        outputStream.WriteValueU32( kDDSMagic, Endian.Little );
        header.Serialize( outputStream, Endian.Little );

        // Only the first MipMapCount levels are copied, each decoded from the same input stream
        // the reader was opened on.
        foreach( var mip in lrleReader.MipMaps.Take( (int)header.MipMapCount ) )
        {
            var pixels = mip.GetPixels( inputStream );
            outputStream.Write( pixels, 0, pixels.Length );
        }

        return outputStream.ToArray();
    }


    public static bool ConvertRLE2toLRLE(IResourceKey key, IDBPFPackage package, CASPartResource casPart = null)
    {
        // A key with no record in the package returns false without changing anything.
        var imageRecord = package.FindKey( key );

        if( imageRecord == null )
            return false;

        return ConvertRLE2toLRLE( imageRecord, package,casPart );
    }

    public static bool ConvertRLE2toLRLE(IDBPFResourcePointer imageRecord,IDBPFPackage package, CASPartResource casPart = null)
    {
        if(imageRecord.Type == RLE2ImageResource.Type)
        {
            var rle2Resource = package.FetchResource<RLE2ImageResource>(imageRecord);

            // if LRLE conversion result already exists in package, then don't merge rle
            if (package.FindKey(imageRecord.OfType(Type)) != null)
            {
                // In a merged DBPFPackage an existing LRLE result is kept and the RLE2 is left
                // alone. In any other package the conversion goes ahead and replaces it.
                if (package is DBPFPackage p1 && p1.IsMerged)
                {
                    return false;
                }
            }

            ConvertRLE2toLRLE( rle2Resource, package, casPart );
            return true;
        }

        if(imageRecord.Type == Type)
        {
            // A record of the LRLE type may still hold RLE2-encoded bytes. Data that does not
            // start with this 4-byte marker is parsed as RLE2 and converted.
            var basicResource = package.FetchResource<BasicResource>(imageRecord);

            if (BitConverter.ToUInt32(basicResource.Data, 0) != 0x454C524Cu)
            {
                var rle2Resource = new RLE2ImageResource();

                // The copy keeps the source's instance and group, so the converted resource is
                // keyed the same apart from type.
                rle2Resource.Key.Instance = basicResource.Key.Instance;
                rle2Resource.Key.Group = basicResource.Key.Group;

                using (var ms = new MemoryStream(basicResource.Data))
                {
                    rle2Resource.Read(ms);
                }

                ConvertRLE2toLRLE(rle2Resource, package, casPart);
                return true;
            }
            
            // Data that already starts with the marker needs no conversion.
            return false;
        }

        // Records of any other type are ignored.
        return false;
    }

    public static void ConvertRLE2toLRLE(Sims4Image rle2, IDBPFPackage p, CASPartResource casPart)
    {
        var lrle = new LRLEImageResource();
        // The new key keeps the source's instance and group but uses the LRLE type.
        lrle.Key.Instance = rle2.Key.Instance;
        lrle.Key.Group = rle2.Key.Group;

        // The image is saved and passed through TC.ConvertData from "png" to this resource's
        // extension. The result must pass ImportToLRLE's checks; otherwise an exception is thrown
        // before the package is touched.
        lrle.Data = ImportToLRLE( TC.ConvertData( "png", lrle.Extension, rle2.Bitmap.SaveBytes(), true ) );

        // Any resource under the new key is removed before the converted one is added with Zlib
        // compression, and the RLE2 source is removed last.
        p.Remove( lrle.Key );

        p.Add( lrle, DBPFCompressionType.Zlib );

        p.Remove( rle2.Key );
    }
}
