/*
 * Exercises DBPFPackage on files built by TestPackages.Write: it opens them, counts and finds
 * entries, and fetches BasicResource data. It then edits through Add, Remove, SetName or a changed
 * resource key, saves in place, and reopens the file with a fresh DBPFPackage to check the result.
 * Several tests start from an entry stored as DBPFCompressionType.DeletedRecord and check that an
 * edit beside it is still saved. One test swaps in SQLitePackageEntryStorage for the entry list,
 * and one checks that DBPFHeader reads and writes exactly DBPFHeader.Size bytes.
 */
using System.IO;
using System.Linq;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Package;
using Xunit;

namespace SolneNia.Tests.Packages
{
    public class DBPFPackageTests
    {
        [Fact]
        public void OpensListsFetchesEditsSavesAndReadsBack()
        {
            // Each test gets its own folder from TestPackages.NewFolder, so the files of different
            // tests do not meet.
            var dir = TestPackages.NewFolder();
            // The second resource's group has its top bit set (0x80000000). Its three bytes are
            // stored uncompressed, as the assert below expects.
            var file = TestPackages.Write(Path.Combine(dir, "a.package"),
                TestPackages.Resource(1, 0, 10, TestPackages.Text("alpha")),
                TestPackages.Resource(2, 0x80000000, 11, new byte[] { 1, 2, 3 }));

            var package = new DBPFPackage(file);
            Assert.Equal(2, package.EntryCount);
            // FindKey returns the index entry, with its compression type and both sizes, rather
            // than the resource. FetchResource below accepts that entry as well as a key.
            var alpha = package.FindKey(new ResourceKey(1, 0, 10));
            Assert.Equal(DBPFCompressionType.Zlib, alpha.CompressionType);
            // The text entry is zlib-compressed, so its stored Size is below SizeDecompressed.
            Assert.True(alpha.Size < alpha.SizeDecompressed);
            // Three bytes are never compressed.
            Assert.Equal(DBPFCompressionType.Uncompressed, package.FindKey(new ResourceKey(2, 0x80000000, 11)).CompressionType);
            Assert.Equal(TestPackages.Text("alpha"), package.FetchResource<BasicResource>(alpha).Data);

            // Replace one, delete one, add one, save in place.
            package.Add(TestPackages.Resource(1, 0, 10, TestPackages.Text("beta")));
            package.Remove(new ResourceKey(2, 0x80000000, 11));
            package.Add(TestPackages.Resource(3, 0, 12, new byte[] { 9, 8, 7, 6, 5 }), DBPFCompressionType.Uncompressed);
            package.Save();

            var back = new DBPFPackage(file);
            // The order of Entries is not relied on, so the types are sorted before comparing.
            Assert.Equal(new[] { 1u, 3u }, back.Entries.Select(x => x.Type).OrderBy(x => x));
            Assert.Equal(TestPackages.Text("beta"), back.FetchResource<BasicResource>(new ResourceKey(1, 0, 10)).Data);
            Assert.Equal(new byte[] { 9, 8, 7, 6, 5 }, back.FetchResource<BasicResource>(new ResourceKey(3, 0, 12)).Data);
            Assert.Null(back.FindKey(new ResourceKey(2, 0x80000000, 11)));
            // After the save the file is exactly DefragmentedSize bytes long, with nothing beyond
            // what its entries need.
            Assert.Equal(back.DefragmentedSize, new FileInfo(file).Length);

            // Saved again untouched, the file is the same byte for byte.
            var copy = Path.Combine(dir, "copy.package");
            // Save with a path writes to that file and leaves the original where it is.
            back.Save(copy);
            Assert.Equal(File.ReadAllBytes(file), File.ReadAllBytes(copy));
        }
    
        [Fact]
        public void TheSQLiteEntryStorageSavesLikeTheListStorage()
        {
            var dir = TestPackages.NewFolder();
            var file = TestPackages.Write(Path.Combine(dir, "a.package"),
                TestPackages.Resource(1, 0, 10, TestPackages.Text("alpha")),
                TestPackages.Resource(2, 0, 11, TestPackages.Text("gamma")));

            // The package keeps its entry list in SQLitePackageEntryStorage. FindByTypes then has
            // to find the single type-2 entry through that storage.
            var package = new DBPFPackage(file, true, new SQLitePackageEntryStorage());
            Assert.Equal(2, package.EntryCount);
            Assert.Single(package.FindByTypes(2));
            // The first entry changes size, so the one after it moves.
            package.Add(TestPackages.Resource(1, 0, 10, TestPackages.Text("a much longer text", 50)), DBPFCompressionType.Uncompressed);
            package.Save();

            // The file is reopened with the default storage, so the SQLite-backed save has to
            // produce a file the normal reader opens.
            var back = new DBPFPackage(file);
            Assert.Equal(TestPackages.Text("a much longer text", 50), back.FetchResource<BasicResource>(new ResourceKey(1, 0, 10)).Data);
            Assert.Equal(TestPackages.Text("gamma"), back.FetchResource<BasicResource>(new ResourceKey(2, 0, 11)).Data);
        }
    
