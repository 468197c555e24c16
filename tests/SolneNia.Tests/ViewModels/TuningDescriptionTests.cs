/*
 * Tests that TDescRepository loads tuning classes from a folder of descriptions and from zip
 * archives, including LZMA-compressed entries. The constructor writes one description into a fresh
 * temporary folder, and Dispose deletes it. Each test calls Create on a path and then Add on the
 * same path before querying the loaded classes.
 */
using System.IO.Compression;
using System.Text;
using SharpCompress.Common;
using SharpCompress.Writers;
using SharpCompress.Writers.Zip;
using SolneNia.TuningEditor.Data;
using Xunit;

namespace SolneNia.Tests.ViewModels
{
    /// <summary>
    /// The tuning editor loads its classes from tuning descriptions, a folder of files or a zip.
    /// </summary>
    public class TuningDescriptionTests : IDisposable
    {
        private const string Description = "<TuningRoot><Instance class=\"Buff\" instance_type=\"buff\" /></TuningRoot>";

        /// <summary>
        /// A new GUID per test-class instance gives each test its own folder, so tests cannot see
        /// each other's files.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "p9-tdesc-" + Guid.NewGuid().ToString("N"));

        public TuningDescriptionTests()
        {
            Directory.CreateDirectory(Path.Combine(folder, "Buffs"));
            File.WriteAllText(Path.Combine(folder, "Buffs", "Buff-Tuning.tdesc"), Description);
        }

        /// <summary>
        /// The recursive delete also removes the zips the tests write inside the folder.
        /// </summary>
        public void Dispose() => Directory.Delete(folder, true);

        [Fact]
        public void ClassesLoadFromAFolderOfDescriptions()
        {
            TDescRepository repository = TDescRepository.Create(folder);
            repository.Add(folder);

            TDescRepository.Entry entry = Assert.Single(repository.LoadedClasses);
            // The file is named Buff-Tuning.tdesc, so this expects the dash to become a dot and
            // the extension to be dropped.
            Assert.Equal("Buff.Tuning", entry.Name);
            // The expected path is relative to the root folder and starts with a separator.
            Assert.Equal(Path.DirectorySeparatorChar + "Buffs", entry.Path);
            Assert.Equal("buff", repository.GetInstanceType("Buff.Tuning"));
            Assert.Equal("Buff", repository.Get("Buff.Tuning").Root.Element("Instance").Attribute("class").Value);
        }

        [Fact]
        public void ClassesLoadFromAZipOfDescriptions()
        {
            string zip = Path.Combine(folder, "descriptions.zip");
            // The writer is disposed first, which flushes the entry, and then the archive, which
            // finishes the file before Create reads it.
            using (var archive = ZipFile.Open(zip, ZipArchiveMode.Create))
            using (var writer = new StreamWriter(archive.CreateEntry("Buffs/Buff.tdesc").Open()))
                writer.Write(Description);

            TDescRepository repository = TDescRepository.Create(zip);
            repository.Add(zip);

            // Create chooses the zip-backed repository from the path it is given.
            Assert.IsType<TDescRepositoryZip>(repository);
            Assert.Equal("Buff", Assert.Single(repository.LoadedClasses).Name);
            Assert.Equal("buff", repository.GetInstanceType("Buff"));
            // A parsed description is kept, so the archive is not read again.
            Assert.Same(repository.Get("Buff"), repository.Get("Buff"));
        }

        [Fact]
        public void ClassesLoadFromAZipWhoseEntriesAreLzmaCompressed()
        {
            // LZMA entries (method 14), which ZipArchive itself does not open, go through OpenExt.
            string zip = Path.Combine(folder, "lzma.zip");
            // Disposing ZipWriter finishes the archive before the repository opens it.
            using (var stream = File.Create(zip))
            using (var writer = new ZipWriter(stream, new ZipWriterOptions(CompressionType.LZMA)))
                writer.Write("Buffs/Buff.tdesc", new MemoryStream(Encoding.UTF8.GetBytes(Description)));

            TDescRepository repository = TDescRepository.Create(zip);
            repository.Add(zip);

            Assert.Equal("buff", repository.GetInstanceType("Buff"));
        }
    }
}
