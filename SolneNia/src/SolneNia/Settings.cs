/*
 * Holds the application's user preferences as a change-notifying view model that is loaded once
 * from an XML settings file and written back to it. Default loads the stored file lazily. If the
 * file is missing or fails to load, it falls back to a fresh instance with constructor defaults
 * and saves that instance immediately. Initialized becomes true once an instance exists, and only
 * then do the automatic saves in OnPropertyChanged run. Each settable property ignores equal
 * values, sets IsChanged and raises change notification, so bindings and persistence react only to
 * real changes. The static helper class finds a game install through the registry and judges a
 * folder valid when a Default.ini sits in one of three known places; PackRoot builds a packs
 * folder from GamePath.
 */
using Microsoft.Win32;
using SolneNia.Blender;
using S4Util = SolneNia.Util;
using SolneNia.Core;
using SolneNia.Data;
using SolneNia.Data.Util.Xml;
using SolneNia.Data.Util.Win32;
using SolneNia.Logging;
using SolneNia.ViewModels;
using System;
using System.Collections.Generic;
using System.Linq;
using SolneNia.Data.IO.Animation;
using SolneNia.Data.FileDb;
using System.Windows;
using System.IO;

namespace SolneNia
{
    /// <summary>
    /// Both the fallback in Default and any direct construction start from the constructor's
    /// values, so those values are the defaults whenever the settings file is absent or unreadable.
    /// </summary>
    public class Settings : ViewModelBase, ISettings, BRADATO.IGameFileLocationProvider
    {
        /// <summary>
        /// Defaults are assigned through the property setters, so each one sets IsChanged and
        /// raises PropertyChanged. If this runs after Initialized is true, assigning the grid-line
        /// and background-color defaults makes OnPropertyChanged call Save on this new instance,
        /// which can overwrite the stored file with defaults.
        /// </summary>
        public Settings()
            : base()
        {
            ShowFileInExplorer = true;

            // The locate step runs on every construction, including the fallback path in Default.
            BlenderPath = BlenderUtilities.LocateBlenderPath();

            LastBoneTransformOption = "Offset";

            AutoFootprintHeight = true;

            HidePackIconForStandalones = true;

            // FileTypePreferences, RecentProjects, SelectiveCloneOptions, UIState, UISettings and
            // TuningPreferences get instances here so a fresh object never returns null for them;
            // GetFileTypePreference and SetFileTypePreference use FileTypePreferences without a
            // null check.
            FileTypePreferences = new List<FilePickerSavePreference>();

            AutoresizeWallTextures = true;

            ShowSwatchNumbers = true;

            EnableDragAndDropSwatchReordering = true;

            // This only stores a count; nothing in this class trims RecentProjects to it.
            NumberOfRecentProjects = 5;

            RecentProjects = new List<string>();

            SelectiveCloneOptions = new CloneObjectOptions();

            // Stored as a hex color string, not as a color object.
            ModelViewerBackgroundColor = "#6495ED";

            WindowsTheme = "Classic";

            ModelViewerShowGridLines = true;

            UIState = new UIState();
            UISettings = new UISettings();
            TuningPreferences = new TuningPreferences();
        }

        /// <summary>
        /// Lazily creates the shared instance. Only the first call touches the disk; later calls
        /// return the cached object. A file that exists but fails to load is logged, and the code
        /// falls through to the default branch below.
        /// </summary>
        public static Settings Default
        {
            get
            {
                if (instance == null)
                {
                    if (File.Exists(AppGlobals.StudioSettingsPath))
                    {
                        try
                        {
                            instance = AppGlobals.StudioSettingsPath.LoadXml<Settings>();
                        }
                        catch (Exception e)
                        {
                            BRADATOLog.Instance.Log(e);

                            // File might be corrupt. Will be overwritten after this.
                        }
                    }

                    // Covers both a missing file and a failed load. The write uses SaveXml
                    // directly rather than Save, so it is not subject to Save's CanReadFile check
                    // and can create the file.
                    if (instance == null)
                    {
                        instance = new Settings();
                        AppGlobals.StudioSettingsPath.SaveXml(instance);
                    }
                }

                // Set on every access, so it becomes true once the first call has an instance.
                // OnPropertyChanged reads it to hold back automatic saves until that point.
                Initialized = instance != null;
                return instance;
            }
        }

