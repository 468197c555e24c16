/*
 * Central System.Text.Json setup: the static constructor copies one shared converter list into two
 * options objects, the indented DefaultSettings and the compact DefaultSettingsNoIndent. The
 * helper methods serialize, deserialize or populate objects with those options. Several converters
 * in the list write nested values through DefaultSettingsNoIndent, so the two objects work
 * together. Converters is read only in the static constructor, so entries added to it afterwards
 * reach neither options object.
 */
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Serialization;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.BuyBuild.Geometry;
using SolneNia.Data.IO.CAS;
using SolneNia.Data.IO.CAS.Geometry;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Images;
using SolneNia.Data.IO.Material;
using SolneNia.Data.IO.Package;
using SolneNia.Data.IO.Tags;
using SolneNia.Data.IO.Util;
using SolneNia.Json;

namespace SolneNia.Shared;

public static class BRADATOJson
{
    /// <summary>
    /// The serializer uses the first converter in this order whose CanConvert accepts a type, so
    /// reordering entries can change which converter writes a value.
    /// </summary>
    public static IList<JsonConverter> Converters = new List<JsonConverter>
    {
        new JsonStringEnumConverter(),
        new Matrix4x4JsonConverter(),
        new QuaternionJsonConverter(),
        new Vector3JsonConverter(),
        new ColorJsonConverter(),

        new NoIndentationConverter<List<int>>(),
        new NoIndentationConverter<List<float>>(),
        new NoIndentationConverter<List<ushort>>(),
        new NoIndentationConverter<CASPartLodAsset>(),
        new NoIndentationConverter<float[]>(),
        new NoIndentationConverter<int[]>(),
        new NoIndentationConverter<byte[]>(),
        new NullResourceConverter<Sims4Image>(),
        // these are no indent sections
        new NoIndentationConverter<UVStitchData>(),
        new NoIndentationConverter<VertexStitchData>(),
        new NoIndentationConverter<ModelVertexDeclaration>(),
        new NoIndentationConverter<VertexDeclaration>(),
        new NoIndentationConverter<VertexSwizzleSegment>(),
        new NoIndentationConverter<ExternalResource>(),
        new NoIndentationConverter<Tag>(),
        new NoIndentationConverter<TagEntry>(),
        new NoIndentationConverter<FootprintPoint>(),


        new JsonNullableUlongNoHex(),
        new JsonHexConverter(),
        new JsonHex64Converter(),

  
        new ResourceKeyJsonConverter(),
        new MaterialBlockJsonConverter(),
        new ShaderDataJsonConverter(),

        new ResourceSerializer(),
        new AsmActionSerializer(),
        new AsmControllerTreeItemSerializer(),
        new ClipEventDataSerializer(),
        new ClipEventSerializer(),
        new KDNodeSerializer(),
        new AudioConfigurationEntrySerializer(),
        new LightSerializer(),
        new ScanLineSerializer(),
        new LotDataSerializer(),
        new LotObjectDataSerializer(),
        new LotObjectManagerDataSerializer(),
    };


    public static JavaScriptEncoder enc = JavaScriptEncoder.UnsafeRelaxedJsonEscaping;

    /// <summary>
    /// Used for every read and indented write here. A null naming policy keeps member names as
    /// declared, IncludeFields adds public fields, named literals let NaN and Infinity round-trip
    /// as strings, and MaxDepth 200 allows nesting deeper than the default 64.
    /// </summary>
    public static JsonSerializerOptions DefaultSettings = new()
    {
        WriteIndented = true,
        PropertyNamingPolicy = null,
        IncludeFields = true,
        AllowTrailingCommas = true,
        Encoder = enc,
        NumberHandling = JsonNumberHandling.AllowNamedFloatingPointLiterals,
        MaxDepth = 200,
    };

    /// <summary>
    /// Compact variant with the same naming, field and number rules, but it does not allow trailing
    /// commas or raise the depth limit.
    /// </summary>
    public static JsonSerializerOptions DefaultSettingsNoIndent = new()
    {
        WriteIndented = false,
        PropertyNamingPolicy = null,
        IncludeFields = true,
        Encoder = enc,
        NumberHandling = JsonNumberHandling.AllowNamedFloatingPointLiterals,
    };

    static BRADATOJson()
    {
        foreach (var k in Converters)
        {
            DefaultSettings.Converters.Add(k);
            // Converters that are an InlineSerializer are registered only in the indented options.
            if (k is not InlineSerializer)
                DefaultSettingsNoIndent.Converters.Add(k);
        }
    }


    /// <summary>
    /// Uses fresh default options that only skip comments, so none of the converters, field
    /// inclusion or named float literals above apply.
    /// </summary>
    public static T DeserializeObjectWithoutConverters<T>(string v)
    {
        var e = new JsonSerializerOptions
        {
            ReadCommentHandling = JsonCommentHandling.Skip
        };
        var obj = JsonSerializer.Deserialize(v, typeof(T), e);
        return (T)obj;
    }

    public static T DeserializeObject<T>(string v)
    {
        var obj = DeserializeObject(v, typeof(T));
        return (T)obj;
    }

    
    public static object? DeserializeObject(string v, Type t)
    {
        var obj = JsonSerializer.Deserialize(v, t, DefaultSettings);
        return obj;
    }

    public static void PopulateObject(string s, object obj)
    {
        JsonPopulator.PopulateObject(s, obj.GetType(), obj, DefaultSettings);
    }

    public static string SerializeObject<T>(T obj)
    {
        // An UnreadableDataResource yields the text of its Error rather than JSON. Otherwise the
        // runtime type is used so derived members are written, and a null obj goes through
        // typeof(object) and is written as null.
        if (obj is UnreadableDataResource error) return error.Error.ToString();

        return JsonSerializer.Serialize(obj, obj?.GetType() ?? typeof(object), DefaultSettings);
    }

    /// <summary>
    /// obj must not be null, since its runtime type is read directly.
    /// </summary>
    public static string SerializeObjectOptimized<T>(T obj)
    {
        return JsonSerializer.Serialize(obj, obj.GetType(), DefaultSettingsNoIndent);
    }
}
