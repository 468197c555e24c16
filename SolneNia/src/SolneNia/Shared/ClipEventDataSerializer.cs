using System.Text.Json;
using System.Text.Json.Serialization;

namespace SolneNia.Shared;

/// <summary>
/// Routes a clip's event data through the serializer with its runtime type, keeping the shared options.
/// One of the JSON converters that Shared/BRADATOJson.cs lists.
/// </summary>
internal class ClipEventDataSerializer : JsonConverter<Data.IO.Animation.TimelineEventsResource.ClipEventData>
{
    public override Data.IO.Animation.TimelineEventsResource.ClipEventData Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        throw new NotImplementedException();
    }

    public override void Write(Utf8JsonWriter writer, Data.IO.Animation.TimelineEventsResource.ClipEventData value, JsonSerializerOptions options)
    {
        var t = value.GetType();
        JsonSerializer.Serialize(writer, value, t, options);
    }
}
