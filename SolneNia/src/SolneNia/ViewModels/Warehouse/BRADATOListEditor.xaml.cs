/*
 * Opens a list editor window over a view model chosen by item type, and hands that view model a
 * reference back to the window. When the window is activated, it filters the item list by the text
 * in the filter box. Selection changes are copied onto ISelectableItem flags, and Final returns
 * the view model's resulting list.
 */
using System.Collections;
using System.Windows.Controls;
using System.Windows.Data;
using MahApps.Metro.Controls;
using SolneNia.Core;
using SolneNia.Data.IO.Animation;
using SolneNia.Data.IO.BuyBuild.Geometry;
using SolneNia.UI.Core;

namespace SolneNia.ViewModels.Warehouse;

public partial class BRADATOListEditor : BRADATOWindow {
    public BRADATOListEditor(WarehouseResourceListEditorViewModel vm) {
        InitializeComponent();
        DataContext = vm;
        vm.Window = this;
    }

    /// <summary>
    /// The property grid's list editor: edits list, whose new items are of newItemTypes, on the
    /// object parent; bone and mesh lists get their own editors.
    /// </summary>
    public BRADATOListEditor(IList list, Type itemType, Type[] newItemTypes, object parent)
        : this(CreateViewModel(list, itemType, newItemTypes, parent)) {
    }

    private static WarehouseResourceListEditorViewModel CreateViewModel(IList list, Type itemType, Type[] newItemTypes, object parent) {
        // Both the declared item type and the list's runtime type must match; a Bone item type
        // over a list that is not IList<Bone> falls through to the generic view model.
        if (itemType == typeof(Bone) && list is IList<Bone> bones)
            return new WarehouseBoneListEditorViewModel(bones, newItemTypes, parent, list.GetType());
        if (itemType == typeof(ModelMesh) && list is IList<ModelMesh> meshes)
            return new WarehouseMeshListEditorViewModel(meshes, newItemTypes, parent, list.GetType());
        // A null list reaches here and passes a null list type.
        return new WarehouseResourceListEditorViewModel(list, newItemTypes, parent, list?.GetType());
    }

    protected override void OnActivated(EventArgs e) {
        base.OnActivated(e);
        // This runs on every activation, and assigning Filter also refreshes the view.
        ItemCollectionView.Filter = ItemFilterFunction;
    }

    public IList Final => ViewModel.Final;

    private void Selector_OnSelectionChanged(object sender, SelectionChangedEventArgs e) {
        // Items that do not implement ISelectableItem are ignored in both directions.
        e.AddedItems.OfType<ISelectableItem>().ToList().ForEach(x => x.IsSelected = true);
        e.RemovedItems.OfType<ISelectableItem>().ToList().ForEach(x => x.IsSelected = false);
    }

    public WarehouseResourceListEditorViewModel ViewModel => DataContext as WarehouseResourceListEditorViewModel;

    public ListCollectionView ItemCollectionView => (ListCollectionView)CollectionViewSource.GetDefaultView(ItemList.ItemsSource);

    private void ItemFilter_OnTextChanged(object sender, TextChangedEventArgs e) {
        ItemCollectionView.Refresh();
    }

    private bool ItemFilterFunction(object item) {
        // A blank filter shows every item; otherwise the filter matches a case-insensitive
        // substring of ToString, so "arm" matches "LeftArm", and a null ToString hides the item.
        return string.IsNullOrWhiteSpace(ItemFilterTextBox.Text) || (item.ToString()?.Contains(ItemFilterTextBox.Text, StringComparison.OrdinalIgnoreCase) ?? false);
    }
}
