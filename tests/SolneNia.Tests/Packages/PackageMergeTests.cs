/*
 * Tests merging a folder tree of package files into one package. The test builds the packages on
 * disk with TestPackages and merges them with PackageMergeUtility. It then reads the result
 * through fresh DBPFPackage instances, so each check sees what was saved and not what is in
 * memory. The later steps view one sub-package through DBPFPackageSubset, unmerge it to a folder,
 * delete a sub-package and defragment. Each step works on the same merged file and depends on the
 * state the step before it left.
 */
using System.IO;
using System.Linq;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Package;
using Xunit;

namespace SolneNia.Tests.Packages
{
    public class PackageMergeTests
    {
        [Fact]
        public void MergesAFolderUnmergesItAndDeletesASubPackage()
        {
            var dir = TestPackages.NewFolder();
            // Two packages under Hair, one of them in a Sub folder, give three resources in all;
            // the two in Sub are what the sub-package checks count.
            var hair = Path.Combine(dir, "mods", "Hair");
            TestPackages.Write(Path.Combine(hair, "a.package"), TestPackages.Resource(1, 0, 10, TestPackages.Text("alpha")));
            TestPackages.Write(Path.Combine(hair, "Sub", "b.package"),
                TestPackages.Resource(2, 0, 20, TestPackages.Text("beta")),
                TestPackages.Resource(2, 0, 21, new byte[] { 1, 2, 3 }));
            var mergedFile = Path.Combine(dir, "merged.package");

            var utility = new PackageMergeUtility(mergedFile);
            utility.AddFolder(utility.Manifest.Root, hair);

            // Read back from disk: all resources and the manifest's folder tree.
            var merged = new PackageMergeUtility(new DBPFPackage(mergedFile));
            Assert.True(merged.Package.IsMerged);
            // The manifest is stored as a resource of its own in the merged file, so it is left
            // out of the count: 1 resource from a.package plus 2 from b.package make 3.
            Assert.Equal(3, merged.Package.Entries.Count(x => x.Type != BRADATOMergedPackageManifest.Type));
            Assert.Equal(TestPackages.Text("beta"), merged.Package.FetchResource<BasicResource>(new ResourceKey(2, 0, 20)).Data);
            var b = merged.Manifest.FindPackages("b").Single();
            // The added folder keeps its own name under the manifest root, so b's folder path is
            // Hair then Sub, without the temporary folder above it.
            Assert.Equal(Path.Combine("Hair", "Sub"), b.Folder.FullPath);
            Assert.Equal(2, b.Resources.Count);
            Assert.False(merged.Manifest.Root.IsEmpty);

            // A sub-package seen on its own.
            var subset = new DBPFPackageSubset(merged.Package, b);
            Assert.Equal(new ulong[] { 20, 21 }, subset.FindAll().Select(x => x.Instance).OrderBy(x => x));
            // Key 1:0:10 is in the merged package but belongs to a, not b, so the subset must not
            // find it.
            Assert.Null(subset.FindKey(new ResourceKey(1, 0, 10)));
            Assert.Equal(new byte[] { 1, 2, 3 }, subset.FetchResource<BasicResource>(new ResourceKey(2, 0, 21)).Data);

            var outDir = Path.Combine(dir, "out");
            // Unmerging rebuilds the folder tree under outDir, giving Hair/Sub/b.package and
            // Hair/a.package, each a package of its own.
            merged.Unmerge(outDir);
            var b2 = new DBPFPackage(Path.Combine(outDir, "Hair", "Sub", "b.package"));
            Assert.Equal(new byte[] { 1, 2, 3 }, b2.FetchResource<BasicResource>(new ResourceKey(2, 0, 21)).Data);
            Assert.Single(new DBPFPackage(Path.Combine(outDir, "Hair", "a.package")).Entries);

            // Deleting b changes the file on disk, which the fresh read below checks: b's
            // resources and manifest entry are gone and a's data is still fetchable.
            merged.DeletePackage(b);
            var after = new DBPFPackage(mergedFile);
            Assert.Null(after.FindKey(new ResourceKey(2, 0, 20)));
            Assert.NotNull(after.FindKey(new ResourceKey(1, 0, 10)));
            Assert.Empty(after.Manifest.FindPackages("b"));
            Assert.Equal(TestPackages.Text("alpha"), after.FetchResource<BasicResource>(new ResourceKey(1, 0, 10)).Data);

            // Deleting left gaps; defragmenting closes them.
            var gaps = new PackageMergeUtility(after);
            // The deleted resources leave holes in the file, so the fragmentation check reports
            // something until Defragment rewrites it.
            Assert.NotEmpty(gaps.CheckFragmentation());
            gaps.Defragment();
            var packed = new PackageMergeUtility(new DBPFPackage(mergedFile));
            Assert.Empty(packed.CheckFragmentation());
            // After defragmenting, the file's length equals the size the package computes for a
            // layout with no gaps.
            Assert.Equal(packed.Package.DefragmentedSize, new FileInfo(mergedFile).Length);
            Assert.Equal(TestPackages.Text("alpha"), packed.Package.FetchResource<BasicResource>(new ResourceKey(1, 0, 10)).Data);
        }

        [Fact]
        public void ASubPackageFetchesNothingForAKeyOutsideIt()
        {
            var file = TestPackages.Write(Path.Combine(TestPackages.NewFolder(), "m.package"),
                TestPackages.Resource(1, 0, 10, TestPackages.Text("alpha")),
                TestPackages.Resource(2, 0, 20, TestPackages.Text("beta")));
            // A hand-built item that lists only key 2:0:20, with null as its constructor argument,
            // limits the subset without any merge manifest.
            var item = new MergedPackageItem(null);
            item.Resources.Add(new ResourceKey(2, 0, 20));
            var subset = new DBPFPackageSubset(new DBPFPackage(file), item);

            // 1:0:10 exists in the package but not in the item, so FetchResource gives null
            // instead of the data.
            Assert.Null(subset.FetchResource<BasicResource>(new ResourceKey(1, 0, 10)));
        }
    }
}
