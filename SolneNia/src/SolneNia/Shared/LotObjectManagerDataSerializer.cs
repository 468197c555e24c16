using System.Text.Json;
using System.Text.Json.Serialization;
using SolneNia.Data.IO;

namespace SolneNia.Shared;

/// <summary>
/// Routes a lot object manager data block (ObjectManagerData) through the serializer with its runtime
/// type, keeping the shared options.
/// One of the JSON converters that Shared/BRADATOJson.cs lists.
/// </summary>
internal class LotObjectManagerDataSerializer : JsonConverter<ObjectManagerData>
{
    public override ObjectManagerData? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        throw new NotImplementedException();
    }

    public override void Write(Utf8JsonWriter writer, ObjectManagerData value, JsonSerializerOptions options)
    {
        var t = value.GetType();
        JsonSerializer.Serialize(writer, value, t, options);
    }
}
