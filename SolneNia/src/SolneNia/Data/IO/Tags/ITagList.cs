/*
 * Holds tag items; AddTag's category is optional, and HasTag and RemoveTags accept several tags.
 */
namespace SolneNia.Data.IO.Tags
{
  using System.Collections.Generic;

  public interface ITagList
  {
    IEnumerable<ITagItem> Tags { get; }

    bool AddTag(TagValue tag, TagCategory? category = null);

    bool HasTag(params TagValue[] tag);

    bool RemoveTags(params TagValue[] tag);
  }
}
