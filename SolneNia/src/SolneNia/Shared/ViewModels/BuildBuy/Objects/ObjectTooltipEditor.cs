/*
 * Edits the object tooltip tags of the currently selected swatch. ALL_TAGS holds one selection per
 * enum value, built once and shared. Items wraps the swatch's own tag entries, AvailableTags lists
 * the unused selections sorted by display text, and the add and remove commands move selections
 * between them. Items_CollectionChanged copies every add and remove in Items into the swatch
 * resource's list. ResetSwatch rebuilds both collections whenever the parent's SelectedSwatch
 * changes.
 */
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.Tags;
using SolneNia.Resources;
using SolneNia.ViewModels;
using SolneNia.ViewModels.Generic;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows.Input;

namespace SolneNia.Shared.ViewModels.BuildBuy.Objects
{
    public class ObjectTooltipEditor : Sims4CustomContent
    {
        /// <summary>
        /// Pairs a shared selection with the swatch's actual entry object, so changes to Item land
        /// in the resource list; Selection is null when no enum value matched the stored tag.
        /// </summary>
        public class ObjectTooltipTagItemViewModel
        {
            public ObjectTooltipTagItemViewModel(ObjectTooltipTagSelection selection, ObjectTooltipTagItem item, ICommand deleteComand)
            {
                Selection = selection;
                Item = item;
                DeleteCommand = deleteComand;
            }
            public ObjectTooltipTagSelection Selection { get; }
            public ObjectTooltipTagItem Item { get; }
            public ICommand DeleteCommand { get; }
        }

        public class ObjectTooltipTagSelection : ViewModelBase
        {
            private readonly ObjectTooltipEditor editor;

            public ObjectTooltipTagSelection(ObjectTooltipEditor editor, ObjectTooltipTag tag)
            {
                this.editor = editor;
                Tag = tag;

                // The selection leaves AvailableTags first. The new entry, with Value left at its
                // default, then joins Items, and the collection handler adds it to the swatch
                // resource. Last, the first remaining tag becomes selected, or null once none are
                // left.
                AddCommand = new GenericUserCommand(() =>
                {
                    editor.AvailableTags.Remove(this);

                    editor.Items.Add(new ObjectTooltipTagItemViewModel(this, new ObjectTooltipTagItem()
                    {
                        LocalizedStringTag = Tag
                    }, editor.RemoveItemCommand));

                    editor.SelectedAvailableTag = editor.AvailableTags.FirstOrDefault();
                });
            }

            public ICommand AddCommand { get; }
            /// <summary>
            /// The key is the enum type name, an underscore and the tag's name; it is looked up on
            /// every read, so it follows the current language.
            /// </summary>
            public string DisplayText => Localization.Get($"{nameof(ObjectTooltipTag)}_{Tag}");
            public ObjectTooltipTag Tag { get; }

            public override string ToString()
            {
                return DisplayText;
            }

            /// <summary>
            /// Called for every tag on a language change so bound labels re-read DisplayText.
            /// </summary>
            internal void RefreshDisplayText()
            {
                OnPropertyChanged(nameof(DisplayText));
            }
        }

        private readonly ObjectTooltipTagSelection[] ALL_TAGS;
        private ObservableCollection<ObjectTooltipTagSelection> availableTags;
        private ObservableCollection<ObjectTooltipTagItemViewModel> items;
        private ObjectTooltipTagSelection selectedAvailableTag;

        public ObjectTooltipEditor(BuyBuildSims4CustomContent parent) : base(parent)
        {
            Obj.PropertyChanged += Obj_PropertyChanged;

            AvailableTags = new ObservableCollection<ObjectTooltipTagSelection>();
            Items = new ObservableCollection<ObjectTooltipTagItemViewModel>();
            SelectedAvailableTag = AvailableTags.FirstOrDefault();
            // Must exist before ResetSwatch runs, since ResetSwatch looks entries up in it.
            ALL_TAGS = Enum.GetValues(typeof(ObjectTooltipTag)).OfType<ObjectTooltipTag>().Select(x => new ObjectTooltipTagSelection(this, x)).ToArray();

            RemoveItemCommand = new GenericUserCommand(x =>
            {
                var stringValue = (x as ObjectTooltipTagItemViewModel);
                if (stringValue?.Selection?.DisplayText != null)
                {
                    // Puts the tag back in alphabetical place, before the first available tag
                    // whose text sorts after its own. For example, with Alpha and Gamma available,
                    // removing Beta picks Gamma at index 1, giving Alpha, Beta, Gamma. If no tag
                    // sorts after, it is appended. An item without a selection is only removed.
                    var left = AvailableTags.Where(a => stringValue.Selection.DisplayText.CompareTo(a.DisplayText) < 0).Take(1).ToArray();
                    if (left.Length > 0)
                    {
                        AvailableTags.Insert(AvailableTags.IndexOf(left[0]), stringValue.Selection);
                    }
                    else
                    {
                        AvailableTags.Add(stringValue.Selection);
                    }
                }

                // Removing from Items makes the collection handler drop every entry with this tag
                // from the swatch resource.
                Items.Remove(stringValue);
            });

            ApplyToAllSwatchesCommand = new GenericUserCommand(() =>
            {
                if (!Window.Confirm(string.Format(Strings.editor_tag_manager_apply_all_swatches_confirm, Localization.Get("editor_object_tooltip_tags")), null, PopupType.Confirm_ApplyAllSwatches))
                    return;

                // Each other swatch's list is cleared and refilled with new entries copying tag
                // and value, so no entry object is shared with the selected swatch.
                foreach (var swatch in Obj.Swatches.Where(x => x != Obj.SelectedSwatch))
                {
                    var res = swatch.SwatchResource as BuyBuildSwatchResource;
                    res.Common.ObjectTooltipTags.Clear();

                    foreach (var item in Items)
                        res.Common.ObjectTooltipTags.Add(new ObjectTooltipTagItem() { LocalizedStringTag = item.Item.LocalizedStringTag, Value = item.Item.Value });
                }

                Window.Alert(string.Format(Strings.editor_tag_manager_apply_all_swatches_complete, Localization.Get("editor_object_tooltip_tags")));
            });

            Localization.LanguageChanged += Localization_LanguageChanged;
            // Runs last because it uses ALL_TAGS and RemoveItemCommand.
            ResetSwatch();
        }

