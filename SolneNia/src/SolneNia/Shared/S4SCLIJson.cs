/*
 * Helpers and converters for System.Text.Json. Descendants flattens a parsed document into
 * ">"-joined key paths. CopyAndRemoveConverter gives DefaultConverterFactory a copy of the options
 * without the factory itself, so its default read and write of T do not pick the same factory
 * again. The hex converters write uint and ulong values as "0x"-prefixed strings and read them
 * back. The remaining converters each change how one game type is written.
 */
using SolneNia.Data.IO;
using SolneNia.Data.IO.BuyBuild.Lights;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace SolneNia.Shared
{
    #region JSON Serializer
    /// <summary>
    /// JSON extensions of the command-line mode; this file's converters are also in BRADATOJson's
    /// converter list. The serializers of ClipEventData and AudioConfigurationResource entries have
    /// files of their own.
    /// </summary>
    public static class JsonObjectExtensions
    {
        /// <summary>
        /// Each top-level property starts its own path, and a path ends where an object has no
        /// properties. For example, {"a":{"b":{}},"c":{}} yields "a&gt;b" and "c".
        /// </summary>
        public static IEnumerable<string> Descendants(this JsonDocument o)
        {
            foreach (var p in o.RootElement.EnumerateObject())
            {
                foreach (var kk in LeafPaths(new[] { p.Name }, p.Name, p.Value))
                {
                    yield return string.Join(">", kk);
                }
            }
        }
        /// <summary>
        /// prev already holds the names down to and including key, so the walk only appends child
        /// names.
        /// </summary>
        internal static IEnumerable<IEnumerable<string>> LeafPaths(IEnumerable<string> prev, string key, JsonElement e)
        {
            bool any = false;
            foreach (var p in e.EnumerateObject())
            {
                any = true;
                // Each child gets its own copy because yielded paths are consumed lazily. With one
                // shared list, a later Add would also change paths already handed out.
                var path = new List<string>(prev);
                path.Add(p.Name);
                foreach (var kk in LeafPaths(path, p.Name, p.Value))
                {
                    yield return kk;
                }
            }

            // No properties were enumerated, so this element ends the path and prev is returned as
            // the complete path.
            if (!any)
            {
                yield return prev;
            }
        }
    }
    public static class JsonSerializerExtensions
    {
        /// <summary>
        /// Replaces every single quote, including any inside a string value, not only the quotes
        /// around names and strings.
        /// </summary>
        public static string FixSingleQuoteJson(this string s) { return s.Replace("'", "\""); }
        /// <summary>
        /// The copy keeps every other setting and converter. A converter is removed only when its
        /// type matches converterType exactly, so subclasses of that type stay.
        /// </summary>
        public static JsonSerializerOptions CopyAndRemoveConverter(this JsonSerializerOptions options, Type converterType)
        {
            var newOptions = new JsonSerializerOptions(options);

            // The loop walks backwards so RemoveAt does not shift entries that have not been
            // checked yet.
            for (int i = newOptions.Converters.Count - 1; i >= 0; --i)
            {
                if (newOptions.Converters[i].GetType() == converterType)
                {
                    newOptions.Converters.RemoveAt(i);
                }
            }

            return newOptions;
        }
    }
    /// <summary>
    /// Subclasses override Read, Write or ModifyOptions and still fall back to the serializer's
    /// default handling of T. That default handling runs on options that no longer contain this
    /// factory's type.
    /// </summary>
    public abstract class DefaultConverterFactory<T> : JsonConverterFactory
    {
        protected virtual JsonSerializerOptions ModifyOptions(JsonSerializerOptions options)
        {
            return options.CopyAndRemoveConverter(GetType());
        }

        protected virtual T Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions modifiedOptions)
        {
            return (T)JsonSerializer.Deserialize(ref reader, typeToConvert, modifiedOptions);
        }

        protected virtual void Write(Utf8JsonWriter writer, T value, JsonSerializerOptions modifiedOptions)
        {
            JsonSerializer.Serialize(writer, value, modifiedOptions);
        }

        /// <summary>
        /// The options consult the factory, so only T itself reaches it. Derived types get their
        /// own converters.
        /// </summary>
        public override bool CanConvert(Type typeToConvert) => typeof(T) == typeToConvert;

        public sealed override JsonConverter CreateConverter(Type typeToConvert, JsonSerializerOptions options)
        {
            // ModifyOptions runs each time a converter is created, and the resulting copy stays
            // with that converter for all its reads and writes.
            return new DefaultConverter(ModifyOptions(options), this);
        }

        private class DefaultConverter : JsonConverter<T>
        {
            private readonly DefaultConverterFactory<T> factory;
            private readonly JsonSerializerOptions modifiedOptions;

            public DefaultConverter(JsonSerializerOptions modifiedOptions, DefaultConverterFactory<T> factory)
            {
                this.modifiedOptions = modifiedOptions;
                this.factory = factory;
            }

            public override void Write(Utf8JsonWriter writer, T value, JsonSerializerOptions options)
            {
                factory.Write(writer, value, modifiedOptions);
            }

            public override T Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
            {
                return factory.Read(ref reader, typeToConvert, modifiedOptions);
            }

            /// <summary>
            /// The options passed in here are ignored in favour of modifiedOptions.
            /// </summary>
            public override bool CanConvert(Type typeToConvert) => typeof(T).IsAssignableFrom(typeToConvert);
        }
    }
    public class JsonHexConverter : JsonConverter<uint>
    {
        public override uint Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // TrimStart strips the whole leading run of '0' and 'x' characters. For example,
            // "0x00FF" becomes "FF" before it is converted back to a uint.
            return (uint)Converters.StudioNumberConverter.ConvertBack(reader.GetString().TrimStart('0', 'x'), typeof(uint));
        }

        public override void Write(Utf8JsonWriter writer, uint value, JsonSerializerOptions options)
        {
            // Only the prefix is added here. The digits are whatever StudioNumberConverter.Convert
            // produces for a uint.
            writer.WriteStringValue("0x" + Converters.StudioNumberConverter.Convert(value, typeof(uint)));
        }
    }
    public class JsonHex64Converter : JsonConverter<ulong>
    {
        public override ulong Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // Same trimming as the uint reader. For example, "0x0000000A" becomes "A".
            return (ulong)Converters.StudioNumberConverter.ConvertBack(reader.GetString().TrimStart('0', 'x'), typeof(ulong));
        }

        public override void Write(Utf8JsonWriter writer, ulong value, JsonSerializerOptions options)
        {
            writer.WriteStringValue("0x" + Converters.StudioNumberConverter.Convert(value, typeof(ulong)));
        }
    }

    /// <summary>
    /// Keeps nullable ulong values as plain JSON numbers rather than going through the hex form.
    /// </summary>
    public class JsonNullableUlongNoHex : JsonConverter<ulong?>
    {
        public override ulong? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // A number token that does not fit a ulong, such as a negative, fractional or
            // too-large value, is read as null instead of raising an error.
            if (reader.TryGetUInt64(out var v))
            {
                return v;
            }
            return null;
        }
        public override void Write(Utf8JsonWriter writer, ulong? value, JsonSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNullValue();
            }
            else
            {
                writer.WriteNumberValue(value.Value);
            }
        }
    }
    public class MaterialBlockJsonConverter : JsonConverter<Data.IO.Material.MaterialBlock>
    {
        public override Data.IO.Material.MaterialBlock Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            throw new NotImplementedException();
        }

        public override void Write(Utf8JsonWriter writer, Data.IO.Material.MaterialBlock block, JsonSerializerOptions options)
        {
            // Items are written as an object keyed by each item's Field. ToDictionary throws if
            // two items share the same Field.
            JsonSerializer.Serialize(writer, new
            {
                block.Tag,
                block.Unused,
                Items = block.Items.ToDictionary(x => x.Field, x => x)
            }, options);
        }
    }
    internal class ClipEventSerializer : JsonConverter<Data.IO.Animation.ClipEvent>
    {
        public override Data.IO.Animation.ClipEvent Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            throw new NotImplementedException();
        }

        public override void Write(Utf8JsonWriter writer, Data.IO.Animation.ClipEvent value, JsonSerializerOptions options)
        {
            // Passing the runtime type makes the serializer write the subclass's own properties,
            // not only those declared on ClipEvent.
            var t = value.GetType();
            JsonSerializer.Serialize(writer, value, t, options);
        }
    }
    /// <summary>
    /// Writes k-d tree nodes by their runtime type, so properties that only a subclass has still
    /// reach the output.
    /// </summary>
    internal class KDNodeSerializer : JsonConverter<TerrainKDTreeResource.Node>
    {
        public override TerrainKDTreeResource.Node Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            throw new NotImplementedException();
        }

        public override void Write(Utf8JsonWriter writer, TerrainKDTreeResource.Node value, JsonSerializerOptions options)
        {
            var t = value.GetType();
            JsonSerializer.Serialize(writer, value, t, options);
        }
    }
    /// <summary>
    /// Writes each light by its runtime type, so the properties of a specific light kind are kept
    /// in the JSON.
    /// </summary>
    internal class LightSerializer : JsonConverter<Light>
    {
        public override Light Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            throw new NotImplementedException();
        }

        public override void Write(Utf8JsonWriter writer, Light value, JsonSerializerOptions options)
        {
            var t = value.GetType();
            JsonSerializer.Serialize(writer, value, t, options);
        }
    }
    #endregion
}
