// Clips: the animation codec block (S3Clip) with its channels, names, palette and frame bytes,
// written and read back.
using System.IO;
using System.Linq;
using SolneNia.Data.IO.Animation;
using Xunit;

namespace SolneNia.Tests.Geometry
{
    /// <summary>
    /// Writes an S3Clip block to a stream and reads it back, and checks that data which is not a
    /// clip is refused.
    /// </summary>
    public class ClipTests
    {
        [Fact]
        public void ChannelsNamesPaletteAndFramesReadBack()
        {
            // Twelve ticks of 1/30 s each. The palette holds two floats that must come back in the
            // same order.
            var clip = new Clip { Version = 2, TickLength = 1 / 30f, TickCount = 12, Name = "a_wave", SourceAssetName = "wave.blend", F1Palette = new[] { 0.5f, -1f } };
            // The first channel has two frames in six bytes, and the second has one frame in three
            // bytes.
            clip.Channels.Add(new Channel { Target = 0x1234, FrameCount = 2, Scale = 1, Offset = 0, FrameData = new byte[] { 1, 2, 3, 4, 5, 6 } });
            clip.Channels.Add(new Channel { Target = 0x5678, FrameCount = 1, Scale = 2, Offset = 1, FrameData = new byte[] { 9, 8, 7 } });
            var ms = new MemoryStream();
            clip.Write(ms);

            // Write leaves the stream at its end, so it has to be rewound or Read would find
            // nothing.
            ms.Position = 0;
            var back = new Clip();
            back.Read(ms);
            Assert.Equal("a_wave", back.Name);
            Assert.Equal("wave.blend", back.SourceAssetName);
            Assert.Equal(new[] { 0.5f, -1f }, back.F1Palette);
            Assert.Equal(new uint[] { 0x1234, 0x5678 }, back.Channels.Select(c => c.Target));
            // Each channel's frame bytes end where the next channel's begin.
            Assert.Equal(new byte[] { 1, 2, 3, 4, 5, 6 }, back.Channels[0].FrameData);
            // The second channel gets exactly its own three bytes and nothing from the first
            // channel.
            Assert.Equal(new byte[] { 9, 8, 7 }, back.Channels[1].FrameData);
        }

        [Fact]
        public void ForeignDataIsRefused()
        {
            // Sixty-four zero bytes are not a valid clip, so Read throws instead of returning an
            // empty clip.
            Assert.Throws<InvalidDataException>(() => new Clip().Read(new MemoryStream(new byte[64])));
        }
    }
}
