/*
 * Keeps two lists of style options for the object's selected swatch: the styles already on it
 * (Items) and the named styles still free to add (AvailableTags), sorted by display name. The add
 * and remove commands move an option between the lists, and while the change handler is attached,
 * each change to Items is written into the swatch's Common.Styles. When the selected swatch
 * changes, ResetSwatch rebuilds both lists. A confirmed command copies the current Items onto
 * every other swatch.
 */
using SolneNia.Data;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.Core;
using SolneNia.ViewModels;
using SolneNia.ViewModels.Core;
using SolneNia.ViewModels.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Windows.Input;

namespace SolneNia.Shared;

public class StyleCollectionEditor : Sims4CustomContent
{
    public StyleCollectionEditor(BuyBuildSims4CustomContent parent) : base(parent)
    {
        Obj.PropertyChanged += Obj_PropertyChanged;

        AvailableTags = [];
        Items = [];

        SelectedAvailableTag = AvailableTags.FirstOrDefault();

        // ALL_STYLES is static, so the global lookup runs only while it is still null and is then
        // shared by every editor; ResetSwatch, called at the end of this constructor, reads it.
        if (ALL_STYLES == null)
        {
            ALL_STYLES = GlobalSource.FindAllByType(StyleResource.Type).Select(x => x.Data<StyleResource>()).ToArray();
        }

        RemoveItemCommand = new GenericUserCommand(x =>
        {
            var tag = x as StyleOption;
            // Takes the first available option whose text sorts after the removed one and inserts
            // before it, keeping the list in order; removing "Modern" from a list "Loft, Rustic"
            // puts it before "Rustic", and if nothing sorts after it, it is appended.
            var compareResult = AvailableTags.Where(a => tag!.ToString().CompareTo(a.Selection.ToString()) < 0).Take(1).ToArray();
            if (compareResult.Length > 0)
            {
                // Found the correct alphabetical point.
                AvailableTags.Insert(AvailableTags.IndexOf(compareResult[0]), tag!);
            }
            else
            {
                AvailableTags.Add(tag!);
            }

            // Removing from Items fires Items_CollectionChanged, which deletes the matching key
            // from the selected swatch.
            Items.Remove(tag!);

        });

        AddCommand = new GenericUserCommand(x =>
        {
            var item = (StyleOption)x;
            AvailableTags.Remove(item);
            // Adding to Items fires Items_CollectionChanged, which appends the style key to the
            // selected swatch.
            Items.Add(item);
        });

        ApplyToAllSwatchesCommand = new GenericUserCommand(() =>
        {
            if (Window.Confirm(string.Format(Resources.Strings.editor_tag_manager_apply_all_swatches_confirm,
                Localization.Get("editor_style_collection")),
                null,
                PopupType.Confirm_ApplyAllSwatches))
            {
                // The selected swatch is skipped because its styles already track Items; each
                // other swatch has its style list cleared and refilled with the keys in Items.
                foreach (var swatch in Obj.Swatches.Where(x => x != Obj.SelectedSwatch))
                {
                    var swatchRes = swatch.SwatchResource! as BuyBuildSwatchResource;
                    swatchRes!.Common.Styles.Clear();
                    foreach (var opt in Items)
                    {
                        swatchRes.Common.Styles.Add(new ExternalResource(opt.Selection.Key));
                    }
                }

                Window.Alert(string.Format(Resources.Strings.editor_tag_manager_apply_all_swatches_complete,
                    Localization.Get("editor_style_collection")));
            }
        });

        Localization.LanguageChanged += Localization_LanguageChanged;

        ResetSwatch();
    }

    public BuyBuildSims4CustomContent? Obj => Parent as BuyBuildSims4CustomContent;

    public ICommand ApplyToAllSwatchesCommand { get; }
    public ObservableCollection<StyleOption> AvailableTags { get; }
    public ObservableCollection<StyleOption> Items { get; }

    /// <summary>
    /// Style instances listed here are never offered in AvailableTags; the list is read on each
    /// ResetSwatch.
    /// </summary>
    public List<ulong> ExcludeTags = [0x1C2E];

