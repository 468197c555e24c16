/*
 * Stores a Matrix4x4 as one JSON string, using the project's Matrix4x4Converter to format it on
 * write and parse it on read.
 */
using System.Numerics;
using System.Text.Json;
using System.Text.Json.Serialization;
using SolneNia.Converters;

namespace SolneNia.Shared;

public class Matrix4x4JsonConverter : JsonConverter<Matrix4x4>
{
    private Matrix4x4Converter c = new Matrix4x4Converter();

    public override bool CanConvert(Type objectType)
    {
        return objectType == typeof(Matrix4x4);
    }

    /// <summary>
    /// Expects a string token; Utf8JsonReader.GetString throws on numbers, objects or arrays.
    /// </summary>
    public override Matrix4x4 Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        return (Matrix4x4)c.ConvertFromString(reader.GetString());
    }

    public override void Write(Utf8JsonWriter writer, Matrix4x4 value, JsonSerializerOptions options)
    {
        writer.WriteStringValue(c.ConvertToString(value));
    }
}
