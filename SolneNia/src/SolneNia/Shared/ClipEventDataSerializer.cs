using System.Text.Json;
using System.Text.Json.Serialization;

namespace SolneNia.Shared;

/// <summary>
/// Moved unchanged out of S4SCLI.cs (which waits on IWindow) into a file of its own, so that
/// BRADATOJson's converter list can use it.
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
