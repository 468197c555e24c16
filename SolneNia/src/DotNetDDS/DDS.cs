/*
 * Reads and writes DDS texture data. ReadFrom skips the leading four-byte magic and parses the
 * header, and FromStream then takes every remaining byte as mipmap data. WriteTo sets both size
 * fields before writing the magic and the header bytes.
 */
using System.IO;

namespace DotNetDDS
{
    public static class DDS
    {
        public static (DDS_HEADER, byte[]) FromStream(Stream stream)
        {
            var header = ReadFrom(stream);
            // remains are mipmaps
            var mipmaps = new byte[stream.Length - stream.Position];
            stream.Read(mipmaps, 0, mipmaps.Length);

            return (header, mipmaps);
        }


        public static DDS_HEADER ReadFrom(Stream stream)
        {
            // The magic value is read only to advance the stream; its value is discarded.
            _ = new BinaryReader(stream).ReadUInt32();
            return DDS_HEADER.FromStream(stream);
        }

        public static void WriteTo(this DDS_HEADER self, Stream s)
        {
            self.dwSize = DDS_HEADER.SIZE;
            self.ddspf.dwSize = DDS_PIXELFORMAT.SIZE;
            s.Write(DDS_HEADER.MAGIC, 0, 4);
            var headerBytes = self.ToBytes();
            s.Write(headerBytes, 0, headerBytes.Length);
        }
    }
}
