/*
 * Builds and maintains a SQLite index of the packages and resources shipped with the installed
 * base game, its pack folders and optional SDX content folders. It also serves cached lists of
 * catalog metadata read from that index. Init is the entry point: inside one transaction it checks
 * each product's stored path and version against disk, and loads packages through InsertPackage
 * only when the database starts empty. On an existing database, any product that is new or out of
 * date makes Init delete the file and run again through ReInit. The *Items properties call
 * InitializeMetadata, which reuses rows stored in per-type metadata tables, rebuilds them when
 * their metadata version changes, and appends metadata read from Mods without storing it. Every
 * database access opens its own connection through CreateConnection, and progress is published
 * through change-notifying properties and the StatusChanged event.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Xaml;
using SolneNia.Cache;
using SolneNia.Data.FileDb.Models;
using SolneNia.Data.IO.Animation;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.CAS;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Package;
using SolneNia.Data.IO.Tags;
using SolneNia.Data.IO.Tuning;
using SolneNia.Logging;
using SolneNia.Shared;
using SolneNia.Util;
using SQLite;

namespace SolneNia.Data.FileDb
{
    /// <summary>
    /// Inherits change notification from ViewModelBase. Every progress setter below sets IsChanged
    /// and calls OnPropertyChanged, so a bound view can follow Init while it runs.
    /// </summary>
    public class Sims4FileTable : ViewModels.ViewModelBase
    {
        /// <summary>
        /// This list is static and mutable. It starts with the BG entry, which has no Location,
        /// followed by known pack folder codes, and IncludeUnknownDLC and IncludeSDX append to it
        /// at runtime. Those additions are shared by all instances and survive later Init calls.
        /// Location is the folder name looked up beside the base game, and Name becomes the
        /// Game.DisplayName used to find stored rows. Renaming an entry therefore makes its stored
        /// row look missing, and on an existing database that triggers a rebuild.
        /// </summary>
        public static List<AssetPathProduct> DLCAssets = new List<AssetPathProduct>()
        {
            new AssetPathProduct() { Type = ProductType.BG, Name = "The Sims 4"},
            new AssetPathProduct() { Type = ProductType.DLC, Location = "FP01", Name = "The Sims 4 Holiday Celebration Pack" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "GP01", Name = "The Sims 4 Outdoor Retreat" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "GP02", Name = "The Sims 4 Spa Day" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "GP03", Name = "The Sims 4 Dine Out" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "GP04", Name = "The Sims 4 Vampires" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "GP05", Name = "The Sims 4 Parenthood" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "GP06", Name = "The Sims 4 Jungle Adventure" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "GP07", Name = "The Sims 4 StrangerVille" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "GP08", Name = "The Sims 4 Realm of Magic" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "GP09", Name = "The Sims 4 Star Wars: Journey to Batuu" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "GP10", Name = "The Sims 4 Dream Home Decorator" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "GP11", Name = "The Sims 4 My Wedding Stories" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "GP12", Name = "The Sims 4 Werewolves" },

            new AssetPathProduct() { Type = ProductType.DLC, Location = "SP01", Name = "The Sims 4 Luxury Party Stuff" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "SP02", Name = "The Sims 4 Perfect Patio Stuff" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "SP03", Name = "The Sims 4 Cool Kitchen Stuff" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "SP04", Name = "The Sims 4 Spooky Stuff" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "SP05", Name = "The Sims 4 Movie Hangout Stuff" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "SP06", Name = "The Sims 4 Romantic Garden Stuff" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "SP07", Name = "The Sims 4 Kids Room Stuff" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "SP08", Name = "The Sims 4 Backyard Stuff" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "SP09", Name = "The Sims 4 Vintage Glamour Stuff" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "SP10", Name = "The Sims 4 Bowling Night Stuff" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "SP11", Name = "The Sims 4 Fitness Stuff" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "SP12", Name = "The Sims 4 Toddler Stuff" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "SP13", Name = "The Sims 4 Laundry Day Stuff" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "SP14", Name = "The Sims 4 My First Pet" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "SP15", Name = "The Sims 4 Moschino Stuff" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "SP16", Name = "The Sims 4 Tiny Living" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "SP17", Name = "The Sims 4 Nifty Knitting" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "SP18", Name = "The Sims 4 Paranormal" },

            new AssetPathProduct() { Type = ProductType.DLC, Location = "EP01", Name = "The Sims 4 Get To Work" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "EP02", Name = "The Sims 4 Get Together" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "EP03", Name = "The Sims 4 City Living" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "EP04", Name = "The Sims 4 Cats & Dogs" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "EP05", Name = "The Sims 4 Seasons" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "EP06", Name = "The Sims 4 Get Famous" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "EP07", Name = "The Sims 4 Island Living" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "EP08", Name = "The Sims 4 Discover University" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "EP09", Name = "The Sims 4 Eco Lifestyle" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "EP10", Name = "The Sims 4 Snowy Escape" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "EP11", Name = "The Sims 4 Cottage Living" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "EP12", Name = "The Sims 4 High School Years" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "EP13", Name = "The Sims 4 Growing Together" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "EP14", Name = "The Sims 4 Horse Ranch" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "EP15", Name = "The Sims 4 For Rent" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "EP16", Name = "The Sims 4 Lovestruck" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "EP17", Name = "The Sims 4 Life & Death" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "EP18", Name = "The Sims 4 Businesses & Hobbies" },

            new AssetPathProduct() { Type = ProductType.DLC, Location = "SP20", Name = "The Sims 4 Throwback Fit Kit" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "SP21", Name = "The Sims 4 Country Kitchen Kit" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "SP22", Name = "The Sims 4 Bust The Dust Kit" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "SP23", Name = "The Sims 4 Courtyard Oasis Kit" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "SP24", Name = "The Sims 4 Fashion Street Kit" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "SP25", Name = "The Sims 4 Industrial Loft Kit" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "SP26", Name = "The Sims 4 Incheon Arrivals Kit" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "SP28", Name = "The Sims 4 Modern Menswear Kit" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "SP29", Name = "The Sims 4 Blooming Rooms Kit" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "SP30", Name = "The Sims 4 Carnaval Streetwear Kit" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "SP31", Name = "The Sims 4 Décor to the Max Kit" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "SP32", Name = "The Sims 4 Moonlight Chic Kit" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "SP33", Name = "The Sims 4 Little Campers Kit" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "SP34", Name = "The Sims 4 First Fits Kit" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "SP35", Name = "The Sims 4 Desert Luxe Kit" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "SP36", Name = "The Sims 4 Pastel Pop Kit" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "SP37", Name = "The Sims 4 Everyday Clutter Kit" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "SP38", Name = "The Sims 4 Simtimates Collection Kit" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "SP39", Name = "The Sims 4 Bathroom Clutter Kit" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "SP40", Name = "The Sims 4 Greenhouse Haven" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "SP41", Name = "The Sims 4 Basement Treasures" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "SP42", Name = "The Sims 4 Grunge Revival" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "SP43", Name = "The Sims 4 Book Nook" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "SP44", Name = "The Sims 4 Poolside Splash" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "SP45", Name = "The Sims 4 Modern Luxe" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "SP46", Name = "The Sims 4 Home Chef Hustle" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "SP47", Name = "The Sims 4 Castle Estate" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "SP48", Name = "The Sims 4 Goth Galore" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "SP49", Name = "The Sims 4 Crystal Creations" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "SP50", Name = "The Sims 4 Urban Homage" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "SP51", Name = "The Sims 4 Party Essentials" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "SP52", Name = "The Sims 4 Riviera Retreat" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "SP53", Name = "The Sims 4 Cozy Bistro" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "SP54", Name = "The Sims 4 Artist Studio" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "SP55", Name = "The Sims 4 Storybook Nursery" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "SP56", Name = "The Sims 4 Sweet Slumber Party" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "SP57", Name = "The Sims 4 Cozy Kitsch" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "SP58", Name = "The Sims 4 Comfy Gamer" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "SP59", Name = "The Sims 4 Secret Sanctuary" },
            new AssetPathProduct() {Type = ProductType.DLC, Location = "SP60", Name = "The Sims 4 Casanova Cave"},
            new AssetPathProduct() {Type = ProductType.DLC, Location = "SP61", Name = "The Sims 4 Refined Living Room"},
            new AssetPathProduct() {Type = ProductType.DLC, Location = "SP62", Name = "The Sims 4 Business Chic"},
            new AssetPathProduct() {Type = ProductType.DLC, Location = "SP63", Name = "The Sims 4 Sleek Bathroom"},
            new AssetPathProduct() {Type = ProductType.DLC, Location = "SP64", Name = "The Sims 4 Sweet Allure"},
        };

        /// <summary>
        /// Folder holding the current database file, the Tuning folder, and the old database files
        /// that Init deletes.
        /// </summary>
        private static readonly string SettingsRoot = AppGlobals.StudioFolder;

        /// <summary>
        /// InitTuning creates this folder if it is absent before loading tuning metadata.
        /// </summary>
        public static string TuningRoot = Path.Combine(SettingsRoot, "Tuning");

        private static string[] OldSettingsRoots = new string[]
        {
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "SolneNia"),
        };

        /// <summary>
        /// Each name is combined with SettingsRoot and deleted at the start of every Init, before
        /// the current database file is opened. The current file name is not in this list.
        /// </summary>
        private static string[] OldDatabases = new string[] { "TS4.sqlite", "SolneNia.sqlite", "SolneNia_v1.0.sqlite", "SolneNia_v1.1.sqlite", "SolneNia_v1.2.sqlite", "SolneNia_v1.3.sqlite", "SolneNia_v2.0.sqlite", "SolneNia_v2.1.sqlite", "SolneNia_v3.0.sqlite", "SolneNia_v3.1.sqlite", "SolneNia_v3.3.sqlite", "SolneNia_v3.4.sqlite", "SolneNia_v3.5.sqlite" };
        private static string[] OtherDatabases = new string[] { "SolneNia_v1.1.sqlite" };

        /// <summary>
        /// Despite its name, this holds a file path. SQLiteConnection opens or creates the database
        /// at this path, and ReInit deletes this file to force a full rebuild.
        /// </summary>
        public static string ConnectionString = Path.Combine(SettingsRoot, "SolneNia_v3.6.sqlite");

        /// <summary>
        /// Run by CreateConnection on every connection it opens. None of these index names matches
        /// one that PostInitCommands creates, so opening a connection never drops the indexes Init
        /// builds.
        /// </summary>
        private static readonly string[] StartupCommands = new string[]
        {
            "DROP INDEX IF EXISTS [Package_Priority]",
            "DROP INDEX IF EXISTS [Resource_All]",
            "DROP INDEX IF EXISTS [Resource_GroupId]",
            "DROP INDEX IF EXISTS [Resource_PackageId]",
        };

        /// <summary>
        /// Run once near the end of Init's transaction, after every Package and Resource row of
        /// that run is written. IF NOT EXISTS makes them no-ops on a database that already has
        /// them.
        /// </summary>
        private static readonly string[] PostInitCommands = new string[]
        {
            "CREATE INDEX IF NOT EXISTS [Resource_TGI] ON [Resource] ([TypeId],[GroupId],[InstanceId])",
            "CREATE INDEX IF NOT EXISTS [Resource_TI] ON [Resource] ([TypeId],[InstanceId])",
            "CREATE INDEX IF NOT EXISTS [Resource_TypeId] ON [Resource] ([TypeId])",
            "CREATE INDEX IF NOT EXISTS [Resource_InstanceId] ON [Resource] ([InstanceId])",
        };

        /// <summary>
        /// Directory named Recolorables beside the running assembly. A mod package whose directory
        /// string equals this path gets StudioRecolorable set in InitializeMetadata.
        /// </summary>
        private static readonly string RecolorableDirectory = Path.Combine(Path.GetDirectoryName(typeof(Sims4FileTable).Assembly.Location), "Recolorables");

        /// <summary>
        /// Relative folders under an install root. InsertGame reads client packages from
        /// PATH_PACKAGE and, when load_simulation is set, simulation packages from PATH_SIMULATION.
        /// InsertSDX scans both.
        /// </summary>
        public static string PATH_PACKAGE = Path.Combine("Data", "Client");
        public static string PATH_SIMULATION = Path.Combine("Data", "Simulation");
        public static string PATH_GAME = Path.Combine("Game", "Bin");
        /// <summary>
        /// Each of these fields caches one *Items property, and null means not loaded yet.
        /// InitializeMetadata never returns null, so an empty result is cached as well and is not
        /// queried again on the next read.
        /// </summary>
        private IEnumerable<ClipContentMetadata> animation_items;
        private List<BlockContentMetadata> blocks;
        private IEnumerable<CASContentMetadata> cas_items;
        private List<ColumnContentMetadata> columns;
        private List<DecoTrimContentMetadata> decoTrims;
        private List<FenceContentMetadata> fences;
        private List<FloorContentMetadata> floors;
        private List<FloorTrimContentMetadata> floorTrims;
        private List<FoundationContentMetadata> foundations;
        private List<FountainTrimContentMetadata> fountainTrims;
        private List<FriezeContentMetadata> friezes;
        private List<HalfWallContentMetadata> halfWalls;
        private List<HalfWallTrimContentMetadata> halfWallTrims;
        private List<LadderContentMetadata> ladders;
        private List<MagazineCollectionContentMetadata> magazineCollections;
        /// <summary>
        /// A public delegate field rather than an event. OnModLoadError invokes it with the
        /// exception raised while reading one mod resource, and InitializeMetadata then continues
        /// with the next resource.
        /// </summary>
        public EventHandler<ErrorEventArgs> ModLoadingError;
        private List<MTXBundleContentMetadata> mtxBundles;
        private List<ObjectContentMetadata> objects;
        private List<PlatformContentMetadata> platforms;
        private List<PoolTrimContentMetadata> poolTrims;
        private List<RailingContentMetadata> railings;
        private List<RoofPatternContentMetadata> roofpatterns;
        private List<RoofContentMetadata> roofs;
        private List<RoofTrimContentMetadata> roofTrims;
        private List<SpandrelContentMetadata> spandrels;
        private List<SpawnerContentMetadata> spawners;
        private List<StairsContentMetadata> stairs;
        private List<StyleContentMetadata> styles;
        private List<TerrainContentMetadata> terrain_paints;
        private IEnumerable<TuningMetadata> tuning_items;
        private List<WallContentMetadata> walls;
        private List<WallTrimContentMetadata> wallTrims;
        /// <summary>
        /// Backing field of Mods.
        /// </summary>
        private IResourceProvider fqa;
        /// <summary>
        /// Backing fields of the progress properties that Init and the Insert* methods update while
        /// they run.
        /// </summary>
        private string mCurrentGame;
        private string mCurrentGameIcon;
        private string mCurrentPackage;
        private int mGameIndex;
        private int mPackageIndex;
        private States mStatus;
        private int mTotalGames;
        private int mTotalPackages;
        private int mTotalResources;
        public const string PACKAGE_EXT = ".package";
        /// <summary>
        /// Supplies SimsDocumentsPath for SDXPath and for the mod content-folder check. It also
        /// supplies LoadSDX, which gates both IncludeSDX and InsertSDX.
        /// </summary>
        private readonly ISettings settings;
        /// <summary>
        /// Taken only by ObjectItems during its lazy load.
        /// </summary>
        private readonly object objLock = new object();
        /// <summary>
        /// Status is assigned before settings is stored. The Ready assignment raises no
        /// notification, because mStatus already defaults to Ready as the first member of States.
        /// </summary>
        public Sims4FileTable(ISettings settings)
        {
            Status = States.Ready;

            this.settings = settings;
        }

        /// <summary>
        /// Folder of SDX content under the user's documents path, where each subfolder is one SDX
        /// product. InitializeMetadata compares mod package paths against this same location after
        /// lowercasing both.
        /// </summary>
        public string SDXPath => Path.Combine(settings.SimsDocumentsPath, "content");

        /// <summary>
        /// Loads object catalog metadata on first read. Only this property serializes that load
        /// under objLock, so concurrent first reads run InitObjects once. The other *Items
        /// properties check for null and assign without a lock.
        /// </summary>
        public IEnumerable<ObjectContentMetadata> ObjectItems
        {
            get
            {
                lock (objLock)
                {
                    if (objects == null)
                    {
                        InitObjects();
                    }
                    return objects;
                }
            }
        }

        /// <summary>
        /// The first read runs InitFloors, which reuses or rebuilds the stored floor table. Later
        /// reads return the cached list until InitFloors is called again.
        /// </summary>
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

        public IEnumerable<PlatformContentMetadata> PlatformItems
        {
            get
            {
                if (platforms == null)
                {
                    InitPlatforms();
                }
                return platforms;
            }
        }

        /// <summary>
        /// Unlike floors, walls or roofs, this list and the ones after it have no Init* method in
        /// this class. Once loaded, they stay cached for the life of the instance.
        /// </summary>
        public IEnumerable<FriezeContentMetadata> FriezeItems
        {
            get
            {
                if (friezes == null)
                {
                    friezes = InitializeMetadata<FriezeResource, FriezeContentMetadata>();
                }

                return friezes;
            }
        }

        public IEnumerable<RailingContentMetadata> RailingItems
        {
            get
            {
                if (railings == null)
                {
                    railings =
                        InitializeMetadata<RailingResource, RailingContentMetadata>();
                }

                return railings;
            }
        }

        public IEnumerable<PoolTrimContentMetadata> PoolTrimItems
        {
            get
            {
                if (poolTrims == null)
                {
                    poolTrims =
                        InitializeMetadata<PoolTrimResource,
                            PoolTrimContentMetadata>();
                }

                return poolTrims;
            }
        }

        public IEnumerable<StairsContentMetadata> StairsItems
        {
            get
            {
                if (stairs == null)
                {
                    stairs =
                        InitializeMetadata<StairsResource,
                            StairsContentMetadata>();
                }

                return stairs;
            }
        }

        public IEnumerable<SpandrelContentMetadata> SpandrelItems
        {
            get
            {
                if (spandrels == null)
                {
                    spandrels =
                        InitializeMetadata<SpandrelResource,
                            SpandrelContentMetadata>();
                }

                return spandrels;
            }
        }

        public IEnumerable<HalfWallTrimContentMetadata> HalfWallTrimItems
        {
            get
            {
                if (halfWallTrims == null)
                {
                    halfWallTrims =
                        InitializeMetadata<HalfWallTrimResource,
                            HalfWallTrimContentMetadata>();
                }

                return halfWallTrims;
            }
        }

        public IEnumerable<HalfWallContentMetadata> HalfWallItems
        {
            get
            {
                if (halfWalls == null)
                {
                    halfWalls =
                        InitializeMetadata<HalfWallResource,
                            HalfWallContentMetadata>();
                }

                return halfWalls;
            }
        }

        public IEnumerable<MTXBundleContentMetadata> MTXBundleItems
        {
            get
            {
                if (mtxBundles == null)
                {
                    mtxBundles =
                        InitializeMetadata<GenericMTXResource,
                            MTXBundleContentMetadata>();
                }

                return mtxBundles;
            }
        }

        public IEnumerable<SpawnerContentMetadata> SpawnerItems
        {
            get
            {
                if (spawners == null)
                {
                    spawners =
                        InitializeMetadata<SpawnerResource,
                            SpawnerContentMetadata>();
                }

                return spawners;
            }
        }

        public IEnumerable<StyleContentMetadata> StyleItems
        {
            get
            {
                if (styles == null)
                {
                    styles =
                        InitializeMetadata<StyleResource, StyleContentMetadata>();
                }

                return styles;
            }
        }

        public IEnumerable<MagazineCollectionContentMetadata>
            MagazineCollectionItems
        {
            get
            {
                if (magazineCollections == null)
                {
                    magazineCollections =
                        InitializeMetadata<MagazineCollectionResource,
                            MagazineCollectionContentMetadata>();
                }

                return magazineCollections;
            }
        }

        public IEnumerable<BlockContentMetadata> BlockItems
        {
            get
            {
                if (blocks == null)
                {
                    blocks =
                        InitializeMetadata<BlockResource, BlockContentMetadata>(
                            );
                }

                return blocks;
            }
        }

        public IEnumerable<WallTrimContentMetadata> WallTrimItems
        {
            get
            {
                if (wallTrims == null)
                {
                    wallTrims =
                        InitializeMetadata<WallTrimResource,
                            WallTrimContentMetadata>();
                }

                return wallTrims;
            }
        }

        public IEnumerable<FloorTrimContentMetadata> FloorTrimItems
        {
            get
            {
                if (floorTrims == null)
                {
                    floorTrims =
                        InitializeMetadata<FloorTrimResource,
                            FloorTrimContentMetadata>();
                }

                return floorTrims;
            }
        }

        public IEnumerable<DecoTrimContentMetadata> DecoTrimItems
        {
            get
            {
                if (decoTrims == null)
                {
                    decoTrims =
                        InitializeMetadata<DecoTrimResource,
                            DecoTrimContentMetadata>();
                }

                return decoTrims;
            }
        }

        public IEnumerable<RoofTrimContentMetadata> RoofTrimItems
        {
            get
            {
                if (roofTrims == null)
                {
                    roofTrims =
                        InitializeMetadata<RoofTrimResource,
                            RoofTrimContentMetadata>();
                }

                return roofTrims;
            }
        }

        public IEnumerable<LadderContentMetadata> LadderItems
        {
            get
            {
                if (ladders == null)
                {
                    ladders =
                        InitializeMetadata<LadderResource,
                            LadderContentMetadata>();
                }

                return ladders;
            }
        }

        public IEnumerable<FountainTrimContentMetadata> FountainTrimItems
        {
            get
            {
                if (fountainTrims == null)
                {
                    fountainTrims =
                        InitializeMetadata<FountainTrimResource,
                            FountainTrimContentMetadata>();
                }

                return fountainTrims;
            }
        }

        public IEnumerable<ColumnContentMetadata> ColumnItems
        {
            get
            {
                if (columns == null)
                {
                    columns =
                        InitializeMetadata<ColumnResource, ColumnContentMetadata
                            >();
                }

                return columns;
            }
        }

        public IEnumerable<FenceContentMetadata> FenceItems
        {
            get
            {
                if (fences == null)
                {
                    InitFences();
                }
                return fences;
            }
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

        /// <summary>
        /// The first read goes through InitTuning, which makes sure TuningRoot exists before
        /// loading tuning metadata.
        /// </summary>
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

        /// <summary>
        /// CAS parts are, besides IBuyBuildCatalogResource types, the only resources for which
        /// GetTags produces tags.
        /// </summary>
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
        /// Provider of mod resources that is merged into every list InitializeMetadata builds.
        /// Setting it does not clear lists already cached by the *Items properties. A list loaded
        /// before Mods changed keeps its old mod entries until its Init* method runs again.
        /// </summary>
        public IResourceProvider Mods
        {
            get => fqa;
            set
            {
                if (Equals(fqa, value))
                {
                    return;
                }

                fqa = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Mods));
            }
        }

        /// <summary>
        /// Deletes the database file, then runs Init with is_reinit set, so every product is
        /// inserted together with its packages. The cached metadata lists are not cleared here.
        /// </summary>
        public void ReInit(bool load_simulation)
        {
            File.Delete(ConnectionString);
            Init(load_simulation, is_reinit: true);
        }

        /// <summary>
        /// Builds or validates the file table. When is_reinit is true the database starts empty,
        /// and each new Game row is filled with its packages. When it is false, any product missing
        /// from the stored rows or disagreeing with them sets reinit. After the transaction
        /// commits, the whole database is then rebuilt through ReInit. An exception rolls the
        /// transaction back, sets Status to Cancelled and propagates to the caller.
        /// </summary>
        public void Init(bool load_simulation = true, bool is_reinit = false)
        {
            Status = States.Loading;

            // Old database files are removed on every run, before the current database is opened.
            foreach (var old_db in OldDatabases)
            {
                var db = Path.Combine(SettingsRoot, old_db);
                if (File.Exists(db))
                {
                    File.Delete(db);
                }
            }

            var dlcAssets = DLCAssets;
            TotalGames = dlcAssets.Count;
            var gameIndex = 0;
            // Collects the result of every product check. It is acted on only after the using
            // block has closed the connection, so ReInit can delete the file.
            var reinit = false;
            // A missing database file forces is_reinit. A first run on a machine therefore loads
            // every package, instead of inserting bare Game rows and then scheduling a rebuild.
            if (!File.Exists(ConnectionString))
            {
                is_reinit = true;
            }

            using (var connection = CreateConnection())
            {
                // Everything this run writes, including the Package and Resource rows from
                // InsertPackage, sits in this one transaction. A failure therefore rolls back to
                // the content that was there before.
                connection.BeginTransaction();
                try
                {
                    // The BG entry takes its location from AppGlobals.CurrentGamePath on each run,
                    // not from the static list.
                    var bg = dlcAssets.FirstOrDefault(x => x.Type == ProductType.BG);
                    bg.ActualLocation = AppGlobals.CurrentGamePath;
                    CurrentGame = bg.Name;
                    GameIndex = ++gameIndex;
                    var install = bg.ActualLocation;
                    // The first InsertGame call sets addedBaseGame only when it actually loaded
                    // base-game packages. The delta call further down does nothing unless it is
                    // true.
                    var addedBaseGame = false;
                    // First base-game pass, with delta false, which loads non-Delta packages. An
                    // empty install path skips both base-game passes. DLC and SDX are still
                    // processed if a BG row is already stored.
                    if (!string.IsNullOrEmpty(install) &&
                        !InsertGame(connection, bg.Name, install, is_reinit,
                            load_simulation, false, ref addedBaseGame))
                    {
                        reinit = true;
                    }

                    // DLC and SDX paths are resolved from the stored BG row's Path rather than
                    // from install. When no BG row exists, for example because the install folder
                    // is missing on a fresh database, the whole DLC and SDX stage is skipped.
                    var bg_game = connection.Table<Game>()
                        .FirstOrDefault(x => x.ProductType == ProductType.BG);

                    if (bg_game != null)
                    {
                        // Unlisted pack folders are added before the loop, so they are checked and
                        // loaded like known ones.
                        IncludeUnknownDLC(bg_game);

                        // Packs are visited in order of folder name, which also fixes the order of
                        // their Game rows and package inserts.
                        var lot_dlcs = DLCAssets.Where(x => x.Type == ProductType.DLC).OrderBy(x => x.Location);

                        foreach (var product in lot_dlcs)
                        {
                            CurrentGame = product.Name;
                            GameIndex = ++gameIndex;
                            // First candidate for the pack folder, e.g. <base>/EP01.
                            var prepath = Path.Combine(bg_game.Path, product.Location);
                            // The delta folder is built from the first candidate, e.g.
                            // <base>/Delta/EP01. It keeps that value even when the fallback below
                            // replaces prepath.
                            var delta_path = Path.Combine(Directory.GetParent(prepath).FullName, "Delta", Path.GetFileName(prepath));
                            if (!Directory.Exists(prepath))
                            {
                                // The fallback looks two directory levels above the base game
                                // path, inside TheDraneto.PacksFolder.
                                var alt_prepath = Path.GetDirectoryName(Path.GetDirectoryName(bg_game.Path));

                                if (alt_prepath == null)
                                {
                                    continue;
                                }
                                prepath = Path.Combine(alt_prepath,
                                    TheDraneto.PacksFolder, product.Location);
                                // Found in neither location: the pack is treated as not installed,
                                // and reinit is left unchanged.
                                if (!Directory.Exists(prepath))
                                {
                                    continue;
                                }
                            }

                            // A folder without Version.ini is not treated as an installed pack.
                            // InsertDLC reads the pack version from this file.
                            if (!File.Exists(Path.Combine(prepath, "Version.ini")))
                            {
                                continue;
                            }

                            // The first pack that is new or changed on an existing database stops
                            // the loop. The remaining packs are handled by the full rebuild that
                            // ReInit performs.
                            if (!string.IsNullOrEmpty(prepath) &&
                                !InsertDLC(connection, product.Name, prepath,
                                    delta_path, is_reinit, true))
                            {
                                reinit = true;
                                break;
                            }
                        }

                        // Appends SDX folders found under SDXPath. It returns at once when
                        // settings.LoadSDX is off, and InsertSDX applies the same check.
                        IncludeSDX(bg_game);
                        var sdx_dlcs = DLCAssets.Where(x => x.Type == ProductType.SDX);
                        foreach (var product in sdx_dlcs)
                        {
                            CurrentGame = product.Name;
                            GameIndex = ++gameIndex;
                            // install is the SDX product folder, and fullpath is its Client
                            // subfolder, which InsertSDX stores as the Game row's DeltaPath.
                            var prepath = Path.Combine(SDXPath, product.Location);
                            var fullpath = Path.Combine(prepath, "Client");
                            if (!string.IsNullOrEmpty(prepath) &&
                                !InsertSDX(connection, product.Name, prepath,
                                    fullpath, is_reinit, true))
                            {
                                reinit = true;
                                break;
                            }
                        }
                    }

                    // Second base-game pass, with delta true, run after every pack and SDX
                    // product. Base-game Delta packages are thus inserted last, and their
                    // deleted-record entries can remove Resource rows added by any earlier
                    // package.
                    if (!string.IsNullOrEmpty(install) &&
                        !InsertGame(connection, bg.Name, install, is_reinit,
                            load_simulation, true, ref addedBaseGame))
                    {
                        reinit = true;
                    }

                    // Indexes are built once all rows of this run are written, inside the same
                    // transaction.
                    foreach (var cmd in PostInitCommands)
                    {
                        connection.Execute(cmd);
                    }
                    connection.Commit(); }
                catch (Exception ex)
                {
                    // Rolling back discards this run's rows. The exception is rethrown, so Status
                    // stays Cancelled and the ReInit check below is never reached.
                    Status = States.Cancelled;
                    BRADATOLog.Instance.Log(ex);
                    connection.Rollback();
                    throw;
                }
            }

            if (reinit)
            {
                // ReInit runs a full nested Init, which ends by setting Finished and Ready. This
                // outer call then sets both again, so listeners see that pair twice after a
                // rebuild.
                ReInit(load_simulation);
            }

            // Two assignments in a row: StatusChanged fires for Finished and then for Ready.
            // Handlers can react to completion while the resting state is Ready.
            Status = States.Finished;

            Status = States.Ready;
        }

        /// <summary>
        /// Registers pack folders that the static list does not name. It scans the base-game folder
        /// and, if present, TheDraneto.PacksFolder two directory levels above it. Each subfolder
        /// that holds a Version.ini and whose name is not already a Location is added as a DLC,
        /// with Location, ActualLocation and Name all set to the folder name. Because DLCAssets is
        /// static, a folder added here is skipped by the same check on later runs.
        /// </summary>
        private void IncludeUnknownDLC(Game bg)
        {
            var basegamedir = bg.Path;
            var potential_dirs = new List<string>();
            if (Directory.Exists(basegamedir))
            {
                potential_dirs.Add(basegamedir);
            }

            // Path.GetDirectoryName returns null at a root. In that case only the base-game folder
            // is scanned.
            var packdir = Path.GetDirectoryName(Path.GetDirectoryName((bg.Path)));
            if (packdir != null)
            {
                var alt_dir = Path.Combine(packdir, TheDraneto.PacksFolder);
                if (Directory.Exists(alt_dir))
                {
                    potential_dirs.Add(alt_dir);
                }
            }

            foreach (var dir in potential_dirs)
            {
                foreach (var dirpath in Directory.EnumerateDirectories(dir))
                {
                    if (!File.Exists(Path.Combine(dirpath, "Version.ini")))
                    {
                        continue;
                    }

                    var x = Path.GetFileName(dirpath);

                    if (DLCAssets.Any(a => a.Location == x))
                    {
                        continue;
                    }

                    var dirname = Path.GetFileName(dirpath);
                    DLCAssets.Add(new AssetPathProduct
                    {
                        Location = dirname,
                        ActualLocation = dirname,
                        Name = dirname,
                        Type = ProductType.DLC
                    });
                }
            }
        }

        /// <summary>
        /// Registers every subfolder of SDXPath, in name order, as an SDX product unless its name
        /// already appears as a Location. Unlike IncludeUnknownDLC, it does not require a
        /// Version.ini.
        /// </summary>
        private void IncludeSDX(Game bg)
        {
            if (!settings.LoadSDX)
            {
                return;
            }
            var potential_dirs = new[]
            {
                SDXPath
            };

            foreach (var dir in potential_dirs)
            {
                if (!Directory.Exists(dir))
                {
                    continue;
                }

                foreach (var dirpath in Directory.EnumerateDirectories(dir)
                             .OrderBy(x => Path.GetFileName(x)))
                {
                    var x = Path.GetFileName(dirpath);

                    if (DLCAssets.Any(a => a.Location == x))
                    {
                        continue;
                    }

                    var dirname = Path.GetFileName(dirpath);
                    DLCAssets.Add(new AssetPathProduct
                    {
                        Location = dirname,
                        ActualLocation = dirname,
                        Name = dirname,
                        Type = ProductType.SDX
                    });
                }
            }
        }

        /// <summary>
        /// Public so a caller can force a reload. It replaces the cached list with a fresh
        /// InitializeMetadata result, which still reuses stored rows unless their metadata version
        /// changed. The other Init* methods below follow the same pattern for their own types.
        /// </summary>
        public void InitFloors()
        {
           floors =
               InitializeMetadata<FloorResource, FloorContentMetadata>();
        }

        public void InitFoundations()
        {
            foundations =
                InitializeMetadata<FoundationResource, FoundationContentMetadata
                >();
        }

        public void InitPlatforms()
        {
            platforms =
                InitializeMetadata<PlatformResource, PlatformContentMetadata>();
        }

        public void InitFences()
        {
            fences =
                InitializeMetadata<FenceResource, FenceContentMetadata>();
        }

        public void InitRoofPatterns()
        {
            roofpatterns =
                InitializeMetadata<RoofPatternResource, RoofPatternContentMetadata
                >();
        }

        public void InitRoofs()
        {
            roofs =
                InitializeMetadata<RoofResource, RoofContentMetadata>();
        }

        public void InitTerrainPaints()
        {
            terrain_paints =
                InitializeMetadata<TerrainPaintResource,
                    TerrainContentMetadata>();
        }

        public void InitWalls()
        {
            walls =
                InitializeMetadata<WallResource, WallContentMetadata>();
        }

        /// <summary>
        /// Empties the table mapped for TTable and removes its sqlite_sequence entry. AUTOINCREMENT
        /// keys then restart from 1 when InitializeMetadata inserts the rebuilt rows.
        /// </summary>
        private void ClearTable<TTable>(SQLiteConnection connection)
        {
            var tm = connection.GetMapping<TTable>();

            connection.Execute("DELETE FROM " + tm.TableName);
            connection.Execute("DELETE FROM sqlite_sequence WHERE name =  '" +
                               tm.TableName + "'");
        }

        /// <summary>
        /// Maps a resource type id to its metadata class through
        /// ContentMetadata.MetadataTypeRegistry. An unregistered type returns false without opening
        /// the database.
        /// </summary>
        public bool IsGamePrototype(uint type_id, ulong prototype)
        {
            if (ContentMetadata.MetadataTypeRegistry.ContainsKey(type_id))
            {
                var meta_type =
                    ContentMetadata.MetadataTypeRegistry[type_id];
                return IsGamePrototype(meta_type, prototype);
            }

            return false;
        }

        /// <summary>
        /// Counts rows in the metadata table for meta_type whose PrototypeId equals proto written
        /// as 16 uppercase, zero-padded hex digits; for example, 0x1A becomes "000000000000001A".
        /// Stored values must use the same text form to match. Only stored rows count, and
        /// InitializeMetadata does not store mod metadata. Each call opens and disposes its own
        /// connection.
        /// </summary>
        public bool IsGamePrototype(Type meta_type, ulong proto)
        {
            using (var con = CreateConnection())
            {
                var gid = proto.ToString("X16");
                var tm = con.GetMapping(meta_type);
                return
                    con.ExecuteScalar<int>(
                        "SELECT COUNT(*) FROM " + tm.TableName +
                        " WHERE PrototypeId = ?", gid) >
                    0;
            }
        }

        /// <summary>
        /// Returns game metadata for one resource type, followed by metadata read from Mods. Stored
        /// rows are reused unless any row's MetadataVersion differs from CurrentMetadataVersion. In
        /// that case this type's table and its ContentTag rows are cleared and rebuilt from the
        /// resources the file table lists. When extra_func is given, it receives the file-table
        /// provider, and its result is passed to Initialize for game resources only.
        /// </summary>
        public List<TMetadata> InitializeMetadata<TResource, TMetadata>(
            Func<FiletableResourceProvider, object[]> extra_func = null)
            where TResource : PackedResource, new()
            where TMetadata : ContentMetadata, new()
        {
            // TResource must expose a public static field named Type holding a uint. A class
            // without one fails here, through a null field or an invalid unboxing cast.
            var type = (uint)typeof(TResource).GetField("Type").GetValue(null);
            var data = new List<TMetadata>();
            var tags = new List<ContentTag>();

            using (var con = CreateConnection())
            {
                data.AddRange(con.Table<TMetadata>());

                // One stale row invalidates the whole table, with no partial refresh. Raising
                // CurrentMetadataVersion therefore rebuilds every entry of this type on its next
                // load.
                if (data.Any(x => x.MetadataVersion != x.CurrentMetadataVersion()))
                {
                    data.Clear();

                    ClearTable<TMetadata>(con);
                    con.Execute("delete from ContentTag where typeId = ?", type);
                }

                // Also taken when the table is simply empty. A type with no game resources at all
                // is therefore searched again on every load.
                if (!data.Any())
                {
                    using (var provider = new FiletableResourceProvider(this))
                    {
                        var extra_data = new object[] { };
                        if (extra_func != null)
                        {
                            extra_data = extra_func(provider);
                        }

                        // Handles are collected into an array before any data is read. Null
                        // handles, and resources whose Data returns null, are skipped and leave no
                        // row.
                        var resources = provider.FindAll(type).Cast<FiletableResourceProvider.FiletableResourceHandle>().ToArray();
                        foreach (var resource in resources)
                        {
                            if (resource == null)
                            {
                                continue;
                            }

                            // GameId and Instance come from the handle. No try block surrounds
                            // Initialize, so an exception there leaves this method instead of
                            // skipping the entry.
                            var metadata = new TMetadata
                            {
                                GameId = resource.Result.GameId,
                                Instance = (long)resource.Instance,
                                Initialized = false
                            };

                            var res = resource.Data<TResource>();
                            if (res == null)
                            {
                                continue;
                            }
                            metadata.Initialize(res, provider, extra_data);

                            var gettags = GetTags(res);
                            metadata.MetadataVersion =
                                metadata.CurrentMetadataVersion();
                            metadata.Tags = gettags.ToArray();
                            metadata.Initialized = true;
                            data.Add(metadata);
                            tags.AddRange(metadata.Tags);
                        }
                    }

                    // add to DB

                    con.InsertAll(data, true);
                    // The true argument makes sqlite-net run each InsertAll in its own
                    // transaction. Metadata rows are written before their tags.
                    con.InsertAll(tags, true);
                }

                var dt = DateTime.Now;
                // Tags are reloaded from ContentTag for both reused and freshly built rows. They
                // are grouped by Instance alone, so entries of this type that share an instance
                // number receive the same combined tag list. Entries with no stored tags get an
                // empty array rather than null.
                if (data.Any())
                {
                    var dic = con.Table<ContentTag>().Where(x => x.TypeId == type)
                        .GroupBy(x => x.Instance)
                        .ToDictionary(x => x.Key, x => x);
                    foreach (var metadata in data)
                    {
                        if (dic.TryGetValue(metadata.Instance, out var tg))
                        {
                            metadata.Tags = tg.ToArray();
                        }
                        else
                        {
                            metadata.Tags = new ContentTag[] { };
                        }
                    }
                    var tt = DateTime.Now - dt;
                }
            }

            // Mod metadata is built on every call and appended after the game entries, without
            // being written to the database. It reflects whatever Mods held when this load ran.
            if (Mods != null)
            {
                var mod_resources = Mods.FindAll(type).Cast<PackageResourceProviderBase.PackageResourceHandle>();
                var Added = 0;
                using (var provider = new FiletableResourceProvider(this))
                {
                    // Initialize resolves referenced resources through a composite holding Mods
                    // and the game file table, with Mods added first.
                    var cp = new CompositeResourceProvider();
                    cp.Add(Mods);
                    cp.Add(provider);
                    // Lowercased so the Contains check below ignores case. Mod packages located
                    // inside the SDX content folder keep PackageName unset.
                    var contentpath = Path.Combine(settings.SimsDocumentsPath, "content").ToLower();
                    foreach (var resource in mod_resources)
                    {
                        // A failure for one mod resource is logged and reported through
                        // ModLoadingError, and the loop then continues, so one bad package does
                        // not drop the others.
                        try
                        {
                            var res = resource.Data<TResource>();
                            var metadata = new TMetadata();
                            metadata.Initialize(res, cp);
                            metadata.MetadataVersion =
                                metadata.CurrentMetadataVersion();
                            metadata.Tags = GetTags(res).ToArray();
                            metadata.Initialized = true;
                            // Here Instance comes from the resource key, whereas game entries take
                            // it from the handle.
                            metadata.Instance = (long)res.Key.Instance;
                            if (!string.IsNullOrWhiteSpace(resource.PackageName))
                            {
                                if (!resource.PackageName.ToLower().Contains(contentpath))
                                {
                                    metadata.PackageName = Path.GetFileNameWithoutExtension(resource.PackageName);
                                }

                                // Exact string comparison against RecolorableDirectory, so the
                                // directory must match in both case and separators.
                                if (Path.GetDirectoryName(resource.PackageName) == RecolorableDirectory)
                                {
                                    metadata.StudioRecolorable = true;
                                }
                            }
                            data.Add(metadata);
                            Added++;
                        }
                        catch (Exception e)
                        {
                            BRADATOLog.Instance.Log(e);
                            OnModLoadError(e);
                        }
                    }
                }
            }

            return data;
        }

        /// <summary>
        /// Builds one ContentTag per distinct tag for catalog and CAS resources, stamped with the
        /// resource's instance and type id. Any other resource yields none. The
        /// IBuyBuildCatalogResource branch applies Distinct to the tag objects before taking their
        /// values, while the CAS branch applies it to the numeric values themselves.
        /// </summary>
        private static IEnumerable<ContentTag> GetTags(IPackedResource data)
        {
            return data switch
            {
                IBuyBuildCatalogResource c => c.Common.Tags.Distinct().Select(
                        x => new ContentTag
                            { Tag = x.TagValue.Value, Instance = (long)data.Key.Instance, TypeId= data.Key.Type}),
                CASPartResource cas => cas.Tags
                .Select(x => x.TagValueNumber.Value)
                    .Distinct().Select(x => new ContentTag
                    { Tag = x, Instance = (long)data.Key.Instance, TypeId = data.Key.Type }),
                _ => Enumerable.Empty<ContentTag>()
            };
        }

        /// <summary>
        /// Null-conditional invoke, so nothing happens when no handler is attached.
        /// </summary>
        protected void OnModLoadError(Exception ex)
        {
            ModLoadingError?.Invoke(this, new ErrorEventArgs(ex));
        }

        /// <summary>
        /// ObjectItems calls this under objLock. Calling it directly does not take that lock.
        /// </summary>
        public void InitObjects()
        {
            objects =
                InitializeMetadata<ObjectCatalogResource, ObjectContentMetadata
                >();
        }

        public void InitTuning()
        {
            if (!Directory.Exists(TuningRoot))
            {
                Directory.CreateDirectory(TuningRoot);
            }
            tuning_items =
                InitializeMetadata
                    <CombinedBinaryTuningResource, TuningMetadata>();
        }

        public void InitAnimation()
        {
            animation_items =
                InitializeMetadata<ClipHeaderResource, ClipContentMetadata>();
        }

        public void InitCAS()
        {
            cas_items =
                InitializeMetadata<CASPartResource, CASContentMetadata>();
        }

        /// <summary>
        /// Indexes clips by writing ClipContentMetadata rows itself. Each clip id missing from the
        /// table is read as a ClipHeaderResource and stored with its clip name, and rows that
        /// already exist are left as they are. Unlike Init, an error is logged and rolled back but
        /// not rethrown.
        /// </summary>
        public void _InitAnimation()
        {
            FiletableResourceProvider.FiletableResourceHandle[] clips;
            using (var fh = new FiletableResourceProvider(this))
            {
                clips =
                    fh.FindAllByType(ClipResource.Type)
                        .Cast<FiletableResourceProvider.
                            FiletableResourceHandle>()
                        .ToArray();
            }

            var clipadd = 0;
            using (var con = CreateConnection())
            {
                con.BeginTransaction();
                try
                {
                    foreach (var clip in clips)
                    {
                        var metadata = con.Find<ClipContentMetadata>(clip.Id);
                        if (metadata == null)
                        {
                            var clipheader =
                                clip.Data<ClipHeaderResource>();
                            metadata = new ClipContentMetadata
                            {
                                Instance = clip.Id,
                                Name = clipheader.ClipName
                            };
                            con.InsertOrReplace(metadata);
                        }

                        clipadd++;
                    }

                    con.Commit();
                }
                catch (Exception ex)
                {
                    BRADATOLog.Instance.Log(ex);
                    con.Rollback();
                }
            }
        }

        /// <summary>
        /// Raised by the Status setter only when the state actually changes, carrying the state's
        /// enum name as text.
        /// </summary>
        public event EventHandler<StatusChangedEventArgs> StatusChanged;

        protected void OnStatusChanged(string status)
        {
            StatusChanged?.Invoke(this, new StatusChangedEventArgs(status));
        }

        /// <summary>
        /// Opens a new connection on each call, and the caller must dispose it. CreateTable creates
        /// any missing table for every model, so any method can query before Init has run.
        /// StartupCommands then run on this connection. The 20-minute BusyTimeout makes the
        /// connection wait out another connection's long write, such as Init's single transaction,
        /// instead of failing at once.
        /// </summary>
        public SQLiteConnection CreateConnection()
        {
            var conn = new SQLiteConnection(ConnectionString)
            {
                BusyTimeout = TimeSpan.FromMinutes(20)
            };
            conn.CreateTable<Game>();
            conn.CreateTable<Package>();
            conn.CreateTable<Resource>();
            conn.CreateTable<CASContentMetadata>();
            conn.CreateTable<ClipContentMetadata>();
            conn.CreateTable<ObjectContentMetadata>();
            conn.CreateTable<FloorContentMetadata>();
            conn.CreateTable<TerrainContentMetadata>();
            conn.CreateTable<WallContentMetadata>();
            conn.CreateTable<RoofContentMetadata>();
            conn.CreateTable<RoofPatternContentMetadata>();
            conn.CreateTable<FoundationContentMetadata>();
            conn.CreateTable<PlatformContentMetadata>();
            conn.CreateTable<FenceContentMetadata>();
            conn.CreateTable<StairsContentMetadata>();
            conn.CreateTable<SpandrelContentMetadata>();
            conn.CreateTable<PoolTrimContentMetadata>();
            conn.CreateTable<RailingContentMetadata>();
            conn.CreateTable<FriezeContentMetadata>();
            conn.CreateTable<ColumnContentMetadata>();
            conn.CreateTable<FountainTrimContentMetadata>();
            conn.CreateTable<LadderContentMetadata>();
            conn.CreateTable<RoofTrimContentMetadata>();
            conn.CreateTable<DecoTrimContentMetadata>();
            conn.CreateTable<FloorTrimContentMetadata>();
            conn.CreateTable<WallTrimContentMetadata>();
            conn.CreateTable<HalfWallTrimContentMetadata>();
            conn.CreateTable<StyleContentMetadata>();
            conn.CreateTable<MagazineCollectionContentMetadata>();
            conn.CreateTable<BlockContentMetadata>();
            conn.CreateTable<HalfWallContentMetadata>();
            conn.CreateTable<MTXBundleContentMetadata>();
            conn.CreateTable<SpawnerContentMetadata>();
            conn.CreateTable<TuningMetadata>();
            conn.CreateTable<ContentTag>();

            foreach (var cmd in StartupCommands)
            {
                conn.Execute(cmd);
            }

            return conn;
        }

        #region PackageDb

        /// <summary>
        /// Treats backslash and slash as the same separator but stays case-sensitive. For example,
        /// C:\Games\X equals C:/Games/X, while c:/games/x does not, so a change of case in the
        /// install path makes the stored row mismatch.
        /// </summary>
        private bool EqualsPath(string a, string b) {
            return a.Replace('\\', '/').Equals(b.Replace('\\','/'));
        }

        /// <summary>
        /// Returns false when Init must rebuild. That happens when a stored Game row's path,
        /// version or ini file disagrees with disk, or when a new row is inserted on a database
        /// that is not being rebuilt. Returns true when the install folder is missing, when the
        /// stored row matches (in which case nothing is loaded), or after packages are loaded. Init
        /// calls it twice: with delta false for packages whose name lacks "Delta", then with delta
        /// true for those containing it.
        /// </summary>
        private bool InsertGame(SQLiteConnection connection, string product, string install, bool is_reinit, bool load_simulation, bool delta, ref bool addedBaseGame)
        {
            if (!Directory.Exists(install))
            {
                return true;
            }

            CurrentGame = product;

            var exe = "";
            // The version comes from the ini file located by TheDraneto.GetIniPath and read
            // through BRADATO.IniFile.
            exe = TheDraneto.GetIniPath(install);
            var reg = new BRADATO.IniFile(exe);
            var version = reg.GetGameVersion();
            var game = connection.Table<Game>().FirstOrDefault(x => x.DisplayName == product);
            // Only the first pass checks and creates the Game row. The delta pass reuses the row
            // that the first pass wrote earlier in the same transaction.
            if(!delta) {
                if (game != null)
                {
                    if (!EqualsPath(game.Path, install) || game.ProductVersion != version || !File.Exists(exe))
                    {
                        Console.WriteLine($"Re-init file table: {game.Path}:{install} {game.ProductVersion}:{version} {exe}:{File.Exists(exe)}");
                        return false;
                    }
                    else
                        return true;
                }
                else {
                    game = new Game
                    {
                        DisplayName = product,
                        Enabled = true,
                        Name = product,
                        ProductVersion = version,
                        Path = install,
                        DeltaPath = Path.Combine(install, "Delta"),
                        ProductType = ProductType.BG
                    };
                    connection.Insert(game);

                    // On an existing database, a new BG row means the table is incomplete. The row
                    // is written, but package loading is left to the rebuild.
                    if(!is_reinit) {
                        return false;
                    }
                }
            }

            // The delta pass only runs after a first pass that loaded packages, so a stored game
            // that matched is not loaded now.
            if(delta && !addedBaseGame)
            {
                return true;
            }

            var packages = new string[] { };

            var gamepath = Path.Combine(install, PATH_GAME);
            var datapath = Path.Combine(install, PATH_PACKAGE);

            CurrentGameIcon = "";

            // A missing Data/Client folder yields no packages rather than an error.
            packages = Directory.Exists(datapath) ? Directory.GetFiles(datapath, "*" + PACKAGE_EXT, SearchOption.TopDirectoryOnly) : new string[] { };

            var packageIndex = 0;

            TotalPackages = packages.Length;

            // PackageSorter ranks FullBuild names above plain names, and plain names above Delta
            // names. Descending order inserts the highest rank first.
            var ordered_packages = packages.OrderByDescending(x => x, new PackageSorter());

            foreach (var item in ordered_packages)
            {
                PackageIndex = ++packageIndex;
                var filename = Path.GetFileNameWithoutExtension(item);
                // The Priority column is 1 for Delta packages and 0 otherwise. The equality test
                // keeps only the packages that belong to the current pass.
                var pack_delta = filename.Contains("Delta") ? 1 : 0;
                if (delta == (pack_delta == 1))
                    InsertPackage(connection, game.Id, pack_delta, PackageType.Client, filename, item);
            }

            // Simulation packages follow the same Delta split, and the progress counters restart
            // for them.
            if (load_simulation)
            {
                var simpath = Path.Combine(install, PATH_SIMULATION);
                var sim_packs = Directory.Exists(simpath) ? Directory.GetFiles(simpath, "*" + PACKAGE_EXT, SearchOption.TopDirectoryOnly) : new string[] { };
                    packageIndex = 0;
                    PackageIndex = 0;
                    TotalPackages = sim_packs.Length;
                    ordered_packages = sim_packs.OrderByDescending(x => x, new PackageSorter());
                foreach (var item in ordered_packages)
                {
                    PackageIndex = ++packageIndex;
                    var filename = Path.GetFileNameWithoutExtension(item);
                    var pack_delta = filename.Contains("Delta") ? 1 : 0;
                    if (delta == (pack_delta == 1))
                        InsertPackage(connection, game.Id, pack_delta, PackageType.Simulation, filename, item);
                }
            }

            // Only a non-delta pass that reached this point sets it to true.
            addedBaseGame = !delta;
            return true;
        }

        /// <summary>
        /// Same return contract as InsertGame, for one pack. The version is read from the
        /// Version.ini in delta_path when that file exists, otherwise from the pack folder, while
        /// the existence check below always uses the pack folder's file. On a rebuild, top-level
        /// packages of the pack folder get priority 0 and those of delta_path priority 1. A file
        /// name containing "Simulation" marks a Simulation package.
        /// </summary>
        private bool InsertDLC(SQLiteConnection connection, string product, string install, string delta_path, bool is_reinit, bool load_simulation = false)
        {
            if (!Directory.Exists(install))
            {
                return true;
            }

            CurrentGame = product;

            var packpath = Path.Combine(install, "Version.ini");
            var delta_packpath = Path.Combine(delta_path, "Version.ini");
            var reg = new BRADATO.IniFile(File.Exists(delta_packpath) ? delta_packpath : packpath);
            var version = reg.GetPackVersion();
            var game = connection.Table<Game>().FirstOrDefault(x => x.DisplayName == product);
            if (game != null)
            {
                if (!EqualsPath(game.Path, install) || game.ProductVersion != version || !File.Exists(packpath))
                {
                    Console.WriteLine($"Re-init file table: {game.Path}:{install} {game.ProductVersion}:{version} {packpath}:{File.Exists(packpath)}");
                    return false;
                }
                // A stored pack row with no Package rows counts as incomplete.
                if (connection.ExecuteScalar<int>("select count(*) from package where gameid = ?", game.Id) == 0)
                {
                    return false;
                }

                return true;
            }

            game = new Game
            {
                DisplayName = product,
                Enabled = true,
                Name = product,
                ProductVersion = version,
                Path = install,
                DeltaPath = delta_path,
                ProductType = ProductType.DLC
            };
            connection.Insert(game);

            if (!is_reinit)
            {
                return false;
            }

            var packages = new string[] { };

            CurrentGameIcon = "";

            // A missing folder yields an empty array rather than an error.
            packages = Directory.Exists(install) ? Directory.GetFiles(install, "*" + PACKAGE_EXT, SearchOption.TopDirectoryOnly) : new string[] { }; ;

            var packageIndex = 0;

            PackageIndex = 0;
            TotalPackages = packages.Length;
            foreach (var item in packages.OrderByDescending(x => x, new PackageSorter()))
            {
                PackageIndex = ++packageIndex;
                var filename = Path.GetFileNameWithoutExtension(item);
                var pack_type = filename.Contains("Simulation") ? PackageType.Simulation : PackageType.Client;
                InsertPackage(connection, game.Id, 0, pack_type, filename, item);
            }

            var delta_packages = Directory.Exists(delta_path) ? Directory.GetFiles(delta_path, "*" + PACKAGE_EXT, SearchOption.TopDirectoryOnly) : new string[] { }; ;

            packageIndex = 0;
            PackageIndex = 0;
            TotalPackages = delta_packages.Length;
            foreach (var item in delta_packages.OrderByDescending(x => x, new PackageSorter()))
            {
                PackageIndex = ++packageIndex;
                var filename = Path.GetFileNameWithoutExtension(item);
                var pack_type = filename.Contains("Simulation") ? PackageType.Simulation : PackageType.Client;
                InsertPackage(connection, game.Id, 1, pack_type, filename, item);
            }

            return true;
        }

        /// <summary>
        /// Adds one Package row, then records a Resource row for each live entry of the DBPF file.
        /// Entries marked DeletedRecord or with zero decompressed size instead delete, at once,
        /// every stored Resource row with the same type, group and instance, whichever package it
        /// came from. Live entries are written only after the loop, so a package's deletions affect
        /// only rows from packages inserted before it. This is why PackageSorter order and Init's
        /// delta pass order matter.
        /// </summary>
        private void InsertPackage(SQLiteConnection connection, int gameId, int priority, PackageType type, string filename, string fullpath)
        {
            // Files whose name starts with "._" are skipped before any Package row is written.
            if (Path.GetFileName(fullpath).StartsWith("._"))
            {
                return;
            }
            CurrentPackage = filename;
            var package = new Package { Filename = filename, Priority = priority, Type = type, GameId = gameId };
            // Insert fills package.Id, which every Resource row below references.
            connection.Insert(package);

            // There is no catch here, so any exception raised while reading the file reaches Init,
            // which rolls back the whole run.
            var mp = new DBPFPackage(fullpath);
            var ignore_items = new Dictionary<ulong, string>();

            var members = ((IPackageEntryQuery)mp).FindAll().ToList();

            TotalResources = members.Count;

            var resourceIndex = 0;

            var values = new List<object>();
            for (var i = 0; i < members.Count; i++)
            {
                var member = members[i];
                if (member.CompressionType == DBPFCompressionType.DeletedRecord || member.SizeDecompressed == 0)
                {
                    connection.Execute(
                        "delete from Resource where " +
                        " typeid = ?" +
                        " and groupid = ?" +
                        " and instanceid = ?", member.Type, member.Group, (long)member.Instance);
                    continue;
                }

                // Four values per resource, flattened in column order for the multi-row REPLACE
                // below.
                values.AddRange(new object[]
                {
                        package.Id, member.Type, member.Group,
                        (long) member.Instance
                });

                // Counts live entries only; deleted records do not advance it.
                ResourceIndex = ++resourceIndex;
            }

            // Each statement gets 800 values, which is 200 rows of four columns. In the Select
            // lambda, i is the value and val is its position, so Item2 / cx groups consecutive
            // positions. For example, 1,800 values form groups of 800, 800 and 200, sent as 200,
            // 200 and 50 "(?,?,?,?)" tuples.
            var cx = 800;
            var results = values.Select((i, val) => Tuple.Create(i, val))
                .GroupBy(x => x.Item2 / cx);

            // A package with no live entries produces no groups, so no statement is issued.
            foreach (var result in results)
            {
                connection.Execute(
                    "REPLACE INTO Resource(PackageId,TypeId,GroupId,InstanceId) VALUES " +
                    string.Join(", ",
                        Enumerable.Range(0, result.Count() / 4).Select(x => "(?,?,?,?)")),
                    result.Select(x => x.Item1).ToArray());
            }
        }

        /// <summary>
        /// Same return contract as InsertDLC, gated by settings.LoadSDX. The product name doubles
        /// as its version, and the stored path is compared as an exact string. On a rebuild,
        /// top-level packages of the product folder get priority 0, and packages from its
        /// Data/Client and Data/Simulation folders get priority 100.
        /// </summary>
        private bool InsertSDX(SQLiteConnection connection, string product, string install, string delta_path, bool is_reinit, bool load_simulation = false)
        {
            if (!settings.LoadSDX)
            {
                return true;
            }
            if (!Directory.Exists(install))
            {
                return true;
            }

            CurrentGame = product;

            var version = product;
            var game = connection.Table<Game>().FirstOrDefault(x => x.DisplayName == product);
            if (game != null)
            {
                if (game.Path != install || game.ProductVersion != version)
                {
                    Console.WriteLine($"Re-init file table: {game.Path}:{install} {game.ProductVersion}:{version}");
                    return false;
                }
                if (connection.ExecuteScalar<int>("select count(*) from package where gameid = ?", game.Id) == 0)
                {
                    return false;
                }

                return true;
            }

            game = new Game
            {
                DisplayName = product,
                Enabled = true,
                Name = product,
                ProductVersion = version,
                Path = install,
                DeltaPath = delta_path,
                ProductType = ProductType.SDX
            };
            connection.Insert(game);

            if (!is_reinit)
            {
                return false;
            }

            var packages = new string[] { };


            CurrentGameIcon = "";

            packages = Directory.Exists(install) ? Directory.GetFiles(install, "*" + PACKAGE_EXT, SearchOption.TopDirectoryOnly) : new string[] { }; ;

            var packageIndex = 0;

            PackageIndex = 0;
            TotalPackages = packages.Length;
            foreach (var item in packages.OrderByDescending(x => x, new PackageSorter()))
            {
                PackageIndex = ++packageIndex;
                var filename = Path.GetFileNameWithoutExtension(item);
                var pack_type = filename.Contains("Simulation") ? PackageType.Simulation : PackageType.Client;
                InsertPackage(connection, game.Id, 0, pack_type, filename, item);
            }

            // Union removes any path that both enumerations return before the total is counted.
            var pathes = FileUtil.EnumerateFiles(Path.Combine(install, PATH_PACKAGE), "*" + PACKAGE_EXT)
                .Union(FileUtil.EnumerateFiles(Path.Combine(install, PATH_SIMULATION), "*" + PACKAGE_EXT)).ToArray();

            packageIndex = 0;
            PackageIndex = 0;
            TotalPackages = pathes.Length;
            foreach (var item in pathes.OrderByDescending(x => x, new PackageSorter()))
            {
                PackageIndex = ++packageIndex;
                var filename = Path.GetFileNameWithoutExtension(item);
                var pack_type = filename.Contains("Simulation") ? PackageType.Simulation : PackageType.Client;
                InsertPackage(connection, game.Id, 100, pack_type, filename, item);
            }

            return true;
        }

        /// <summary>
        /// The setter is private, so only the constructor and Init change the state. Each change
        /// raises both PropertyChanged and StatusChanged, while assigning the current value raises
        /// nothing.
        /// </summary>
        public States Status
        {
            get => mStatus;
            private set
            {
                if (mStatus == value)
                {
                    return;
                }

                mStatus = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Status));
                OnStatusChanged(mStatus.ToString());
            }
        }

        /// <summary>
        /// The progress properties below share one pattern: the setter ignores an unchanged value,
        /// and otherwise sets IsChanged and raises PropertyChanged for a bound view.
        /// </summary>
        public string CurrentGame
        {
            get => mCurrentGame;
            private set
            {
                if (string.Equals(mCurrentGame, value))
                {
                    return;
                }

                mCurrentGame = value;
                IsChanged = true;
                OnPropertyChanged(nameof(CurrentGame));
            }
        }

        public string CurrentGameIcon
        {
            get => mCurrentGameIcon;
            private set
            {
                if (string.Equals(mCurrentGameIcon, value))
                {
                    return;
                }

                mCurrentGameIcon = value;
                IsChanged = true;
                OnPropertyChanged(nameof(CurrentGameIcon));
            }
        }

        public int GameIndex
        {
            get => mGameIndex;
            private set
            {
                if (mGameIndex == value)
                {
                    return;
                }

                mGameIndex = value;
                IsChanged = true;
                OnPropertyChanged(nameof(GameIndex));
            }
        }

        public int TotalGames
        {
            get => mTotalGames;
            private set
            {
                if (mTotalGames == value)
                {
                    return;
                }

                mTotalGames = value;
                IsChanged = true;
                OnPropertyChanged(nameof(TotalGames));
            }
        }

        public string CurrentPackage
        {
            get => mCurrentPackage;
            private set
            {
                if (string.Equals(mCurrentPackage, value))
                {
                    return;
                }

                mCurrentPackage = value;
                IsChanged = true;
                OnPropertyChanged(nameof(CurrentPackage));
            }
        }

        public int PackageIndex
        {
            get => mPackageIndex;
            private set
            {
                if (mPackageIndex == value)
                {
                    return;
                }

                mPackageIndex = value;
                IsChanged = true;
                OnPropertyChanged(nameof(PackageIndex));
            }
        }

        public int TotalPackages
        {
            get => mTotalPackages;
            private set
            {
                if (mTotalPackages == value)
                {
                    return;
                }

                mTotalPackages = value;
                IsChanged = true;
                OnPropertyChanged(nameof(TotalPackages));
            }
        }

        /// <summary>
        /// An auto-property that raises no change notification. InsertPackage sets it per live
        /// entry, restarting from 1 in each package.
        /// </summary>
        public int ResourceIndex { get; private set; }

        public int TotalResources
        {
            get => mTotalResources;
            private set
            {
                if (mTotalResources == value)
                {
                    return;
                }

                mTotalResources = value;
                IsChanged = true;
                OnPropertyChanged(nameof(TotalResources));
            }
        }

        #region Nested type: ErrorEventArgs

        /// <summary>
        /// Carries the exception from one mod resource to ModLoadingError handlers. Inside this
        /// class, the name ErrorEventArgs refers to this nested type rather than to
        /// System.IO.ErrorEventArgs.
        /// </summary>
        public class ErrorEventArgs : EventArgs
        {
            public ErrorEventArgs(Exception ex)
            {
                Ex = ex;
            }

            public Exception Ex { get; }
        }

        #endregion

        #region Nested type: GameInfo

        public class GameInfo
        {
            public Guid ProductGuid { get; set; }
            public long Version { get; set; }
        }

        #endregion

        #region Nested type: ProductInfo

        public class ProductInfo
        {
            public string DisplayName { get; set; }
            public string Install_Dir { get; set; }
        }

        #endregion

        #region Nested type: StatusChangedEventArgs

        /// <summary>
        /// Carries the new state's name, as produced by States.ToString in the Status setter.
        /// </summary>
        public class StatusChangedEventArgs : EventArgs
        {
            public StatusChangedEventArgs(string status)
            {
                Status = status;
            }

            public string Status { get; private set; }
        }

        #endregion

        #region Nested type: States

        /// <summary>
        /// Ready is the first member and therefore mStatus's default. Init moves to Loading, then
        /// to Finished and back to Ready, or to Cancelled when it throws.
        /// </summary>
        public enum States
        {
            Ready,
            Loading,
            Finished,
            Cancelled
        }

        #endregion

        #region Nested type: PackageSorter

        /// <summary>
        /// Ranks package paths: a path containing "Delta" scores 10, otherwise one containing
        /// "FullBuild" scores 100, and any other scores 50. The Delta test comes first, and the
        /// whole path is tested, so every file under a folder named Delta scores 10. Callers sort
        /// in descending order, so ClientFullBuild0, Strings_ENG and ClientDeltaBuild0 are inserted
        /// in that order. OrderByDescending is stable, so equal scores keep the order in which
        /// Directory.GetFiles returned them.
        /// </summary>
        private class PackageSorter : IComparer<string>
        {
            public int Compare(string x, string y)
            {
                var a = GetPriority(x);
                var b = GetPriority(y);
                return a.CompareTo(b);
            }

            private int GetPriority(string x)
            {
                if (x.Contains("Delta"))
                {
                    return 10;
                }

                if (x.Contains("FullBuild"))
                {
                    return 100;
                }

                return 50;
            }
        }

        #endregion

        #endregion
    }
}
