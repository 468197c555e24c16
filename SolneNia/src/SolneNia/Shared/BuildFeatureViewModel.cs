/*
 * Gathers every build-mode catalog category (walls, terrain paints, floors, roof patterns, trims,
 * stairs, columns and the rest) into one prototype list and clones the chosen prototypes into a
 * package. SelectedType holds the clone mode. Its three bool views drive radio buttons, and a
 * change to it also re-notifies SelectionMode, because the picker switches to grouped selection
 * for overrides. Clone decides which prototypes to copy, and then each BuyBuildPrototypeBase
 * writes itself into the package with the mode passed on.
 */
using System.Collections.Generic;
using System.Linq;
using SolneNia.Data.FileDb;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.Package;
using SolneNia.Shared.ViewModels.BuildBuy.Columns;
using SolneNia.Shared.ViewModels.Core;
using SolneNia.ViewModels;
using SolneNia.ViewModels.Animation;
using SolneNia.ViewModels.BuildBuy;
using SolneNia.ViewModels.Core;

namespace SolneNia.Shared;

public class BuildFeatureViewModel : FeatureViewModel
{
    /// <summary>
    /// Delegates to the other constructor, using the main window view model as the creator name
    /// provider.
    /// </summary>
    public BuildFeatureViewModel (MainWindowViewModel mwvm)
        : this (mwvm.Window, mwvm)
    {
    }

    public BuildFeatureViewModel (IWindow window, ICreatorNameProvider creator_name_provider)
        : base (window, creator_name_provider)
    {
    }

    CloneRenumberOption selected_type;
    public CloneRenumberOption SelectedType
    {
        get => selected_type;
        // Notifies all three bool views and SelectionMode, since each of them is computed from
        // this value. Nothing happens when the value is unchanged.
        set
        {
            if (selected_type == value)
                return;
            selected_type = value;
            IsChanged = true;
            this.OnPropertyChanged (nameof (StandaloneSelected));
            this.OnPropertyChanged (nameof (SharedPrototypeSelected));
            this.OnPropertyChanged (nameof (OverrideSelected));
            this.OnPropertyChanged (nameof (SelectionMode));
            this.OnPropertyChanged ();
        }
    }

    public bool StandaloneSelected
    {
        get => SelectedType == CloneRenumberOption.Standalone;
        set
        {
            // Assigning false does not change SelectedType; only true selects Standalone. The
            // other two bool setters follow the same rule.
            if (StandaloneSelected == value)
                return;
            if (value)
                SelectedType = CloneRenumberOption.Standalone;
            IsChanged = true;
            this.OnPropertyChanged ();
        }
    }

    public bool SharedPrototypeSelected
    {
        get => SelectedType == CloneRenumberOption.SharedPrototype;
        set
        {
            if (SharedPrototypeSelected == value)
                return;
            if (value)
                SelectedType = CloneRenumberOption.SharedPrototype;
            IsChanged = true;
            this.OnPropertyChanged ();
        }
    }

    public bool OverrideSelected
    {
        get => SelectedType == CloneRenumberOption.Override;
        set
        {
            if (OverrideSelected == value)
                return;
            if (value)
                SelectedType = CloneRenumberOption.Override;
            IsChanged = true;
            this.OnPropertyChanged ();
        }
    }

    /// <summary>
    /// Override picks a whole group of related prototypes at once. Standalone and SharedPrototype
    /// allow free multiple selection.
    /// </summary>
    public override AssetPickerSelectionMode SelectionMode => SelectedType == CloneRenumberOption.Override 
        ? AssetPickerSelectionMode.Grouped
        : AssetPickerSelectionMode.Multiple;

    public override AssetPickerViewModel GetPicker (IWindow window)
    {
        return new BuildAssetPickerViewModel (window, Prototypes);
    }

