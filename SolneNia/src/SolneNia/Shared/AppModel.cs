/*
 * Holds the application's one shared model: it stacks resource providers over game files, Studio
 * mod packages and thumbnail caches, and runs startup. Init works on the caller's thread. It fills
 * settings, lookup tables, image codecs and queries, then checks the game path. After that it
 * hands DoInit to a background task, which indexes the game file table and loads thumbnails and
 * mods into the existing composites. The Initializing flag is set at the start of Init and cleared
 * when startup stops, fails or finishes, and WaitForInit polls that flag. Setters raise change
 * notifications so bound views follow replaced windows, caches and commands.
 */
using BRADATO;
using SolneNia.Data;
using SolneNia.Data.FileDb;
using SolneNia.Data.IO.BuyBuild.Geometry;
using SolneNia.Data.IO.CAS;
using SolneNia.Data.IO.CAS.Geometry;
using SolneNia.Data.IO.Locale;
using SolneNia.Data.IO.Material;
using SolneNia.Data.IO.Package;
using SolneNia.Data.IO.Tags;
using SolneNia.Images;
using SolneNia.Logging;
using SolneNia.Resources;
using SolneNia.Util;
using SolneNia.ViewModels;
using SolneNia.ViewModels.Thumbnails;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Input;

namespace SolneNia.Shared
{
    /// <summary>
    /// The constructor is private, so the object is only created through Instance, on its first
    /// read.
    /// </summary>
    public class AppModel : ViewModelBase, IPackageProvider
    {
        /// <summary>
        /// Backing field for Instance; it stays null until the first read.
        /// </summary>
        static AppModel instance;

        readonly FiletableResourceProvider game_files;
        /// <summary>
        /// Holds, in the order added by the constructor, the mods composite, the thumbnail cache
        /// composite and the game file provider.
        /// </summary>
        readonly CompositeResourceProvider global_files;
        /// <summary>
        /// Emptied and refilled by LoadThumbnailCache; the same object stays inside global_files,
        /// so each refill shows through it.
        /// </summary>
        readonly CompositeResourceProvider local_thumbnail_cache_source;
        /// <summary>
        /// Emptied and refilled by LoadMods; the file table gets this same object as its Mods.
        /// </summary>
        readonly CompositeResourceProvider mods;

        BRADATOBuildAttribute buildAttributes;
        IStringTableCache global_string_table;
        ICommand open_my_projects;
        EAPatchWatchingViewModel patch_watcher;
        IResourceProvider studio_thumbnail_cache_source;
        IThumbnailCachePackageProvider thumbnail_cache;
        bool initing;
        Sims4FileTable game_files_table;
        IHomeWindow home_window;

        /// <summary>
        /// The log folder is created and the log path set before any other step, so failures in
        /// later steps can be logged. The providers are wired here but hold no game data until
        /// DoInit runs.
        /// </summary>
        AppModel()
        {
            FileUtil.CreateDirectory(AppGlobals.StudioLogsFolder);
            BRADATOLog.Instance.Version = this.Version;
            BRADATOLog.Instance.InitLogPath(AppGlobals.StudioLogsFolder);

            FileUtil.CreateDirectory(AppGlobals.StudioFolder);

            FileUtil.CreateDirectory(AppGlobals.StudioModsFolder);
            FileUtil.CreateDirectory(AppGlobals.StudioCacheFolder);
            FileUtil.CreateDirectory(AppGlobals.StudioLogsFolder);
            FileUtil.CreateDirectory(AppGlobals.StudioCombinedTuningFolder);
            FileUtil.CreateDirectory(AppGlobals.StudioPalettesPath);
            FileUtil.CreateDirectory(AppGlobals.StudioTuningDescriptions);

            GameFileTable = new Sims4FileTable(Settings.Default);
            game_files = new FiletableResourceProvider(GameFileTable);
            global_files = new CompositeResourceProvider(null, false);
            mods = new CompositeResourceProvider(null, false);
            // The file table and global_files share this composite, so mods loaded later reach
            // both without rewiring.
            GameFileTable.Mods = mods;
            local_thumbnail_cache_source = new CompositeResourceProvider(null, false);
            LocalThumbnailCache = new DefaultThumbnailCacheProvider();

            // The Add order sets the composite's order: mods, then thumbnail caches, then game
            // files.
            global_files.Add(mods);
            global_files.Add(local_thumbnail_cache_source);
            global_files.Add(game_files);

            // These handlers are attached once, when the single instance is built, and stay for
            // the life of the process.
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(OnUnhandledException);
            TaskScheduler.UnobservedTaskException += new EventHandler<UnobservedTaskExceptionEventArgs>(OnUnobservedTaskException);
        }
        public static AppModel Instance
        {
            get
            {
                if (instance == null)
                    instance = new AppModel();

                return instance;
            }
        }

