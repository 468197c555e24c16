/*
 * Checks that IniFile reads keys only from the [version] section, matches key names without regard
 * to case, trims values, and returns an empty string for an absent key or file.
 */
using System.IO;
using BRADATO;
using SolneNia.Tests.Packages;
using Xunit;

namespace SolneNia.Tests.FileDb
{
    public class IniFileTests
    {
        // The file table compares the stored version with this one to decide whether to rebuild.
        [Fact]
        public void ReadsTheVersionSectionOfAGameIni()
        {
            var dir = TestPackages.NewFolder();
            var ini = Path.Combine(dir, "Default.ini");
            // The [Other] section's gameversion=9 must be ignored, the comment line skipped, and
            // the spaces around "1.2.3" dropped.
            File.WriteAllText(ini, "[Other]\ngameversion=9\n\n[version]\n; comment\nGameVersion = 1.2.3 \npackversion=4\n");

            var file = new IniFile(ini);
            Assert.Equal("1.2.3", file.GetGameVersion());
            Assert.Equal("4", file.GetPackVersion());
            // The file has no code version key.
            Assert.Equal("", file.GetCodeVersion());
            // A file that does not exist gives an empty version rather than throwing.
            Assert.Equal("", new IniFile(Path.Combine(dir, "missing.ini")).GetGameVersion());
        }
    }
}
