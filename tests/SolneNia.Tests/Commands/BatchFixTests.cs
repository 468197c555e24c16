// Tests of the batch fixes the cheat console runs (StudioCheatCodes.RegisterOldBatchFixCodes) over a
// mods folder the test writes, through BatchResourceEditor as the cheat code's BatchFixPackageCommand
// runs it. A changed package's history record, the CAS part and catalog fixes are followed through
// the code: the history's JSON and those resources hold WPF colours, which do not load here.
using System.IO;
using System.Linq;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Package;
using SolneNia.Data.IO.Tuning;
using SolneNia.Shared;
using SolneNia.Shared.Common;
using SolneNia.Tests.Packages;
using SolneNia.UI.Cheats.Batch;
using Xunit;

namespace SolneNia.Tests.Commands
{
    public class BatchFixTests
    {
        static SnippetTuningResource Snippet(string module) => new(new ResourceKey(SnippetTuningResource.Type, 0, 0x77))
        {
            XmlText = $"<?xml version=\"1.0\" encoding=\"utf-8\"?><I c=\"PosePackInstance\" i=\"pose\" m=\"{module}\" n=\"my_pack\" s=\"119\" />"
        };

        // The fix's rule over the resources of a package, as ProcessPackage hands them on.
        [Fact]
        public void PosePacksOfAnotherModuleAreUpdatedAndCurrentOnesLeftAlone()
        {
            var mods = TestPackages.NewFolder();
            using var p = new DBPFPackage(TestPackages.Write(Path.Combine(mods, "pack.package"), Snippet("old_module")));
            var ctx = new BatchFixContext { Package = p, ResourceHandles = p.FindByTypes(SnippetTuningResource.Type).ToArray() };

            new UpdatePosePacksBatchFix().ProcessResources(ctx);
            Assert.True(ctx.Modified);
            var tuning = ctx.Resources<SnippetTuningResource>().Single();
            Assert.Equal(("poseplayer", "snippet"), (tuning.Module, tuning.TuningType));

            var again = new BatchFixContext { Package = p, ResourceHandles = ctx.ResourceHandles };
            new UpdatePosePacksBatchFix().ProcessResources(again);
            Assert.False(again.Modified);
        }

        // The cheat code runs the fix over the folder given after it and shows the fix's log, with
        // no project open.
        [Fact]
        public void PackagesWithoutTheTypesAreSkippedAndAnUnreadableOneIsLogged()
        {
            var mods = TestPackages.NewFolder();
            var other = TestPackages.Write(Path.Combine(mods, "other.package"), TestPackages.Resource(0x1234, 0, 1, TestPackages.Text("a")));
            File.WriteAllText(Path.Combine(mods, "broken.package"), "not a package");

            var shown = PackageCommandTests.Printed(() => new BatchFixPackageCommand<UpdatePosePacksBatchFix>().Run(null, mods));

            Assert.Contains($"Unable to fix package: {Path.Combine(mods, "broken.package")}", shown);
            Assert.DoesNotContain("other.package", shown);
            Assert.Empty(new DBPFPackage(other).FindAllByType(BatchFixHistoryResource.Type));
        }

        // What a rerun rests on: the fix's last record gives its version; a fix logged at an older
        // version is outdated, one never logged is not.
        [Fact]
        public void TheLastRecordOfAFixTellsWhetherItIsOutdated()
        {
            var history = new BatchFixHistoryResource();
            history.History.Records.Add(new BatchFixHistoryRecord { BatchFixName = "A", BatchFixVersion = 1 });
            history.History.Records.Add(new BatchFixHistoryRecord { BatchFixName = "B", BatchFixVersion = 3 });
            history.History.Records.Add(new BatchFixHistoryRecord { BatchFixName = "A", BatchFixVersion = 2 });

            Assert.Equal(2, history.GetLastFixVersion("A"));
            Assert.Null(history.GetLastFixVersion("C"));
            Assert.True(new BatchFixContext { LastFixVersion = 1, CurrentFixVersion = 2 }.OutdatedFix);
            Assert.False(new BatchFixContext { LastFixVersion = 2, CurrentFixVersion = 2 }.OutdatedFix);
            Assert.False(new BatchFixContext { CurrentFixVersion = 2 }.OutdatedFix);
        }
    }
}