        public IThumbnailCachePackageProvider LocalThumbnailCache
        {
            get => thumbnail_cache;
            set
            {
                // The equality check skips notifications when the same cache is assigned again.
                if (object.Equals(thumbnail_cache, value))
                    return;

                thumbnail_cache = value;

                IsChanged = true;

                OnPropertyChanged(nameof(LocalThumbnailCache));
            }
        }
        /// <summary>
        /// HomeWindow and its ViewModel must already be set, because both are dereferenced without
        /// a null check.
        /// </summary>
        public StudioDocumentModel CurrentDocument => HomeWindow.ViewModel.Document;
        public bool Initializing
        {
            get => initing;
            // Only Init and DoInit change this flag; WaitForInit and the UI only read it.
            private set
            {
                if (initing == value)
                    return;

                initing = value;

                IsChanged = true;

                OnPropertyChanged(nameof(Initializing));
            }
        }
        public virtual string BetaName => "Star"; 
        public string Name => "Sims 4 Studio";
        public BRADATOBuildAttribute BuildAttributes
        {
            get
            {
                // Read from the entry assembly and cached. If the attribute is absent the field
                // stays null, so every read looks it up again.
                if (buildAttributes == null)
                    buildAttributes = Assembly.GetEntryAssembly().GetCustomAttribute<BRADATOBuildAttribute>();

                return buildAttributes;
            }
        }
        public BRADATOBuildType BuildType => BuildAttributes.BuildType;
        public string Version => GetType().Assembly.GetName().Version.ToString();
        public string AlphaName => string.Empty;
        public string FullName => $"{Name} {Version} ({BetaName}) {AlphaName}";
        public IStringTableCache GlobalStringTable
        {
            get
            {
                // Init resets the field to null, so the first read after Init builds a new table
                // from the game files and publishes it as StringTableCache.Default; LoadMods later
                // adds the mod strings to it.
                if (global_string_table == null)
                {
                    global_string_table = new StringTableCache();

                    if (GlobalFiles != null)
                        global_string_table.InitGlobal(GameFiles);

                    StringTableCache.Default = global_string_table;
                }
                return global_string_table;
            }
        }
        public Settings Settings => Settings.Default;
        public EAPatchWatchingViewModel PatchWatcher
        {
            get
            {
                // A file-system-watching implementation is created on first read if none was
                // assigned.
                if (patch_watcher == null)
                    patch_watcher = new EAPatchWatchingViewModelFSW();

                return patch_watcher;
            }
            set
            {
                if (object.Equals(patch_watcher, value))
                    return;

                patch_watcher = value;

                IsChanged = true;

                OnPropertyChanged(nameof(PatchWatcher));
            }
        }
        public Sims4FileTable GameFileTable
        {
            get => game_files_table;
            set
            {
                if (object.Equals(game_files_table, value))
                    return;

                game_files_table = value;

                IsChanged = true;

                OnPropertyChanged(nameof(GameFileTable));
            }
        }
        public IResourceProvider GlobalFiles => global_files;
        public IResourceProvider GameFiles => game_files;
        public IResourceProvider ModFiles => mods;
        /// <summary>
        /// The setter also notifies CurrentDocument, CurrentPackage and OpenMyProjects, because
        /// their values are reached through the window.
        /// </summary>
        public IHomeWindow HomeWindow
        {
            get => home_window;
            set
            {
                if (object.Equals(home_window, value))
                    return;

                home_window = value;

                IsChanged = true;

                OnPropertyChanged(nameof(CurrentDocument));
                OnPropertyChanged(nameof(CurrentPackage));
                OnPropertyChanged(nameof(OpenMyProjects));
                OnPropertyChanged(nameof(HomeWindow));
            }
        }
        public ICommand OpenMyProjects
        {
            get
            {
                if (open_my_projects == null)
                {
                    // The lambda reads HomeWindow when it runs, not when it is created, so it uses
                    // whichever window is current at that time.
                    open_my_projects = new GenericUserCommand(() =>
                    {
                        var o = HomeWindow.GetOpenFilepath(FilePickerOptions.Package());

                        // A project is loaded only when the picker reports a confirmed choice.
                        if (o.Result)
                            HomeWindow.LoadProject(o.FileName);
                    });
                }
                return open_my_projects;
            }
            set
            {
                if (object.Equals(open_my_projects, value))
                    return;

                open_my_projects = value;

                IsChanged = true;

                OnPropertyChanged(nameof(OpenMyProjects));
            }
        }
        public string CurrentGamePath
        {
            get
            {
                var gp = Settings.GamePath;

                // A valid stored path is returned as is. An invalid one is expanded, and the
                // expanded form is returned only if it validates; otherwise the raw stored value
                // comes back.
                if (!TheDraneto.GamePathIsValid(gp))
                {
                    var expanded = TheDraneto.ExpandGamePath(gp);

                    if (TheDraneto.GamePathIsValid(expanded))
                        return expanded;
                }
                return gp;
            }
        }

