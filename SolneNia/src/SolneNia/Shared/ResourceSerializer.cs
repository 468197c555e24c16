/*
 * Writes a value declared as IPackedResource as its concrete runtime type, so that type's own
 * members appear.
 */
using System.Text.Json;
using System.Text.Json.Serialization;
using SolneNia.Data.IO.Core;

namespace SolneNia.Shared;

internal class ResourceSerializer : JsonConverter<IPackedResource>
{
    public override IPackedResource? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        throw new NotImplementedException();
    }

    public override void Write(Utf8JsonWriter writer, IPackedResource value, JsonSerializerOptions options)
    {
        var t = value.GetType();
        // The base CanConvert matches only IPackedResource itself, so this call, made with a
        // concrete class, does not come back to this converter.
        JsonSerializer.Serialize(writer, value, t, options);
    }
}
