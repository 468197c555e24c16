/*
 * Narrows the buy/build picker to one build item class chosen from a fixed list of type filters.
 * The chosen class is restored from and saved to the UI settings through its SettingsSafeName. It
 * also sets SelectionMode: walls, floors and roof patterns allow Multiple selection, and every
 * other class is Single. FilteredItems adds the class filter to the base filters.
 */
using SolneNia.ViewModels;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.ViewModels.BuildBuy;
using SolneNia.Shared.ViewModels.BuildBuy.Columns;
using SolneNia.ViewModels;

namespace SolneNia.Shared.ViewModels.Core;

public class BuildAssetPickerViewModel : GenericBuyBuildPickerViewModel
{
    private IEnumerable<ICloneListFilter> item_types;
    private ICloneListFilter selected_item_type;

    public BuildAssetPickerViewModel(IWindow window, ICatalogItem[] items) :
        base(window, items)
    {
        // Sorted by display name, so FirstOrDefault below returns the entry that comes first
        // alphabetically.
        ItemTypes = new ICloneListFilter[]
        {
            new CatalogItemClassFilter(typeof(WallPrototype), "main_create_build_wall"),
            new CatalogItemClassFilter(typeof(FloorPrototype), "main_create_build_floor"),
            new CatalogItemClassFilter(typeof(RoofPatternPrototype), "main_create_build_roof"),
            new CatalogItemClassFilter(
                typeof(BuyBuildModelPrototype<FoundationResource>), "main_create_build_foundation"),
            new CatalogItemClassFilter(typeof(TerrainPaintPrototype), "main_create_build_terrain"),
            new CatalogItemClassFilter(typeof(BuyBuildModelPrototype<PlatformResource>), "main_create_build_platform"),
            new CatalogItemClassFilter(typeof(BuyBuildModelPrototype<FenceResource>), "main_create_build_fence"),
            new CatalogItemClassFilter(typeof(BuyBuildModelPrototype<LadderResource>), "main_create_build_ladder"),
            new CatalogItemClassFilter(typeof(BuyBuildModelPrototype<StairsResource>), "main_create_build_stairs"),
            new CatalogItemClassFilter(typeof(BuyBuildModelPrototype<RailingResource>), "main_create_build_railing"),
            new CatalogItemClassFilter(typeof(BuyBuildModelPrototype<SpandrelResource>), "main_create_build_spandrel"),
            new CatalogItemClassFilter(typeof(BuyBuildModelPrototype<FriezeResource>), "main_create_build_frieze"),
            new CatalogItemClassFilter(typeof(ColumnPrototype), "main_create_build_column"),
            new CatalogItemClassFilter(typeof(BuyBuildModelPrototype<PoolTrimResource>), "main_create_build_pool_trim"),
            new CatalogItemClassFilter(typeof(BuyBuildModelPrototype<FountainTrimResource>),
                "main_create_build_fountain_trim"),
            new CatalogItemClassFilter(typeof(BuyBuildModelPrototype<RoofTrimResource>), "main_create_build_roof_trims"),
            new CatalogItemClassFilter(typeof(BuyBuildModelPrototype<DecoTrimResource>), "main_create_build_deco_trims"),
            new CatalogItemClassFilter(typeof(BuyBuildModelPrototype<FloorTrimResource>),
                "main_create_build_exterior_trims"),
            new CatalogItemClassFilter(typeof(BuyBuildModelPrototype<WallTrimResource>),
                "main_create_build_half_wall_trims")
        }.OrderBy(x => x.DisplayName).ToArray();

        var sel = AppModel.Instance.Settings.UIState.LastSelectedBuildType;

        // With no saved type the predicate holds for every filter, so the first sorted entry is
        // chosen. A saved name that matches none goes to the else branch, which also takes the
        // first entry.
        if (ItemTypes.OfType<CatalogItemClassFilter>()
                .FirstOrDefault(x => string.IsNullOrWhiteSpace(sel) || x.SettingsSafeName == sel) is
            { } catalog_item_type)
        {
            // Assigning runs the SelectedItemType handling in OnPropertyChanged, which also sets
            // SelectionMode for the restored class.
            SelectedItemType = catalog_item_type;
        }
        else
        {
            SelectedItemType = ItemTypes.FirstOrDefault();
        }
    }

    public IEnumerable<ICloneListFilter> ItemTypes
    {
        get => item_types;
        set
        {
            if (Equals(item_types, value)) return;
            item_types = value;
            IsChanged = true;
            OnPropertyChanged(nameof(ItemTypes));
        }
    }

    public ICloneListFilter SelectedItemType
    {
        get => selected_item_type;
        set
        {
            if (Equals(selected_item_type, value)) return;
            selected_item_type = value;
            IsChanged = true;
            OnPropertyChanged(nameof(FilteredItems));
            OnPropertyChanged(nameof(SelectedItemType));
        }
    }

    /// <summary>
    /// An item must pass the base content-type, game-pack and search filters and also the selected
    /// class.
    /// </summary>
    public override IEnumerable<ICatalogItem> FilteredItems =>
        base.FilteredItems.Where(x => SelectedItemType.Filter(x));

    public override void OnPropertyChanged(string propertyName)
    {
        // Handled before the base call, so SelectionMode is already updated when listeners hear of
        // the new SelectedItemType.
        if (propertyName == nameof(SelectedItemType))
        {
            var catalog_item = (CatalogItemClassFilter)SelectedItemType;
            if (catalog_item is null) return;
            var settings = AppModel.Instance.Settings;
            var ui_state = settings.UIState;
            // Settings are written and saved only when the stored name differs, so restoring the
            // saved type at construction doesn't save again.
            if (ui_state.LastSelectedBuildType != catalog_item.SettingsSafeName)
            {
                ui_state.LastSelectedBuildType = catalog_item.SettingsSafeName;
                settings.Save();
            }

            var item_type = ((CatalogItemClassFilter)SelectedItemType).Value;
            // For generic filters the first type argument decides. For example,
            // BuyBuildModelPrototype<FenceResource> switches on FenceResource and ends up Single.
            if (item_type.IsGenericType) item_type = item_type.GetGenericArguments().FirstOrDefault();

            switch (item_type.Name)
            {
                case nameof(WallPrototype):
                case nameof(FloorPrototype):
                case nameof(RoofPatternPrototype):
                    SelectionMode = AssetPickerSelectionMode.Multiple;
                    break;
                default:
                    SelectionMode = AssetPickerSelectionMode.Single;
                    break;
            }
        }

        base.OnPropertyChanged(propertyName);
    }
}
