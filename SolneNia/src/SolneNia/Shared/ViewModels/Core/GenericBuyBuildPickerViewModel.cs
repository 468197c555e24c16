/*
 * Asset picker for buy/build catalog items that adds a debug toggle on top of the base filtering.
 */
using SolneNia.Shared.ViewModels.Core;
using SolneNia.ViewModels;
using SolneNia.ViewModels.CAS;

namespace SolneNia.Shared.ViewModels.Core;

public class GenericBuyBuildPickerViewModel(IWindow window, ICatalogItem[] items) : AssetPickerViewModel(window, items)
{
    bool show_debug;
    public bool ShowDebug
    {
        get => show_debug;
        set
        {
            if (show_debug == value)
                return;
            show_debug = value;
            IsChanged = true;
            // FilteredItems depends on this flag, so bound lists are told to re-query it.
            OnPropertyChanged(nameof(FilteredItems));
            OnPropertyChanged();
        }
    }

    public virtual bool AlwaysDebug => false;

    /// <summary>
    /// An item passes only when its debug flag equals ShowDebug, unless AlwaysDebug is overridden
    /// to true.
    /// </summary>
    public override IEnumerable<ICatalogItem> FilteredItems => base.FilteredItems.Where(x => x.IsDebug == ShowDebug || AlwaysDebug);
}
