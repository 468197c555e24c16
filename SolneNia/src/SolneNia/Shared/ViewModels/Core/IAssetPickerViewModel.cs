using SolneNia.Shared;
using SolneNia.Util;
using SolneNia.ViewModels;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace SolneNia.Shared.ViewModels.Core
{
    /// <summary>
    /// The interface for an AssetPickerViewModel instance.
    /// </summary>
    public interface IAssetPickerViewModel : IDisposable, INotifyPropertyChanged
    {
        /// <summary>
        /// Gets or sets the value indicating how the user can select items in the list view.
        /// </summary>
        AssetPickerSelectionMode SelectionMode { get; set; }

        /// <summary>
        /// Gets the window instance associated with the picker instance.
        /// </summary>
        IWindow Window { get; }

        /// <summary>
        /// Gets or sets the current search text used to filter the items.
        /// </summary>
        string SearchText { get; set; }

        /// <summary>
        /// Gets or sets the filter for the currently selected content type.
        /// </summary>
        ICloneListFilter SelectedContentType { get; set; }

        /// <summary>
        /// Gets or sets the collection of all content type filters for this picker.
        /// </summary>
        IEnumerable<ICloneListFilter> ContentTypes { get; set; }

        /// <summary>
        /// Gets or sets the filter for the currently selected pack type.
        /// </summary>
        ICloneListFilter SelectedGamePack { get; set; }

        /// <summary>
        /// Gets or sets the collection of all pack type filters for this picker.
        /// </summary>
        IEnumerable<ICloneListFilter> GamePacks { get; set; }

        /// <summary>
        /// The collection of items to pick.
        /// </summary>
        ICatalogItem[] Items { get; }

        /// <summary>
        /// Gets or sets the currently selected items in the list. This is the prefered way for
        /// a client to receive the selected item objects.
        /// </summary>
        ObservableCollection<ICatalogItem> SelectedItems { get; set; }

        /// <summary>
        /// Gets or sets the currently selected item. No multi-selection support exists here.
        /// </summary>
        ICatalogItem SelectedItem { get; set; }

        /// <summary>
        /// Returns an observable collection of the items that are matching the filtering.
        /// </summary>
        ObservableCollection<ICatalogItem> FilteredItemsBinding { get; }

        /// <summary>
        /// Returns all filtered items as a enumerable instance.
        /// </summary>
        IEnumerable<ICatalogItem> FilteredItems { get; }

        /// <summary>
        /// Clears the current selection or sets it to empty instance if SelectionMode is Multiple.
        /// </summary>
        void ClearSelection();

        /// <summary>
        /// Refresh the current selection by applying the search filter again.
        /// </summary>
        void RefreshSelection();

        /// <summary>
        /// Applies the search filter to the item.
        /// </summary>
        bool SearchFilter(ICatalogItem item, string s);
    }
}