        public ObservableCollection<ObjectTooltipTagSelection> AvailableTags
        {
            get => availableTags;
            // Reference equality guard; any actual change marks the editor changed, the same
            // pattern as Items and SelectedAvailableTag.
            set
            {
                if (Equals(availableTags, value))
                    return;

                availableTags = value;
                IsChanged = true;
                OnPropertyChanged(nameof(AvailableTags));
            }
        }

        public ObservableCollection<ObjectTooltipTagItemViewModel> Items
        {
            get => items;
            set
            {
                if (Equals(items, value))
                    return;

                items = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Items));
            }
        }

        public ObjectTooltipTagSelection SelectedAvailableTag
        {
            get => selectedAvailableTag;
            set
            {
                if (Equals(selectedAvailableTag, value))
                    return;

                selectedAvailableTag = value;
                IsChanged = true;
                OnPropertyChanged(nameof(SelectedAvailableTag));
            }
        }

        public GenericUserCommand RemoveItemCommand { get; }
        public GenericUserCommand ApplyToAllSwatchesCommand { get; }
        private BuyBuildSims4CustomContent Obj => (Parent as BuyBuildSims4CustomContent);

        private void Localization_LanguageChanged(object sender, EventArgs e)
        {
            foreach (var a in ALL_TAGS)
                a.RefreshDisplayText();
        }

        private void Obj_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(BuyBuildSims4CustomContent.SelectedSwatch))
                ResetSwatch();
        }

        private void ResetSwatch()
        {
            // Detached so the Clear and Add calls below don't write into the resource; with no
            // swatch resource the method returns before reattaching it.
            Items.CollectionChanged -= Items_CollectionChanged;
            var res = (BuyBuildSwatchResource)Obj?.SelectedBuyBuildSwatch?.SwatchResource;
            if (res == null)
                return;

            AvailableTags.Clear();
            Items.Clear();
            foreach (var ott in res.Common.ObjectTooltipTags)
                Items.Add(new ObjectTooltipTagItemViewModel(ALL_TAGS.FirstOrDefault(x => x.Tag == ott.LocalizedStringTag || (ushort)x.Tag == (ushort)ott.LocalizedStringTag),
                      ott, RemoveItemCommand));

            // Offers only tags with no exact match in Items, ordered by current display text.
            foreach (var tag in ALL_TAGS.Where(x => !Items.Any(y => y.Item.LocalizedStringTag == x.Tag)).OrderBy(x => x.DisplayText))
                AvailableTags.Add(tag);

            SelectedAvailableTag = AvailableTags.FirstOrDefault();
            Items.CollectionChanged += Items_CollectionChanged;
        }

        private void Items_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            var res = (BuyBuildSwatchResource)Obj?.SelectedBuyBuildSwatch?.SwatchResource;
            if (res == null)
                return;

            if (e.OldItems != null)
            {
                // RemoveAll drops every entry with the same tag, duplicates included.
                foreach (ObjectTooltipTagItemViewModel i in e.OldItems.OfType<ObjectTooltipTagItemViewModel>())
                    res.Common.ObjectTooltipTags.RemoveAll(x => x.LocalizedStringTag == i.Item.LocalizedStringTag);
            }

            if (e.NewItems != null)
            {
                foreach (ObjectTooltipTagItemViewModel i in e.NewItems.OfType<ObjectTooltipTagItemViewModel>())
                    res.Common.ObjectTooltipTags.Add(i.Item);
            }
        }

        /// <summary>
        /// Detaches the parent and language handlers attached in the constructor.
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();
            Obj.PropertyChanged -= Obj_PropertyChanged;
            Localization.LanguageChanged -= Localization_LanguageChanged;
        }
    }
}
