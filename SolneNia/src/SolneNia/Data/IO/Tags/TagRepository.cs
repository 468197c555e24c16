using SolneNia.Logging;
using SolneNia.Shared;
using SolneNia.Util;

namespace SolneNia.Data.IO.Tags;

public class TagMetadata : IComparable<TagMetadata>
{
    public string Name { get; set; }
    public TagValue Value { get; set; }

    public int CompareTo(TagMetadata other)
    {
        return Name.CompareTo(other.Name);
    }
}

public class TagRepository
{
    /// <summary>
    /// Lookups are null until Init runs; GetName and GetValue throw before that.
    /// </summary>
    public static TagRepository Instance = new TagRepository();

    private Dictionary<TagValue, string> lookup;
    private Dictionary<string, TagValue> lookup2;
    private TagMetadata[] values;

    public TagMetadata[] Values()
    {
        return values;
    }

    public void Init(string studioCustomTagsPath)
    {
        FileUtil.CreateDirectory(studioCustomTagsPath);

        var l = Enum.GetValues(typeof(TagValue)).Cast<TagValue>().Select(x => new TagMetadata
        {
            Name = x.ToString(),
            Value = x
        }).ToList();

        // 读取自定义Tag
        LoadCustomTags(l, studioCustomTagsPath);

        l.Sort();
        
        // Where several names share one value, only the first after sorting by name is kept, so
        // lookup2 holds just those names; other aliases resolve to default in GetValue.
        lookup = l.GroupBy(x => x.Value).Select(x => x.First()).ToDictionary(x => x.Value, y => y.Name);

        lookup2 = new();
        foreach (var kv in lookup)
        {
            if (!lookup2.ContainsKey(kv.Value))
            {
                lookup2[kv.Value] = kv.Key;
            }
        }
        
        values = l.ToArray();
    }

    private void LoadCustomTags(List<TagMetadata> l, string studioCustomTagsPath)
    {
        // A file that fails to parse is logged and skipped and does not stop the other files
        // loading.
        foreach (var file in Directory.EnumerateFiles(studioCustomTagsPath, "*.json").ToArray())
        {
            try
            {
                using (var reader = File.OpenText(file))
                {
                    var dict = BRADATOJson.DeserializeObjectWithoutConverters<Dictionary<string, uint>>(reader.ReadToEnd());
                    if (dict != null)
                    {
                        foreach (var kvp in dict)
                        {
                            // Custom entries may repeat an enum value or name; duplicates stay in
                            // Values.
                            l.Add(new TagMetadata { Name = kvp.Key, Value = (TagValue)kvp.Value });
                        }
                    }
                }
            }
            catch (Exception e)
            {
                BRADATOLog.Instance.Log(e);
            }
        }
    }

    public string GetName(TagValue tv)
    {
        if (!lookup.TryGetValue(tv, out var s))
        {
            // Unknown values fall back to their decimal number.
            return ((uint)tv).ToString();
        }

        return s;
    }

    public TagValue GetValue(string s)
    {
        // An unknown name gives default(TagValue), not an error.
        lookup2.TryGetValue(s, out var tv);
        return tv;
    }
}