        /// <summary>
        /// Public and writable, so assigning it elsewhere changes whether the two watched
        /// properties save themselves.
        /// </summary>
        public static bool Initialized = false;
        private static Settings instance;

        private bool modelViewerShowGridLines;
        public bool ModelViewerShowGridLines
        {
            get { return this.modelViewerShowGridLines; }
            set
            {
                // Every setter below follows this pattern. An equal value returns before IsChanged
                // or notification, so reassigning the current value never triggers a save.
                if (this.modelViewerShowGridLines == value) return;
                this.modelViewerShowGridLines = value;
                this.IsChanged = true;
                this.OnPropertyChanged();
            }
        }

        private string modelViewerBackgroundColor;
        public string ModelViewerBackgroundColor
        {
            get { return this.modelViewerBackgroundColor; }
            set
            {
                // Ordinal comparison means a change in letter case counts as a new value, while
                // two nulls compare as equal and are ignored.
                if (string.Equals(this.modelViewerBackgroundColor, value, StringComparison.Ordinal)) return;
                this.modelViewerBackgroundColor = value;
                this.IsChanged = true;
                this.OnPropertyChanged();
            }
        }

        private List<FilePickerSavePreference> fileTypePreferences;
        public List<FilePickerSavePreference> FileTypePreferences
        {
            get { return this.fileTypePreferences; }
            set
            {
                // For a List, object.Equals is reference equality. Adding or removing items in
                // place raises no notification and leaves IsChanged alone; only assigning a
                // different list instance counts as a change.
                if (object.Equals(this.fileTypePreferences, value)) return;
                this.fileTypePreferences = value;
                this.IsChanged = true;
                this.OnPropertyChanged();
            }
        }

        private string simsScreenshotsPath;
        public string SimsScreenshotsPath
        {
            get { return this.simsScreenshotsPath; }
            set
            {
                if (string.Equals(this.simsScreenshotsPath, value, StringComparison.Ordinal)) return;
                this.simsScreenshotsPath = value;
                this.IsChanged = true;
                this.OnPropertyChanged();
            }
        }

        private bool showFileInExplorer;
        public bool ShowFileInExplorer
        {
            get { return this.showFileInExplorer; }
            set
            {
                if (this.showFileInExplorer == value) return;
                this.showFileInExplorer = value;
                this.IsChanged = true;
                this.OnPropertyChanged();
            }
        }

        private string lastBoneTransformOption;
        public string LastBoneTransformOption
        {
            get { return this.lastBoneTransformOption; }
            set
            {
                if (string.Equals(this.lastBoneTransformOption, value, StringComparison.Ordinal)) return;
                this.lastBoneTransformOption = value;
                this.IsChanged = true;
                this.OnPropertyChanged();
            }
        }

        private string creatorName;
        public string CreatorName
        {
            get { return this.creatorName; }
            set
            {
                if (string.Equals(this.creatorName, value, StringComparison.Ordinal)) return;
                this.creatorName = value;
                this.IsChanged = true;
                this.OnPropertyChanged();
            }
        }

        private string blenderPath;
        public string BlenderPath
        {
            get { return this.blenderPath; }
            set
            {
                if (string.Equals(this.blenderPath, value, StringComparison.Ordinal)) return;
                this.blenderPath = value;
                this.IsChanged = true;
                this.OnPropertyChanged();
            }
        }

        private string uiCulture;
        public string UICulture
        {
            get { return this.uiCulture; }
            set
            {
                if (string.Equals(this.uiCulture, value, StringComparison.Ordinal)) return;
                this.uiCulture = value;
                this.IsChanged = true;
                this.OnPropertyChanged();
            }
        }

        private string culture;
        public string Culture
        {
            get { return this.culture; }
            set
            {
                if (string.Equals(this.culture, value, StringComparison.Ordinal)) return;
                this.culture = value;
                this.IsChanged = true;
                this.OnPropertyChanged();
            }
        }

        private bool autoFootprintHeight;
        public bool AutoFootprintHeight
        {
            get { return this.autoFootprintHeight; }
            set
            {
                if (this.autoFootprintHeight == value) return;
                this.autoFootprintHeight = value;
                this.IsChanged = true;
                this.OnPropertyChanged();
            }
        }

