/*
 * Writes a resource key as the JSON string returned by its ToString.
 */
using System.Text.Json;
using System.Text.Json.Serialization;
using SolneNia.Data.IO.Core;

namespace SolneNia.Shared;

public class ResourceKeyJsonConverter : JsonConverter<IResourceKey>
{
    public override bool CanConvert(Type typeToConvert)
    {
        // On top of the base type match, this turns down any type that is an IPackedResource and
        // leaves packed resources to the resource converters.
        return base.CanConvert(typeToConvert) && !typeof(IPackedResource).IsAssignableFrom(typeToConvert);
    }

    public override IResourceKey? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        throw new NotImplementedException();
    }

    public override void Write(Utf8JsonWriter writer, IResourceKey value, JsonSerializerOptions options)
    {
        writer.WriteStringValue(value.ToString());
    }
}
