/*
 * Maps 32-bit FNV hashes back to readable names: AddNames stores each string under its hash in one
 * static table shared by all callers, and GetName turns a hash back into text.
 */
using System.Collections.Generic;
using SolneNia.Data.Util;

namespace SolneNia.Data.IO.BuyBuild.Geometry
{
    public class GeostateNameProvider
    {
        private static readonly Dictionary<uint, string> name_map = new Dictionary<uint, string>();

        public static void AddNames(IEnumerable<string> ea_names)
        {
            foreach (string ea_name in ea_names)
            {
                // If two names give the same hash, the later one replaces the earlier.
                name_map[FNV.Hash32(ea_name)] = ea_name;
            }
        }

        public static string GetName(uint hash)
        {
            // Hash zero always reads as "Default", even when a registered name hashes to zero.
            if (hash == 0x00000000)
                return "Default";
            else if (name_map.ContainsKey(hash))
                return name_map[hash];
            else
                return $"0x{hash:X8}";
        }
    }
}
