/*
 * Maps each DBPFCompressionType to a codec in both directions. Zlib goes through SharpZipLib and
 * the internal scheme through Gibbed.RefPack, while uncompressed and deleted records pass through.
 * Any other value throws.
 */
using ICSharpCode.SharpZipLib.Zip.Compression;
using ICSharpCode.SharpZipLib.Zip.Compression.Streams;
using Gibbed.RefPack;
using System.IO;

namespace SolneNia.Data.IO.Package;

public class PackageCompressor : IPackageCompressor
{
    public byte[] Decompress(byte[] data, uint length, DBPFCompressionType type)
    {
        switch (type)
        {
            case DBPFCompressionType.Zlib:
                using (var s = new InflaterInputStream(new MemoryStream(data)))
                {
                    // The output buffer is sized by the caller's decompressed length, and length
                    // is ignored for every other type.
                    var res = new byte[length];
                    s.Read(res, 0, res.Length);
                    return res;
                }
            case DBPFCompressionType.InternalCompression:
                return Decompression.Decompress(data);
            case DBPFCompressionType.DeletedRecord:
                // A deleted record must carry no bytes, and any data is rejected.
                if (data.Length != 0)
                    throw new InvalidDataException("Unexpected data length on empty resource.");
                return data;
            case DBPFCompressionType.Uncompressed:
                // Returns the same array, not a new one.
                return data;
            default:
                throw new System.Exception($"Unrecognized compression type {type}");
        }
    }

    public byte[] Compress(byte[] data, DBPFCompressionType type)
    {
        switch (type)
        {
            case DBPFCompressionType.Zlib:
                {
                    using var ms = new MemoryStream();
                    // Level 9 is the strongest deflate setting.
                    using (var s = new DeflaterOutputStream(ms, new Deflater(9)))
                    {
                        s.Write(data, 0, data.Length);
                        s.Flush();
                        // Finish writes the remaining compressed data and the zlib trailer before
                        // the buffer is copied out.
                        s.Finish();
                        ms.Position = 0;
                        return ms.ToArray();
                    }
                }
            case DBPFCompressionType.InternalCompression:
                Compression.Compress(data, out var outdata);
                return outdata;
            case DBPFCompressionType.Uncompressed:
                return data;
            case DBPFCompressionType.DeletedRecord:
                // A deleted record compresses to an empty array, which is what Decompress accepts
                // back.
                return new byte[0];
            default:
                throw new System.Exception($"Unrecognized compression type {type}");
        }
    }
}