        private CloneObjectOptions selectiveCloneOptions;
        public CloneObjectOptions SelectiveCloneOptions
        {
            get { return this.selectiveCloneOptions; }
            set
            {
                if (object.Equals(this.selectiveCloneOptions, value)) return;
                this.selectiveCloneOptions = value;
                this.IsChanged = true;
                this.OnPropertyChanged();
            }
        }

        /// <summary>
        /// This field backs EnableHardwareRendering. The constructor does not set it, so a fresh
        /// instance has hardware rendering off.
        /// </summary>
        private bool renderingMethod;
        public bool EnableHardwareRendering
        {
            get { return this.renderingMethod; }
            set
            {
                if (this.renderingMethod == value) return;
                this.renderingMethod = value;
                this.IsChanged = true;
                this.OnPropertyChanged();
            }
        }

        /// <summary>
        /// No range check is made, so zero or negative counts are stored as given.
        /// </summary>
        private int numberOfRecentProjects;
        public int NumberOfRecentProjects
        {
            get { return this.numberOfRecentProjects; }
            set
            {
                if (this.numberOfRecentProjects == value) return;
                this.numberOfRecentProjects = value;
                this.IsChanged = true;
                this.OnPropertyChanged();
            }
        }

        private bool rememberWindowSize;
        public bool RememberWindowSize
        {
            get { return this.rememberWindowSize; }
            set
            {
                if (this.rememberWindowSize == value) return;
                this.rememberWindowSize = value;
                this.IsChanged = true;
                this.OnPropertyChanged();
            }
        }

        private bool autoresizeWallTextures;
        public bool AutoresizeWallTextures
        {
            get { return this.autoresizeWallTextures; }
            set
            {
                if (this.autoresizeWallTextures == value) return;
                this.autoresizeWallTextures = value;
                this.IsChanged = true;
                this.OnPropertyChanged();
            }
        }

        private List<string> recentProjects;
        public List<string> RecentProjects
        {
            get { return this.recentProjects; }
            set
            {
                if (object.Equals(this.recentProjects, value)) return;
                this.recentProjects = value;
                this.IsChanged = true;
                this.OnPropertyChanged();
            }
        }

        /// <summary>
        /// Exact double comparison means any fractional difference counts as a change. The four
        /// window-geometry values start at 0 on a fresh instance because the constructor does not
        /// set them.
        /// </summary>
        private double mainWindowHeight;
        public double MainWindowHeight
        {
            get { return this.mainWindowHeight; }
            set
            {
                if (this.mainWindowHeight == value) return;
                this.mainWindowHeight = value;
                this.IsChanged = true;
                this.OnPropertyChanged();
            }
        }

        private double mainWindowWidth;
        public double MainWindowWidth
        {
            get { return this.mainWindowWidth; }
            set
            {
                if (this.mainWindowWidth == value) return;
                this.mainWindowWidth = value;
                this.IsChanged = true;
                this.OnPropertyChanged();
            }
        }

        /// <summary>
        /// Held as a string rather than an enum, so any text round-trips unchecked.
        /// </summary>
        private string windowState;
        public string WindowState
        {
            get { return this.windowState; }
            set
            {
                if (string.Equals(this.windowState, value, StringComparison.Ordinal)) return;
                this.windowState = value;
                this.IsChanged = true;
                this.OnPropertyChanged();
            }
        }

        private double mainWindowLeft;
        public double MainWindowLeft
        {
            get { return this.mainWindowLeft; }
            set
            {
                if (this.mainWindowLeft == value) return;
                this.mainWindowLeft = value;
                this.IsChanged = true;
                this.OnPropertyChanged();
            }
        }

        private double mainWindowTop;
        public double MainWindowTop
        {
            get { return this.mainWindowTop; }
            set
            {
                if (this.mainWindowTop == value) return;
                this.mainWindowTop = value;
                this.IsChanged = true;
                this.OnPropertyChanged();
            }
        }

