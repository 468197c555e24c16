/*
 * Deserializes a string-to-string dictionary from an embedded JSON resource the first time Map is
 * read, then returns that same cached instance on every later read.
 */
using System.Collections.Generic;
using SolneNia.Shared;

namespace SolneNia.TuningEditor.Models.Document.Elements;

/// <summary>
/// Lazily loaded map of schema hashes
/// </summary>
public static class SchemaHashMap
{
    private static Dictionary<string, string> map;

    public static Dictionary<string, string> Map
    {
        get
        {
            if (map == null)
            {
                map = BRADATOJson.DeserializeObject<Dictionary<string, string>>(Res.GetString("SolneNia.Resources.Tuning.SchemaHashMap.json"));
            }
            return map;
        }
    }
}