        /// <summary>
        /// Null when no document is open.
        /// </summary>
        public IDBPFPackage CurrentPackage => CurrentDocument?.Package;
        void InitQuery()
        {
            // The collection initializer calls Add, so queries search game files and mods but not
            // the thumbnail caches.
            BRADATO.Query.Default = new BRADATO.Query(new CompositeResourceProvider(null, false) { GameFiles, ModFiles });
            BRADATO.WorldQuery.Init(Settings);
            BRADATO.SaveQuery.Init(Settings);
        }
        void InitImages()
        {
            TC.DDS = new AMDCompress();
            TC.JNG = new AMDCompress();
            // The bitmap factory that takes a size passes only width and height; its last two
            // arguments are ignored.
            TC.Init(new AMDCompress(),
                     new JNGCompress(),
                     () => new WindowsBitmap(),
                     (w, h, a, c) => new WindowsBitmap(w, h));
        }
        void InitLookups()
        {
            // Each lookup is deserialized from an embedded resource. An exception here reaches the
            // catch in Init, which clears Initializing and shows the error.
            MaterialStateNameProvider.AddNames(BRADATOJson.DeserializeObject<List<string>>(Res.GetString("SolneNia.Resources.BuyBuild.MaterialStates.json")));
            GeostateNameProvider.AddNames(BRADATOJson.DeserializeObject<List<string>>(Res.GetString("SolneNia.Resources.BuyBuild.Geostates.json")));
            // There is one seam table per body type, keyed by a byte, and each table is loaded
            // from its own resource.
            VertexSeamBasis.AdultMale   = BRADATOJson.DeserializeObject<Dictionary<byte, List<VertexSeamBasis>>>(Res.GetString("SolneNia.Resources.CAS.VertexSeamDataAdultMale.txt"));
            VertexSeamBasis.AdultFemale = BRADATOJson.DeserializeObject<Dictionary<byte, List<VertexSeamBasis>>>(Res.GetString("SolneNia.Resources.CAS.VertexSeamDataAdultFemale.txt"));
            VertexSeamBasis.AdultCat    = BRADATOJson.DeserializeObject<Dictionary<byte, List<VertexSeamBasis>>>(Res.GetString("SolneNia.Resources.CAS.VertexSeamData_ac.txt"));
            VertexSeamBasis.ChildCat    = BRADATOJson.DeserializeObject<Dictionary<byte, List<VertexSeamBasis>>>(Res.GetString("SolneNia.Resources.CAS.VertexSeamData_cc.txt"));
            VertexSeamBasis.AdultDog    = BRADATOJson.DeserializeObject<Dictionary<byte, List<VertexSeamBasis>>>(Res.GetString("SolneNia.Resources.CAS.VertexSeamData_ad.txt"));
            VertexSeamBasis.ChildDog    = BRADATOJson.DeserializeObject<Dictionary<byte, List<VertexSeamBasis>>>(Res.GetString("SolneNia.Resources.CAS.VertexSeamData_cd.txt"));
            VertexSeamBasis.SmallDog    = BRADATOJson.DeserializeObject<Dictionary<byte, List<VertexSeamBasis>>>(Res.GetString("SolneNia.Resources.CAS.VertexSeamData_al.txt"));
            SolneNia.Cache.BoneNameProvider.Init(BRADATOJson.DeserializeObject<Dictionary<uint, string>>(Res.GetString("SolneNia.Resources.BuyBuild.KnownBones.json")));
        }

