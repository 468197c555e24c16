using System.Text.Json;
using System.Text.Json.Serialization;
using SolneNia.Data.IO;

namespace SolneNia.Shared;

/// <summary>
/// Routes a lot object data block (ObjectData) through the serializer with its runtime type, keeping the
/// shared options.
/// One of the JSON converters that Shared/BRADATOJson.cs lists.
/// </summary>
internal class LotObjectDataSerializer : JsonConverter<ObjectData>
{
    public override ObjectData? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        throw new NotImplementedException();
    }

    public override void Write(Utf8JsonWriter writer, ObjectData value, JsonSerializerOptions options)
    {
        var t = value.GetType();
        JsonSerializer.Serialize(writer, value, t, options);
    }
}
