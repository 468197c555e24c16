/*
 * Maps numeric type ids to concrete resource classes found by reflection, and creates resources
 * from keys through that map. The constructor scans the assembly holding PackedResource for
 * non-abstract subclasses and reads each one's public static Type field as its id. Classes without
 * that field still appear in Types but can't be looked up. Unmapped ids resolve to
 * UnknownResource.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace SolneNia.Data.IO.Core
{
    /// <summary>
    /// Initialized with all known resource wrappers
    /// </summary>
    public class DefaultResourceFactory : IResourceFactory
    {
        Type[] all_types;
        readonly Dictionary<uint, Type> types = new();
        public static IResourceFactory Instance = new DefaultResourceFactory();

        public DefaultResourceFactory()
        {

            try
            {
                // All concrete classes that extend PackedResource
                all_types = typeof(PackedResource).Assembly.GetTypes().Where(x => typeof(PackedResource).IsAssignableFrom(x) && !x.IsAbstract).ToArray();
            }
            catch (Exception e)
            {
                var te = e as TypeInitializationException;
                if (te != null)
                {
                    BRADATOLog.Instance.Log(LogLevel.Error, "Error loading resource types.");
                    BRADATOLog.Instance.Log(te);
                }

                BRADATOLog.Instance.Log(e);
                throw;
            }


            foreach (var type in all_types)
            {
                FieldInfo type_field = type.GetField("Type", BindingFlags.Public | BindingFlags.Static);
                if (type_field == null)
                {
                    continue;
                }
                // The field's boxed value must be a uint or the cast throws; when two classes
                // share an id, the later one in scan order wins.
                types[(uint)type_field.GetValue(null)] = type;
            }
        }

        public IEnumerable<Type> Types => all_types;

        public PackedResource GetResourceInstance(IResourceKey key)
        {
            // The resolved class needs a constructor accepting the key, or creation fails.
            return (PackedResource)Activator.CreateInstance(GetResourceType(key.Type), key);
        }

        public Type GetResourceType(uint type_id)
        {
            if (!types.ContainsKey(type_id))
            {
                return typeof(UnknownResource);
            }

            return types[type_id];
        }
    }
}
