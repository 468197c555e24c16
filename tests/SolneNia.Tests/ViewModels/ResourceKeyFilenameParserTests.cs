/*
 * Checks how ResourceKeyFilenameParser turns a file name into a ResourceKey, or into null. Key
 * parts are hex separated by '!'. With three parts the type comes from the name itself; with two
 * parts the file's suffix must name a known tray type.
 */
using SolneNia.Data.IO;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Images;
using SolneNia.ViewModels.Warehouse;
using Xunit;

namespace SolneNia.Tests.ViewModels
{
    /// <summary>
    /// The warehouse's batch import keys each file by its name: type!group!instance, or
    /// group!instance with the type taken from a tray file's suffix.
    /// </summary>
    public class ResourceKeyFilenameParserTests
    {
        [Fact]
        public void TrayFileNamesAreKeyedByTheirSuffix()
        {
            var parser = new ResourceKeyFilenameParser();

            // 0000000B is hex, so the instance is 11 and the group is 2. Only the suffix changes
            // the type.
            Assert.Equal(new ResourceKey(SimGalleryImageResource.Type, 2, 11), parser.ParseResourceKey("00000002!0000000B.sgi"));
            Assert.Equal(new ResourceKey(ExchangePartThumbnail.Type, 2, 11), parser.ParseResourceKey("00000002!0000000B.pti"));
            Assert.Equal(new ResourceKey(RoomResource.Type, 2, 11), parser.ParseResourceKey("00000002!0000000B.room"));
        }

        [Fact]
        public void NamesGivingNoKeyAreRefused()
        {
            var parser = new ResourceKeyFilenameParser();

            // With all three parts present, even an unknown suffix such as Foo still gives a key.
            Assert.Equal(new ResourceKey(1, 2, 0x2A), parser.ParseResourceKey("00000001!00000002!000000000000002A.Foo"));
            // Two parts need a known tray suffix. A .txt suffix, no suffix at all, or a single
            // part each give null.
            Assert.Null(parser.ParseResourceKey("00000002!0000000B.txt"));
            Assert.Null(parser.ParseResourceKey("00000002!0000000B"));
            Assert.Null(parser.ParseResourceKey("0000000B.sgi"));
        }
    }
}
