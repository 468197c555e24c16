// Tests of the game patch state that AppModel checks before it loads the game files.
using System.IO;
using SolneNia.ViewModels;
using Xunit;

namespace SolneNia.Tests.Commands
{
    public class PatchWatchingTests
    {
        // AppModel.Init skips loading the game files while PatchWatcher.Patching is set.
        [Fact]
        public void StagedPatchFilesInTheGameFolderMeanPatching()
        {
            var game = Directory.CreateTempSubdirectory("game").FullName;
            try
            {
                Directory.CreateDirectory(Path.Combine(game, "Data", "Client"));
                File.WriteAllText(Path.Combine(game, "Data", "Client", "ClientFullBuild0.package"), "");

                var watcher = new EAPatchWatchingViewModel { GamePath = game };
                Assert.False(watcher.Patching);

                File.WriteAllText(Path.Combine(game, "Data", "Client", "ClientFullBuild0.package.eaPatchDiff"), "");
                watcher.Refresh();
                Assert.True(watcher.Patching);
            }
            finally
            {
                Directory.Delete(game, true);
            }
        }
    }
}
