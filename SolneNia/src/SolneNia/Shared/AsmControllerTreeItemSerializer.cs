using System.Text.Json;
using System.Text.Json.Serialization;
using Sims4ASM;

namespace SolneNia.Shared;

/// <summary>
/// Routes a controller tree item through the serializer with its runtime type, keeping the shared options.
/// One of the JSON converters that Shared/BRADATOJson.cs lists.
/// </summary>
internal class AsmControllerTreeItemSerializer : JsonConverter<ControllerTreeItem>
{
    public override ControllerTreeItem? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        throw new NotImplementedException();
    }

    public override void Write(Utf8JsonWriter writer, ControllerTreeItem value, JsonSerializerOptions options)
    {
        var t = value.GetType();
        JsonSerializer.Serialize(writer, value, t, options);
    }
}
