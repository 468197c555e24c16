/*
 * Memoises resource display names, keyed by type id, then group id, then instance id. Get<T>
 * creates missing levels and fills misses through Query.Find<T> on the default source.
 * GetNonGeneric picks the matching Get<T> by reflection from a numeric type id. Set writes names
 * directly, and GetCache reads without any lookup. Type 0 or instance 0 gives an empty name in
 * both Get methods.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.CAS;
using SolneNia.Data.IO.Tuning;
using SolneNia.ViewModels.Warehouse;

namespace BRADATO
{
    public class ResourceNameCache
    {
        public static ResourceNameCache Default = new ResourceNameCache();

        // type, group, instance, name
        private readonly Dictionary<uint, Dictionary<uint, Dictionary<ulong, string>>> cache =
            new Dictionary<uint, Dictionary<uint, Dictionary<ulong, string>>>();

        // type, MethodInfo
        private readonly Dictionary<uint, MethodInfo> methodCache = new Dictionary<uint, MethodInfo>();
        public string GetNonGeneric(uint typeId, ulong instance, uint groupId = 0)
        {
            if (typeId == 0 || instance == 0)
                return string.Empty;
            // Each type id builds its closed generic Get<T> only once; later calls reuse the
            // stored MethodInfo.
            if (!methodCache.TryGetValue(typeId, out var method))
            {
                var type = WarehouseResourceClassMap.Instance.GetResourceType(typeId);
                // Unknown types return early and are not stored, so the map is asked again on each
                // call.
                if (type == typeof(UnknownResource))
                    return string.Empty;
                method = GetType().GetMethod("Get").MakeGenericMethod(type);
                methodCache[typeId] = method;
            }

            return (string)method.Invoke(this, new object[] { typeId, instance, groupId });
        }

        public string Get<T>(uint typeId, ulong instance, uint groupId = 0)
            where T : class, IPackedResource, IDisplayName, new()
        {
            if (typeId == 0 || instance == 0)
                return string.Empty;
            if (!cache.TryGetValue(typeId, out var group))
            {
                group = new Dictionary<uint, Dictionary<ulong, string>>();
                cache[typeId] = group;
            }

            if (!group.TryGetValue(groupId, out var dict))
            {
                dict = new Dictionary<ulong, string>();
                group[groupId] = dict;
            }

            if (!dict.TryGetValue(instance, out var name))
            {
                // The search uses instance only, so groupId just separates cache entries. A
                // missing resource stores null, so it is not searched again.
                name = Query.Find<T>(instance)?.DisplayName;
                dict[instance] = name;
            }

            return name ?? string.Empty;
        }

        public string GetObject(ulong instance)
        {
            return Get<ObjectDefinitionResource>(ObjectDefinitionResource.Type, instance, 0);
        }

        /// <summary>
        /// Overwrites any earlier name, including one cached by Get.
        /// </summary>
        internal void Set(uint typeId, ulong instance, string name, uint groupId = 0)
        {
            if (!cache.TryGetValue(typeId, out var group))
            {
                group = new Dictionary<uint, Dictionary<ulong, string>>();
                cache[typeId] = group;
            }

            if (!group.TryGetValue(groupId, out var dict))
            {
                dict = new Dictionary<ulong, string>();
                group[groupId] = dict;
            }

            dict[instance] = name;
        }

        /// <summary>
        /// Creates empty group levels as a side effect. A name cached as null is returned as null
        /// here, where Get would give an empty string.
        /// </summary>
        internal string GetCache( uint typeId, ulong instance, uint groupId = 0 )
        {
            if (!cache.TryGetValue(typeId, out var group))
            {
                group = new Dictionary<uint, Dictionary<ulong, string>>();
                cache[typeId] = group;
            }

            if (!group.TryGetValue(groupId, out var dict))
            {
                dict = new Dictionary<ulong, string>();
                group[groupId] = dict;
            }

            if (dict.TryGetValue(instance, out var name))
            {
                return name;
            }

            return string.Empty;
        }
    }
}
