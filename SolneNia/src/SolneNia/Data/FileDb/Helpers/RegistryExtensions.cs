/*
 * Fills a new object from a registry key by reflection, reading one value for each public instance
 * property.
 */
using System;
using Microsoft.Win32;
using System.Reflection;

namespace SolneNia.Data.FileDb.Helpers
{
    static class RegistryExtensions
    {
        public static T ToStruct<T>(this RegistryKey key) where T : class, new()
        {
            T result = new T();
            var props = typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance);
            foreach (var p in props)
            {
                // Value names are the property names with underscores turned into spaces; a
                // property Install_Dir reads the value "Install Dir". A missing value makes
                // GetValue return null, and ToString then throws.
                object value = key.GetValue(p.Name.Replace("_", " ")).ToString();
                // A property whose type has a static Parse(string), such as int, gets the parsed
                // value. A string property has no Parse, so it keeps the text as read.
                MethodInfo parseMethod = p.PropertyType.GetMethod("Parse", new[] { typeof(string) });
                if (parseMethod != null)
                    value = parseMethod.Invoke(null, new[] { value });
                p.SetValue(result, value, null);
            }
            return result;
        }
    }
}
