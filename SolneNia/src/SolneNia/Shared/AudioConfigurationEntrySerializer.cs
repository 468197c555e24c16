using System.Text.Json;
using System.Text.Json.Serialization;

namespace SolneNia.Shared;

/// <summary>
/// Moved unchanged out of S4SCLI.cs (which waits on IWindow) into a file of its own, so that
/// BRADATOJson's converter list can use it.
/// </summary>
internal class AudioConfigurationEntrySerializer : JsonConverter<IO.Audio.AudioConfigurationResource.ConfigurationEntry>
{
    public override IO.Audio.AudioConfigurationResource.ConfigurationEntry Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        throw new NotImplementedException();
    }

    public override void Write(Utf8JsonWriter writer, IO.Audio.AudioConfigurationResource.ConfigurationEntry value, JsonSerializerOptions options)
    {
        var t = value.GetType();
        JsonSerializer.Serialize(writer, value, t, options);
    }
}
