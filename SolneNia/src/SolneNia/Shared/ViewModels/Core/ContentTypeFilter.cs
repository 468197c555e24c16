/*
 * Filters catalog items by whether they are custom content or game content, one filter object per
 * choice, and supplies the fixed set of three choices offered in a picker's content-type list.
 */
using SolneNia.Resources;
using SolneNia.Shared.ViewModels.Core;
using SolneNia.ViewModels;
using SolneNia.ViewModels.Core;
using System;
using System.Linq;

namespace SolneNia.Shared.ViewModels.Core;

public class ContentTypeFilter : CloneListFilter<ContentType>
{
    public ContentTypeFilter(ContentType value, string name_key = null)
        : base(value, name_key)
    {

    }

    /// <summary>
    /// Each read builds fresh instances, so two reads never return the same filter objects and
    /// reference comparison between them fails.
    /// </summary>
    public static ICloneListFilter[] All =>
        new[]
        {
            new ContentTypeFilter(ContentType.All, nameof(Strings.clone_filter_all)),
            new ContentTypeFilter(ContentType.Game, nameof(Strings.clone_filter_content_game)),
            new ContentTypeFilter(ContentType.Custom, nameof(Strings.clone_filter_content_custom))
        };

    public override bool Filter(ICatalogItem item)
    {
        switch (Value)
        {
            case ContentType.All:
                return true;
            case ContentType.Custom:
                return item.IsCC;
            case ContentType.Game:
                return !item.IsCC;
            default:
                // Any other enum value throws, so adding a ContentType member needs a new case
                // here.
                throw new NotSupportedException();
        }
    }
}
