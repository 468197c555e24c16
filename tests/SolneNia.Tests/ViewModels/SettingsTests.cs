// The settings screen (SettingsWindowViewModel): its edits (documents folder, creator, recent
// projects, a popup preference) written to Settings.xml by the save command and read back as the
// program loads them; the game folder taken only when it is a game.
using System.IO;
using System.Linq;
using SolneNia.ViewModels;
using SolneNia.Tests.Packages;
using Xunit;

namespace SolneNia.Tests.ViewModels
{
    [Collection("AppModel")]
    public class SettingsTests
    {
        [Fact]
        public void SavedSettingsLoadBackFromTheSettingsFile()
        {
            var window = new TestWindow();
            var vm = new SettingsWindowViewModel(window);
            var documents = TestPackages.NewFolder();
            // The folder dialog takes its folder from the window's answer queue.
            window.Answers.Enqueue(documents);
            vm.FindSimsDocumentsDialogCommand.Execute(null);
            vm.CreatorName = "Tester";
            vm.NumberOfRecentProjects = 9;
            vm.ShowFileInExplorer = false;
            var preference = vm.PopupPreferences.First();
            // Selecting Hide deselects Show, so a preference's choices behave as a single choice.
            preference.Choices.Single(x => x.Option == PopupOption.Hide).IsSelected = true;
            Assert.False(preference.Choices.Single(x => x.Option == PopupOption.Show).IsSelected);

            // The save command writes Settings.xml. SavedSettings then deserializes that file, not
            // the settings held in memory.
            vm.SaveCommand.Execute(null);

            var saved = TestApp.SavedSettings();
            Assert.Equal("Tester", saved.CreatorName);
            Assert.Equal(documents, saved.SimsDocumentsPath);
            Assert.Equal(9, saved.NumberOfRecentProjects);
            Assert.False(saved.ShowFileInExplorer);
            Assert.Equal(PopupOption.Hide, saved.UISettings.PopupPreferences.Single(x => x.PopupType == preference.PopupType).Behavior);
            // Saving shows one alert.
            Assert.Single(window.Shown);
        }

        [Fact]
        public void OnlyAGameFolderIsTakenAsTheGamePathAndAsksForARestart()
        {
            var window = new TestWindow();
            var vm = new SettingsWindowViewModel(window);
            var before = vm.GamePath;
            // A folder without Game/Bin/Default.ini is refused: GamePath keeps its old value and
            // one alert is shown.
            window.Answers.Enqueue(TestPackages.NewFolder());
            vm.EditFilepathCommand.Execute(null);
            Assert.Equal(before, vm.GamePath);
            Assert.Single(window.Shown);

            var game = TestPackages.NewFolder();
            Directory.CreateDirectory(Path.Combine(game, "Game", "Bin"));
            // An empty Default.ini under Game/Bin is enough for the folder to be taken as a game.
            File.WriteAllText(Path.Combine(game, "Game", "Bin", "Default.ini"), "");
            window.Answers.Enqueue(game);
            vm.EditFilepathCommand.Execute(null);
            // A game path that is taken is written to the settings file at once, without the save
            // command, and marks that a restart is needed.
            Assert.Equal(game, TestApp.SavedSettings().GamePath);
            Assert.True(vm.RestartStudioRequired);

            // Declining the restart keeps the program running.
            window.Answers.Enqueue("n");
            // With a restart pending, saving asks for confirmation. The empty queue afterwards
            // shows that the question was asked and answered.
            vm.SaveCommand.Execute(null);
            Assert.Empty(window.Answers);
        }
    }
}
