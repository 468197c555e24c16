using System.Text.Json;
using System.Text.Json.Serialization;
using Sims4ASM;

namespace SolneNia.Shared;

/// <summary>
/// Routes an ASM action through the serializer with its runtime type, keeping the shared options.
/// One of the JSON converters that Shared/BRADATOJson.cs lists.
/// </summary>
internal class AsmActionSerializer : JsonConverter<AsmAction>
{
    public override AsmAction? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        throw new NotImplementedException();
    }

    public override void Write(Utf8JsonWriter writer, AsmAction value, JsonSerializerOptions options)
    {
        var t = value.GetType();
        JsonSerializer.Serialize(writer, value, t, options);
    }
}
