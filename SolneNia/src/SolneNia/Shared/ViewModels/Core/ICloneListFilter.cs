/*
 * A named filter with an icon that decides, for each catalog item, whether it passes.
 */
using SolneNia.ViewModels;

namespace SolneNia.Shared.ViewModels.Core
{
    public interface ICloneListFilter
    {
        string DisplayName { get; }
        string NameKey { get; }
        IBitmap Icon { get; }

        bool Filter(ICatalogItem item);
    }
}
