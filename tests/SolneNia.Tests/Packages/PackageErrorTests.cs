/*
 * Checks how package loading and resource fetching fail, and that names are saved. A file that is
 * not a package throws PackageLoadException, with NotASimsPackageException inside naming the file.
 * Fetches of resources that cannot be read throw a different exception for each cause, while the
 * same bytes still load as a BasicResource. A name set on a package with no name map is written by
 * Save and found again after reopening.
 */
using System.IO;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Package;
using Xunit;

namespace SolneNia.Tests.Packages
{
    public class PackageErrorTests
    {
        [Fact]
        public void AFileThatIsNotAPackageFailsToLoad()
        {
            var file = Path.Combine(TestPackages.NewFolder(), "text.package");
            // The text is long enough to fill a header but is not a package, so the constructor
            // has to reject it by its content rather than its length.
            File.WriteAllText(file, "this is not a package file, only some text of a hundred bytes or so, to fill a header");

            var ex = Assert.Throws<PackageLoadException>(() => new DBPFPackage(file));
            // The inner exception carries the package object, whose Filename is the path that was
            // opened.
            var inner = Assert.IsType<NotASimsPackageException>(ex.InnerException);
            Assert.Equal(file, inner.Package.Filename);
        }

        [Fact]
        public void ResourcesThatTheirClassCannotReadAreReported()
        {
            // Both name maps are stored uncompressed, so their raw bytes sit in the file as given.
            var file = TestPackages.Write(Path.Combine(TestPackages.NewFolder(), "a.package"), DBPFCompressionType.Uncompressed,
                // A name map (version 1, no entries) with one byte too many.
                TestPackages.Resource(NameMapResource.Type, 0, 1, new byte[] { 1, 0, 0, 0, 0, 0, 0, 0, 0xFF }),
                // A name map of version 2, which the class does not know.
                TestPackages.Resource(NameMapResource.Type, 0, 2, new byte[] { 2, 0, 0, 0, 0, 0, 0, 0 }));
            var package = new DBPFPackage(file);

            // The trailing 0xFF gives UnreadableResourceException, and the version 2 name map
            // gives UnsupportedResourceVersionException.
            Assert.Throws<UnreadableResourceException>(() => package.FetchResource<NameMapResource>(new ResourceKey(NameMapResource.Type, 0, 1)));
            Assert.Throws<UnsupportedResourceVersionException>(() => package.FetchResource<NameMapResource>(new ResourceKey(NameMapResource.Type, 0, 2)));
            // The raw bytes still read as a plain resource.
            Assert.Equal(9, package.FetchResource<BasicResource>(new ResourceKey(NameMapResource.Type, 0, 1)).Data.Length);

            // Data that lies past the end of the file.
            package.FindKey(new ResourceKey(NameMapResource.Type, 0, 2)).Offset = 1000;
            // The offset changes only in the loaded package's index, so the fetch reads past the
            // end of the file and throws CorruptResourceException.
            Assert.Throws<CorruptResourceException>(() => package.FetchResource<BasicResource>(new ResourceKey(NameMapResource.Type, 0, 2), true));
        }

        [Fact]
        public void NamesSetOnAPackageWithoutNameMapAreSaved()
        {
            // The package holds a single resource, type 1 and instance 42, and no name map.
            var file = TestPackages.Write(Path.Combine(TestPackages.NewFolder(), "a.package"), TestPackages.Resource(1, 0, 42, new byte[] { 1, 2, 3, 4, 5 }));
            var package = new DBPFPackage(file);
            package.SetName(42, "My Object");
            package.Save();

            // Reopening the file from disk shows that Save wrote the name.
            Assert.Equal("My Object", new DBPFPackage(file).GetName(42));
        }
    }
}
