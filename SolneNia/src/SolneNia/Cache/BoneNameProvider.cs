/*
 * Keeps a shared, static map from 32-bit name hashes back to bone names, seeded by Init and
 * extended by AddBone.
 */
using System.Collections.Generic;
using SolneNia.Data.Util;

namespace SolneNia.Cache
{
    public class BoneNameProvider
    {
        private static Dictionary<uint, string> known_bone_map = new();

        /// <summary>
        /// Copies the given map, so later changes to the caller's dictionary do not reach lookups.
        /// </summary>
        public static void Init(Dictionary<uint, string> known_bone_map) => BoneNameProvider.known_bone_map = new(known_bone_map);

        public static void AddBone(string name)
        {
            var hash = FNV.Hash32(name);
            // On a hash collision, the name registered first is kept.
            if (!known_bone_map.ContainsKey(hash))
            {
                known_bone_map[hash] = name;
            }
        }

        /// <summary>
        /// Unknown hashes return an empty string rather than null.
        /// </summary>
        public static string LookupBone(uint hash) => !known_bone_map.ContainsKey(hash) ? "" : known_bone_map[hash];
    }
}