        /// <summary>
        /// Unlike SelectiveCloneOptions, this is not created by the constructor, so readers of a
        /// fresh instance must handle null.
        /// </summary>
        private CloneObjectOptions objectCustomCloneOptions;
        public CloneObjectOptions ObjectCustomCloneOptions
        {
            get { return this.objectCustomCloneOptions; }
            set
            {
                if (object.Equals(this.objectCustomCloneOptions, value)) return;
                this.objectCustomCloneOptions = value;
                this.IsChanged = true;
                this.OnPropertyChanged();
            }
        }

        private bool hidePackIconForStandalones;
        public bool HidePackIconForStandalones
        {
            get { return this.hidePackIconForStandalones; }
            set
            {
                if (this.hidePackIconForStandalones == value) return;
                this.hidePackIconForStandalones = value;
                this.IsChanged = true;
                this.OnPropertyChanged();
            }
        }

        private bool showSwatchNumbers;
        public bool ShowSwatchNumbers
        {
            get { return this.showSwatchNumbers; }
            set
            {
                if (this.showSwatchNumbers == value) return;
                this.showSwatchNumbers = value;
                this.IsChanged = true;
                this.OnPropertyChanged();
            }
        }

        private bool enableDragAndDropSwatchReordering;
        public bool EnableDragAndDropSwatchReordering
        {
            get { return this.enableDragAndDropSwatchReordering; }
            set
            {
                if (this.enableDragAndDropSwatchReordering == value) return;
                this.enableDragAndDropSwatchReordering = value;
                this.IsChanged = true;
                this.OnPropertyChanged();
            }
        }

        private string simsTrayFolder;
        public string SimsTrayFolder
        {
            get { return this.simsTrayFolder; }
            set
            {
                if (string.Equals(this.simsTrayFolder, value, StringComparison.Ordinal)) return;
                this.simsTrayFolder = value;
                this.IsChanged = true;
                this.OnPropertyChanged();
            }
        }

        private string packageUnmergeOutputFolder;
        public string PackageUnmergeOutputFolder
        {
            get { return this.packageUnmergeOutputFolder; }
            set
            {
                if (string.Equals(this.packageUnmergeOutputFolder, value, StringComparison.Ordinal)) return;
                this.packageUnmergeOutputFolder = value;
                this.IsChanged = true;
                this.OnPropertyChanged();
            }
        }

        private string packageUnmergeStartFolder;
        public string PackageUnmergeStartFolder
        {
            get { return this.packageUnmergeStartFolder; }
            set
            {
                if (string.Equals(this.packageUnmergeStartFolder, value, StringComparison.Ordinal)) return;
                this.packageUnmergeStartFolder = value;
                this.IsChanged = true;
                this.OnPropertyChanged();
            }
        }

        private string windowsTheme;
        public string WindowsTheme
        {
            get { return this.windowsTheme; }
            set
            {
                if (string.Equals(this.windowsTheme, value, StringComparison.Ordinal)) return;
                this.windowsTheme = value;
                this.IsChanged = true;
                this.OnPropertyChanged();
            }
        }

        /// <summary>
        /// The constructor does not set this, so a fresh instance holds the enum's default value.
        /// </summary>
        BoneRotationMode boneRotationMode;
        public BoneRotationMode BoneRotationMode
        {
            get { return this.boneRotationMode; }
            set
            {
                if (this.boneRotationMode == value) return;
                this.boneRotationMode = value;
                this.IsChanged = true;
                this.OnPropertyChanged();
            }
        }

        /// <summary>
        /// Computed on each read and never stored. The packs folder sits in the parent directory of
        /// GamePath; for example, GamePath C:\Games\Game gives C:\Games combined with PacksFolder.
        /// A trailing separator changes this: C:\Games\Game\ gives C:\Games\Game as the parent.
        /// With GamePath null, GetDirectoryName returns null and Path.Combine throws.
        /// </summary>
        public string PackRoot
        {
            get
            {
                return Path.Combine(Path.GetDirectoryName(GamePath), TheDraneto.PacksFolder);
            }
        }

        UIState uiState;
        public UIState UIState
        {
            get { return this.uiState; }
            set
            {
                if (object.Equals(this.uiState, value)) return;
                this.uiState = value;
                this.IsChanged = true;
                this.OnPropertyChanged();
            }
        }

