/*
 * Writes a ShaderData as just its Value. Value is serialized as object so its runtime type decides
 * the shape, using DefaultSettingsNoIndent rather than the caller's options.
 */
using System.Text.Json;
using System.Text.Json.Serialization;
using SolneNia.Data.IO.Material;

namespace SolneNia.Shared;

internal class ShaderDataJsonConverter : JsonConverter<ShaderData>
{
    public override ShaderData? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        throw new NotImplementedException();
    }

    public override void Write(Utf8JsonWriter writer, ShaderData value, JsonSerializerOptions options)
    {
        JsonSerializer.Serialize<object>(writer, value.Value, BRADATOJson.DefaultSettingsNoIndent);
    }
}
