/*
 * Opens zip entries and decodes LZMA-compressed ones itself, using reflection on non-public
 * ZipArchive members. It reads the entry's compression method, moves the archive's own stream to
 * the entry's compressed data, reads the LZMA property header, and decodes the whole entry into a
 * memory stream returned at position zero. Entries using any other method fall back to the
 * standard Open.
 */
using System.Reflection;
using SevenZip.Compression.LZMA;

namespace System.IO.Compression;

public static class ZipArchiveExt
{
    public static PropertyInfo ArchiveStream = typeof(ZipArchive).GetProperty("ArchiveStream", BindingFlags.NonPublic | BindingFlags.Instance);
    public static PropertyInfo CompressionMethod = typeof(ZipArchiveEntry).GetProperty("CompressionMethod", BindingFlags.NonPublic | BindingFlags.Instance);
    public static MethodInfo OffsetOfCompressedData = typeof(ZipArchiveEntry).GetMethod("GetOffsetOfCompressedData", BindingFlags.NonPublic | BindingFlags.Instance);

    public static Stream OpenExt(this ZipArchiveEntry entry)
    {
        if (CompressionMethod.GetValue(entry)!.ToString() == "LZMA")
        {
            var archStream = (Stream)ArchiveStream.GetValue(entry.Archive)!;
            var compressedDataOffset = (long) OffsetOfCompressedData.Invoke(entry, null)!;
            // The archive's shared stream is repositioned here, so reads of other entries from the
            // same archive must not run at the same time.
            archStream.Position = compressedDataOffset;

            Decoder decoder = new();

            // The LZMA header holds two version bytes, then a 16-bit property length, then that
            // many property bytes that configure the decoder.
            var toss1 = new byte[2];
            archStream.Read(toss1);
            var propertyLengthBytes = new byte[2];
            archStream.Read(propertyLengthBytes);
            var propertyLength = BitConverter.ToInt16(propertyLengthBytes);
            var property = new byte[propertyLength];
            archStream.Read(property);
            decoder.SetDecoderProperties(property);

            MemoryStream outStream = new();

            // Decodes until entry.Length uncompressed bytes have been written into the memory
            // stream.
            decoder.Code(archStream, outStream, entry.CompressedLength, entry.Length, null);
            outStream.Flush();
            outStream.Position = 0;
            return outStream;
        }
        return entry.Open();
    }
}
