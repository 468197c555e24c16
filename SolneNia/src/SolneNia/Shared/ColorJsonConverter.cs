using System.Globalization;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Windows.Media;

namespace SolneNia.Shared;

/// <summary>
/// The converter BRADATOJson lists for colours (the System.Windows.Media.Color of lights, swatches
/// and colour lists). Written from its use there, in the form of the Vector3/Quaternion converters
/// beside it.
/// Stores a colour as a single string ("#AARRGGBB", or "sc#a, r, g, b" for a colour read as
/// scRGB); reading expects the same string form.
/// </summary>
public class ColorJsonConverter : JsonConverter<Color>
{
    public override Color Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        return (Color)ColorConverter.ConvertFromString(reader.GetString());
    }

    public override void Write(Utf8JsonWriter writer, Color value, JsonSerializerOptions options)
    {
        writer.WriteStringValue(((IFormattable)value).ToString(null, CultureInfo.InvariantCulture));
    }
}
