// TestApp: the program's own folders (settings, mods, tuning descriptions...) moved into a
// temporary folder for the view model tests, and TestWindow, the console window (S4SCLIWindow)
// answering the prompts, pickers and dialogs with what the test gives it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using SolneNia.Data.IO.CAS;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Locale;
using SolneNia.Shared;
using SolneNia.Tests.Packages;
using SolneNia.TuningEditor.Models;
using SolneNia.UI.Cheats.Batch;
using SolneNia.ViewModels.Warehouse;

namespace SolneNia.Tests.ViewModels
{
    public static class TestApp
    {
        static TestApp()
        {
            var dir = TestPackages.NewFolder();
            AppGlobals.StudioFolder = dir;
            AppGlobals.StudioAppFolder = dir;
            AppGlobals.StudioLogsFolder = Path.Combine(dir, "Logs");
            AppGlobals.StudioModsFolder = Path.Combine(dir, "Mods");
            AppGlobals.StudioCombinedTuningFolder = Path.Combine(dir, "Tuning");
            AppGlobals.StudioCacheFolder = Path.Combine(dir, "Cache");
            AppGlobals.StudioTuningDescriptions = Path.Combine(dir, "Tuning Descriptions");
            AppGlobals.StudioSettingsPath = Path.Combine(dir, "Settings.xml");
            AppGlobals.StudioPalettesPath = Path.Combine(dir, "Palettes");
            AppGlobals.StudioCustomTagsPath = Path.Combine(dir, "Custom Tags");
            Directory.CreateDirectory(AppGlobals.StudioTuningDescriptions);
            // Settings.Save writes only over a settings file that is there.
            AppGlobals.StudioSettingsPath.SaveXml(Settings.Default);
            AppGlobals.Settings = Settings.Default;
        }

        /// <summary>
        /// Moves the folders, once; every test window calls it first.
        /// </summary>
        public static void Init() { }

        /// <summary>
        /// The app model over the temporary folders.
        /// </summary>
        public static AppModel App => AppModel.Instance;

        public const ulong GameCASPart = 0x8000000000000030;

        static readonly Lazy<string> game = new Lazy<string>(() =>
        {
            var dir = TestPackages.NewFolder();
            Directory.CreateDirectory(Path.Combine(dir, "Game", "Bin"));
            File.WriteAllText(Path.Combine(dir, "Game", "Bin", "Default.ini"), "[version]\ngameversion=1.0\n");
            TestPackages.Write(Path.Combine(dir, "Data", "Client", "ClientFullBuild0.package"),
                new StringTable(new ResourceKey(StringTable.Type, 5, 0x10)) { [1u] = "one" },
                TestPackages.Resource(0x11, 0, 0x20, TestPackages.Text("raw")),
                new CASPartResource(new ResourceKey(CASPartResource.Type, 0, GameCASPart)) { Name = "yfTop_Shirt" });
            App.Settings.GamePath = dir;
            App.GameFileTable.Init(false);
            return dir;
        });

        /// <summary>
        /// A game folder the program has indexed (its file table): a string table (group 5,
        /// instance 0x10), a resource of an unknown type (0x20) and a CAS part (GameCASPart).
        /// </summary>
        public static string Game => game.Value;
    }

    public class TestWindow : S4SCLIWindow, IWindow
    {
        class Picked : IFilePickerResult
        {
            public string[] FileNames => new[] { FileName };
            public string FileName { get; set; }
            public string FolderPath { get; set; }
            public bool Result => FileName != null;
        }

        /// <summary>
        /// The answers to prompts, confirmations ("y"/"n") and pickers, in the order asked.
        /// </summary>
        public TestWindow() => TestApp.Init();

        public Queue<string> Answers { get; } = new Queue<string>();

        /// <summary>
        /// What the user edits in the add or duplicate dialog before OK.
        /// </summary>
        public Action<WarehouseAddResourceViewModel> Dialog { get; set; } = _ => { };

        public List<string> Shown { get; } = new List<string>();

        public List<Exception> Errors { get; } = new List<Exception>();

        public new Task<string> Prompt(string caption, string default_value = null) => Task.FromResult(Answers.Dequeue());
        public new bool Confirm(string message, string caption = null, PopupType? popupType = null) => Answers.Dequeue() == "y";
        public new bool Alert(string message, string caption = null, PopupType? popupType = null) { Shown.Add(message); return true; }
        public new void ShowInfo(string message, string caption = null, string message_header = null) => Shown.Add(message);
        public new void ShowException(Exception ex) => Errors.Add(ex);
        public new IFilePickerResult GetOpenFilepath(FilePickerOptions options) => new Picked { FileName = Answers.Dequeue() };
        public new IFilePickerResult GetSaveFilepath(FilePickerOptions options) => new Picked { FileName = Answers.Dequeue() };
        public new IFilePickerResult GetFolderPath(FilePickerOptions options) => new Picked { FileName = Answers.Dequeue() };
        public new void AddResourceDialog(WarehouseAddResourceViewModel vm, Action ok) { Dialog(vm); ok(); }
        public new void DuplicateResourceDialog(WarehouseAddResourceViewModel vm, Action ok) { Dialog(vm); ok(); }
        public new void ConfirmDeleteResources(IEnumerable<WarehouseResourceViewModelBase> selected, Action ok) => ok();
        public new Task AddTuningDialog(NewTuningDocumentViewModel vm) { vm.Name = Answers.Dequeue(); return Task.CompletedTask; }
        public new bool LoadProject(string full_path) { Shown.Add(full_path); return true; }
        public new void ShowBatchFixRunner(BatchResourceEditor bre, string mods) => bre.Run(this, mods).Wait();
    }
}
