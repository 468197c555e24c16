// Clip resources: the header fields, names, events (known, version-dependent and unknown codes) and
// the S3Clip block written into a package and read back; the clip header made from a clip.
using System.IO;
using System.Linq;
using SolneNia.Data.FileDb.Models;
using SolneNia.Data.IO.Animation;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Package;
using SolneNia.Tests.Packages;
using Xunit;

namespace SolneNia.Tests.Geometry
{
    /// <summary>
    /// Writes clip resources into packages or streams and reads them back, then compares fields,
    /// event classes and the full written bytes.
    /// </summary>
    public class ClipResourceTests
    {
        /// <summary>
        /// Builds a version-18 clip with five events in a fixed order that the tests index into: 0
        /// sound, 1 snap, 2 censor, 3 fade, 4 an unknown FootPlant code carrying raw bytes. It also
        /// adds one channel to the inner Clip block.
        /// </summary>
        private static ClipResource NewClip()
        {
            var res = new ClipResource(new ResourceKey(ClipResource.Type, 0x80000000, 0x1234)) { Version = 18, ClipName = "a_wave_x", ActorName = "x", Duration = 2.5f, SurfaceJointNameHash = 7 };
            res.ExplicitNamespaces.Add("ns");
            res.SlotAssignments.Add(new byte[] { 1, 2, 3 });
            res.Events.Add(new SoundEvent(res) { SoundName = "wave", Timecode = 0.5f });
            // Snap's last two fields are stored only from clip version 14 and 18 on.
            res.Events.Add(new SnapEvent(res) { F1 = 1, F7 = 7, B1 = 9 });
            res.Events.Add(new CensorEvent(res) { CensorFlags = 3 });
            res.Events.Add(new SolneNia.Shared.FadeObjectEvent(res) { F2 = 0.25f });
            // A code with no event class of its own keeps its payload as Data, so its bytes must
            // come back unchanged.
            res.Events.Add(new UnknownClipEvent(ClipEventType.FootPlant, res) { Data = new byte[] { 4, 5 } });
            res.Clip.Name = "a_wave_x";
            res.Clip.SourceAssetName = "wave.blend";
            res.Clip.Channels.Add(new Channel { Target = 720414894, FrameCount = 1, FrameData = new byte[] { 8, 9 } });
            return res;
        }

        /// <summary>
        /// Serializes a resource to a byte array, passing null as the second argument of Write.
        /// </summary>
        private static byte[] Bytes(ISerializable res)
        {
            var ms = new MemoryStream();
            res.Write(ms, null);
            return ms.ToArray();
        }

        [Fact]
        public void ClipWithEventsReadsBackFromPackageUnchanged()
        {
            var clip = NewClip();
            var file = TestPackages.Write(Path.Combine(TestPackages.NewFolder(), "c.package"), clip);
            var back = new DBPFPackage(file).FetchResource<ClipResource>(clip.Key);

            Assert.Equal("a_wave_x", back.ClipName);
            Assert.Equal(new[] { typeof(SoundEvent), typeof(SnapEvent), typeof(CensorEvent), typeof(SolneNia.Shared.FadeObjectEvent), typeof(UnknownClipEvent) }, back.Events.Select(e => e.GetType()));
            Assert.Equal("wave", ((SoundEvent)back.Events[0]).SoundName);
            Assert.Equal((byte)9, ((SnapEvent)back.Events[1]).B1);
            Assert.Equal((byte)3, ((CensorEvent)back.Events[2]).CensorFlags);
            Assert.Equal(new byte[] { 4, 5 }, ((UnknownClipEvent)back.Events[4]).Data);
            Assert.Equal(new byte[] { 8, 9 }, back.Clip.Channels.Single().FrameData);
            // Comparing every written byte shows the read lost or reordered nothing, including the
            // unknown event and the S3Clip block.
            Assert.Equal(Bytes(clip), Bytes(back));
        }

        [Fact]
        public void OlderClipVersionLeavesOutTheLaterSnapFields()
        {
            var clip = NewClip();
            // Version 13 is below both thresholds for Snap's last two fields, so those fields are
            // left out when written.
            clip.Version = 13;
            var ms = new MemoryStream(Bytes(clip));
            var back = new ClipResource();
            // The bytes are read straight from a stream, with no package around them.
            back.Read(ms);
            var snap = (SnapEvent)back.Events[1];
            Assert.Equal(1f, snap.F1);
            Assert.Equal(0f, snap.F7);
            Assert.Equal((byte)0, snap.B1);
            // After reading, F1 survives while F7 and B1 fall back to zero. The censor event after
            // the snap still reads 3, which shows the shorter snap was measured correctly.
            Assert.Equal(3, ((CensorEvent)back.Events[2]).CensorFlags);
        }

        [Fact]
        public void HeaderIsMadeFromTheClipUnderItsOwnType()
        {
            var clip = NewClip();
            // The header takes the clip's instance but has its own type. Its event list is
            // separate: removing one header event leaves the clip with all five.
            var header = new ClipHeaderResource(clip);
            Assert.Equal(ClipHeaderResource.Type, header.Key.Type);
            Assert.Equal(clip.Key.Instance, header.Key.Instance);
            header.Events.RemoveAt(0);
            Assert.Equal(5, clip.Events.Count);

            var back = new ClipHeaderResource();
            // The header's own bytes read back with the clip name, the source asset name and the
            // four events that remain.
            back.Read(new MemoryStream(Bytes(header)));
            Assert.Equal("a_wave_x", back.ClipName);
            Assert.Equal("wave.blend", back.Clip.SourceAssetName);
            Assert.Equal(4, back.Events.Count);

            // The indexer reads only the name, at the place the resource writes it.
            var fast = new ClipResourceFast();
            // The fast reader is given the full clip resource bytes, not the header bytes.
            fast.Read(new MemoryStream(Bytes(clip)));
            Assert.Equal("a_wave_x", fast.ClipName);
        }

        [Fact]
        public void BlockRunningPastTheEndIsRefused()
        {
            var data = Bytes(NewClip());
            // Cutting the last four bytes leaves a block whose stated length runs past the end of
            // the stream, so Read throws InvalidDataException.
            Assert.Throws<InvalidDataException>(() => new ClipResource().Read(new MemoryStream(data[..^4])));
        }
    }
}