        /// <summary>
        /// Process Handlers
        /// </summary>
        public virtual void OnUnobservedTaskException(object s, UnobservedTaskExceptionEventArgs evt)
        {
            this.LogUnhandledException(evt.Exception, "TaskScheduler.UnobservedTaskException");
            // Marking the exception observed stops the task scheduler from escalating it after it
            // has been logged and shown.
            evt.SetObserved();
        }
        public virtual void OnUnhandledException(object s, UnhandledExceptionEventArgs evt)
        {
            // The process still terminates after this event; the report is logged and queued to
            // the window.
            this.LogUnhandledException((Exception)evt.ExceptionObject, "AppDomain.CurrentDomain.UnhandledException");
        }

        /// <summary>
        /// Empty settings are filled with defaults. The documents path is set before the other two
        /// because they are built from it: with documents path D, they become D\Screenshots and
        /// D\Tray.
        /// </summary>
        public void InitSettings()
        {
            var settings = this.Settings;

            AppGlobals.Settings = settings;

            if (string.IsNullOrEmpty(settings.GamePath))
                settings.GamePath = TheDraneto.GetDefaultGamePath();

            if (string.IsNullOrEmpty(settings.SimsDocumentsPath))
                settings.SimsDocumentsPath = AppGlobals.EAFolder;

            if (string.IsNullOrEmpty(settings.SimsScreenshotsPath))
                settings.SimsScreenshotsPath = Path.Combine(settings.SimsDocumentsPath, "Screenshots");

            if (string.IsNullOrEmpty(settings.SimsTrayFolder))
                settings.SimsTrayFolder = Path.Combine(settings.SimsDocumentsPath, "Tray");
        }
        public void Init()
        {
            // A call made while startup is already running returns at once.
            if (Initializing)
                return;

            try
            {
                BRADATOLog.Instance.Log(LogLevel.Info, "OS: " + OSUtil.GetOSName());

                Initializing = true;
                // Dropping the cached table makes the next read of GlobalStringTable rebuild it
                // against the current game files.
                global_string_table = null;

                InitSettings();

                TagRepository.Instance.Init(AppGlobals.StudioCustomTagsPath);

                InitLookups();
                InitImages();
                InitQuery();
                Localization.LoadCultureSettings();

                // This check needs InitSettings to have run, because it reads Settings.GamePath.
                // On failure the alert and the settings view are queued to the window's thread,
                // and startup stops.
                if (!CheckGamePath())
                {
                    Initializing = false;
                    HomeWindow.BeginInvoke(() =>
                    {
                        HomeWindow.Alert(Strings.error_unable_to_find_the_sims_4);
                        HomeWindow.ShowSettings();
                    });

                    return;
                }

                // While the patch watcher reports patching, file loading is skipped and the flag
                // is cleared at once.
                if (!PatchWatcher.Patching)
                {
                    // DoInit runs on a background task; the continuation shows any failure on the
                    // window's thread and also clears the flag.
                    Task.Factory.StartNew(DoInit).ContinueWith(x =>
                    {
                        if (x.Exception != null)
                        {
                            Initializing = false;
                            HomeWindow.BeginInvoke(() => HomeWindow.ShowException(x.Exception));
                        }
                    });
                }
                else
                {
                    Initializing = false;
                }
            }
            catch (Exception e)
            {
                // Failures thrown on the calling thread before the task starts are shown directly.
                Initializing = false;
                HomeWindow.ShowException(e);
            }
        }
        /// <summary>
        /// The game file table is indexed before thumbnails and mods load. Errors are logged and
        /// rethrown so the continuation in Init sees them, and the finally block clears
        /// Initializing either way.
        /// </summary>
        public void DoInit()
        {
            try
            {
                AppGlobals.Settings = this.Settings;

                BRADATOLog.Instance.Log(LogLevel.Info, "Initializing game files...");
                GameFileTable.Init(true, false);

                BRADATOLog.Instance.Log(LogLevel.Info, "Initializing thumbnails...");
                this.LoadThumbnailCache();

                BRADATOLog.Instance.Log(LogLevel.Info, "Initializing Studio Mods folder...");
                this.LoadMods();

                BRADATOLog.Instance.Log(LogLevel.Info, "Done.");
            }
            catch (Exception e)
            {
                BRADATOLog.Instance.Log(e);
                throw;
            }
            finally
            {
                Initializing = false;
            }
        }
        void LogUnhandledException(Exception e, string evt)
        {
            BRADATOLog.Instance.Log(e);
            // BeginInvoke is used because these events can be raised on threads other than the
            // window's.
            HomeWindow.BeginInvoke(() => HomeWindow.ShowException(e));
        }
        /// <summary>
        /// Blocks the caller, checking every 100 ms. It returns at once if startup is not running.
        /// </summary>
        public void WaitForInit()
        {
            while (Initializing)
                System.Threading.Thread.Sleep(100);
        }

