/*
 * Stores a Quaternion as one JSON string, formatted and parsed by the project's
 * QuaternionConverter; reading expects a string token, because GetString throws on any other kind.
 */
using System.Numerics;
using System.Text.Json;
using System.Text.Json.Serialization;
using SolneNia.Converters;

namespace SolneNia.Shared;

public class QuaternionJsonConverter : JsonConverter<Quaternion>
{
    private readonly QuaternionConverter c = new QuaternionConverter();
    
    public override Quaternion Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        return (Quaternion)c.ConvertFromString(reader.GetString());
    }

    public override void Write(Utf8JsonWriter writer, Quaternion value, JsonSerializerOptions options)
    {
        writer.WriteStringValue(c.ConvertToString(value));
    }
}
