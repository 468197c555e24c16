/*
 * Narrows the base picker's filtered items by three selections: a buy category, a tag within that
 * category, and a mesh group count. The constructor builds the category list from a tags manager
 * and the mesh group choices from the items, then selects the first entry of each. Setting
 * SelectedBuyCategory raises a notification that the OnPropertyChanged override catches to replace
 * SubBuyCategories with that category's tags and select its first one, so the tag list follows the
 * category. Each selection setter raises FilteredItems, so bound views re-query the list.
 */
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.Tags;
using SolneNia.Resources;
using SolneNia.ViewModels;
using SolneNia.ViewModels.BuildBuy.Tags;
using SolneNia.ViewModels.Core;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace SolneNia.Shared.ViewModels.Core;

public class ObjectBuyBuildPickerViewModel : GenericBuyBuildPickerViewModel, IPickerMeshGroupCounts
{
    private TagCategoryFilterViewModel selectedBuyCategory;
    private TagFilterViewModel subSelectedBuyCategory;
    private ICloneListFilter selectedMeshGroupCount;
    private IList<TagCategoryFilterViewModel> buyCategories = new List<TagCategoryFilterViewModel>();
    private IList<TagFilterViewModel> subBuyCategories = new List<TagFilterViewModel>();

    public ObjectBuyBuildPickerViewModel(IWindow window, ICatalogItem[] items)
        : base(window, items)
    {
        // manager.Categories is the only member read afterwards, so the Add calls below decide
        // which categories the picker offers.
        var manager = new BuyBuildTagsManager(null, ObjectCatalogResource.Type, null, typeof(ObjectCatalogResource));

        manager.AddBuyCatComfort();
        manager.AddBuyCatSurfaces();
        manager.AddBuyCatStorage();
        manager.AddBuyCatEntertainment();
        manager.AddBuyCatElectronics();
        manager.AddBuyCatPlumbing();
        manager.AddBuyCatAppliances();
        manager.AddBuyCatLights();
        manager.AddBuyCatDeco();
        manager.AddBuyCatBuild();
        manager.AddBuyCatVenue();
        manager.AddCollections();
        manager.AddBuyCatCommunitySpace();
        manager.AddOTGObjects();
        manager.AddBuyCatRoom();
        manager.AddLotReq();
        manager.AddWaterBuild();
        manager.AddWaterBuy();

        // An All entry with TagCategory.None goes first, followed by the manager's categories
        // sorted by localized name. Each category gets its own All tag (TagValue.None) ahead of
        // its sorted tags, and Union drops duplicates by the types' equality.
        BuyCategories = new TagCategoryFilterViewModel[] { new TagCategoryFilterViewModel(TagCategory.None, nameof(Strings.clone_filter_all)) }
            .Union(from x in manager.Categories orderby x.LocalizedName select new TagCategoryFilterViewModel(x.Category, x.LocalizedName)
            {
                Tags = new TagFilterViewModel[] { new TagFilterViewModel(TagValue.None, nameof(Strings.clone_filter_all)) }
                .Union(from y in x.Tags orderby y.LocalizedName select new TagFilterViewModel(y.Value, y.LocalizedName))
                .ToList()
            })
            .ToList();
        // The All entry has no Tags assigned, so the override loads an empty SubBuyCategories and
        // SubSelectedBuyCategory becomes null, leaving tag filtering off.
        SelectedBuyCategory = BuyCategories.First();

        // Choices are the distinct positive MeshGroups values in ascending order, after an All
        // entry with -1; items with counts 3, 1, 3 and 0 give All, 1, 3.
        MeshGroupCounts = new ICloneListFilter[] { new MeshGroupFilterViewModel(-1, Strings.clone_filter_all) }
            .Union(from x in items.Select(x => x.MeshGroups).Distinct().Where(x => x > 0).OrderBy(x => x) select new MeshGroupFilterViewModel(x))
            .ToList();
        // The list always holds at least the All entry, so this never yields null.
        SelectedMeshGroupCount = MeshGroupCounts.FirstOrDefault();
    }

