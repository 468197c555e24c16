using System.Text.Json;
using System.Text.Json.Serialization;
using SolneNia.Data.IO;

namespace SolneNia.Shared;

/// <summary>
/// Routes lot data through the serializer with its runtime type, keeping the shared options.
/// One of the JSON converters that Shared/BRADATOJson.cs lists.
/// </summary>
internal class LotDataSerializer : JsonConverter<LotData>
{
    public override LotData? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        throw new NotImplementedException();
    }

    public override void Write(Utf8JsonWriter writer, LotData value, JsonSerializerOptions options)
    {
        var t = value.GetType();
        JsonSerializer.Serialize(writer, value, t, options);
    }
}