        TuningPreferences tuningPreferences;
        public TuningPreferences TuningPreferences
        {
            get { return this.tuningPreferences; }
            set
            {
                if (object.Equals(this.tuningPreferences, value)) return;
                this.tuningPreferences = value;
                this.IsChanged = true;
                this.OnPropertyChanged();
            }
        }

        private string simsDocumentsPath;
        public string SimsDocumentsPath
        {
            get { return this.simsDocumentsPath; }
            set
            {
                if (string.Equals(this.simsDocumentsPath, value, StringComparison.Ordinal)) return;
                this.simsDocumentsPath = value;
                this.IsChanged = true;
                this.OnPropertyChanged();
            }
        }

        /// <summary>
        /// Not set by the constructor, so it starts false.
        /// </summary>
        bool loadSdx;
        public bool LoadSDX
        {
            get { return this.loadSdx; }
            set
            {
                if (this.loadSdx == value) return;
                this.loadSdx = value;
                this.IsChanged = true;
                this.OnPropertyChanged();
            }
        }

        string gamePath;
        public string GamePath
        {
            get { return this.gamePath; }
            set
            {
                if (string.Equals(this.gamePath, value, StringComparison.Ordinal)) return;
                this.gamePath = value;
                this.IsChanged = true;
                // PackRoot is derived from GamePath, so bound views of it are told by name to
                // refresh before GamePath's own notification is raised.
                this.OnPropertyChanged("PackRoot");
                this.OnPropertyChanged();
            }
        }

        /// <summary>
        /// Writes the whole object to the settings path only when CanReadFile reports that path as
        /// readable; otherwise it returns silently. Any exception is logged and swallowed, so
        /// callers get no signal that the write failed. IsChanged is not consulted, so each call
        /// writes.
        /// </summary>
        public void Save()
        {
            try
            {
                if (S4Util.FileUtil.CanReadFile(AppGlobals.StudioSettingsPath))
                    AppGlobals.StudioSettingsPath.SaveXml(this);
            }
            catch (Exception e)
            {
                BRADATOLog.Instance.Log(e);
            }
        }

        UISettings uiSettings;
        public UISettings UISettings
        {
            get { return this.uiSettings; }
            set
            {
                if (object.Equals(this.uiSettings, value)) return;
                this.uiSettings = value;
                this.IsChanged = true;
                // The explicit name matches what CallerMemberName would supply, so behavior is the
                // same as in the other setters.
                this.OnPropertyChanged("UISettings");
            }
        }

        /// <summary>
        /// Every setter passes through here, so this is where persistence hooks into change
        /// notification. Only the two model-viewer properties save at once; other changes just set
        /// IsChanged and reach disk only when Save runs, for example from SetFileTypePreference.
        /// The PackRoot notification from GamePath also passes through here without saving.
        /// </summary>
        public override void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);

