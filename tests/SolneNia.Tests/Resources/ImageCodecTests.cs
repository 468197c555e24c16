/*
 * Round-trip tests for the texture codecs: DDS to RLE2 and RLE and back, LRLE with several mips,
 * and the DST shuffle of DXT5 blocks. The Dds helper builds a small DDS in memory from a header
 * and raw blocks. HeaderBytes and Blocks split such bytes at the fixed header size, so the block
 * data of an original and a decoded image can be compared apart from the header. Each test
 * encodes, decodes, then checks the tag values, the size gain and the bytes that come back.
 */
using System;
using System.IO;
using System.Linq;
using Gibbed.Draneto.TextureCompress;
using Gibbed.Draneto.TextureFormats.DDS;
using Gibbed.IO;
using LRLE;
using Xunit;

namespace SolneNia.Tests.Resources
{
    public class ImageCodecTests
    {
        // DXT5 blocks: alpha endpoints (2), alpha indices (6), colour endpoints (4), colour indices (4).
        static readonly byte[] Transparent = new byte[16];
        static readonly byte[] Opaque = { 0xFF, 0xFF, 0, 0, 0, 0, 0, 0, 0x1F, 0x00, 0xE0, 0x07, 0x55, 0xAA, 0x55, 0xAA };
        static readonly byte[] Translucent = { 0x80, 0x10, 0x49, 0x92, 0x24, 0x49, 0x92, 0x24, 0x00, 0xF8, 0x1F, 0x00, 0x1B, 0x1B, 0xE4, 0xE4 };

        /// <summary>
        /// Writes the magic value, then the serialized header, then each block in the order given,
        /// top mip first; MipMapCount is fixed at 2, so callers pass the blocks of both levels.
        /// </summary>
        static byte[] Dds(uint fourcc, int width, int height, params byte[][] blocks)
        {
            var header = new Header
            {
                Size = Header.StructureSize,
                Flags = HeaderFlags.Texture | HeaderFlags.Mipmap,
                Width = width,
                Height = height,
                MipMapCount = 2,
                PixelFormat = { Size = PixelFormat.StructureSize, Flags = PixelFormatFlags.FourCC, FourCC = fourcc },
            };
            var ms = new MemoryStream();
            ms.WriteValueU32(0x20534444u);
            header.Serialize(ms, Endian.Little);
            foreach (var block in blocks)
                ms.Write(block, 0, block.Length);
            return ms.ToArray();
        }

        /// <summary>
        /// The header follows a 4-byte magic value, so the block data begins at 4 plus the header's
        /// structure size.
        /// </summary>
        static byte[] HeaderBytes(byte[] dds) => dds.Take(4 + (int)Header.StructureSize).ToArray();
        static byte[] Blocks(byte[] dds) => dds.Skip(4 + (int)Header.StructureSize).ToArray();

        [Fact]
        public void RLE2KeepsEveryBlockThroughTheRoundTrip()
        {
            // 8x8 top mip (four blocks) and a 4x4 mip (one block).
            var dds = Dds(FourCC.DXT5, 8, 8, Opaque, Transparent, Transparent, Translucent, Opaque);

            // ConvertDDS works both ways: given a DDS it encodes, and given its own output it
            // decodes, as the second call shows.
            var rle = RLEUtilities.ConvertDDS(dds);
            var back = RLEUtilities.ConvertDDS(rle);

            // The encoded stream keeps the pixel format's FourCC in its first four bytes and a tag
            // built from the characters R, L, E and 2 in the next four.
            Assert.Equal(FourCC.DXT5, BitConverter.ToUInt32(rle, 0));
            Assert.Equal((uint)('R' | 'L' << 8 | 'E' << 16 | '2' << 24), BitConverter.ToUInt32(rle, 4));
            // Transparent blocks keep no data and opaque ones no alpha: 8 + 16 + 8 bytes of blocks.
            Assert.True(rle.Length < dds.Length);
            // Only the block data is compared as bytes; the header is read back and checked field
            // by field below.
            Assert.Equal(Blocks(dds), Blocks(back));
            var header = new Header();
            // Reads only the header's structure size, starting after the 4-byte magic value.
            header.Deserialize(new MemoryStream(back, 4, (int)Header.StructureSize), Endian.Little);
            Assert.Equal((8, 8, 2u, FourCC.DXT5), (header.Width, header.Height, header.MipMapCount, header.PixelFormat.FourCC));
        }

