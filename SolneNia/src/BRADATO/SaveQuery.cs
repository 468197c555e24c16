/*
 * Lazily opens every .save package under the configured documents folder and runs typed resource
 * queries across all of them. Init must store a location provider before Saves is first read. The
 * package list is then built once and cached. All<T> walks those packages and pairs each decoded
 * resource with the package file name.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SolneNia.Data;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Package;
namespace BRADATO;

public static class SaveQuery
{
    private static PackageResourceProvider[] saves;

    private static IGameFileLocationProvider sGameFileLocationProvider;

    public static PackageResourceProvider[] Saves
    {
        get
        {
            // Nothing is cached while the provider or the saves folder is missing, so the getter
            // returns null and tries again on the next read.
            if (saves == null && sGameFileLocationProvider != null)
            {
                string text = Path.Combine(sGameFileLocationProvider.SimsDocumentsPath, "saves");
                if (Directory.Exists(text))
                {
                    saves = Directory.EnumerateFiles(text, "*.save", SearchOption.AllDirectories).ToList().Distinct().Select((string x) => new PackageResourceProvider(new DBPFPackage(x)))
                        .ToArray();
                }
            }
            return saves;
        }
    }

    /// <summary>
    /// A null group or instance means no filter on that field. Saves must be non-null, or
    /// SelectMany throws ArgumentNullException. Decoding through Data&lt;T&gt;() happens only as
    /// the result is enumerated.
    /// </summary>
    public static IEnumerable<Tuple<T, string>> All<T>(uint? group = null, ulong? instance = null) where T : class, IPackedResource, new()
    {
        return Saves.SelectMany((PackageResourceProvider ave) => (from x in ave.FindAllByType(QueryBase.GetResourceTypeID<T>())
            where (!@group.HasValue || @group.Value == x.Group) && (!instance.HasValue || instance.Value == x.Instance)
            select x).Select((IResourceHandle x) => Tuple.Create(x.Data<T>(), ave.Package.Filename)));
    }

    /// <summary>
    /// The cached package list is not cleared here, so calling Init again after Saves has been
    /// built does not change it.
    /// </summary>
    public static void Init(IGameFileLocationProvider gameFileLocationProvider)
    {
        sGameFileLocationProvider = gameFileLocationProvider;
    }
}
