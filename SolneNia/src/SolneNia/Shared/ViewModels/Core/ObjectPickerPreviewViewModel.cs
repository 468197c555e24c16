/*
 * Adds a live preview to the object picker. When the throttled change fires, the selected object
 * is cloned into a new package, wrapped in an editable custom-content view model and a package
 * view model, and both replace the previous ones. Each replacement disposes the object it
 * replaces, so Dispose only has to clear both properties.
 */
using SolneNia.Core;
using SolneNia.Data.IO.Package;
using SolneNia.ViewModels;
using SolneNia.ViewModels.Core;
using SolneNia.ViewModels.Generic;
using SolneNia.ViewModels.Warehouse;
using System;

namespace SolneNia.Shared.ViewModels.Core;

public class ObjectPickerPreviewViewModel : ObjectBuyBuildPickerViewModel, IAssetPreviewViewModel
{
    private CatalogSims4CustomContent preview;
    private WarehousePackageViewModel warehouse;

    public ObjectPickerPreviewViewModel(IWindow window, ICatalogItem[] items)
        : base(window, items)
    {
    }

    /// <summary>
    /// Gets or sets the preview the view will rendered with.
    /// </summary>
    public CatalogSims4CustomContent Preview
    {
        get => preview;
        set
        {
            // Comparing references stops the setter from disposing the very value it is about to
            // keep.
            if (ReferenceEquals(preview, value))
                return;

            preview?.Dispose();
            preview = value;
            IsChanged = true;

            // The explicit interface property is raised under its full name so bindings through
            // IAssetPreviewViewModel refresh as well.
            OnPropertyChanged("SolneNia.Shared.ViewModels.Core.IAssetPreviewViewModel.Preview");
            OnPropertyChanged(nameof(Preview));
        }
    }

    IStudioView IAssetPreviewViewModel.Preview => Preview;

    /// <summary>
    /// Gets or sets the warehouse viewmodel.
    /// </summary>
    public WarehousePackageViewModel Warehouse
    {
        get => warehouse;
        set
        {
            if (ReferenceEquals(warehouse, value))
                return;

            warehouse?.Dispose();
            warehouse = value;
            IsChanged = true;

            OnPropertyChanged(nameof(Warehouse));
        }
    }
    #region IDisposable
    public override void Dispose()
    {
        Preview = null;
        Warehouse = null;
    }
    #endregion

    protected override void OnThrottledChange()
    {
        var item = SelectedItem;

        // With nothing selected the preview is disposed and cleared, while Warehouse keeps its
        // last package.
        if (item is null)
        {
            Preview = null;
            return;
        }

        ObjectCustomContentViewModel clonedItem = null;
        DBPFPackage clonedItemDbpf = new DBPFPackage();
        CloneObjectOptions overrideOptions = AppModel.Instance.HomeWindow.ViewModel.Objects.MeshOverrideOptions;
        // The clone is written into clonedItemDbpf using the home window's mesh override options;
        // its output flag is ignored.
        OBJItem.CloneObj(clonedItemDbpf, "",
            overrideOptions, AppModel.Instance.GlobalStringTable,
            AppModel.Instance.GlobalFiles, AppModel.Instance.GameFileTable, SelectedItem.Instance, "", out bool _);

        clonedItem = new ObjectCustomContentViewModel(Window, AppModel.Instance.GlobalFiles, clonedItemDbpf, item.PrototypeId);

        // The old preview reference is kept so its rig-editing state can be carried over to the
        // new preview, even though the setter below disposes it.
        var existing = Preview as ObjectCustomContentViewModel;

        Preview = clonedItem;
        Warehouse = new WarehousePackageViewModel(Window, clonedItemDbpf);

        if (existing is not null && existing.IsEditingRigs)
        {
            clonedItem.IsEditingRigs = true;
        }
    }
}
