// TestApp: the program's own folders (settings, mods, tuning descriptions...) moved into a
// temporary folder for the view model tests, and TestWindow, the console window (S4SCLIWindow)
// answering the prompts, confirmations and folder pickers with what the test gives it, with
// no key held down.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using SolneNia.Shared;
using SolneNia.Tests.Packages;
using SolneNia.UI.Cheats.Batch;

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
            // Settings.Save writes only over a settings file that is there.
            File.WriteAllText(AppGlobals.StudioSettingsPath, "");
            Settings.Default.Save();
            AppGlobals.Settings = Settings.Default;
            // The app model makes its folders when the program starts.
            _ = AppModel.Instance;
        }

        /// <summary>
        /// Moves the folders, once; every test window calls it first.
        /// </summary>
        public static void Init() { }

        /// <summary>
        /// The settings as the program reads them from Settings.xml.
        /// </summary>
        public static Settings SavedSettings()
        {
            using var stream = File.OpenRead(AppGlobals.StudioSettingsPath);
            return (Settings)new System.Xml.Serialization.XmlSerializer(typeof(Settings)).Deserialize(stream);
        }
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

        class NoKeys : IKeyboard
        {
            public bool IsShiftPressed => false;
            public bool IsCtrlPressed => false;
            public bool IsCommandPressed => false;
            public bool IsAltPressed => false;
        }

        public TestWindow() => TestApp.Init();

        /// <summary>
        /// No key held down.
        /// </summary>
        public new IKeyboard Keyboard { get; set; } = new NoKeys();

        /// <summary>
        /// The answers to prompts, confirmations ("y"/"n") and folder pickers, in the order asked.
        /// </summary>
        public Queue<string> Answers { get; } = new Queue<string>();

        /// <summary>
        /// The alerts shown.
        /// </summary>
        public List<string> Shown { get; } = new List<string>();

        public List<Exception> Errors { get; } = new List<Exception>();

        public new Task<string> Prompt(string caption, string default_value = null) => Task.FromResult(Answers.Dequeue());
        public new bool Confirm(string message, string caption = null, PopupType? popupType = null) => Answers.Dequeue() == "y";
        public new bool Alert(string message, string caption = null, PopupType? popupType = null) { Shown.Add(message); return true; }
        public new void ShowException(Exception ex) => Errors.Add(ex);
        public new IFilePickerResult GetFolderPath(FilePickerOptions options) => new Picked { FileName = Answers.Dequeue() };
        public new void ShowBatchFixRunner(BatchResourceEditor bre, string mods) => bre.Run(this, mods).Wait();
    }
}
