/*
 * Describes where game files live and serves resources listed in an SQLite file table.
 * AssetPathProduct holds an XML-serialized install location. For a base-game entry whose directory
 * is missing, it falls back to a default path lookup. FiletableResourceProvider runs one joined
 * query over the Resource, Package and Game tables and wraps each row in a handle. Each handle
 * works out its package file path from Game and Package rows that the provider caches. Fetching
 * data opens a DBPF package from that path, caches it per package id and looks the handle's key up
 * inside it. The database connection is opened on first use and released in Dispose.
 */
using Microsoft.Win32;
using SolneNia.Data.FileDb.Models;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Package;
using SQLite;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Serialization;

namespace SolneNia.Data.FileDb
{
  /// <summary>
  /// Defines a path to where the game stores its application files.
  /// </summary>
  public class AssetPathProduct
  {
    /// <summary>
    /// draneto (let's not say "The Sims 4" or some other weird thing when the reality is that it can be used for any aspect of the game)
    /// </summary>
    [XmlAttribute]
    public string Name { get; set; }

    /// <summary>
    /// The path to application files.
    /// </summary>
    [XmlAttribute]
    public string Location { get; set; }

    /// <summary>
    /// The type of product (a missing base game location is looked up in the registry).
    /// </summary>
    [XmlAttribute]
    public ProductType Type { get; set; }

    /// <summary>
    /// The path to install location.
    /// </summary>
    [XmlIgnore]
    public string ActualLocation
    {
      get
      {
        // Reading this property can have a side effect. For a BG entry whose directory does not
        // exist, GetMaxisKey may overwrite Location. If that lookup fails, the old Location is
        // returned unchanged. Other product types are returned as stored.
        if (Type == ProductType.BG && !System.IO.Directory.Exists(Location)) GetMaxisKey();
        return Location;
      }
      set { Location = value; }
    }

    /// <summary>
    /// Checks if a path is a valid game install location.
    /// </summary>
    /// <param name="path">Directory to check</param>
    /// <returns>True if it's valid, False if it isn't</returns>
    public bool GamePathIsValid(string path)
    {
      // Any one of the three Default.ini locations is enough: under Game/Bin, in the directory
      // itself, or under Resources.
      return System.IO.File.Exists(System.IO.Path.Combine(path, "Game", "Bin", "Default.ini")) ||
        System.IO.File.Exists(System.IO.Path.Combine(path, "Default.ini")) ||
        System.IO.File.Exists(System.IO.Path.Combine(path, "Resources", "Default.ini"));
    }

    /// <summary>
    /// Attempts to obtain the Maxis registry key and hope that it's valid.
    /// </summary>
    public bool GetMaxisKey()
    {
      var path = "";
      // DefaultGamePath fills path through the ref argument for this Name. Location is only
      // replaced when the call reports success.
      if (TheDraneto.DefaultGamePath(ref path, Name))
      {
        Location = path;
        return true;
      }
      return false;
    }
  }

  /// <summary>
  /// Represents a resource provider that is generated from the File Table.
  /// </summary>
  public class FiletableResourceProvider : ResourceProvider
  {
    /// <summary>
    /// All four caches, including the connection below, live as long as the provider. They are
    /// keyed by database row id, and the package caches by Package.Id.
    /// </summary>
    private readonly Sims4FileTable mFiletable;
    private readonly ConcurrentDictionary<int, Models.Game> mGameCache;
    private readonly ConcurrentDictionary<int, IDBPFPackage> mPackageCache;
    private readonly ConcurrentDictionary<int, Models.Package> mPackageInfoCache;

    public FiletableResourceProvider(Sims4FileTable filetable)
    {
      mFiletable = filetable;
      mPackageCache = new ConcurrentDictionary<int, IDBPFPackage>();
      mGameCache = new ConcurrentDictionary<int, Models.Game>();
      mPackageInfoCache = new ConcurrentDictionary<int, Models.Package>();
    }

    private SQLiteConnection c;

    /// <summary>
    /// A connection to the File Table DB.
    /// </summary>
    public SQLiteConnection Connection
    {
      get
      {
        // The connection is created on first access rather than in the constructor. Dispose can
        // therefore reset it, and a later access opens a fresh one.
        if (c == null) c = mFiletable.CreateConnection();
        return c;
      }
    }

    public Models.Package GetPackage(int package_id)
    {
      // Find yields null for a missing row. That null is stored too, so later calls return it
      // without querying again.
      if (!mPackageInfoCache.ContainsKey(package_id)) mPackageInfoCache[package_id] = Connection.Find<Models.Package>(package_id);
      return mPackageInfoCache[package_id];
    }

    public Models.Game GetGame(int game_id)
    {
      if (!mGameCache.ContainsKey(game_id)) mGameCache[game_id] = Connection.Find<Models.Game>(game_id);
      return mGameCache[game_id];
    }

    public override void Dispose()
    {
      base.Dispose();
      // Clearing the field lets a later Connection access create a new connection instead of
      // reusing a disposed one.
      if (c != null) { c.Dispose(); c = null; }
    }

    public IDBPFPackage GetPackage(FiletableResourceHandle rHandle)
    {
      IDBPFPackage retVal = null;
      // If the package has been cached, return it
      if (mPackageCache.ContainsKey(rHandle.Result.PackageId)) retVal = mPackageCache[rHandle.Result.PackageId];
      // Otherwise, create it and cache it
      else
      {
        // Source may contain backslashes; they are converted to the platform separator. The cache
        // is keyed by PackageId, so the first handle seen for a package decides which file is
        // opened.
        retVal = new DBPFPackage(rHandle.Source.Replace('\\', System.IO.Path.DirectorySeparatorChar));
        mPackageCache[rHandle.Result.PackageId] = retVal;
      }
      return retVal;
    }

