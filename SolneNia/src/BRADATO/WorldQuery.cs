/*
 * Collects .world packages from the game folder and, when it exists, the pack root, then runs
 * typed resource queries across them. Init supplies the location provider. The Worlds getter
 * builds and caches the package list on first use. All<T> filters each package's resources by type
 * and optional group and instance, and pairs each decoded resource with its package file name.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SolneNia.Data;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Package;
namespace BRADATO;

public static class WorldQuery
{
    private static IGameFileLocationProvider settings;

    private static PackageResourceProvider[] worlds;

    public static PackageResourceProvider[] Worlds
    {
        get
        {
            if (worlds == null)
            {
                // Unlike SaveQuery, a missing provider or game folder yields an empty array rather
                // than null. Nothing is cached in that case, so a later read after Init retries.
                if (settings != null && Directory.Exists(settings.GamePath))
                {
                    List<string> list = Directory.EnumerateFiles(settings.GamePath, "*.world", SearchOption.AllDirectories).ToList();
                    string packRoot = settings.PackRoot;
                    // The pack root is optional; only the game folder has to exist.
                    if (Directory.Exists(packRoot))
                    {
                        list.AddRange(Directory.EnumerateFiles(packRoot, "*.world", SearchOption.AllDirectories));
                    }
                    // Distinct drops paths listed twice, as when the pack root lies inside the
                    // game folder.
                    worlds = list.Distinct().Select((string x) => new PackageResourceProvider(new DBPFPackage(x))).ToArray();
                }
                else
                {
                    return new PackageResourceProvider[0];
                }
            }
            return worlds;
        }
    }

    /// <summary>
    /// Replacing the provider does not clear an already built worlds list.
    /// </summary>
    public static void Init(IGameFileLocationProvider settings)
    {
        WorldQuery.settings = settings;
    }

    /// <summary>
    /// Null filters match everything. Resources are decoded lazily as the sequence is enumerated.
    /// </summary>
    public static IEnumerable<Tuple<T, string>> All<T>(uint? group = null, ulong? instance = null) where T : class, IPackedResource, new()
    {
        return Worlds.SelectMany((PackageResourceProvider world) => (from x in world.FindAllByType(QueryBase.GetResourceTypeID<T>())
            where (!@group.HasValue || @group.Value == x.Group) && (!instance.HasValue || instance.Value == x.Instance)
            select x).Select((IResourceHandle x) => Tuple.Create(x.Data<T>(), world.Package.Filename)));
    }
}