    public override IEnumerable<ICatalogItem> BuildItemList ()
    {
        // Each projection is cast to ICatalogItem so that Union has one element type across the
        // different prototype classes. Union, unlike Concat, yields items that compare equal only
        // once. The list is left unsorted, in category order, and stays lazy until it is
        // enumerated.
        var items = App.GameFileTable.Walls
            .Select (x => new WallPrototype (App.GlobalFiles, x)).Cast<ICatalogItem>()
            .Union (App.GameFileTable.TerrainPaintItems
                .Select (x => (ICatalogItem) new TerrainPaintPrototype (App.GlobalFiles, x)))
            .Union (App.GameFileTable.FloorItems
                .Select (x => (ICatalogItem) new FloorPrototype (App.GlobalFiles, x)))
            .Union (App.GameFileTable.RoofPatternItems
                .Select (x => (ICatalogItem) new RoofPatternPrototype (App.GlobalFiles, x)))
            .Union (App.GameFileTable.FoundationItems
                .Select (x => (ICatalogItem) new BuyBuildModelPrototype<FoundationResource> (App.GlobalFiles, x)))
            .Union (App.GameFileTable.PlatformItems
                .Select (x => (ICatalogItem) new BuyBuildModelPrototype<PlatformResource> (App.GlobalFiles, x)))
            .Union (App.GameFileTable.FenceItems
                .Select (x => (ICatalogItem) new BuyBuildModelPrototype<FenceResource> (App.GlobalFiles, x)))
            .Union (App.GameFileTable.PoolTrimItems
                .Select (x => (ICatalogItem) new BuyBuildModelPrototype<PoolTrimResource> (App.GlobalFiles, x)))
            .Union (App.GameFileTable.FountainTrimItems
                .Select (x => (ICatalogItem) new BuyBuildModelPrototype<FountainTrimResource> (App.GlobalFiles, x)))
            .Union (App.GameFileTable.RoofTrimItems
                .Select (x => (ICatalogItem) new BuyBuildModelPrototype<RoofTrimResource> (App.GlobalFiles, x)))
            .Union (App.GameFileTable.DecoTrimItems
                .Select (x => (ICatalogItem) new BuyBuildModelPrototype<DecoTrimResource> (App.GlobalFiles, x)))
            .Union (App.GameFileTable.FloorTrimItems
                .Select (x => (ICatalogItem) new BuyBuildModelPrototype<FloorTrimResource> (App.GlobalFiles, x)))
            .Union (App.GameFileTable.WallTrimItems
                .Select (x => (ICatalogItem) new BuyBuildModelPrototype<WallTrimResource> (App.GlobalFiles, x)))
            .Union (App.GameFileTable.StairsItems
                .Select (x => (ICatalogItem) new BuyBuildModelPrototype<StairsResource> (App.GlobalFiles, x)))
            .Union (App.GameFileTable.RailingItems
                .Select (x => (ICatalogItem) new BuyBuildModelPrototype<RailingResource> (App.GlobalFiles, x)))
            .Union (App.GameFileTable.LadderItems
                .Select (x => (ICatalogItem) new BuyBuildModelPrototype<LadderResource> (App.GlobalFiles, x)))
            .Union (App.GameFileTable.SpandrelItems
                .Select (x => (ICatalogItem) new BuyBuildModelPrototype<SpandrelResource> (App.GlobalFiles, x)))
            .Union (App.GameFileTable.FriezeItems
                .Select (x => (ICatalogItem) new BuyBuildModelPrototype<FriezeResource> (App.GlobalFiles, x)))
            .Union (App.GameFileTable.ColumnItems
                .Select (x => (ICatalogItem) new ColumnPrototype (App.GlobalFiles, x)));
        return items;
    }

    protected override void Clone (IDBPFPackage package, string hash, IEnumerable<ICatalogItem> selected_prototypes)
    {
        var itemsource = new List<BuyBuildPrototypeBase> ();

        // Only the first selected prototype determines the group in Override mode.
        var proto = selected_prototypes.FirstOrDefault ();
        // With PrototypeId 7, every prototype of the same runtime type, with the same IsDebug flag
        // and id 7, is cloned, even if only one of them was picked. A PrototypeId of 0 falls back
        // to cloning just the selection.
        if (SelectedType == CloneRenumberOption.Override && proto.PrototypeId != 0)
        {
            itemsource.AddRange (Prototypes.Where (x => x.IsDebug == proto.IsDebug && x.GetType () == proto.GetType () && x.PrototypeId == proto.PrototypeId)
                .OfType<BuyBuildPrototypeBase> ());
        }
        else
        {
            // OfType drops any selected item that is not a BuyBuildPrototypeBase, so it is
            // silently not cloned.
            itemsource.AddRange (selected_prototypes.OfType<BuyBuildPrototypeBase> ());
        }

        // Every item gets its own options instance carrying the current mode, and the shared hash
        // is forwarded unchanged to each clone.
        foreach (var item in itemsource)
            item.Clone (package, hash, new BuyBuildCloneOptions { Mode = SelectedType });
    }
}
