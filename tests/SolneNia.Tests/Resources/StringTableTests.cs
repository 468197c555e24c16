/*
 * Tests StringTable on its own. It covers entries written to a stream and read back, lookups of
 * present and missing keys, and removal by assigning null. It also checks the locale held in the
 * instance's top byte and the refusal of wrong magic or a newer version.
 */
using System.IO;
using System.Text;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Locale;
using Xunit;

namespace SolneNia.Tests.Resources
{
    public class StringTableTests
    {
        static StringTable ReadBack(StringTable stbl)
        {
            var ms = new MemoryStream();
            stbl.Write(ms);
            ms.Position = 0;
            var back = new StringTable();
            back.Read(ms);
            return back;
        }

        [Fact]
        public void WritesAndReadsBackEntriesAndLooksKeysUp()
        {
            var stbl = new StringTable(new ResourceKey(StringTable.Type, 0x80000000, 0x0712345678ABCDEFul));
            stbl[0x11u] = "Hello";
            stbl[0x22u] = "é";
            // Assigning key 0x11 again replaces its text, so only two entries are written.
            stbl[0x11u] = "Hello again";

            var back = ReadBack(stbl);

            Assert.Equal(2, back.Entries.Count);
            Assert.Equal("Hello again", back[0x11u]);
            Assert.Equal("é", back[0x22u]);
            // A missing key reads as an empty string, not null.
            Assert.Equal(string.Empty, back[0x33u]);
            // "Hello again" (11) + "é" (2) + one byte per entry.
            Assert.Equal(15u, back.DataLength);
            // The locale comes from the instance's top byte, 0x07 here.
            Assert.Equal(StringTableLocale.FRE_FR, stbl.Locale);
        }

        [Fact]
        public void NullRemovesAnEntryAndLocaleReplacesOnlyTheTopByte()
        {
            var stbl = new StringTable(new ResourceKey(StringTable.Type, 0, 0x0012345678ABCDEFul));
            stbl[1u] = "a";
            // Assigning null removes the entry and does not store empty text.
            stbl[1u] = null;
            Assert.Empty(stbl.Entries);

            stbl.Locale = StringTableLocale.SWE_SE;
            // Only the top byte changes, from 0x00 to SWE_SE's 0x15; the other seven bytes stay as
            // they were.
            Assert.Equal(0x1512345678ABCDEFul, stbl.Key.Instance);
        }

        [Fact]
        public void RejectsWrongMagicAndNewerVersions()
        {
            // Four letters that are not the table's magic are refused with InvalidDataException.
            Assert.Throws<InvalidDataException>(() => new StringTable().Read(new MemoryStream(Encoding.ASCII.GetBytes("XXXX\u0005\u0000"))));

            var ms = new MemoryStream();
            // A table set to version 6 still writes, but reading it back throws
            // UnsupportedResourceVersionException.
            new StringTable { Version = 6 }.Write(ms);
            ms.Position = 0;
            Assert.Throws<UnsupportedResourceVersionException>(() => new StringTable().Read(ms));
        }
    }
}
