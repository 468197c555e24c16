namespace SolneNia.Data.IO.Tags;

public static class TagExtensions
{
    public static string TagSummary(this ITagList tagList, TagCategory category)
    {
        // Strips "<category>_" from the enum name, so CategoryName_Foo shows as Foo.
        return string.Join(", ", tagList.Tags.Where(x => x.Category == category).Select(x => x.Tag.ToString().Replace($"{category}_", "")));
    }

    /// <summary>
    /// True if any one of the given values is present.
    /// </summary>
    public static bool HasTag(this IList<Tag> tagList, params TagValue[] tag)
    {
        return tagList.Any(x => tag.Contains(x.TagValue));
    }


    /// <summary>
    /// Copies matches to an array first, so removal does not modify the list being enumerated.
    /// </summary>
    public static bool RemoveTags(this IList<Tag> tagList, params TagValue[] tag)
    {
        var tags = tagList.Where(x => tag.Contains(x.TagValue)).ToArray();
        if (tags.Any())
        {
            foreach (var tag2 in tags)
            {
                tagList.Remove(tag2);
            }

            return true;
        }

        return false;
    }

    /// <summary>
    /// Duplicate test needs both category and value to match; the same value in another category is
    /// still added.
    /// </summary>
    public static bool AddTag(this IList<Tag> tagList, TagCategory tagCategory, TagValue tag)
    {
        if (tagList.FirstOrDefault(x => x.Category == tagCategory && x.TagValue == tag) == null)
        {
            tagList.Add(new Tag
            {
                Category = tagCategory,
                TagValue = tag
            });

            return true;
        }

        return false;
    }
}
