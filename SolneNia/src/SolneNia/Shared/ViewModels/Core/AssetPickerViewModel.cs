/*
 * Keeps a filterable, selectable list of catalog items for a picker window. Items pass the
 * content-type, game-pack and search filters into FilteredItems, and each FilteredItems notice
 * queues a rebuild of FilteredItemsBinding on the window. Items added to SelectedItems go through
 * a handler that may widen the pick to a whole group or trim other picks, depending on
 * SelectionMode and Shift. The same collection feeds a 500 ms throttle that calls
 * OnThrottledChange for subclasses.
 */
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Reactive.Linq;
using SolneNia.ViewModels;

namespace SolneNia.Shared.ViewModels.Core;

public abstract class AssetPickerViewModel : ViewModelBase, IDisposable, IAssetPickerViewModel
{
    private ObservableCollection<ICatalogItem> filtered_items_binding;
    private IDisposable rx;
    private string search_text;
    private bool updatingSelection;
    private AssetPickerSelectionMode selection_mode;
    private ICloneListFilter selected_content_type;
    private IEnumerable<ICloneListFilter> content_types;
    private ICloneListFilter selected_game_pack;
    private IEnumerable<ICloneListFilter> game_packs;
    private ICatalogItem[] items;
    private ObservableCollection<ICatalogItem> selected_items;

    protected AssetPickerViewModel(IWindow window, ICatalogItem[] items)
    {
        Window = window;
        GamePacks = GamePackChoiceViewModel.GetPacks().ToArray();
        SelectedGamePack = GamePacks.FirstOrDefault();
        ContentTypes = ContentTypeFilter.All.ToArray<ICloneListFilter>();
        SelectedContentType = ContentTypes.First();
        // Set after both filters exist, because the Items setter raises a FilteredItems notice
        // whose queued rebuild reads them.
        Items = items;
        SelectedItems = [];
        SelectedItems.CollectionChanged += SelectedItemsOnCollectionChanged;

        // The throttle fires only after 500 ms with no change to SelectedItems, so the Clear then
        // Add in SelectedItem gives one OnThrottledChange. It runs on the synchronization context
        // that was current when the constructor ran.
        rx = Observable
            .FromEvent<NotifyCollectionChangedEventHandler, NotifyCollectionChangedEventArgs>(
                handler => (sender, e) => handler(e),
                handler => SelectedItems.CollectionChanged += handler,
                handler => SelectedItems.CollectionChanged -= handler)
            .Throttle(TimeSpan.FromMilliseconds(500))
            .ObserveOn(SynchronizationContext.Current)
            .Subscribe(_ => OnThrottledChange());
    }

    public AssetPickerSelectionMode SelectionMode
    {
        get => selection_mode;
        set
        {
            if (selection_mode == value) return;
            selection_mode = value;
            IsChanged = true;
            OnPropertyChanged(nameof(SelectionMode));
        }
    }

    public IWindow Window { get; }

    public string SearchText
    {
        get => search_text;
        set
        {
            // Ordinal, so a change in letter case alone still counts as a change and refilters,
            // even though the search itself ignores case.
            if (string.Equals(search_text, value, StringComparison.Ordinal)) return;
            search_text = value;
            IsChanged = true;
            OnPropertyChanged(nameof(SearchText));
            OnPropertyChanged(nameof(FilteredItems));
        }
    }

    public ICloneListFilter SelectedContentType
    {
        get => selected_content_type;
        set
        {
            if (Equals(selected_content_type, value)) return;
            selected_content_type = value;
            IsChanged = true;
            OnPropertyChanged(nameof(FilteredItems));
            OnPropertyChanged(nameof(SelectedContentType));
        }
    }

    public IEnumerable<ICloneListFilter> ContentTypes
    {
        get => content_types;
        set
        {
            if (Equals(content_types, value)) return;
            content_types = value;
            IsChanged = true;
            OnPropertyChanged(nameof(ContentTypes));
        }
    }

    public ICloneListFilter SelectedGamePack
    {
        get => selected_game_pack;
        set
        {
            if (Equals(selected_game_pack, value)) return;
            selected_game_pack = value;
            IsChanged = true;
            OnPropertyChanged(nameof(FilteredItems));
            OnPropertyChanged(nameof(SelectedGamePack));
        }
    }

    public IEnumerable<ICloneListFilter> GamePacks
    {
        get => game_packs;
        set
        {
            if (Equals(game_packs, value)) return;
            game_packs = value;
            IsChanged = true;
            OnPropertyChanged(nameof(GamePacks));
        }
    }

    public ICatalogItem[] Items
    {
        get => items;
        private set
        {
            if (Equals(items, value)) return;
            items = value;
            IsChanged = true;
            OnPropertyChanged(nameof(FilteredItems));
            OnPropertyChanged(nameof(Items));
        }
    }

    public ObservableCollection<ICatalogItem> SelectedItems
    {
        get => selected_items;
        set
        {
            if (Equals(selected_items, value)) return;
            selected_items = value;
            IsChanged = true;
            OnPropertyChanged(nameof(SelectedItem));
            OnPropertyChanged(nameof(SelectedItems));
        }
    }