        [Fact]
        public void RLEKeepsAnL8MaskThroughTheRoundTrip()
        {
            // 8x8 (blocks all 0, all 255, mixed, mixed) and 4x4 levels, one byte a pixel, row by row.
            var top = Enumerable.Range(0, 64).Select(i => (byte)(i % 8 < 4 ? (i < 32 ? 0 : i * 3) : (i < 32 ? 255 : i))).ToArray();
            // The 4x4 mip counts up by 16 from 0 to 240, so no two pixels are the same.
            var mip = Enumerable.Range(0, 16).Select(i => (byte)(i * 16)).ToArray();
            var header = new Header
            {
                Size = Header.StructureSize,
                Flags = HeaderFlags.Texture | HeaderFlags.Mipmap,
                Width = 8,
                Height = 8,
                MipMapCount = 2,
                PixelFormat = { Size = PixelFormat.StructureSize, Flags = PixelFormatFlags.Luminance, RGBBitCount = 8 },
            };
            var ms = new MemoryStream();
            ms.WriteValueU32(0x20534444u);
            header.Serialize(ms, Endian.Little);
            ms.Write(top, 0, top.Length);
            ms.Write(mip, 0, mip.Length);

            var rle = RLEUtilities.ConvertDDS(ms.ToArray());
            var back = RLEUtilities.ConvertDDS(rle);

            Assert.Equal(FourCC.L8, BitConverter.ToUInt32(rle, 0));
            // An L8 image gets the tag with a space where RLE2 has the 2.
            Assert.Equal((uint)('R' | 'L' << 8 | 'E' << 16 | ' ' << 24), BitConverter.ToUInt32(rle, 4));
            // The decoded pixels must equal both levels written, the top level first.
            Assert.Equal(top.Concat(mip).ToArray(), Blocks(back));
        }

        [Fact]
        public void RLE2RefusesWhatIsNoDXT5()
        {
            // Bytes that are no DDS file are refused with NotDDS, while a real DDS in the wrong
            // format gets NotDXT5.
            Assert.Equal(RLEErrorCode.NotDDS, Assert.Throws<RLEImageException>(() => RLEUtilities.ConvertDDS(new byte[] { 1, 2, 3, 4, 5 })).Code);
            // A 4x4 DXT1 with two 8-byte blocks, one per mip, is a well-formed DDS that is not
            // DXT5.
            var dxt1 = Dds(FourCC.DXT1, 4, 4, new byte[8], new byte[8]);
            Assert.Equal(RLEErrorCode.NotDXT5, Assert.Throws<RLEImageException>(() => RLEUtilities.ConvertDDS(dxt1)).Code);
        }

        [Fact]
        public void LRLEGivesBackThePixelsOfEveryMip()
        {
            // A 16x8 mip of runs and single pixels, and an 8x4 mip, as BGRA bytes.
            var rnd = new Random(4);
            // Every fifth pixel is random and the rest share a colour that steps up every 20
            // pixels, giving runs broken by single pixels; the fixed seed keeps the input the same
            // on every run.
            byte[] Pixels(int w, int h) => Enumerable.Range(0, w * h)
                .SelectMany(i => i % 5 == 0 ? BitConverter.GetBytes((uint)rnd.Next()) : BitConverter.GetBytes(0xFF102030u + (uint)(i / 20)))
                .ToArray();
            var big = Pixels(16, 8);
            var small = Pixels(8, 4);
            var writer = LRLEUtility.GetWriter();
            writer.AddMip(16, 8, big);
            writer.AddMip(8, 4, small);
            var ms = new MemoryStream();
            writer.Write(ms);

            // The reader starts at the front of the same stream, and each mip is handed the stream
            // again to decode its pixels.
            ms.Position = 0;
            var reader = LRLEUtility.GetReader(ms);

            Assert.Equal((16, 8, 2), (reader.Width, reader.Height, reader.MipCount));
            // The encoding must be smaller than the raw pixels at four bytes each: 16x8x4 = 512
            // plus 8x4x4 = 128.
            Assert.True(ms.Length < big.Length + small.Length);
            Assert.Equal(big, reader.MipMaps[0].GetPixels(ms));
            Assert.Equal((8, 4), (reader.MipMaps[1].Width, reader.MipMaps[1].Height));
            Assert.Equal(small, reader.MipMaps[1].GetPixels(ms));
            // Sixteen zero bytes are not an LRLE stream, so GetReader throws InvalidDataException.
            Assert.Throws<InvalidDataException>(() => LRLEUtility.GetReader(new MemoryStream(new byte[16])));
        }

        [Fact]
        public void DSTShufflesTheBlockPartsAndBack()
        {
            // An 8x4 DXT5 has two blocks in the top mip and one in the 4x4 mip.
            var dds = Dds(FourCC.DXT5, 8, 4, Translucent, Opaque, Opaque);

            var dst = dds.Swizzle(true);

            // In the DDS header the pixel format's FourCC sits 80 bytes in, after the 4-byte magic
            // value.
            Assert.Equal(FourCC.DST5, BitConverter.ToUInt32(dst, 4 + 80));
            // Stored part by part: the alpha endpoints of all blocks come first.
            Assert.Equal(new byte[] { 0x80, 0x10, 0xFF, 0xFF, 0xFF, 0xFF }, Blocks(dst).Take(6).ToArray());
            // Calling Swizzle without true undoes the shuffle and gives back the original DDS byte
            // for byte.
            Assert.Equal(dds, dst.Swizzle());
        }
    }
}
