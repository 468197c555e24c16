/*
 * Builds an object of type T from a registry key by reading one value per public instance
 * property. Each value is named after its property with underscores turned into spaces, e.g.
 * property Install_Dir reads value "Install Dir".
 */
using System;
using System.Reflection;
using Microsoft.Win32;

namespace SolneNia.Data.Util.Win32
{
    public static class RegistryExtensions
    {
        public static T ToStruct<T>(this RegistryKey key) where T : class, new()
        {
            T data = new T();
            foreach (var prop in typeof(T).GetProperties(BindingFlags.Instance | BindingFlags.Public))
            {
                var propName = prop.Name;
                propName = propName.Replace('_', ' ');
                var val = key?.GetValue(propName);
                if (val == null)
                {
                    // A single missing value, or a null key, makes the whole result null.
                    return default(T);
                }

                // Property types exposing Parse(string) get the raw value passed through it; other
                // types take the value as returned.
                var method = prop.PropertyType.GetMethod("Parse", new[] { typeof(string) });
                if (method is not null)
                {
                    val = method.Invoke(null, new[] { val });
                }

                prop.SetValue(data, val);
            }

            return data;
        }
    }
}
