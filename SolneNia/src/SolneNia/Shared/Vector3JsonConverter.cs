/*
 * Stores a Vector3 as one JSON string, formatted and parsed by the project's Vector3Converter;
 * reads expect a string token.
 */
using System.Numerics;
using System.Text.Json;
using System.Text.Json.Serialization;
using SolneNia.Converters;

namespace SolneNia.Shared;

public class Vector3JsonConverter : JsonConverter<Vector3>
{
    private readonly Vector3Converter c = new Vector3Converter();

    public override Vector3 Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        return (Vector3)c.ConvertFromString(reader.GetString());
    }

    public override void Write(Utf8JsonWriter writer, Vector3 value, JsonSerializerOptions options)
    {
        writer.WriteStringValue(c.ConvertToString(value));
    }
}
