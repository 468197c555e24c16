using System.Reflection;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace SolneNia.Json
{
    /// <summary>
    /// What BRADATOJson uses beside System.Text.Json, with InlineSerializer: fills an existing
    /// object from JSON (BRADATOJson.PopulateObject, e.g. a batch-fix history read from its
    /// resource).
    /// </summary>
    public static class JsonPopulator
    {
        /// <summary>
        /// Reads the JSON as the given type and copies what it sets onto the target: the public
        /// properties that have a setter and the public fields.
        /// </summary>
        public static void PopulateObject(string json, Type type, object target, JsonSerializerOptions options)
        {
            var source = JsonSerializer.Deserialize(json, type, options);
            if (source == null)
                return;

            foreach (var p in type.GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (p.CanRead && p.CanWrite && p.GetIndexParameters().Length == 0)
                    p.SetValue(target, p.GetValue(source));
            }
            foreach (var f in type.GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                if (!f.IsInitOnly)
                    f.SetValue(target, f.GetValue(source));
            }
        }
    }

    /// <summary>
    /// Marks the converters that BRADATOJson keeps out of its no-indent options.
    /// </summary>
    public abstract class InlineSerializer : JsonConverterFactory
    {
    }
}
