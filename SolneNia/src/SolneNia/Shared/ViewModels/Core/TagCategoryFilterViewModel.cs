/*
 * Filters catalog items by a tag category: an item matches when it has any of the category's
 * listed tags, while the None category matches every item.
 */
using SolneNia.Data.IO.Tags;
using SolneNia.Resources;
using SolneNia.ViewModels;
using SolneNia.ViewModels.Core;
using System.Collections.Generic;
using System.Linq;

namespace SolneNia.Shared.ViewModels.Core;

public class TagCategoryFilterViewModel : CloneListFilter<TagCategory>
{
    private List<TagFilterViewModel> tags = new List<TagFilterViewModel>();

    public TagCategoryFilterViewModel(TagCategory value, string name_key = null)
        : base(value, name_key)
    {
        // A None category given no name is labeled All.
        if (value == TagCategory.None && name_key == null)
        {
            NameKey = nameof(Strings.clone_filter_all);
        }
    }

    public List<TagFilterViewModel> Tags
    {
        get => tags;
        set
        {
            if (Equals(tags, value))
                return;

            tags = value;
            IsChanged = true;

            OnPropertyChanged(nameof(Tags));
        }
    }

    /// <summary>
    /// The None tag entry is skipped because its own Filter accepts every item; a category whose
    /// only tag is None therefore matches nothing.
    /// </summary>
    public override bool Filter(ICatalogItem item) =>
        Value switch
        {
            TagCategory.None => true,
            _ => Tags.Where(x => x.Value != TagValue.None).Any(x => x.Filter(item))
        };
}
