/*
 * Filters catalog items by one tag value; TagValue.None matches every item and is labeled All when
 * no name is given.
 */
using SolneNia.Data.IO.Tags;
using SolneNia.Resources;
using SolneNia.ViewModels;
using SolneNia.ViewModels.Core;

namespace SolneNia.Shared.ViewModels.Core;

public class TagFilterViewModel : CloneListFilter<TagValue>
{
    public TagFilterViewModel(TagValue value, string name_key = null)
        : base(value, name_key)
    {
        if (value == TagValue.None && name_key == null)
        {
            NameKey = nameof(Strings.clone_filter_all);
        }
    }

    /// <summary>
    /// Any other value is checked against the item's own tags through HasTag.
    /// </summary>
    public override bool Filter(ICatalogItem item) =>
        Value switch
        {
            TagValue.None => true,
            _ => item.HasTag(Value)
        };
}