    /// <summary>
    /// Gets or sets the currently selected buy category.
    /// </summary>
    public TagCategoryFilterViewModel SelectedBuyCategory
    {
        get => selectedBuyCategory;
        set
        {
            // Assigning the current selection returns early, so no notifications fire and
            // IsChanged is left untouched.
            if (Equals(selectedBuyCategory, value))
                return;

            selectedBuyCategory = value;
            IsChanged = true;

            // AlwaysDebug depends on the category and is raised too; the SelectedBuyCategory
            // notification is what the override below hooks to reload the tag list.
            OnPropertyChanged(nameof(AlwaysDebug));
            OnPropertyChanged(nameof(FilteredItems));
            OnPropertyChanged(nameof(SelectedBuyCategory));
        }
    }

    /// <summary>
    /// Gets or sets the optional buy categories associated with this mesh.
    /// </summary>
    public IList<TagCategoryFilterViewModel> BuyCategories
    {
        get => buyCategories;
        set
        {
            if (Equals(buyCategories, value))
                return;

            buyCategories = value;
            IsChanged = true;

            OnPropertyChanged(nameof(BuyCategories));
        }
    }

    /// <summary>
    /// Gets or sets the optional sub buy categories associated with this mesh.
    /// </summary>
    public IList<TagFilterViewModel> SubBuyCategories
    {
        get => subBuyCategories;
        set
        {
            if (Equals(subBuyCategories, value))
                return;

            subBuyCategories = value;
            IsChanged = true;

            OnPropertyChanged(nameof(HasSubBuyCategories));
            OnPropertyChanged(nameof(SubBuyCategories));
        }
    }

    /// <summary>
    /// Gets or sets the currently selected sub buy category.
    /// </summary>
    public TagFilterViewModel SubSelectedBuyCategory
    {
        get => subSelectedBuyCategory;
        set
        {
            if (Equals(subSelectedBuyCategory, value))
                return;

            subSelectedBuyCategory = value;
            IsChanged = true;

            OnPropertyChanged(nameof(FilteredItems));
            OnPropertyChanged(nameof(SubSelectedBuyCategory));
        }
    }

    /// <summary>
    /// Gets a value indicating whether the optional sub buy categories associated with this mesh have values.
    /// </summary>
    public bool HasSubBuyCategories => SubBuyCategories.Any();

    /// <summary>
    /// The Special category turns debug on whatever the base reports.
    /// </summary>
    public override bool AlwaysDebug => SelectedBuyCategory?.Value == TagCategory.Special || base.AlwaysDebug;

    public IEnumerable<ICloneListFilter> MeshGroupCounts { get; }

    public ICloneListFilter SelectedMeshGroupCount
    {
        get => selectedMeshGroupCount;
        set
        {
            if (Equals(selectedMeshGroupCount, value))
                return;

            selectedMeshGroupCount = value;
            IsChanged = true;

            OnPropertyChanged(nameof(FilteredItems));
            OnPropertyChanged(nameof(SelectedMeshGroupCount));
        }
    }

    /// <summary>
    /// An item passes only when the category filter returns true, the tag filter accepts it or is
    /// null, and the mesh group filter accepts it; a null SelectedBuyCategory excludes every item.
    /// </summary>
    public override IEnumerable<ICatalogItem> FilteredItems =>
        base.FilteredItems.Where(x => SelectedBuyCategory?.Filter(x) == true && (SubSelectedBuyCategory is null || SubSelectedBuyCategory.Filter(x)) && SelectedMeshGroupCount.Filter(x));

    /// <summary>
    /// After the base handling, a non-null category swaps in its tags and selects the first, which
    /// for categories built in the constructor is their All entry. Clearing the category to null
    /// leaves the previous tag list and tag in place.
    /// </summary>
    public override void OnPropertyChanged(string propertyName)
    {
        base.OnPropertyChanged(propertyName);

        if (propertyName == nameof(SelectedBuyCategory))
        {
            if (SelectedBuyCategory is not null)
            {
                SubBuyCategories = SelectedBuyCategory.Tags;
                SubSelectedBuyCategory = SubBuyCategories.FirstOrDefault();
            }
        }
    }
}
