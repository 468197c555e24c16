/*
 * Builds and maintains a local SQLite index of game and pack package contents, and derives cached
 * catalog metadata lists from it on demand. Init loads install locations through LoadAssetPaths,
 * then inside one transaction records each base game and each known pack as a Game row, each
 * package as a Package row and each live entry in those packages as a Resource row, and finally
 * adds lookup indexes. When a stored Game row no longer matches its install path or version, or a
 * new product appears in an existing database, the file is deleted and rebuilt through ReInit.
 * Each *Items property calls InitializeMetadata once, which reuses stored metadata rows unless
 * their format version changed and then appends freshly built metadata for mod packages. Progress
 * properties and Status raise change notifications throughout, and each method here that touches
 * the database opens its own connection through CreateConnection.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SolneNia.Core;
using SolneNia.Data.FileDb.Models;
using SolneNia.Data.IO.Animation;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.CAS;
using SolneNia.Data.IO.CombinedTuning;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Package;
using SolneNia.Data.IO.Tuning;
using SolneNia.Data.Util.Xml;
using SolneNia.Logging;
using SQLite;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using Ionic.Zip;

namespace SolneNia.Data.FileDb
{
    /// <summary>
    /// The settings folder and the database file name are static, so separate instances read and
    /// write the same index; only the asset paths, the cached metadata lists and the progress
    /// values are kept per instance.
    /// </summary>
    public class Sims4FileTable : INotifyPropertyChanged
    {
        /// <summary>
        /// Status is set before any handler can be attached, so no handler sees this first value.
        /// Each old settings folder that still exists is copied recursively into SettingsRoot,
        /// overwriting files of the same name, and then deleted. A failure in either step is only
        /// logged, and whatever remains of the old folder is migrated again on the next
        /// construction.
        /// </summary>
        public Sims4FileTable()
        {
            Status = States.Ready;

            foreach (var old_dir in OldSettingsRoots)
            {
                if (Directory.Exists(old_dir))
                {
                    try
                    {
                        DirectoryCopy(old_dir, SettingsRoot, true, true);
                        Directory.Delete(old_dir, true);
                    }
                    catch (Exception e)
                    {
                        BRADATOLog.Instance.Log(e);
                    }
                }
            }
        }
        #region Asset Paths

        /// <summary>
        /// Cached result of the last LoadAssetPaths or SaveAssetPaths; Init reads its Products
        /// right after loading.
        /// </summary>
        private AssetPaths mAssetPaths;

        /// <summary>
        /// Load the current Asset Paths.
        /// Asset Paths tell where the games are located so we can add them to the box of available resources.
        /// Basically, can go to an expansion pack path or another user has change their game and we no longer
        /// can resolve by registry. Us this to tell the code manually so it can search.
        /// </summary>
        public AssetPaths LoadAssetPaths() {
            // Starting from an empty AssetPaths means the method still returns an object when both
            // the merge and the recovery load below fail.
            mAssetPaths = new AssetPaths();
            /**The default settings file ships beside the assembly; the user copy lives in the
               settings folder under My Documents and is merged with the defaults.
             */
            var old_asset_paths = Path.Combine(Path.GetDirectoryName(typeof(AssetPaths).Assembly.Location), ASSETPATH_XML);
            var new_asset_spath = Path.Combine(SettingsRoot, ASSETPATH_XML);
            // Seeding the user copy first means the merge below always has a user file to read,
            // even on a fresh install.
            if (!File.Exists(new_asset_spath)){
                File.Copy(old_asset_paths, new_asset_spath, true);
            }
            try
            {
                //loads the default setting
                var default_asset_paths = old_asset_paths.LoadXml<AssetPaths>();
                var user_asset_paths = new_asset_spath.LoadXml<AssetPaths>();
                //Add the new BG name from the default file that is not in the user settings and preserve any user settings
                foreach (var src_bg_path in user_asset_paths.Products.Where(x => x.Type == ProductType.BG))
                {
                    // Products are matched by Name only. A user base-game entry with no default of
                    // that name is carried over whole, while a matching one keeps the default
                    // entry but takes the user's Location and ActualLocation. Entries of other
                    // product types in the user file are not carried over, so only base-game
                    // locations survive the merge.
                    var target_bg_path = default_asset_paths.Products.FirstOrDefault(x => x.Name == src_bg_path.Name);
                    if (target_bg_path == null) default_asset_paths.Products.Add(src_bg_path);
                    else
                    {
                        //path used to look up the default install path
                        target_bg_path.Location = src_bg_path.Location;
                        //overriding path that the user sets manually
                        target_bg_path.ActualLocation = src_bg_path.ActualLocation;
                    }
                }

                //overwrite users path with the new version
                try
                {
                    // Writing the merged result back lets the user file pick up default entries it
                    // lacked; a failed write is only logged and the merged paths are still used in
                    // memory.
                    new_asset_spath.SaveXml(default_asset_paths);
                }
                catch (Exception ex)
                {
                    BRADATOLog.Instance.Log(ex);
                }
                mAssetPaths = default_asset_paths;
            }
            catch (InvalidOperationException invalex)
            {
                BRADATOLog.Instance.Log(invalex);

                // An InvalidOperationException from either load is treated as an unreadable
                // settings file: the user copy is replaced with a fresh copy of the defaults,
                // which discards the user's locations, and that copy is loaded. Other exception
                // types are not caught here and reach the caller.
                File.Delete(new_asset_spath);
                File.Copy(old_asset_paths, new_asset_spath);

                try
                {
                    // If this reload fails too, the empty AssetPaths created at the start is what
                    // the method returns.
                    mAssetPaths = new_asset_spath.LoadXml<AssetPaths>();
                }
                catch (Exception ex)
                {
                    BRADATOLog.Instance.Log(ex);
                }
            }
            return mAssetPaths;
        } //load asset paths (where the games are located)
        /// <summary>
        /// Replaces the cached paths and writes them as the user file without any merge; the next
        /// LoadAssetPaths merges this file with the defaults again, so only base-game entries saved
        /// here are kept on that load.
        /// </summary>
        public void SaveAssetPaths(AssetPaths asset_paths) {
            mAssetPaths = asset_paths;
            var new_asset_spath = Path.Combine(SettingsRoot, ASSETPATH_XML);
            new_asset_spath.SaveXml(asset_paths);
        } //save Asset paths
        #endregion
        #region Database

        /// <summary>
        /// Deleting the database file before Init makes Init find no file and force a full rebuild,
        /// in which every game and pack is inserted anew and all of their packages are scanned.
        /// Init calls this only after its own connection has been disposed.
        /// </summary>
        public void ReInit(bool load_simulation)
        {
            File.Delete(ConnectionString);
            Init(load_simulation, true);
        } //blow away whatever is in memory and re-init to database
        /// <summary>
        /// is_reinit tells InsertGame and InsertDLC that new Game rows are expected; without it, a
        /// product that is new to an existing database makes them return false so the whole file is
        /// rebuilt. load_simulation only adds base-game packages from PATH_SIMULATION; pack
        /// packages are always scanned regardless of it.
        /// </summary>
        public void Init(bool load_simulation = false, bool is_reinit = false)
        {
            Status = States.Loading;

            #region Clear old files

            // Databases with older file names are removed from the settings folder on every run;
            // the current file name is not in this list.
            foreach (var old_item in OldDatabases)
            {
                var old_path = Path.Combine(SettingsRoot, old_item);
                if (File.Exists(old_path)) File.Delete(old_path);
            }

            #endregion

            #region Load asset paths (location of the games)
            LoadAssetPaths();
            var games = mAssetPaths.Products;
            #endregion
            // TotalGames is the count of every loaded asset-path product of any type, while
            // GameIndex keeps counting through both the base-game entries and the fixed pack list.
            TotalGames = games.Count;

            var index = 0;
            var reloadGames = false;
            // A missing database file is treated like a re-init, so the first run, or the run
            // inside ReInit, scans every package.
            if (!File.Exists(ConnectionString)) is_reinit = true;

            using (var connection = CreateConnection())
            {
                // One transaction covers every insert of this run, so a failure rolls back all
                // rows written before it.
                connection.BeginTransaction();
                try
                {
                    #region Game + Pack
                    foreach (var game in games.Where(x => x.Type == ProductType.BG))
                    {
                        CurrentGame = game.Name;
                        GameIndex = ++index;
                        var install = game.ActualLocation;

                        // Entries without an ActualLocation are skipped; Location alone is not
                        // used to find the install here.
                        if (!string.IsNullOrEmpty(install))
                        {
                            // A false return means stored data no longer matches; the loop stops
                            // at once and the rebuild happens after the connection is closed.
                            if (!InsertGame(connection, game.Name, install, is_reinit, load_simulation))
                            {
                                reloadGames = true;
                                break;
                            }
                        }
                    }

                    #endregion
                    #region DLC + MTX
                    // Packs are looked up relative to the first base-game row found, which may be
                    // a row stored by an earlier run rather than one inserted just now.
                    var bg = connection.Table<Game>().FirstOrDefault(x => x.ProductType == ProductType.BG);
                    if (bg != null)
                    {
                        // Packs come from the built-in DLCAssets list, not from the user's asset
                        // paths file.
                        var dlcs = DLCAssets.Products.Where(x => x.Type == ProductType.DLC);
                        foreach (var dlc in dlcs)
                        {
                            CurrentGame = dlc.Name;
                            GameIndex = ++index;
                            // Each pack folder sits directly under the base game install; for
                            // example a base game at C:\Game and Location EP01 give C:\Game\EP01.
                            var install = Path.Combine(bg.Path, dlc.Location);
                            if (!string.IsNullOrEmpty(install))
                            {
                                if (!InsertDLC(connection, dlc.Name, install, is_reinit, true))
                                {
                                    reloadGames = true;
                                    break;
                                }
                            }
                        }
                    }
                    #endregion

                    #region Add additional indexes
                    // Indexes are created after the bulk inserts and skipped when they already
                    // exist; CreateConnection drops only older index names, so these stay in place
                    // between runs.
                    foreach (var cmd in PostInitCommands)
                    {
                        connection.Execute(cmd);
                    }
                    #endregion
                    connection.Commit();
                }
                catch (Exception e)
                {
                    // On failure everything written in this run is rolled back and the exception
                    // is rethrown, which leaves Status at Loading.
                    BRADATOLog.Instance.Log(e);
                    connection.Rollback();
                    throw;
                }
            }

            // This runs after the using block so the connection is already disposed when ReInit
            // deletes the file. Rows committed just above, including any new Game row, are
            // discarded with the file.
            if(reloadGames) ReInit(load_simulation);

            // Finished and Ready are set back to back so listeners see both transitions; a nested
            // ReInit has already raised the same pair once.
            Status = States.Finished;
            Status = States.Ready;
        } //main code to load all packs into one big database
        /// <summary>
        /// Returns true when Init may continue: the install folder is missing, the stored row still
        /// matches, or a new row was added during a re-init and its packages were indexed. Returns
        /// false when a stored row differs in path or version or its default.ini is gone, or when a
        /// new product appears in an existing database; each of these makes Init rebuild the whole
        /// file.
        /// </summary>
        private bool InsertGame(SQLiteConnection connection, string product, string install, bool is_reinit, bool load_simulation = false)
        {
            #region Ready Failed Cases
            // A configured but absent folder is skipped without touching the database.
            if (!Directory.Exists(install)) return true;
            #endregion
            #region Game Search
            CurrentGame = product;
            var version_ini_file = "";

            // The base-game version comes from default.ini in the PATH_GAME folder, read with
            // GetGameVersion, whereas packs use GetPackVersion on a version.ini.
            version_ini_file = Path.Combine(install, PATH_GAME, "default.ini");
            IniFile version = new IniFile(version_ini_file);

            var current_productVersion = version.GetGameVersion();

            // Rows are matched by DisplayName, which is set to the product name, so a product
            // under a different name is treated as a new product.
            Game result = connection.Table<Game>().FirstOrDefault(x => x.DisplayName == product);
            if (result != null)
            {
                //a changed install or version forces a rebuild
                if (result.Path != install || result.ProductVersion != current_productVersion || !File.Exists(version_ini_file))
                {
                    return false;
                }
                else return true;
            }
            else
            {
                result = new Game
                {
                    DisplayName = product,
                    Enabled = true,
                    Name = product,
                    ProductVersion = current_productVersion,
                    Path = install,
                    ProductType = ProductType.BG
                };

                connection.Insert(result);
                // Outside a re-init a brand-new product stops here with false; the row is
                // inserted, but Init then deletes the file and rebuilds everything with is_reinit
                // set.
                if (!is_reinit) return false;
            }
            #endregion

            var emptyArray = new string[0];

            var pkgBin = Path.Combine(install, PATH_GAME);
            var pkgData = Path.Combine(install, PATH_PACKAGE);

            CurrentGameIcon = ""; //clear last icon which may not correlate to the correct game anymore

            // Only top-level .package files are read; a missing client data folder yields no
            // packages rather than an error.
            var packages = Directory.Exists(pkgData) ? Directory.GetFiles(pkgData, "*.package", SearchOption.TopDirectoryOnly) : emptyArray;
            var index = 0;
            // PackageSorter ranks names as Fullbuild 100, other 50 and Delta 10, so descending
            // order indexes full builds first and deltas last; equal ranks keep the order GetFiles
            // returned, since LINQ ordering is stable.
            foreach (var package in packages.OrderByDescending(x => x, new PackageSorter()))
            {
                PackageIndex = ++index;
                #region Client version sorter
                var filename = Path.GetFileNameWithoutExtension(package);
                // A package whose name contains Delta gets priority 1 and any other gets 0.
                var priority = filename.Contains("Delta") ? 1 : 0;

                InsertPackage(connection, result.Id, priority, PackageType.Client, filename, package);
                #endregion
            }

            // Simulation packages are optional; PackageIndex keeps counting on from the client
            // packages, so it spans both folders.
            if (load_simulation)
            {
                var pkgSimulation = Path.Combine(install, PATH_SIMULATION);
                var packages2 = Directory.Exists(pkgSimulation) ? Directory.GetFiles(pkgSimulation, "*.package", SearchOption.TopDirectoryOnly) : emptyArray;
                foreach (var package in packages2.OrderByDescending(x => x, new PackageSorter()))
                {
                    PackageIndex = ++index;
                    #region Simulation version sorter
                    var filename = Path.GetFileNameWithoutExtension(package);
                    var priority = filename.Contains("Delta") ? 1 : 0;

                    InsertPackage(connection, result.Id, priority, PackageType.Simulation, filename, package);
                    #endregion
                }
            }
            return true;
        }  //Inserts the game and the base game packages, reinit tells if we are initing a initial build
        /// <summary>
        /// Follows the same return rules as InsertGame, but reads the version from a version.ini
        /// and indexes two folders: the pack folder itself and a matching folder under Delta beside
        /// it.
        /// </summary>
        private bool InsertDLC(SQLiteConnection connection, string product, string install, bool is_reinit, bool load_simulation = false)
        {
            if (!Directory.Exists(install)) return true;
            CurrentGame = product;

            // For an install of C:\Game\EP01\ the trailing backslash is trimmed, deltaFolder is
            // EP01, the prefix left is C:\Game\, and baseGameFolder becomes C:\Game\Delta\EP01.
            // The split is on backslashes only.
            string
                installPath = install.TrimEnd('\\'),
                deltaFolder = installPath.Split('\\').Last(),
                baseGameFolder = Path.Combine(installPath.Substring(0, installPath.Length - deltaFolder.Length), "Delta", deltaFolder),
                current_version_dir = Path.Combine(install, "version.ini"),
                current_version_dir_alt = Path.Combine(baseGameFolder, "version.ini");

            // The version.ini under the Delta folder is used when it exists; otherwise the pack's
            // own file is read.
            var version = new IniFile(File.Exists(current_version_dir_alt) ? current_version_dir_alt : current_version_dir);

            var current_version = version.GetPackVersion();

            var result = connection.Table<Game>().FirstOrDefault(x => x.DisplayName == product);
            if (result != null)
            {
                // The missing-file check looks at the pack's own version.ini even when the version
                // was read from the Delta copy.
                if (result.Path != install || result.ProductVersion != current_version || !File.Exists(current_version_dir))
                {
                    return false;
                }
                else return true;
            }
            else
            {
                result = new Game
                {
                    DisplayName = product,
                    Enabled = true,
                    Name = product,
                    ProductVersion = current_version,
                    Path = install,
                    ProductType = ProductType.DLC
                };

                connection.Insert(result);
                if (!is_reinit) return false;
            }

            var emptyArray = new string[0];

            CurrentGameIcon = ""; //clear last icon which may not correlate to the correct game anymore

            var index = 0;

            var packages = Directory.Exists(install) ? Directory.GetFiles(install, "*.package", SearchOption.TopDirectoryOnly) : emptyArray;
            foreach (var package in packages.OrderByDescending(x => x, new PackageSorter()))
            {
                PackageIndex = ++index;
                #region Client version sorter
                var filename = Path.GetFileNameWithoutExtension(package);
                // Package type comes from the file name: a name containing Simulation is stored as
                // Simulation and anything else as Client, so packs do not use a separate
                // simulation folder.
                var type = filename.Contains("Simulation") ? PackageType.Simulation : PackageType.Client;

                InsertPackage(connection, result.Id, 0, type, filename, package);
                #endregion
            }

            var basePackages = Directory.Exists(baseGameFolder) ? Directory.GetFiles(baseGameFolder, "*.package", SearchOption.TopDirectoryOnly) : emptyArray;
            foreach (var basePackage in basePackages.OrderByDescending(x => x, new PackageSorter()))
            {
                PackageIndex = ++index;
                #region Client version sorter
                var filename = Path.GetFileNameWithoutExtension(basePackage);
                var type = filename.Contains("Simulation") ? PackageType.Simulation : PackageType.Client;

                // Packages from the Delta folder get priority 1 and the pack's own packages 0,
                // matching the base-game rule that deltas get 1.
                InsertPackage(connection, result.Id, 1, type, filename, basePackage);
                #endregion
            }
            return true;
        } //same as above but for MTX/DLC
        /// <summary>
        /// Writes the Package row first so its Id can be stored on every resource row, then reads
        /// the package's entry list and writes all live entries with a single multi-row statement,
        /// updating CurrentPackage, TotalResources and ResourceIndex for progress.
        /// </summary>
        private void InsertPackage(SQLiteConnection connection, int gameId, int priority, PackageType type, string filename, string fullpath)
        {
            CurrentPackage = filename;

            var result = new Models.Package()
            {
                Filename = filename,
                Priority = priority,
                Type = type,
                GameId = gameId
            };
            connection.Insert(result);

            var package = new DBPFPackage(fullpath, true);
            IDictionary<ulong, string> hash_table = new Dictionary<ulong, string>();

            var packed_resource_list = package.FindAll().ToList();
            // TotalResources counts every entry, including those skipped below, so ResourceIndex
            // can end below it.
            TotalResources = packed_resource_list.Count;

            var index = 0;

            // REPLACE INTO is SQLite's insert-or-replace form, so a row that clashes with a unique
            // constraint on Resource replaces the stored row instead of failing the transaction.
            const string sql_template = @"REPLACE INTO Resource(PackageId,TypeId,GroupId,InstanceId) VALUES ";
            var sql_builder = new StringBuilder(sql_template);

            var i = 0;
            while (i < packed_resource_list.Count)
            {
                var x = packed_resource_list[i];
                // Deleted records and entries that decompress to zero bytes are left out of the
                // index.
                if (!(x.CompressionType == DBPFCompressionType.DeletedRecord || x.SizeDecompressed == 0))
                {
                    // Values are formatted straight into the SQL text. The ulong instance is cast
                    // to long because SQLite integers are signed 64-bit, so instances above
                    // long.MaxValue are stored as negative numbers; InitializeMetadata applies the
                    // same cast. For package Id 7 and two live entries the text ends as VALUES
                    // (7,t1,g1,i1),(7,t2,g2,i2), before the trim below.
                    sql_builder.AppendFormat("({0},{1},{2},{3}),", result.Id, x.Type, x.Group, (long)x.Instance);
                    ResourceIndex = ++index;
                }
                i++;
            }

            // The trailing comma is removed only when at least one row was added; with no live
            // entries no statement runs at all, since a VALUES list cannot be empty.
            if (index > 0)
            {
                sql_builder.Remove(sql_builder.Length - 1, 1);
                connection.Execute(sql_builder.ToString());
            }
        } //create rows for each resource within the package, the package is created once (casted and all that) and then when those records are built up
          //they go into SQLite and the package file is closed

        #endregion

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Handlers run synchronously on whatever thread changed the property, which during Init is
        /// the loading thread.
        /// </summary>
        protected void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        } //on a property change

        #region data fields and public data properties

        /// <summary>
        /// Fixed list of packs that Init looks for under the base game install; Location is the
        /// folder name and Name becomes the stored DisplayName. As a public static field, any
        /// change to it affects every instance and the next Init.
        /// </summary>
        public static AssetPaths DLCAssets = new AssetPaths
        {
            Products = new List<AssetPathProduct>
            {
                {new AssetPathProduct { Type = ProductType.DLC, Location = @"FP01", Name = "The Sims 4 Holiday Celebration Pack"}},
                {new AssetPathProduct { Type = ProductType.DLC, Location = @"GP01", Name = "The Sims 4 Outdoor Retreat"}},
                {new AssetPathProduct { Type = ProductType.DLC, Location = @"GP02", Name = "The Sims 4 Spa Day"}},
                {new AssetPathProduct { Type = ProductType.DLC, Location = @"GP03", Name = "The Sims 4 Dine Out"}},
                {new AssetPathProduct { Type = ProductType.DLC, Location = @"SP01", Name = "The Sims 4 Luxury Party Stuff"}},
                {new AssetPathProduct { Type = ProductType.DLC, Location = @"SP02", Name = "The Sims 4 Perfect Patio Stuff"}},
                {new AssetPathProduct { Type = ProductType.DLC, Location = @"SP03", Name = "The Sims 4 Cool Kitchen Stuff"}},
                {new AssetPathProduct { Type = ProductType.DLC, Location = @"SP04", Name = "The Sims 4 Spooky Stuff"}},
                {new AssetPathProduct { Type = ProductType.DLC, Location = @"SP05", Name = "The Sims 4 Movie Hangout Stuff"}},
                {new AssetPathProduct { Type = ProductType.DLC, Location = @"SP06", Name = "The Sims 4 Romantic Garden Stuff"}},
                {new AssetPathProduct { Type = ProductType.DLC, Location = @"SP07", Name = "The Sims 4 Kids Room Stuff"}},
                {new AssetPathProduct { Type = ProductType.DLC, Location = @"SP08", Name = "The Sims 4 Backyard Stuff"}},
                {new AssetPathProduct { Type = ProductType.DLC, Location = @"EP01", Name = "The Sims 4 Get To Work"}},
                {new AssetPathProduct { Type = ProductType.DLC, Location = @"EP02", Name = "The Sims 4 Get Together"}},
            }
        };

        /// <summary>
        /// Carries the exception from one failed mod resource to ModLoadingError handlers.
        /// </summary>
        public class ErrorEventArgs : EventArgs
        {
            private Exception ex;
            public ErrorEventArgs(Exception ex)
            {
                this.ex = ex;
            }

            public Exception Ex
            {
                get { return ex; }
            }
        }
        /// <summary>
        /// Raised once for each mod resource whose metadata fails to build; that item is left out
        /// of the list and loading continues with the next.
        /// </summary>
        public EventHandler<ErrorEventArgs> ModLoadingError;
        protected void OnModLoadError(Exception ex)
        {
            if (ModLoadingError != null)
                ModLoadingError(this, new ErrorEventArgs(ex));
        }


        /// <summary>
        /// Optional mod source; when set, InitializeMetadata appends metadata for its resources on
        /// every call without storing them in the database.
        /// </summary>
        public IResourceProvider Mods { get; set; }

        /// <summary>
        /// Folders relative to an install root: PATH_PACKAGE and PATH_SIMULATION hold base-game
        /// packages and PATH_GAME holds default.ini.
        /// </summary>
        public const string PATH_PACKAGE = @"Data\Client";
        public const string PATH_SIMULATION = @"Data\Simulation";
        public const string PATH_GAME = @"Game\Bin";
        public const string PACKAGE_EXT = ".package";
        public const string ASSETPATH_XML = "AssetPaths.xml";

        /// <summary>
        /// Static initializers run in textual order, so SettingsRoot must stay above TuningRoot and
        /// ConnectionString, which are built from it.
        /// </summary>
        private static string
            SettingsRoot = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "Sims 4 Studio");
        //new path supports the cache being stored. This moves it to my documents, aggregates it under Sims 4 Studio
        public static string
            TuningRoot = Path.Combine(SettingsRoot, "Tuning");
        private static string[] OldSettingsRoots =
        {
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "SolneNia")
        };
        /// <summary>
        /// Removed from SettingsRoot at the start of every Init.
        /// </summary>
        private static string[] OldDatabases =
        {
            "TS4.sqlite", "SolneNia.sqlite", "SolneNia_v1.0.sqlite", "SolneNia_v1.1.sqlite", "SolneNia_v1.2.sqlite", "SolneNia_v1.3.sqlite"
        };
        private static string[] OtherDatabases =
        {
            "SolneNia_v1.1.sqlite"
        };
        private string mAssetCacheDbFilename = "assetCache.db";
        public string AssetCacheDbFilename
        {
            get { return mAssetCacheDbFilename; }
            set { mAssetCacheDbFilename = value; }
        }
        /// <summary>
        /// Despite its name this holds the database file path; ReInit deletes this file and
        /// CreateConnection opens it.
        /// </summary>
        private static string ConnectionString = Path.Combine(SettingsRoot, @"SolneNia_v2.1.sqlite");
        /// <summary>
        /// Run on every new connection; they remove index names no longer used, while the indexes
        /// from PostInitCommands are left alone.
        /// </summary>
        private static string[] StartupCommands =
        {
            @"DROP INDEX IF EXISTS [Package_Priority]"
            , @"DROP INDEX IF EXISTS [Resource_All]"
            , @"DROP INDEX IF EXISTS [Resource_GroupId]"
            , @"DROP INDEX IF EXISTS [Resource_PackageId]"
        };
        /// <summary>
        /// Cover resource lookups by type, group and instance together, by type with instance, and
        /// by type or instance alone.
        /// </summary>
        private static string[] PostInitCommands =
        {
            @"CREATE INDEX IF NOT EXISTS [Resource_TGI] ON [Resource] ([TypeId],[GroupId],[InstanceId])"
            , @"CREATE INDEX IF NOT EXISTS [Resource_TI] ON [Resource] ([TypeId],[InstanceId])"
            , @"CREATE INDEX IF NOT EXISTS [Resource_TypeId] ON [Resource] ([TypeId])"
            , @"CREATE INDEX IF NOT EXISTS [Resource_InstanceId] ON [Resource] ([InstanceId])"
        };
        /// <summary>
        /// Mod packages whose folder equals this path exactly, compared as strings, are marked
        /// StudioRecolorable.
        /// </summary>
        private static string RecolorableDirectory = Path.Combine(Path.GetDirectoryName(typeof(Sims4FileTable).Assembly.Location), "Recolorables");
        #endregion

        #region Supporting Classes
        public class GameInfo
        {
            public Guid ProductGuid { get; set; }
            public long Version { get; set; }

        }
        public class ProductInfo
        {
            public string DisplayName { get; set; }
            public string Install_Dir { get; set; }
        }
        /// <summary>
        /// Compares by name substrings only; Contains is case-sensitive, so only the exact
        /// spellings Delta and Fullbuild change the rank.
        /// </summary>
        private class PackageSorter : IComparer<string>
        {
            private int GetPriority(string x)
            {
                if (x.Contains("Delta")) return 10;
                else if (x.Contains("Fullbuild")) return 100;
                else return 50;
            }

            public int Compare(string x, string y)
            {
                var lhs = GetPriority(x);
                var rhs = GetPriority(y);
                return lhs.CompareTo(rhs);
            }
        }
        #endregion

        #region Object List
        /// <summary>
        /// Each metadata cache below stays null until first read and is then reused; calling the
        /// matching Init method again rebuilds it, including the mod items.
        /// </summary>
        private List<ObjectContentMetadata> objects;

        public IEnumerable<ObjectContentMetadata> ObjectItems
        {
            get
            {
                if (objects == null)
                {
                    InitObjects();
                }
                return objects;
            }
        }

        /// <summary>
        /// InitializeMetadata is called here with no extra-data function, so object metadata
        /// receives an empty extra-data array.
        /// </summary>
        public void InitObjects()
        {
            Func<FiletableResourceProvider, object[]> xtra_data = global => new object[]
            {
                global.FindAllByType(ObjectDefinitionResource.Type).Select(x => x.Data<ObjectDefinitionResource>()).ToList()
            };

            objects = InitializeMetadata<ObjectCatalogResource, ObjectContentMetadata>(null);
        }

        #endregion

        #region Floor
        private List<FloorContentMetadata> floors;
        public void InitFloors()
        {
            floors = InitializeMetadata<FloorResource, FloorContentMetadata>();
        }
        public IEnumerable<FloorContentMetadata> FloorItems
        {
            get
            {
                if (floors == null)
                {
                    InitFloors();
                }
                return floors;
            }
        }

        #endregion
        #region Foundations
        private List<FoundationContentMetadata> foundations;
        public void InitFoundations()
        {
            foundations = InitializeMetadata<FoundationResource, FoundationContentMetadata>();
        }
        public IEnumerable<FoundationContentMetadata> FoundationItems
        {
            get
            {
                if (foundations == null)
                {
                    InitFoundations();
                }
                return foundations;
            }
        }
        #endregion
        #region Roof Patterns
        private List<RoofPatternContentMetadata> roofpatterns;
        public void InitRoofPatterns()
        {
            roofpatterns = InitializeMetadata<RoofPatternResource, RoofPatternContentMetadata>();
        }
        public IEnumerable<RoofPatternContentMetadata> RoofPatternItems
        {
            get
            {
                if (roofpatterns == null)
                {
                    InitRoofPatterns();
                }
                return roofpatterns;
            }
        }
        #endregion
        #region Roofs
        private List<RoofContentMetadata> roofs;
        public void InitRoofs()
        {
            roofs = InitializeMetadata<RoofResource, RoofContentMetadata>();
        }
        public IEnumerable<RoofContentMetadata> RoofItems
        {
            get
            {
                if (roofs == null)
                {
                    InitRoofs();
                }
                return roofs;
            }
        }
        #endregion
        #region Terrain
        private List<TerrainContentMetadata> terrain_paints;
        public void InitTerrainPaints()
        {
            terrain_paints = InitializeMetadata<TerrainPaintResource, TerrainContentMetadata>();
        }
        public IEnumerable<TerrainContentMetadata> TerrainPaintItems
        {
            get
            {
                if (terrain_paints == null)
                {
                    InitTerrainPaints();
                }
                return terrain_paints;
            }
        }


        #endregion
        #region Walls
        private List<WallContentMetadata> walls;
        public void InitWalls()
        {
            walls = InitializeMetadata<WallResource, WallContentMetadata>();
        }
        public IEnumerable<WallContentMetadata> Walls
        {
            get
            {
                if (walls == null)
                {
                    InitWalls();
                }
                return walls;
            }
        } 
        #endregion

        /// <summary>
        /// Returns stored metadata for game resources of TResource's type, building and storing it
        /// when the table is empty or outdated, followed by freshly built metadata for mod
        /// resources. The type id is read by reflection from a public static field named Type on
        /// TResource, so a resource class without that field fails at the first line.
        /// </summary>
        public List<TMetadata> InitializeMetadata<TResource, TMetadata>(Func<FiletableResourceProvider, object[]> extra_func = null)
            where TResource : PackedResource, new()
            where TMetadata : ContentMetadata, new()
        {
            var type = (uint)typeof(TResource).GetField("Type").GetValue(null);
            var list = new List<TMetadata>();
            using (var connection = CreateConnection())
            {
                list.AddRange(connection.Table<TMetadata>());
                //Did the metadata format change? Then rebuild it.
                if (list.Any(x => x.MetadataVersion != x.CurrentMetadataVersion()))
                {
                    // One outdated row wipes the whole table, so every game item is rebuilt and
                    // reinserted, not only the stale one.
                    connection.DeleteAll<TMetadata>();
                    list.Clear();
                }
                // An empty table, from a first run or from the wipe above, triggers the build.
                if (!list.Any())
                {
                    using (var resourceProvider = new FiletableResourceProvider(this))
                    {
                        var xtra_data = new object[] { };
                        if (extra_func != null) xtra_data = extra_func(resourceProvider);

                        // Null handles, and handles whose data does not load as TResource, are
                        // skipped, so the stored list can be shorter than the handle count.
                        var handles = resourceProvider.FindAll(type).Cast<FiletableResourceProvider.FiletableResourceHandle>().ToArray();
                        foreach (var handle in handles)
                        {
                            if (handle == null) continue;
                            var item = new TMetadata
                            {
                                GameId = handle.Result.GameId,
                                Instance = (long)handle.Instance,
                                Initialized = false
                            };

                            var resource = handle.Data<TResource>();
                            if (resource == null) continue;

                            // GameId and Instance are set from the handle before Initialize runs;
                            // MetadataVersion is stamped afterwards so the next call keeps this
                            // row instead of rebuilding.
                            item.Initialize(resource, resourceProvider, xtra_data);
                            item.MetadataVersion = item.CurrentMetadataVersion();
                            item.Initialized = true;


                            list.Add(item);
                        }
                    }
                    // Only the game-derived items are stored; mod items appended below are never
                    // written to the database.
                    connection.InsertAll(list);
                }
            }

            // Mod items are built on every call and appended after the game items, so the returned
            // list holds both.
            if (Mods != null)
            {
                var modObjects = Mods.FindAll(type).Cast<PackageResourceProvider.PackageResourceHandle>();
                var modCount = 0;
                using (FiletableResourceProvider resourceProvider = new FiletableResourceProvider(this)) //assure no resources are in memory when enumerating
                {
                    // Lookups made while initializing mod metadata go through both providers,
                    // added with mods first and the game tables second, so mod resources can find
                    // game resources they refer to.
                    var all_resources = new CompositeResourceProvider(null, false);

                    all_resources.Add(Mods);
                    all_resources.Add(resourceProvider);

                    foreach (var modHandle in modObjects)
                    {
                        // A failure on one mod resource is logged and raised through
                        // ModLoadingError, and the loop moves on to the next.
                        try
                        {
                            var res = modHandle.Data<TResource>();
                            var metadata = new TMetadata();

                            metadata.Initialize(res, all_resources);
                            metadata.MetadataVersion = metadata.CurrentMetadataVersion();
                            metadata.Initialized = true;

                            // For mods the instance comes from the resource key and is set after
                            // Initialize, and no GameId is set.
                            metadata.Instance = (long)res.Key.Instance;
                            metadata.PackageName = Path.GetFileNameWithoutExtension(modHandle.PackageName);
                            if (Path.GetDirectoryName(modHandle.PackageName) == RecolorableDirectory) { metadata.StudioRecolorable = true; }

                            list.Add(metadata);
                            modCount++;
                        }
                        catch (Exception ex)
                        {
                            BRADATOLog.Instance.Log(ex);
                            OnModLoadError(ex);
                        }
                    }
                }
            }

            return list;
        }

        private IEnumerable<TuningMetadata> tuning_items;

        /// <summary>
        /// Creates the tuning folder first if it is missing; the list itself comes from
        /// InitializeMetadata like the others.
        /// </summary>
        public void InitTuning()
        {
            if (!Directory.Exists(TuningRoot)) Directory.CreateDirectory(TuningRoot);

            tuning_items = InitializeMetadata<CombinedBinaryTuningResource, TuningMetadata>();
        }

        public IEnumerable<TuningMetadata> TuningItems
        {
            get
            {
                if (tuning_items == null)
                {
                    InitTuning();
                }
                return tuning_items;
            }
        }
        #region Animation Items
        private IEnumerable<ClipContentMetadata> animation_items;

        public IEnumerable<ClipContentMetadata> AnimationItems
        {
            get
            {
                if (animation_items == null)
                {
                    InitAnimation();
                }
                return animation_items;
            }
        }

        public void InitAnimation()
        {
            animation_items = InitializeMetadata<ClipHeaderResource, ClipContentMetadata>();

        }
        #endregion

        private IEnumerable<CASContentMetadata> cas_items;
        public void InitCAS()
        {
            cas_items = InitializeMetadata<CASPartResource, CASContentMetadata>();
        }
        public IEnumerable<CASContentMetadata> CASItems
        {
            get
            {
                if (cas_items == null)
                {
                    InitCAS();
                }
                return cas_items;
            }
        }

        /// <summary>
        /// Writes ClipContentMetadata rows directly: it finds resources by ClipResource.Type, reads
        /// each one not yet stored as a ClipHeaderResource and stores its clip name keyed by the
        /// handle Id. Rows already present are left as they are. Unlike Init, a failure is rolled
        /// back and only logged, not rethrown.
        /// </summary>
        public void _InitAnimation()
        {
            FiletableResourceProvider.FiletableResourceHandle[] handles;
            using (FiletableResourceProvider resourceProvider = new FiletableResourceProvider(this))
            {
                handles = resourceProvider.FindAllByType(ClipResource.Type).Cast<FiletableResourceProvider.FiletableResourceHandle>().ToArray();
            }
            var index = 0;
            using (var connection = CreateConnection())
            {
                connection.BeginTransaction();
                try
                {
                    foreach (var handle in handles)
                    {
                        var result = connection.Find<ClipContentMetadata>(handle.Id);
                        if (result == null)
                        {
                            var clip = handle.Data<ClipHeaderResource>();
                            result = new ClipContentMetadata
                            {
                                Instance = handle.Id,
                                Name = clip.ClipName
                            };
                            connection.InsertOrReplace(result);
                        }
                        index++;
                    }
                    connection.Commit();
                }
                catch (Exception e)
                {
                    BRADATOLog.Instance.Log(e);
                    connection.Rollback();
                } 
            }
        }
        #region Status Part
        /// <summary>
        /// Raised from the Status setter with the enum name as text, for example Loading.
        /// </summary>
        public event EventHandler<StatusChangedEventArgs> StatusChanged;

        public class StatusChangedEventArgs : EventArgs
        {
            public StatusChangedEventArgs(string status)
            {
                Status = status;
            }

            public string Status { get; private set; }
        }

        public enum States
        {
            Ready,
            Loading,
            Finished,
            Cancelled
        }

        protected void OnStatusChanged(string status)
        {
            if (StatusChanged != null)
                StatusChanged(this, new StatusChangedEventArgs(status));
        }

        /// <summary>
        /// Progress properties below have private setters, so only this class changes them, and
        /// each raises PropertyChanged with its own name.
        /// </summary>
        private string mCurrentGame;
        public string CurrentGame
        {
            get { return mCurrentGame; }
            private set
            {
                mCurrentGame = value;
                OnPropertyChanged("CurrentGame");
            }
        }

        private string mCurrentGameIcon;
        public string CurrentGameIcon
        {
            get { return mCurrentGameIcon; }
            private set
            {
                mCurrentGameIcon = value;
                OnPropertyChanged("CurrentGameIcon");
            }
        }

        private int mGameIndex;
        public int GameIndex
        {
            get { return mGameIndex; }
            private set
            {
                mGameIndex = value;
                OnPropertyChanged("GameIndex");
            }
        }

        private int mTotalGames;
        public int TotalGames
        {
            get { return mTotalGames; }
            private set
            {
                mTotalGames = value;
                OnPropertyChanged("TotalGames");
            }
        }

        private string mCurrentPackage;
        public string CurrentPackage
        {
            get { return mCurrentPackage; }
            private set
            {
                mCurrentPackage = value;
                OnPropertyChanged("CurrentPackage");
            }
        }

        private int mPackageIndex;
        public int PackageIndex
        {
            get { return mPackageIndex; }
            private set
            {
                mPackageIndex = value;
                OnPropertyChanged("PackageIndex");
            }
        }

        private int mTotalPackages;
        public int TotalPackages
        {
            get { return mTotalPackages; }
            private set
            {
                mTotalPackages = value;
                OnPropertyChanged("TotalPackages");
            }
        }

        private int mResourceIndex;
        public int ResourceIndex
        {
            get { return mResourceIndex; }
            private set
            {
                mResourceIndex = value;
                // Only multiples of 100 raise PropertyChanged, for example 100 and 200 but not
                // 150, so a package with thousands of entries does not flood listeners; a final
                // value not divisible by 100 is never reported.
                if (mResourceIndex % 100 == 0)
                {
                    OnPropertyChanged("ResourceIndex");
                }
            }
        }

        private int mTotalResources;
        public int TotalResources
        {
            get { return mTotalResources; }
            private set
            {
                mTotalResources = value;
                OnPropertyChanged("TotalResources");
            }
        }

        private States mStatus;
        public States Status
        {
            get { return mStatus; }
            // Each change raises both PropertyChanged and StatusChanged, even when the new value
            // equals the old one.
            private set
            {
                mStatus = value;
                OnPropertyChanged("Status");
                OnStatusChanged(mStatus.ToString());
            }
        }
        #endregion

        /// <summary>
        /// Copies the files of one folder, then recurses into each subfolder when copySubDirs is
        /// set, creating destination folders as needed. With overwrite false an existing target
        /// file makes CopyTo throw; the constructor passes true.
        /// </summary>
        private static void DirectoryCopy(string sourceDirName, string destDirName, bool copySubDirs = true, bool overwrite = false)
        {
            // Get the subdirectories for the specified directory.
            DirectoryInfo dir = new DirectoryInfo(sourceDirName);
            DirectoryInfo[] dirs = dir.GetDirectories();

            if (!dir.Exists)
            {
                throw new DirectoryNotFoundException(
                    "Source directory does not exist or could not be found: "
                    + sourceDirName);
            }

            // If the destination directory doesn't exist, create it.
            if (!Directory.Exists(destDirName))
            {
                Directory.CreateDirectory(destDirName);
            }

            // Get the files in the directory and copy them to the new location.
            FileInfo[] files = dir.GetFiles();
            foreach (FileInfo file in files)
            {
                string temppath = Path.Combine(destDirName, file.Name);

                file.CopyTo(temppath, overwrite);
            }

            // If copying subdirectories, copy them and their contents to new location.
            if (copySubDirs)
            {
                foreach (DirectoryInfo subdir in dirs)
                {
                    string temppath = Path.Combine(destDirName, subdir.Name);
                    DirectoryCopy(subdir.FullName, temppath, copySubDirs, overwrite);
                }
            }
        }

        /// <summary>
        /// Each call opens a new connection that the caller must dispose, and creates any missing
        /// table for every model, so any method can be the first to touch a fresh file. The
        /// 20-minute BusyTimeout lets a connection wait for a lock held by another, such as a long
        /// Init transaction.
        /// </summary>
        public SQLiteConnection CreateConnection()
        {
            var connection = new SQLiteConnection(ConnectionString, false); //do not store datetimes as ticks as this will make the database larger 
            connection.BusyTimeout = TimeSpan.FromMinutes(20);
            connection.CreateTable<Game>();
            connection.CreateTable<Package>();
            connection.CreateTable<Resource>();

            connection.CreateTable<CASContentMetadata>();
            connection.CreateTable<ClipContentMetadata>();
            connection.CreateTable<ObjectContentMetadata>();

            connection.CreateTable<FloorContentMetadata>();
            connection.CreateTable<TerrainContentMetadata>();
            connection.CreateTable<WallContentMetadata>();
            connection.CreateTable<RoofContentMetadata>();
            connection.CreateTable<RoofPatternContentMetadata>();
            connection.CreateTable<FoundationContentMetadata>();

            connection.CreateTable<TuningMetadata>();
            foreach (var cmd in StartupCommands)
            {
                connection.Execute(cmd);
            }
            return connection;
        }
    }
}
