/*
 * Shows a live CAS preview of the current pick. When the selection settles after the base
 * throttle, copies of the selected parts' CAS resources go into a new in-memory package. They take
 * the basis part's LODs when a basis exists, and the package is loaded into a standalone preview
 * with its mesh. The preview and a warehouse view of that package then replace the previous ones
 * on the window, and the setters dispose the old ones. The file also defines a filter that matches
 * catalog items by runtime class.
 */
using SolneNia.ViewModels;
using SolneNia.Data.IO.CAS;
using SolneNia.Data.IO.Package;
using SolneNia.ViewModels;
using SolneNia.ViewModels.CAS;
using SolneNia.ViewModels.Generic;
using SolneNia.ViewModels.Warehouse;

namespace SolneNia.Shared.ViewModels.Core;

public class CASPickerPreviewViewModel : CASPickerViewModel, IAssetPreviewViewModel
{
    private readonly CASPartResource basis;
    private CatalogSims4CustomContent preview;
    private WarehousePackageViewModel warehouse;

    public CASPickerPreviewViewModel(IWindow window, ICatalogItem[] items, CASPartResource basis = null) :
        base(window, items)
    {
        this.basis = basis;

        // A basis part presets gender, age and body type to the first option that matches it. A
        // filter with no match is set to null.
        if (this.basis is not null)
        {
            SelectedGender = Genders.OfType<AgeGenderFilterViewModel>()
                .FirstOrDefault(x => x.FilterAgeGender(basis));
            SelectedAge = Ages.OfType<AgeGenderFilterViewModel>()
                .FirstOrDefault(x => x.FilterAgeGender(basis));

            SelectedBodyType = BodyTypes
                .OfType<BodyTypeFilter>()
                .FirstOrDefault(x => x.Value == basis.BodyType);
        }
    }

    public CatalogSims4CustomContent Preview
    {
        get => preview;
        set
        {
            if (preview == value) return;
            preview?.Dispose();
            preview = value;
            IsChanged = true;
            // Also raised under the explicit interface member's name, so bindings through
            // IAssetPreviewViewModel refresh.
            OnPropertyChanged("SolneNia.Shared.ViewModels.Core.IAssetPreviewViewModel.Preview");
            OnPropertyChanged(nameof(Preview));
        }
    }

    public WarehousePackageViewModel Warehouse
    {
        get => warehouse;
        set
        {
            if (warehouse == value) return;
            warehouse?.Dispose();
            warehouse = value;
            IsChanged = true;
            OnPropertyChanged(nameof(Warehouse));
        }
    }

    IStudioView IAssetPreviewViewModel.Preview => Preview;

    public override void Dispose()
    {
        // Goes through the setter, which disposes the current preview.
        Preview = null;
    }

    protected override void OnThrottledChange()
    {
        base.OnThrottledChange();

        if (SelectedItem is null) return;

        var pak = new DBPFPackage();
        // Each selected item's part is looked up in the global files by its instance, and a copy
        // is taken before its LODs are overwritten.
        var cas = SelectedItems
            .Select(x => AppModel.Instance.GlobalFiles.Find(CASPartResource.Type, x.Instance)?.Data<CASPartResource>().Copy())
            .ToList();

        if (basis is not null)
        {
            // overwrite the LOD values, so the item matches the currently loaded model.
            cas.ForEach(x => x.Lods = basis.Lods);
        }

        foreach (var resource in cas)
        {
            if (basis is not null)
            {
                resource.Lods = basis.Lods;
            }

            pak.Add(resource, DBPFCompressionType.Zlib);
        }

        // Receives the first selected item's PrototypeId, or 0 when there is none.
        var preview = new CASStandalone(Window, AppModel.Instance.GlobalFiles, pak,
            SelectedItem?.PrototypeId ?? 0);
        preview.IncludeMesh();

        foreach (var swatch in preview.Swatches)
        {
            foreach (var texture in swatch.Textures.Where(x => x.Image.Key.Instance != 0))
            {
                texture.MakeLocal(false);
            }
        }

        // The swaps are queued on the window, and each setter disposes the object it replaces.
        Window.BeginInvoke(() =>
        {
            Preview = preview;
            Warehouse = new WarehousePackageViewModel(Window, pak);
        });
    }
}

public class CatalogItemClassFilter : CloneListFilter<Type>
{
    public CatalogItemClassFilter(Type value, string name_key = null) : base(value, name_key)
    {
    }

    public string SettingsSafeName
    {
        get
        {
            // Example: BuyBuildModelPrototype`1 over FenceResource gives
            // "BuyBuildModelPrototype<FenceResource>", and a non-generic type gives just its name.
            var type = Value.Name.Split('`').FirstOrDefault();
            if (Value.GenericTypeArguments.Any())
                type += $"<{string.Join(",", Value.GenericTypeArguments.Select(x => x.Name))}>";
            return type;
        }
    }

    /// <summary>
    /// Matches the class itself and any type derived from it or implementing it.
    /// </summary>
    public override bool Filter(ICatalogItem item) => Value.IsAssignableFrom(item.GetType());
}
