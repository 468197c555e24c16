/*
 * Offers the game's animation clips as clone prototypes and writes the chosen kind of animation
 * project into a package. SelectedOption holds the single choice, and the three bool properties
 * are radio-button views of it that refresh their dependent bindings. Clone either runs the
 * pose-pack command of AnimationPackCustomContent or copies each selected clip, as it is or as a
 * blank that keeps its key, together with a matching header resource.
 */
using System.Collections.Generic;
using System.Linq;
using SolneNia.Data.FileDb;
using SolneNia.Data.IO.Animation;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Package;
using SolneNia.Shared.ViewModels.Core;
using SolneNia.ViewModels;
using SolneNia.ViewModels.Animation;
using SolneNia.ViewModels.Core;

namespace SolneNia.Shared;

public class AnimationFeatureViewModel : FeatureViewModel
{
    /// <summary>
    /// Delegates to the other constructor, passing the main window view model itself as the creator
    /// name provider.
    /// </summary>
    public AnimationFeatureViewModel (MainWindowViewModel mwvm)
        : this (mwvm.Window, mwvm)
    {
    }

    public AnimationFeatureViewModel (IWindow window, ICreatorNameProvider creator_name_provider)
        : base (window, creator_name_provider)
    {
    }

    /// <summary>
    /// Animation projects are cloned from exactly one picked clip.
    /// </summary>
    public override AssetPickerSelectionMode SelectionMode => AssetPickerSelectionMode.Single;

    AnimationProjectOption selected_option;
    public AnimationProjectOption SelectedOption
    {
        get => selected_option;
        // Raises a change for every derived bool and for ShowList, so the bound radio buttons and
        // the list visibility refresh together. IsChanged is set only when the value really
        // differs.
        set
        {
            if (selected_option == value)
                return;
            selected_option = value;
            IsChanged = true;
            this.OnPropertyChanged (nameof (ClipPackSelected));
            this.OnPropertyChanged (nameof (ShowList));
            this.OnPropertyChanged (nameof (OverrideSelected));
            this.OnPropertyChanged (nameof (CASTraitOverrideSelected));
            this.OnPropertyChanged ();
        }
    }

    public bool ClipPackSelected
    {
        get => SelectedOption == AnimationProjectOption.ClipPack;
        // Assigning false leaves SelectedOption as it is; only true switches the option. ShowList
        // is notified because the list is hidden for clip packs.
        set
        {
            if (ClipPackSelected == value)
                return;
            if (value)
                SelectedOption = AnimationProjectOption.ClipPack;
            IsChanged = true;
            this.OnPropertyChanged (nameof (ShowList));
            this.OnPropertyChanged ();
        }
    }

    public bool OverrideSelected
    {
        get => SelectedOption == AnimationProjectOption.Override;
        set
        {
            if (OverrideSelected == value)
                return;
            if (value)
                SelectedOption = AnimationProjectOption.Override;
            IsChanged = true;
            this.OnPropertyChanged ();
        }
    }

    public bool CASTraitOverrideSelected
    {
        get => SelectedOption == AnimationProjectOption.CASTraitOverride;
        set
        {
            if (CASTraitOverrideSelected == value)
                return;
            if (value)
                SelectedOption = AnimationProjectOption.CASTraitOverride;
            IsChanged = true;
            this.OnPropertyChanged ();
        }
    }

    /// <summary>
    /// Clip packs start from no prototype, so the list is hidden for them.
    /// </summary>
    public override bool ShowList => !ClipPackSelected;

    public override AssetPickerViewModel GetPicker (IWindow window)
    {
        return new AnimationPickerViewModel (window, Prototypes);
    }

    public override IEnumerable<ICatalogItem> BuildItemList ()
    {
        // The result is sorted by DisplayName and stays lazy, so the table is read only when the
        // caller enumerates it.
        var items = App.GameFileTable.AnimationItems
            .Select (x => new AnimationItem (x, App.GlobalFiles))
            .OrderBy (x => x.DisplayName);
        return items;
    }

    protected override void Clone (IDBPFPackage package, string hash, IEnumerable<ICatalogItem> selected_prototypes)
    {
        // A clip pack ignores the selected prototypes and the hash. It runs the pose-pack command
        // against the target package and returns.
        if (ClipPackSelected)
        {
            var pack = new AnimationPackCustomContent (Window, App.GlobalFiles, package);
            pack.AddPosePack.Execute (null);
            return;
        }

        foreach (var proto in selected_prototypes)
        {
            // Looks the clip up in the global game files by the clip type and the prototype's
            // instance id.
            var clip = App.GlobalFiles.Find (ClipResource.Type, proto.Instance).Data<ClipResource> ();
            var output = clip;
            // For a CAS trait override, a blank clip takes the place of the game animation but
            // keeps its names and resource key, so the package resource overrides the original.
            // For a plain Override the game clip is written unchanged. Name[..1] takes the first
            // character, so "abc" gives "a", and it throws on an empty name.
            if (CASTraitOverrideSelected)
            {
                output = AnimationPackCustomContent.GenerateBlank (App.GlobalFiles, proto.Name[..1]);
                output.ClipName = clip.ClipName;
                output.Clip.Name = clip.Clip.Name;
                output.Clip.SourceAssetName = clip.ClipName + ".blend";
                output.Key.Set (new ResourceKey (clip.Key));
            }
            package.Add (output, DBPFCompressionType.Zlib);
            // The header is built from the clip that is actually written, so in the trait case it
            // describes the blank clip.
            var clip_header = new ClipHeaderResource (output);
            package.Add (clip_header, DBPFCompressionType.Zlib);
        }
    }
}
