/*
 * Writes a DeformerMapResource.ScanLine by serializing it as its runtime type with the caller's
 * options, so members of a derived type are included.
 */
using System.Text.Json;
using System.Text.Json.Serialization;
using SolneNia.Data.IO.Images;

namespace SolneNia.Shared;

internal class ScanLineSerializer : JsonConverter<DeformerMapResource.ScanLine>
{
    public override DeformerMapResource.ScanLine? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        throw new NotImplementedException();
    }

    public override void Write(Utf8JsonWriter writer, DeformerMapResource.ScanLine value, JsonSerializerOptions options)
    {
        var t = value.GetType();
        JsonSerializer.Serialize(writer, value, t, options);
    }
}