    public virtual ICatalogItem SelectedItem
    {
        get => SelectedItems.FirstOrDefault();
        set
        {
            // The pick changes the contents of the one collection, to which the constructor hooked
            // the group expansion and the preview throttle.
            SelectedItems.Clear();
            if (value != null) SelectedItems.Add(value);
            OnPropertyChanged(nameof(SelectedItem));
        }
    }

    /// <summary>
    /// Created on first read and after that only cleared and refilled, so bindings keep the same
    /// instance.
    /// </summary>
    public ObservableCollection<ICatalogItem> FilteredItemsBinding =>
        filtered_items_binding ??= [];

    /// <summary>
    /// A lazy query that is evaluated again on each enumeration. With Items null it yields nothing.
    /// </summary>
    public virtual IEnumerable<ICatalogItem> FilteredItems =>
        Items?.Where(x =>
            SelectedContentType.Filter(x)
            && SelectedGamePack.Filter(x)
            && SearchFilter(x, SearchText))
        ?? Enumerable.Empty<ICatalogItem>();

    /// <summary>
    /// Case-insensitive substring match. A null or empty query matches every item, and an item with
    /// no SearchText matches only such a query; e.g. query "Wall" matches "Brick wall 2".
    /// </summary>
    public bool SearchFilter(ICatalogItem item, string s) =>
        string.IsNullOrEmpty(s) ||
        (!string.IsNullOrEmpty(item.SearchText) && item.SearchText.ToLower().Contains(s.ToLower()));

    /// <summary>
    /// Removes from SelectedItems only the items the current filters hide, and does this later on
    /// the window. The selection is copied to an array first, so removing items doesn't change the
    /// sequence being read.
    /// </summary>
    public void ClearSelection()
    {
        Window.BeginInvoke(() =>
        {
            var filtered = FilteredItems;
            foreach (var asset in SelectedItems.ToArray()
                         .Where(asset => !filtered.Contains(asset)))
            {
                SelectedItems.Remove(asset);
            }
        });
    }

    public void RefreshSelection()
    {
    }

    /// <summary>
    /// Setting Items to null raises a FilteredItems notice, so the queued rebuild leaves
    /// FilteredItemsBinding empty.
    /// </summary>
    public virtual void Dispose()
    {
        if (Items is not null)
        {
            Items = null;
        }

        if (SelectedItems is not null)
        {
            SelectedItems.CollectionChanged -= SelectedItemsOnCollectionChanged;
        }
    }

    /// <summary>
    /// Called after 500 ms with no selection change. It does nothing here.
    /// </summary>
    protected virtual void OnThrottledChange()
    {
    }

    protected virtual void SelectedItemsOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
        // Set while the queued batch below applies its own adds and removes, so those changes
        // don't expand the group again. In Multiple mode the list hands over its whole selection,
        // which is neither expanded nor narrowed to one group.
        if (updatingSelection || SelectionMode == AssetPickerSelectionMode.Multiple) return;

        // Only the first added item counts. Removals and resets carry no new items and stop here,
        // so the Clear in SelectedItem doesn't reach the logic below.
        var item_concerned = e.NewItems?[0] as ICatalogItem;

        if (item_concerned is null) return;

        // Grouped mode always expands. Single mode expands only with Shift held and a positive
        // PrototypeId.
        var multi_select = (item_concerned.PrototypeId > 0 &&
                           Window.Keyboard.IsShiftPressed &&
                           SelectionMode == AssetPickerSelectionMode.Single) ||
                          SelectionMode == AssetPickerSelectionMode.Grouped;

        // Example: in Single mode without Shift, adding is empty and removing holds every other
        // pick, so only the new item stays. With Shift on an item whose PrototypeId is 7, every
        // unselected item of its group is added and picks from other groups are dropped.
        var adding = Items.Where(item =>
            multi_select &&
            InGroup(item, item_concerned) &&
            !SelectedItems.Contains(item)).ToArray();

        var removing = SelectedItems.Where(item =>
            item != item_concerned && !InGroup(item, item_concerned)).ToArray();

        // Both lists are computed now but applied later, which is why each add checks Contains
        // again.
        Window.BeginInvoke(() =>
        {
            updatingSelection = true;

            foreach (var item in removing)
            {
                SelectedItems.Remove(item);
            }

            foreach (var item in adding)
            {
                if (!SelectedItems.Contains(item))
                {
                    SelectedItems.Add(item);
                }
            }

            updatingSelection = false;
        });
    }

    /// <summary>
    /// A zero PrototypeId never groups, not even an item with itself.
    /// </summary>
    public virtual bool InGroup(ICatalogItem a, ICatalogItem b) =>
        a.PrototypeId is not 0 &&
        a.PrototypeId == b.PrototypeId &&
        a.IsDebug == b.IsDebug &&
        a.PackID == b.PackID &&
        a.GetType() == b.GetType();

    public override void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
    {
        base.OnPropertyChanged(propertyName);

        // The query runs inside the queued action, so it reflects the filters when the window runs
        // it, and several notices queue several full rebuilds.
        if (propertyName == nameof(FilteredItems))
        {
            Window.BeginInvoke(() =>
            {
                FilteredItemsBinding.Clear();

                foreach (var item in FilteredItems)
                {
                    FilteredItemsBinding.Add(item);
                }
            });
        }
    }
}
