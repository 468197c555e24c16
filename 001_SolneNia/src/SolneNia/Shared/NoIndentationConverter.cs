/*
 * Converters that write a value by re-serializing it with BRADATOJson.DefaultSettingsNoIndent
 * instead of the caller's options; the generic form targets one type T, and the non-generic form
 * accepts every type.
 */
using System.Text.Json;
using System.Text.Json.Serialization;

namespace SolneNia.Shared;

public class NoIndentationConverter : NoIndentationConverter<object>
{
    public override bool CanConvert(Type typeToConvert)
    {
        return true;
    }
}

public class NoIndentationConverter<T> : JsonConverter<T>
{
    public override T? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        throw new NotImplementedException();
    }

    public override void Write(Utf8JsonWriter writer, T value, JsonSerializerOptions options)
    {
        JsonSerializer.Serialize(writer, value, BRADATOJson.DefaultSettingsNoIndent);
    }
}
