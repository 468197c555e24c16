/*
 * Maps a resource type and instance to a readable name, falling back to the provider's current
 * package when no entry exists. The table is built once, at type initialization, from an embedded
 * text resource. Each line holds a colon-separated hex key, a space, then the name.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Package;

namespace SolneNia.Data.IO.CAS
{
    public static class CASResourceNameLookup
    {
        /// <summary>
        /// The outer key is the type and the inner key the instance; a repeated pair keeps the
        /// later line's name.
        /// </summary>
        public static Dictionary<uint, Dictionary<ulong, string>> Dictionary = new();
        public static IPackageProvider? PackageProvider;

        static CASResourceNameLookup()
        {
            var resource = Res.GetString("SolneNia.Resources.CAS.ResourceNames.txt")!;
            if (resource != null)
            {
                var entries = resource.Split('\n');
                foreach (var entry in entries)
                {
                    var part = entry.Split(' ');
                    // Only the first and third key fields are read.
                    var key = part[0].Split(':');
                    var type = Convert.ToUInt32(key[0], 16);
                    var instance = Convert.ToUInt64(key[2], 16);
                    if (!Dictionary.TryGetValue(type, out var typeinst))
                    {
                        typeinst = new();
                        Dictionary[type] = typeinst;
                    }
                    typeinst[instance] = part[1];
                }
            }
        }

        /// <summary>
        /// Types are tried in enumeration order through the two-argument overload, which already
        /// asks the package. The trailing fallback therefore matters only when the table is empty
        /// or every attempt yields null.
        /// </summary>
        public static string? GetName(ulong k)
            => Dictionary.Keys.Select(t => new { type = t, name = GetName(t, k) })
            .Where(a => a.name != null)
            .Select(a => a.name ?? "")
            .FirstOrDefault()
            ?? PackageProvider?.CurrentPackage?.GetName(k);

        public static string? GetName(IResourceKey k)
            => GetName(k.Type, k.Instance);

        public static string? GetName(uint type, ulong instance)
        {
            if (Dictionary.TryGetValue(type, out var typeinst) && typeinst.TryGetValue(instance, out var name))
                return name;
            return PackageProvider?.CurrentPackage?.GetName(instance);
        }
    }
}