        [Fact]
        public void AResourceGivenANewKeyMovesItsEntry()
        {
            var file = TestPackages.Write(Path.Combine(TestPackages.NewFolder(), "a.package"),
                TestPackages.Resource(1, 0, 10, TestPackages.Text("alpha")));
            var package = new DBPFPackage(file);
            var resource = package.FetchResource<BasicResource>(new ResourceKey(1, 0, 10));

            // Only the fetched object's key changes. Save has to notice this without any Add or
            // Remove call.
            resource.Key = new ResourceKey(1, 0, 99);
            package.Save();

            var back = new DBPFPackage(file);
            // The old key must be gone from the index, not left as a second entry.
            Assert.Null(back.FindKey(new ResourceKey(1, 0, 10)));
            Assert.Equal(TestPackages.Text("alpha"), back.FetchResource<BasicResource>(new ResourceKey(1, 0, 99)).Data);
        }

        [Fact]
        public void AResourceAddedOverADeletedRecordIsSaved()
        {
            // This Write overload stores the entry with DBPFCompressionType.DeletedRecord.
            var file = TestPackages.Write(Path.Combine(TestPackages.NewFolder(), "a.package"), DBPFCompressionType.DeletedRecord,
                TestPackages.Resource(1, 0, 10, TestPackages.Text("alpha")));
            // The new resource takes the same key as the deleted record and must reach the file.
            var package = new DBPFPackage(file);
            package.Add(TestPackages.Resource(1, 0, 10, TestPackages.Text("beta")));
            package.Save();

            Assert.Equal(TestPackages.Text("beta"), new DBPFPackage(file).FetchResource<BasicResource>(new ResourceKey(1, 0, 10)).Data);
        }

        [Fact]
        public void ANameSetBesideADeletedNameMapIsSaved()
        {
            // The name map resource is stored as a deleted record, so SetName below has to save a
            // name map beside it.
            var file = TestPackages.Write(Path.Combine(TestPackages.NewFolder(), "a.package"), DBPFCompressionType.DeletedRecord,
                TestPackages.Resource(NameMapResource.Type, 0, 0, new byte[] { 1, 0, 0, 0, 0, 0, 0, 0 }));
            var package = new DBPFPackage(file);
            package.SetName(42, "My Object");
            package.Save();

            // GetName on a freshly opened package shows that the name reached the file.
            Assert.Equal("My Object", new DBPFPackage(file).GetName(42));
        }

        [Fact]
        public void AResourceIsRemovedBesideADeletedMergeManifest()
        {
            var file = Path.Combine(TestPackages.NewFolder(), "a.package");
            // The package is built from an empty DBPFPackage so the two entries can take different
            // compression: only the merge manifest is a deleted record.
            var written = new DBPFPackage();
            written.Add(TestPackages.Resource(1, 0, 10, TestPackages.Text("alpha")));
            written.Add(TestPackages.Resource(BRADATOMergedPackageManifest.Type, 0, 0, TestPackages.Text("manifest")), DBPFCompressionType.DeletedRecord);
            written.Save(file);

            var package = new DBPFPackage(file);
            package.Remove(new ResourceKey(1, 0, 10));
            package.Save();

            // Removing the ordinary resource must still be saved while the deleted manifest sits
            // in the same package.
            Assert.Null(new DBPFPackage(file).FindKey(new ResourceKey(1, 0, 10)));
        }

        [Fact]
        public void TheHeaderIsReadAndWrittenInItsFullSize()
        {
            var file = TestPackages.Write(Path.Combine(TestPackages.NewFolder(), "a.package"),
                TestPackages.Resource(1, 0, 10, TestPackages.Text("alpha")));
            var header = new DBPFHeader();
            using (var fs = File.OpenRead(file))
            {
                // After Read the stream must stand exactly at DBPFHeader.Size, with no header
                // bytes left unread or over-read.
                header.Read(fs);
                Assert.Equal(DBPFHeader.Size, fs.Position);
            }

            var written = new MemoryStream();
            header.Write(written);
            // Writing the read header again must reproduce the file's first DBPFHeader.Size bytes.
            Assert.Equal(File.ReadAllBytes(file).Take(DBPFHeader.Size), written.ToArray());
        }
    }
}
