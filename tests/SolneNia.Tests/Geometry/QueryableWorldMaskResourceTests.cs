// A queryable world mask read from a package the test writes and saved again unchanged; a mask
// whose size runs past its data is refused.
using System.IO;
using SolneNia.Data.IO;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Package;
using SolneNia.Tests.Packages;
using Xunit;

namespace SolneNia.Tests.Geometry
{
    /// <summary>
    /// Builds queryable world mask bytes by hand, reads them through a package, and checks both an
    /// exact rewrite and the refusal of a short mask.
    /// </summary>
    public class QueryableWorldMaskResourceTests
    {
        /// <summary>
        /// Layout: four tag characters, version 1, width and height, then one byte per pixel and
        /// four trailing floats. With ASCII characters the header is 16 bytes long.
        /// </summary>
        static byte[] Mask(int width, int height, int pixels)
        {
            var stream = new MemoryStream();
            var w = new BinaryWriter(stream);
            w.Write("QWMK".ToCharArray());
            w.Write(1u);
            w.Write(width);
            w.Write(height);
            w.Write(new byte[pixels]);
            w.Write(0.5f);
            w.Write(1.5f);
            w.Write(2.5f);
            w.Write(3.5f);
            return stream.ToArray();
        }

        [Fact]
        public void AMaskIsReadAndWrittenBackUnchanged()
        {
            var bytes = Mask(3, 2, 6);
            // Offset 16 is just past the 4+4+4+4 header bytes, so this sets the first pixel.
            bytes[16] = 0x80;
            var package = new DBPFPackage(TestPackages.Write(Path.Combine(TestPackages.NewFolder(), "mask.package"),
                TestPackages.Resource(QueryableWorldMaskResource.Type, 0, 1, bytes)));

            var mask = package.FetchResource<QueryableWorldMaskResource>(new ResourceKey(QueryableWorldMaskResource.Type, 0, 1));
            // U2 reads 3.5, the last of the four trailing floats.
            Assert.Equal((3, 2, (byte)0x80, 3.5f), (mask.Width, mask.Height, mask.Pixels[0], mask.U2));
            var written = new MemoryStream();
            mask.Write(written);
            // The rewrite has to match the hand-built bytes byte for byte.
            Assert.Equal(bytes, written.ToArray());
        }

        [Fact]
        public void AMaskLargerThanItsDataIsRefused()
        {
            var mask = new QueryableWorldMaskResource();
            // The header claims 100×100 pixels, but only 6 pixel bytes and 16 float bytes follow,
            // so Read throws InvalidDataException.
            Assert.Throws<InvalidDataException>(() => mask.Read(new MemoryStream(Mask(100, 100, 6))));
        }
    }
}
