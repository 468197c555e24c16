/*
 * Tests StringTableManager on a package written by TestPackages. Opening a package that holds one
 * English table gives the manager a table for every language. SetString changes one language's
 * text, or reaches all of them for a new key, and saving writes each language back.
 * MergeStringTables folds several tables of one language into one.
 */
using System.IO;
using System.Linq;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Locale;
using SolneNia.Data.IO.Package;
using SolneNia.Tests.Packages;
using Xunit;

namespace SolneNia.Tests.Resources
{
    public class StringTableManagerTests
    {
        static StringTable Table(ulong instance, params (uint key, string text)[] entries)
        {
            var stbl = new StringTable(new ResourceKey(StringTable.Type, 0x80000000, instance));
            foreach (var (key, text) in entries)
                stbl[key] = text;
            return stbl;
        }

        [Fact]
        public void FillsEveryLanguageAndSetsStringsPerLanguage()
        {
            var file = TestPackages.Write(Path.Combine(TestPackages.NewFolder(), "s.package"),
                Table(0x0000000000ABCDEFul, (1u, "One")));
            var package = new DBPFPackage(file);

            var manager = new StringTableManager(package);

            // One English table is enough: the manager ends up with a table for every language in
            // STBLLanguageBytes.
            Assert.Equal(StringTableManager.STBLLanguageBytes.Length, manager.Languages.Count);
            Assert.Equal(StringTableLocale.ENG_US, manager.SelectedLanguage.LanguageCode);
            // Once GetLocalStringTableInstance takes the language out, every language's table has
            // the instance 0xABCDEF.
            Assert.All(manager.Languages, l => Assert.Equal(0x0000000000ABCDEFul, StringTableManager.GetLocalStringTableInstance(l.StringTable.Key.Instance)));
            Assert.Equal("One", manager.LocalizeString(1u));

            // A language's own text replaces only that language; a new key reaches the others too.
            manager.SetString(1u, "Un", StringTableLocale.FRE_FR);
            // Key 2 is in no table yet, so setting it for French adds it to the other languages
            // too, and English then gives Deux.
            manager.SetString(2u, "Deux", StringTableLocale.FRE_FR);
            var fre = manager.Languages.Single(l => l.LanguageCode == StringTableLocale.FRE_FR).StringTable;
            Assert.Equal("Un", fre[1u]);
            // English keeps its own One after the French text is changed.
            Assert.Equal("One", manager.LocalizeString(1u));
            Assert.Equal("Deux", manager.LocalizeString(2u));

            package.Save();
            var back = new DBPFPackage(file);
            // Saving writes one table per language, so the saved package holds as many string
            // tables as STBLLanguageBytes lists.
            Assert.Equal(StringTableManager.STBLLanguageBytes.Length, back.FindAllByType(StringTable.Type).Count());
            // The French table has the same instance with 07 in its top byte.
            var backFre = back.FetchResource<StringTable>(new ResourceKey(StringTable.Type, 0x80000000, 0x0700000000ABCDEFul));
            Assert.Equal("Un", backFre[1u]);
            Assert.Equal("Deux", backFre[2u]);
        }

        [Fact]
        public void MergesTablesOfOneLanguageIntoOne()
        {
            var file = TestPackages.Write(Path.Combine(TestPackages.NewFolder(), "m.package"),
                Table(0x0000000000000001ul, (1u, "a"), (2u, "b")),
                Table(0x0000000000000002ul, (2u, "B"), (3u, "c")));
            var package = new DBPFPackage(file);

            StringTableManager.MergeStringTables(package);

            var merged = package.FindAllByType(StringTable.Type).Select(x => package.FetchResource<StringTable>(x)).Single();
            // Key 2 is in both tables, and the merged table keeps the second table's B over the
            // first's b.
            Assert.Equal(new[] { "a", "B", "c" }, new[] { merged[1u], merged[2u], merged[3u] });
        }
    }
}
