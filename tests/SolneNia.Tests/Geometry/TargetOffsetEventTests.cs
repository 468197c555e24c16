// Clip events of the later event codes (highlight, camera tether, tail overlay, location sound,
// target offsets): a clip holding them written into a package and read back through ClipResource's
// event factory.
using System.IO;
using System.Linq;
using SolneNia.Data.IO.Animation;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Package;
using SolneNia.Shared;
using SolneNia.Tests.Packages;
using Xunit;

namespace SolneNia.Tests.Geometry
{
    /// <summary>
    /// Writes a clip holding one event of each later code into a package and checks that each event
    /// comes back as its own class with its fields intact.
    /// </summary>
    public class TargetOffsetEventTests
    {
        /// <summary>
        /// Serializes a resource to bytes, passing null as the second argument of Write.
        /// </summary>
        private static byte[] Bytes(ISerializable res)
        {
            var ms = new MemoryStream();
            res.Write(ms, null);
            return ms.ToArray();
        }

        [Fact]
        public void LaterClipEventsReadBackAsTheirOwnClasses()
        {
            // At version 18, the clip's events are written with all of their fields.
            var clip = new ClipResource(new ResourceKey(ClipResource.Type, 0x80000000, 0x77)) { Version = 18, ClipName = "a_x" };
            clip.Events.Add(new DisableObjectHighlightEvent(clip) { U1 = 1.5f, Timecode = 0.25f });
            clip.Events.Add(new CameraTetherEvent(clip) { U1 = 2 });
            clip.Events.Add(new DisableTailOverlayEvent(clip) { U1 = 3 });
            clip.Events.Add(new LocationSoundEvent(clip) { S1 = "splash", U1 = 4, U4 = 5 });
            clip.Events.Add(new TargetOffsetEvent(clip) { F1 = 1, F7 = 7, U2 = 6, B1 = 8, TargetSlot = "b__ROOT__" });
            clip.Events.Add(new ThighTargetOffsetExEvent(clip) { F4 = 4, U1 = 9 });
            var file = TestPackages.Write(Path.Combine(TestPackages.NewFolder(), "c.package"), clip);

            // Fetching through the package sends each event code through ClipResource's event
            // factory.
            var back = new DBPFPackage(file).FetchResource<ClipResource>(clip.Key);

            // The same classes in the same order show that the factory mapped every one of the six
            // codes to its class.
            Assert.Equal(clip.Events.Select(e => e.GetType()), back.Events.Select(e => e.GetType()));
            Assert.Equal(1.5f, ((DisableObjectHighlightEvent)back.Events[0]).U1);
            Assert.Equal(0.25f, back.Events[0].Timecode);
            Assert.Equal(2u, ((CameraTetherEvent)back.Events[1]).U1);
            Assert.Equal(3u, ((DisableTailOverlayEvent)back.Events[2]).U1);
            var sound = (LocationSoundEvent)back.Events[3];
            Assert.Equal(("splash", 4u, 5u), (sound.S1, sound.U1, sound.U4));
            var offset = (TargetOffsetEvent)back.Events[4];
            // The target offset event keeps numbers and its slot string together, so a length
            // mismatch would break the events after it.
            Assert.Equal((7f, 6u, (byte)8, "b__ROOT__"), (offset.F7, offset.U2, offset.B1, offset.TargetSlot));
            Assert.Equal((4f, 9u), (((ThighTargetOffsetExEvent)back.Events[5]).F4, ((ThighTargetOffsetExEvent)back.Events[5]).U1));
            // A byte-for-byte match shows no event lost or gained bytes on the way through.
            Assert.Equal(Bytes(clip), Bytes(back));
        }
    }
}
