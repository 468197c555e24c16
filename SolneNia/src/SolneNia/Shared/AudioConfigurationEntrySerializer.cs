using System.Text.Json;
using System.Text.Json.Serialization;

namespace SolneNia.Shared;

/// <summary>
/// Routes an audio configuration entry through the serializer with its runtime type, keeping the shared options.
/// One of the JSON converters that Shared/BRADATOJson.cs lists.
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