            // Save 'ModelViewerShowGridLines' when the property value changes
            if (propertyName == nameof(ModelViewerShowGridLines) || propertyName == nameof(ModelViewerBackgroundColor))
            {
                // Skipped while Initialized is false, so assignments made before Default has
                // produced an instance do not write the file.
                if (Settings.Initialized) this.Save();
            }
        }

        /// <summary>
        /// Returns the extension stored for a group, or null when the group is null, empty or has
        /// no entry. Names match with ==, which is ordinal and case-sensitive. Example: after
        /// SetFileTypePreference("mesh", ".obj"), a lookup of "mesh" returns ".obj" and a lookup of
        /// "Mesh" returns null.
        /// </summary>
        public string GetFileTypePreference(string settings_group)
        {
            if (string.IsNullOrEmpty(settings_group)) return null;
            return FileTypePreferences.Where(x => x.SettingsGroup == settings_group).Select(x => x.Extension).FirstOrDefault();
        }

        /// <summary>
        /// Replaces rather than appends. Removing every entry for the group first leaves at most
        /// one per group, even if the loaded list held duplicates. A null or empty extension just
        /// clears the group. The list is changed in place, which the FileTypePreferences setter
        /// would not detect, so Save is called directly.
        /// </summary>
        public void SetFileTypePreference(string settings_group, string extension)
        {
            if (string.IsNullOrEmpty(settings_group)) return;
            FileTypePreferences.RemoveAll(x => x.SettingsGroup == settings_group);
            if (!string.IsNullOrEmpty(extension)) FileTypePreferences.Add(new FilePickerSavePreference() { SettingsGroup = settings_group, Extension = extension });
            this.Save();
        }
    }

    /// <summary>
    /// Holds file and folder names for a game install and helpers that find an install through the
    /// registry and check whether a candidate folder is valid.
    /// </summary>
    public static class TheDraneto
    {
        public static string kSims4Executable = "The Sims 4.exe";
        internal static string PacksFolder = "The Sims 4 Packs";

        public const string DefaultIni = "Default.ini";
        public const string VersionIni = "Version.ini";
        public const string GameFolder = "Game";
        public const string BinFolder = "Bin";
        public const string ContentsFolder = "Contents";

        public const string ResourcesFolder = "Resources";
        public const string DataFolder = "Data";
        public const string ClientFolder = "Client";
        public const string SimulationFolder = "Simulation";

        public const string FullBuild = "FullBuild";
        public const string Delta = "Delta";

        /// <summary>
        /// Returns an empty string rather than null when nothing is found. The path starts as
        /// string.Empty, a missing Install_Dir becomes "", and a failed lookup leaves it untouched.
        /// </summary>
        public static string GetDefaultGamePath()
        {
            var path = string.Empty;
            DefaultGamePath(ref path, "The Sims 4");
            return path;
        }

        /// <summary>
        /// Accepts either a folder that directly holds the Default.ini layout or one whose Contents
        /// subfolder does. Example: for P it checks P first, then P combined with Contents.
        /// </summary>
        public static bool BasePathIsValid(string path)
        {
            return GamePathIsValid(path) || GamePathIsValid(ExpandGamePath(path));
        }

        /// <summary>
        /// Probes three layouts in a fixed order and returns the first Default.ini found: under
        /// Game\Bin, in the folder itself, then under Resources. An empty string means none exist.
        /// Path.Combine throws on a null path, so callers must check it first.
        /// </summary>
        public static string GetIniPath(string path)
        {
            var test_file = Path.Combine(path, GameFolder, BinFolder, DefaultIni);
            if (File.Exists(test_file)) return test_file;

            test_file = Path.Combine(path, DefaultIni);
            if (File.Exists(test_file)) return test_file;

            test_file = Path.Combine(path, ResourcesFolder, DefaultIni);
            if (File.Exists(test_file)) return test_file;

            return string.Empty;
        }

        public static bool GamePathIsValid(string path)
        {
            // This guard keeps the Path.Combine calls in GetIniPath from throwing on null.
            if (string.IsNullOrEmpty(path)) return false;
            return !string.IsNullOrEmpty(GetIniPath(path));
        }

        /// <summary>
        /// Null or empty input comes back unchanged, so the second check in BasePathIsValid still
        /// fails on it without throwing.
        /// </summary>
        public static string ExpandGamePath(string path)
        {
            if (!string.IsNullOrEmpty(path))
            {
                path = Path.Combine(path, ContentsFolder);
            }
            return path;
        }

        /// <summary>
        /// On 64-bit Windows the lookup goes under Wow6432Node, the registry view that holds 32-bit
        /// programs' HKLM software keys.
        /// </summary>
        static string RegNode => Environment.Is64BitOperatingSystem ? @"\Wow6432Node" : "";

        /// <summary>
        /// Reads the install directory from an HKLM key built from RegNode and the product name,
        /// and maps the key's values into ProductInfo through ToStruct. It returns true whenever no
        /// exception is thrown, because path is never null after the assignment. Any exception is
        /// logged and gives false, with path left unchanged, such as denied registry access.
        /// </summary>
        public static bool DefaultGamePath(ref string path, string name)
        {
            try
            {
                var key = $@"SOFTWARE{RegNode}\Maxis\{name}\";
                var product = Registry.LocalMachine
                    .OpenSubKey(key)
                    .ToStruct<Sims4FileTable.ProductInfo>();
                path = product?.Install_Dir ?? "";
                return path != null;
            }
            catch (Exception e)
            {
                BRADATOLog.Instance.Log(e);
                return false;
            }
        }
    }
}