    StyleOption? selectedAvailableTag;
    public StyleOption? SelectedAvailableTag
    {
        get => selectedAvailableTag;
        set
        {
            if (Equals(selectedAvailableTag, value))
            {
                return;
            }

            selectedAvailableTag = value;
            IsChanged = true;
            OnPropertyChanged(nameof(SelectedAvailableTag));
        }
    }

    public static StyleResource[]? ALL_STYLES { get; set; }

    public ICommand RemoveItemCommand { get; }
    public ICommand AddCommand { get; }

    public override void Dispose()
    {
        base.Dispose();
        Obj!.PropertyChanged -= Obj_PropertyChanged;
        Localization.LanguageChanged -= Localization_LanguageChanged;
    }

    private void Items_CollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
    {
        if (Obj?.SelectedSwatch?.SwatchResource is not BuyBuildSwatchResource swatch)
        {
            return;
        }

        if (e.OldItems is not null)
        {
            foreach (var ott in e.OldItems.OfType<StyleOption>())
            {
                // RemoveAll drops every entry with this key, so duplicate references go at once.
                swatch.Common.Styles.RemoveAll(x => x.Key.Equals(ott.Selection.Key));
            }
        }

        if (e.NewItems is not null)
        {
            foreach (var ott in e.NewItems.OfType<StyleOption>())
            {
                swatch.Common.Styles.Add(new ExternalResource(ott.Selection.Key));
            }
        }
    }

    private void ResetSwatch()
    {
        // Detached first so that clearing and refilling the lists does not write back into the
        // swatch; if the swatch check below fails, it stays detached and Items changes reach no
        // swatch until a later reset succeeds.
        Items.CollectionChanged -= Items_CollectionChanged;

        if (Obj?.SelectedSwatch?.SwatchResource is not BuyBuildSwatchResource swatch)
        {
            return;
        }

        AvailableTags.Clear();
        Items.Clear();

        foreach (var ott in swatch.Common.Styles)
        {
            // A key not found in ALL_STYLES still gets an option, built from the bare key, so it
            // shows through ToString as "Unknown:" and its hex instance.
            var res = ALL_STYLES.FirstOrDefault(x => x.Key.Equals(ott.Key)) ?? new(ott.Key);
            Items.Add(new(this, res, RemoveItemCommand, AddCommand));
        }
        // Offers only styles that have a display name, are not excluded and are not already in
        // Items, ordered by display name.
        foreach (var item in ALL_STYLES.Where(x => !ExcludeTags.Contains(x.Key.Instance) && !string.IsNullOrWhiteSpace(x.DisplayName)).Where(x => !Items.Any(y => y.Selection is not null && y.Selection.Key?.Equals(x.Key) == true)).OrderBy(x => x.DisplayName))
        {
            AvailableTags.Add(new(this, item, RemoveItemCommand, AddCommand));
        }

        SelectedAvailableTag = AvailableTags.FirstOrDefault();

        Items.CollectionChanged += Items_CollectionChanged;
    }

    private void Localization_LanguageChanged(object? sender, EventArgs e)
    {
    }


    private void Obj_PropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // Any switch of the selected swatch rebuilds both lists from the new swatch.
        if (e.PropertyName == nameof(Obj.SelectedSwatch))
            ResetSwatch();
    }

    public class StyleOption(StyleCollectionEditor editor, StyleResource styleResource, ICommand removeItemCommand, ICommand addCommand)
    {
        public StyleResource Selection { get; } = styleResource;

        public ICommand RemoveItemCommand { get; } = removeItemCommand;

        public ICommand AddCommand { get; } = addCommand;

        public override string ToString()
        {
            var res = Selection?.DisplayName;
            if (string.IsNullOrWhiteSpace(res))
            {
                // Falls back to the hex instance when there is no display name, so instance 255
                // displays as "Unknown: FF".
                res = "Unknown: " + Selection.Key.Instance.ToString("X");
            }

            return res;
        }
    }
}
