/*
 * Turns material state hashes back into names through a static table keyed by 32-bit FNV hash.
 */
using System.Collections.Generic;
using SolneNia.Data.Util;

namespace SolneNia.Data.IO.Material;

public class MaterialStateNameProvider
{
    public static IPackageProvider PackageProvider;
    static readonly Dictionary<uint, string> name_map = new();

    public static void AddNames(IEnumerable<string> names)
    {
        foreach(var name in names)
            name_map[FNV.Hash32(name)] = name;
    }

    /// <summary>
    /// Hash 0 gives "Default"; unknown hashes print as hex, so 255 gives 0x000000FF.
    /// </summary>
    public static string GetName(uint hash)
        => hash switch {
            0 => "Default",
            _ => name_map.TryGetValue(hash, out var name) ? name : $"0x{hash:X8}"
        };
}