    protected override IPackedResource FetchResourceData(Type t, IResourceHandle resourceHandle, bool useDefault)
    {
      var rHandle = (FiletableResourceHandle)resourceHandle;
      var pkg = GetPackage(rHandle);

      // The handle's type, group and instance become a key, which is searched for in the opened
      // package.
      var pkgResource = pkg.FindKey(new Data.IO.Core.ResourceKey(resourceHandle));
      return pkg.FetchResource(t, pkgResource);
    }

    public class ResourceQueryResult
    {
      public int ResourceId { get; set; }
      public int PackageId { get; set; }
      public uint TypeId { get; set; }
      public uint GroupId { get; set; }
      /// <summary>
      /// Instance ids are held signed here. The handle casts them back to ulong, so values above
      /// long.MaxValue survive the round trip as negative numbers.
      /// </summary>
      public long InstanceId { get; set; }
      public int GameId { get; set; }
      public ProductType ProductType { get; set; }
    }

    public override IResourceHandle Find(uint typeId, uint groupId, ulong instanceId)
    {
      // Because of the ORDER BY in FindAll, this picks the match from the lowest package Type
      // value.
      return FindAll(typeId, groupId, instanceId).FirstOrDefault();
    }

    public override IEnumerable<IResourceHandle> FindAll(uint? typeId = null, uint? groupId = null, ulong? instanceId = null, string name = null, bool exactName = false)
    {
      var query = @" 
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

      // wheres and queryargs are filled in the same order, so each ? placeholder lines up with its
      // argument. For example, typeId 5 and instanceId 7 give "WHERE TypeId = ? AND InstanceId =
      // ?" with arguments 5 and 7.
      var wheres = new List<string>();
      var queryargs = new List<object>();

      if (typeId.HasValue)
      {
        wheres.Add(" TypeId = ?");
        queryargs.Add(typeId.Value);
      }

      if (groupId.HasValue)
      {
        wheres.Add(" GroupId = ? ");
        queryargs.Add(groupId.Value);
      }

      if (instanceId.HasValue)
      {
        wheres.Add(" InstanceId = ? ");
        // Converted to long to compare against the signed stored value. For example,
        // 0xFFFFFFFFFFFFFFFF is matched as -1.
        queryargs.Add((long)instanceId.Value);
      }

      if (wheres.Any()) query += " WHERE " + string.Join(" AND ", wheres);

      query += " ORDER BY p.Type, TypeId, InstanceId, GroupId";

      // The handles are built as the sequence is enumerated. Each handle keeps its row object.
      return (from x in Connection.Query<ResourceQueryResult>(query, queryargs.ToArray())
              select new FiletableResourceHandle(this, x))
        ;
    }

    public class FiletableResourceHandle : ResourceHandle
    {
      public FiletableResourceHandle(FiletableResourceProvider provider, ResourceQueryResult result) : base(provider)
      {
        Result = result;
      }

      public ResourceQueryResult Result { get; }

      public int Id { get { return Result.ResourceId; } }

      /// <summary>
      /// The setters change only the in-memory row, not the database.
      /// </summary>
      public override ulong Instance
      {
        get { return (ulong)Result.InstanceId; }
        set { Result.InstanceId = (long)value; }
      }

      public override uint Group
      {
        get { return (uint)Result.GroupId; }
        set { Result.GroupId = value; }
      }

      public override uint Type
      {
        get { return (uint)Result.TypeId; }
        set { Result.TypeId = value; }
      }

      public FiletableResourceProvider FileTable { get { return (FiletableResourceProvider)Provider; } }

      /// <summary>
      /// The source of the file, taken from the File Table.
      /// </summary>
      public string Source
      {
        // For BG and SDX games, Client packages sit under PATH_PACKAGE and Simulation packages
        // under PATH_SIMULATION, both beneath game.Path. For DLC, priority 0 files sit directly in
        // game.Path and priority 1 files in game.DeltaPath. Any other case reaches the final
        // return with an empty subPath. Example: a BG game with a Client package named X gives
        // game.Path/PATH_PACKAGE/X.package.
        get {
          var game = FileTable.GetGame(Result.GameId);
          var package = FileTable.GetPackage(Result.PackageId);

          var subPath = "";
          switch (game.ProductType)
          {
            case ProductType.BG:
              switch (package.Type)
              {
                case Models.PackageType.Client:
                  subPath = Sims4FileTable.PATH_PACKAGE;
                  break;
                case Models.PackageType.Simulation:
                  subPath = Sims4FileTable.PATH_SIMULATION;
                  break;
              }
              return System.IO.Path.Combine(System.IO.Path.Combine(game.Path, subPath), package.Filename) + ".package";
            case ProductType.DLC:
              switch (package.Priority)
              {
                case 0:
                  return System.IO.Path.Combine(System.IO.Path.Combine(game.Path, subPath), package.Filename) + ".package";
                case 1:
                  return System.IO.Path.Combine(game.DeltaPath, package.Filename) + ".package";
              }
              break;
            case ProductType.SDX:
              switch (package.Type)
              {
                case Models.PackageType.Client:
                  subPath = Sims4FileTable.PATH_PACKAGE;
                  break;
                case Models.PackageType.Simulation:
                  subPath = Sims4FileTable.PATH_SIMULATION;
                  break;
              }
              return System.IO.Path.Combine(System.IO.Path.Combine(game.Path, subPath), package.Filename) + ".package";
          }
          return System.IO.Path.Combine(System.IO.Path.Combine(game.Path, subPath), package.Filename) + ".package";
        }
      }
    }
  }
}
