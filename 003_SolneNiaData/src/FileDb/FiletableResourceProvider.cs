/*
 * Serves resources out of a SQLite index. FindAll builds a filtered, ordered query over the
 * Resource, Package and Game tables and wraps each row in a FiletableResourceHandle. A handle's
 * Source property rebuilds the package file path from its Game and Package rows, which GetGame and
 * GetPackage read once per id and then keep. FetchResourceData opens the package at that path,
 * caching it by package id, and reads the resource through the key the handle carries. All lookups
 * share the one connection opened in the constructor and closed in Dispose.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SQLite;
using SolneNia.Core;
using SolneNia.Data;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.CAS;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Package;
using SolneNia.Data.FileDb.Models;
using SolneNia.Data.FileDb;

namespace SolneNia.Data.FileDb
{
    public class FiletableResourceProvider : ResourceProvider
    {
        readonly Sims4FileTable mFiletable;
        /// <summary>
        /// The one connection every query in this class goes through. Dispose sets it to null.
        /// </summary>
        private SQLiteConnection c;
        /// <summary>
        /// Opened packages keyed by package id. Entries are added and never removed, so each
        /// package file is opened at most once for the provider's life.
        /// </summary>
        private Dictionary<int, DBPFPackage> mPackageCache;
        private Dictionary<int, Game> mGameCache;
        private Dictionary<int, Package> mPackageInfoCache;
        /// <summary>
        /// Queries the database only the first time an id is asked for. Whatever Find returns is
        /// stored, so later calls for the same id repeat that result without a query.
        /// </summary>
        public Package GetPackage(int package_id)
        {
            if (!mPackageInfoCache.ContainsKey(package_id))
                mPackageInfoCache[package_id] = this.c.Find<Package>(package_id);

            return mPackageInfoCache[package_id];
        }
        /// <summary>
        /// Uses the same per-id caching as GetPackage(int), but for Game rows. Source calls both
        /// methods for every path it builds.
        /// </summary>
        public Game GetGame(int game_id)
        {
            if (!mGameCache.ContainsKey(game_id))
                mGameCache[game_id] = this.c.Find<Game>(game_id);

            return mGameCache[game_id];
        }

        public FiletableResourceProvider(Sims4FileTable filetable)
        {
            this.mFiletable = filetable;
            this.c = this.mFiletable.CreateConnection();
            this.mPackageCache = new Dictionary<int, DBPFPackage>();
            this.mGameCache = new Dictionary<int, Game>();
            this.mPackageInfoCache = new Dictionary<int, Package>();
        }

        /// <summary>
        /// Runs the base cleanup, then closes the connection. Setting the field to null keeps a
        /// second Dispose from closing it again.
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();
            if (c != null)
            {
                c.Dispose();
                c = null;
            }
        }

        /// <summary>
        /// The cache is keyed by the handle's PackageId, not by path, so handles from the same
        /// package share one DBPFPackage. On a miss, the method opens the file named by the
        /// handle's Source.
        /// </summary>
        public DBPFPackage GetPackage(FiletableResourceHandle rHandle)
        {
            DBPFPackage package = null;
            if (this.mPackageCache.ContainsKey(rHandle.Result.PackageId))
            {
                package = this.mPackageCache[rHandle.Result.PackageId];
            }
            else
            {
                package = new DBPFPackage(rHandle.Source, false);
                this.mPackageCache[rHandle.Result.PackageId] = package;
            }
            return package;
        }

        /// <summary>
        /// Only handles this provider made are accepted; any other IResourceHandle fails the cast
        /// with InvalidCastException. The package is found or opened first, then the key rebuilt
        /// from the handle locates the entry that FetchResource reads.
        /// </summary>
        protected override TResource FetchResourceData<TResource>(IResourceHandle resourceHandle, bool useDefault)
        {
            var x = (FiletableResourceHandle) resourceHandle;
            DBPFPackage package = this.GetPackage(x);
			DBPFResourcePointer pointer = package.FindKey(new ResourceKey(resourceHandle));
            return package.FetchResource<TResource>(pointer);
        }

        /// <summary>
        /// Returns the first row FindAll yields for the full key, or null when nothing matches.
        /// </summary>
        public override IResourceHandle Find(uint typeId, uint groupId, ulong instanceId)
        {
            return FindAll(typeId, groupId, instanceId).FirstOrDefault();
        }


        /// <summary>
        /// Each filter that is given adds one condition and one argument at the same position, so
        /// the ? placeholders line up with args. Null filters add nothing; with no filters at all,
        /// every resource row is returned.
        /// </summary>
        public override IEnumerable<IResourceHandle> FindAll(uint? typeId = null, uint? groupId = null, ulong? instanceId = null, string name = null, bool exactName = false)
        {
            string query = @" 
SELECT 
r.Id AS ResourceId,
p.Id AS PackageId,
g.Id AS GameId,
r.TypeId,
r.GroupId,
r.InstanceId 

FROM Resource AS r
INNER JOIN Package AS p ON p.Id = r.PackageId
INNER JOIN Game AS g ON g.Id = p.GameId ";
            var conditions = new List<string>();
            var args = new List<Object>();

            if (typeId != null)
            {
                conditions.Add(" TypeId = ?");
                args.Add(typeId.Value);
            }

            if (groupId != null)
            {
                conditions.Add(" GroupId = ? ");
                args.Add(groupId.Value);
            }

            if (instanceId != null)
            {
                conditions.Add(" InstanceId = ? ");
                // Instance ids are held as signed 64-bit values, and the cast keeps the bits. For
                // example, 0xFFFFFFFFFFFFFFFF is sent as -1, which matches how Instance stores and
                // reads them.
                args.Add((long)instanceId.Value);
            }

            if (conditions.Any())
            {
                // Conditions are joined with AND, so passing both type and group returns only rows
                // that match both.
                query += " WHERE " + string.Join(" AND ", conditions);
            }

            // Rows are ordered by package type (Client before Simulation), then by type, instance
            // and group.
            query += " ORDER BY p.Type, TypeId, InstanceId, GroupId";

            // Query reads all rows when it is called. Select builds handles lazily, so each
            // enumeration of the result makes new handle objects over the same row objects.
            var x = this.c.Query<ResourceQueryResult>(query, args.ToArray())
                .Select(x1 => new FiletableResourceHandle(this, x1));

            return x;
        }

        /// <summary>
        /// One row of FindAll's query. The column aliases ResourceId, PackageId and GameId map onto
        /// these properties by name.
        /// </summary>
        public class ResourceQueryResult
        {
            public int ResourceId { get; set; }
            public int PackageId { get; set; }
            public uint TypeId { get; set; }
            public uint GroupId { get; set; }
            public long InstanceId { get; set; }
            public int GameId { get; set; }
            public ProductType ProductType { get; set; }
        }

        /// <summary>
        /// A handle over one query row. Its key setters write into that row object, which is shared
        /// with any other handle built from the same row.
        /// </summary>
        public class FiletableResourceHandle : ResourceHandle
        {
            private readonly FiletableResourceProvider.ResourceQueryResult mResult;

            public FiletableResourceHandle(FiletableResourceProvider provider, FiletableResourceProvider.ResourceQueryResult result)
                : base(provider)
            {
                this.mResult = result;
            }

            public FiletableResourceProvider.ResourceQueryResult Result
            {
                get { return this.mResult; }
            }

            public int Id
            {
                get { return this.mResult.ResourceId; }
            }

            /// <summary>
            /// The value is stored signed and exposed unsigned; the casts reinterpret the bits. For
            /// example, a stored -1 reads as 0xFFFFFFFFFFFFFFFF, and writing that value stores -1
            /// again.
            /// </summary>
            public override ulong Instance
            {
                get { return (ulong)this.mResult.InstanceId; }
                set { this.mResult.InstanceId = (long)value; }
            }

            public override uint Group
            {
                get { return this.mResult.GroupId; }
                set { this.mResult.GroupId = value; }
            }

            public override uint Type
            {
                get { return this.mResult.TypeId; }
                set { this.mResult.TypeId = value; }
            }

            /// <summary>
            /// This is the provider given to the constructor, cast back to its concrete type so
            /// GetGame and GetPackage can be called.
            /// </summary>
            public FiletableResourceProvider FileTable
            {
                get { return (FiletableResourceProvider)this.Provider; }
            }

            /// <summary>
            /// Builds the path from three parts: the game folder, a subfolder chosen by product and
            /// package type, and the package Filename with ".package" appended.
            /// </summary>
            public string Source
            {
                get
                {
                    Game g = FileTable.GetGame(Result.GameId);
                    Package p = FileTable.GetPackage(Result.PackageId);

                    string relType = "";
                    switch (g.ProductType)
                    {
                        // In the base game, Client packages sit under Data\Client and Simulation
                        // packages under Data\Simulation. Any other type leaves relType empty, and
                        // Path.Combine with an empty part returns the folder unchanged.
                        case ProductType.BG:
                            switch (p.Type)
                            {
                                case PackageType.Client:
                                    relType = @"Data\Client";
                                    break;
                                case PackageType.Simulation:
                                    relType = @"Data\Simulation";
                                    break;
                                default:
                                    break;
                            }
                            return Path.Combine(Path.Combine(g.Path, relType), p.Filename) + ".package";
                        // relType is still empty here, so priority 0 gives the game folder plus
                        // the file name.
                        case ProductType.DLC:
                            // Trimming trailing backslashes keeps Split's last element from being
                            // empty. Example for priority 1: a Path of C:\Games\Pack\ trims to
                            // C:\Games\Pack, edt becomes Pack, and the result is
                            // C:\Games\Delta\Pack\Name.package.
                            string dlcPath = g.Path.TrimEnd('\\');
                            string edt = dlcPath.Split('\\').Last();

                            switch(p.Priority)
                            {
                                case 0: return Path.Combine(Path.Combine(g.Path, relType), p.Filename) + ".package";
                                // For priority 1 the edition folder is swapped for
                                // Delta\<edition>. Only the last folder is removed from the path.
                                case 1: return Path.Combine(Path.Combine(dlcPath.Substring(0, dlcPath.Length - edt.Length), "Delta", edt), p.Filename) + ".package";
                            }
                            // Any DLC priority other than 0 or 1 leaves the switch here and takes
                            // the general path below.
                            break;
                    }

                    // EP, SP and SDX games, and DLC packages of other priorities, end up here: the
                    // game folder plus the file name, since relType is empty.
                    return Path.Combine(Path.Combine(g.Path, relType), p.Filename) + ".package";
                }
            }
        }
    }
}
