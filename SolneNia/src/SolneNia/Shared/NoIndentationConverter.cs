/*
 * Serializes a value into a separate buffer with indentation off, then writes the bytes into the
 * outer writer as raw JSON, so the value stays on one line inside an indented document.
 */
using System.Buffers;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace SolneNia.Shared;

/// <summary>
/// https://github.com/dotnet/runtime/issues/29743#issuecomment-696673199
/// </summary>
public class NoIndentationConverter<T> : DefaultConverterFactory<T>
{
	protected override void Write(Utf8JsonWriter writer, T value, JsonSerializerOptions modifiedOptions)
	{
		var output = new ArrayBufferWriter<byte>();
		using (var tempWriter = new Utf8JsonWriter(output))
		{
			JsonSerializer.Serialize(tempWriter, value, modifiedOptions);
		}
		// Validation is skipped because these bytes were just produced by JsonSerializer.
		writer.WriteRawValue(output.WrittenSpan, true);
	}

	protected override JsonSerializerOptions ModifyOptions(JsonSerializerOptions options)
	{
		options = base.ModifyOptions(options);
		options.WriteIndented = false;
		return options;
	}
}