        public void LoadThumbnailCache()
        {
            // Clearing before refilling keeps repeated calls from stacking duplicate sources.
            local_thumbnail_cache_source.Clear();

            var thumbnail_cache = Path.Combine(AppGlobals.StudioThumbnailsPath);

            // The on-disk cache package is optional. If opening it throws, the error is logged and
            // only the LocalThumbnailCache wrapper below is added.
            if (File.Exists(thumbnail_cache))
            {
                try
                {
                    studio_thumbnail_cache_source = new PackageResourceProvider(new DBPFPackage(thumbnail_cache, true, null, null, null));
                    local_thumbnail_cache_source.Add(studio_thumbnail_cache_source);
                }
                catch (Exception e)
                {
                    BRADATOLog.Instance.Log(e);
                }
            }

            // The LocalThumbnailCache wrapper is added on every call, placed after the disk
            // package when that package exists.
            studio_thumbnail_cache_source = new ThumbnailCachePackageResourceProvider(LocalThumbnailCache);
            local_thumbnail_cache_source.Add(studio_thumbnail_cache_source);
        }
        public void LoadMods()
        {
            mods.Clear();

            // Packages come from both the mods folder and the recolorables folder; Union drops any
            // path listed twice.
            var files = FileUtil.EnumerateFiles(AppGlobals.StudioModsFolder, "*.package")
                .Union(FileUtil.EnumerateFiles(AppGlobals.StudioRecolorablesFolder, "*.package"))
                .ToArray();

            foreach (var file in files)
            {
                // A package that fails to open is logged and skipped, so the other packages still
                // load.
                try
                {
                    var package = new PackageResourceProvider(new DBPFPackage(file, false, null, null, null));
                    mods.Add(package);
                }
                catch (Exception e)
                {
                    BRADATOLog.Instance.Log(e);
                }
            }

            // Adds the mods' string tables to the global table, on top of the game strings it was
            // built from.
            GlobalStringTable.InitGlobal(mods);
        }
        /// <summary>
        /// An empty or invalid stored path is replaced by the default path. The settings are saved
        /// only when a valid path differs from the stored one, and a valid path is passed to the
        /// patch watcher.
        /// </summary>
        public bool CheckGamePath()
        {
            var gp = Settings.GamePath;

            if (string.IsNullOrEmpty(Settings.GamePath) || !TheDraneto.BasePathIsValid(gp))
                gp = TheDraneto.GetDefaultGamePath();

            var valid = TheDraneto.BasePathIsValid(gp);

            if (valid && Settings.GamePath != gp)
            {
                Settings.GamePath = gp;
                Settings.Save();
            }

            if (valid)
                PatchWatcher.GamePath = Settings.GamePath;

            return valid;
        }
    }
}
