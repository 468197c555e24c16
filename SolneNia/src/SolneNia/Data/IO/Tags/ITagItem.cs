/*
 * Pairs one tag value with the category it belongs to.
 */
namespace SolneNia.Data.IO.Tags
{
  public interface ITagItem
  {
    TagValue Tag { get; }

    TagCategory Category { get; }
  }
}
