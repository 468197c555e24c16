/*
 * Writes a packed resource whose type is assignable to T as an object holding only its Key. The
 * Key is serialized with the caller's options, so any converter registered for the key's type
 * applies.
 */
using System.Text.Json;
using System.Text.Json.Serialization;
using SolneNia.Data.IO.Core;

namespace SolneNia.Shared;

public class NullResourceConverter<T> : JsonConverter<IPackedResource>
{
    public override bool CanConvert(Type typeToConvert)
    {
        return typeof(T).IsAssignableFrom(typeToConvert);
    }

    public override IPackedResource? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        throw new NotImplementedException();
    }

    public override void Write(Utf8JsonWriter writer, IPackedResource value, JsonSerializerOptions options)
    {
        JsonSerializer.Serialize(writer, new { value.Key }, options);
    }
}
