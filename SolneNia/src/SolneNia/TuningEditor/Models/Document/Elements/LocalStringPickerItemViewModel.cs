/*
 * Backs the local string list of a picker: each item is only a key, and its text lives in a
 * StringTableManager that LocalStringPickerViewModel builds from the current document's package.
 * The list view model creates one item per table entry and offers add and delete commands. It
 * mirrors changes of Strings into the base picker's FilteredItems through a handler that Dispose
 * detaches again. Items reach the manager only through their Table, so reading or writing Value
 * needs the owning picker to be alive.
 */
using System;
using System.Linq;
using SolneNia.Data.IO.Locale;
using SolneNia.ViewModels;
using SolneNia.ViewModels.Tools;

namespace SolneNia.TuningEditor.Models.Document.Elements
{
    public class LocalStringPickerItemViewModel : ViewModelBase, Data.ITuningReferenceItem
    {
        /// <summary>
        /// Held weakly so an item does not keep its picker, and with it the manager, alive; Table
        /// yields null once the picker is collected.
        /// </summary>
        private readonly WeakReference table;
        private uint key;
        public LocalStringPickerItemViewModel(LocalStringPickerViewModel tbl, uint key)
        {
            table = new WeakReference(tbl);
            Key = key;
        }
        #region ITuningReferenceItem

        /// <summary>
        /// Name maps onto the localized text, so renaming an entry rewrites its string in the
        /// table; notifications go out under both the short name and the interface-qualified name
        /// of the explicit implementation.
        /// </summary>
        string Data.ITuningReferenceItem.Name
        {
            get => Value;
            set
            {
                if (Equals(((Data.ITuningReferenceItem)this).Name, value))
                    return;
                Value = value;
                OnPropertyChanged("Name");
                IsChanged = true;
                OnPropertyChanged("SolneNia.TuningEditor.Data.ITuningReferenceItem.Name");
            }
        }
        string Data.ITuningReferenceItem.Instance
        {
            get => KeyText;
            set
            {
                if (Equals(((Data.ITuningReferenceItem)this).Instance, value))
                    return;
                IsChanged = true;
                OnPropertyChanged("SolneNia.TuningEditor.Data.ITuningReferenceItem.Instance");
            }
        }
        #endregion
        /// <summary>
        /// The key is the only state stored in the item, so a change raises notifications for every
        /// property derived from it: KeyText, Value and both interface properties.
        /// </summary>
        public uint Key
        {
            get => key;
            set
            {
                if (key == value)
                    return;
                key = value;
                IsChanged = true;
                OnPropertyChanged(nameof(KeyText));
                OnPropertyChanged("SolneNia.TuningEditor.Data.ITuningReferenceItem.Instance");
                OnPropertyChanged(nameof(Value));
                OnPropertyChanged("SolneNia.TuningEditor.Data.ITuningReferenceItem.Name");
                OnPropertyChanged(nameof(Key));
            }
        }
        /// <summary>
        /// Zero-padded uppercase hex, e.g. key 255 gives "0x000000FF".
        /// </summary>
        public string KeyText => $"0x{Key:X8}";
        public LocalStringPickerViewModel Table
        {
            get
            {
                return table?.Target as LocalStringPickerViewModel;
            }
        }
        /// <summary>
        /// Reads through the manager's LocalizeString and writes with SetString under the locale of
        /// the picker's SelectedLanguageOption, so what is written depends on the language chosen
        /// in the picker at that moment.
        /// </summary>
        public string Value
        {
            get => Table.Manager.LocalizeString(Key);
            set
            {
                // Comparing against the current text skips the write and its notifications when
                // nothing changes.
                if (string.Equals(Value, value))
                    return;
                Table.Manager.SetString(Key, value, Table.SelectedLanguageOption.Locale);
                OnPropertyChanged(nameof(Value));
                IsChanged = true;
                OnPropertyChanged("SolneNia.TuningEditor.Data.ITuningReferenceItem.Name");
            }
        }
    }
    public class LocalStringPickerViewModel : EditorPickerViewModel<Data.ITuningReferenceItem>, IDisposable
    {
        private StringTableManager manager;
        private System.Collections.ObjectModel.ObservableCollection<LocalStringPickerItemViewModel> strings;
        private System.Collections.ObjectModel.ObservableCollection<StringTableLanguageOption> languageOptions;
        private StringTableLanguageOption selectedLanguageOption;
        private System.Windows.Input.ICommand addStringCommand;
        private System.Windows.Input.ICommand deleteStringCommand;

        public LocalStringPickerViewModel()
        {
            Title = "Local";

            // Init runs before SelectedLanguage is read below, which is where the initial entries
            // come from.
            Manager = new StringTableManager(Document.Package);
            Manager.Init();

            LanguageOptions = new System.Collections.ObjectModel.ObservableCollection<StringTableLanguageOption>();
            // One option per StringTableLocale value, in enum order; the first becomes the
            // selection, or null if the enum has no values.
            foreach (StringTableLocale locale in Enum.GetValues(typeof(StringTableLocale)).OfType<StringTableLocale>())
            {
                LanguageOptions.Add(new StringTableLanguageOption(locale));
            }

            SelectedLanguageOption = LanguageOptions.FirstOrDefault();

            Strings = new System.Collections.ObjectModel.ObservableCollection<LocalStringPickerItemViewModel>();
            // Without a selected language the list starts empty; otherwise it holds one item per
            // entry key of that language's table.
            if (Manager.SelectedLanguage != null)
            {
                foreach (var i in Manager.SelectedLanguage.StringTable.Entries)
                {
                    Strings.Add(new LocalStringPickerItemViewModel(this, i.Key));
                }
            }
            // The new key is FNV.Hash32 of the long date, a random double and the tick count
            // joined into one string. Value is set before the item joins Strings, so the text is
            // already in the table when the collection handler filters on "<new string>"; the item
            // is then selected.
            AddStringCommand = new GenericUserCommand(() =>
            {
                var key = SolneNia.Data.Util.FNV.Hash32(DateTime.Now.ToLongDateString() + new Random().NextDouble().ToString() + Environment.TickCount);
                var s = new LocalStringPickerItemViewModel(this, key);
                s.Value = "<new string>";
                Strings.Add(s);
                SelectedItem = s;
            });
            // Hooked after the initial fill, so only later additions and removals pass through the
            // handler.
            Strings.CollectionChanged += Strings_CollectionChanged;
            // Enabled only while something is selected. The entry is cleared in the manager with a
            // null text before the item leaves Strings, whose handler then drops it from
            // FilteredItems.
            DeleteStringCommand = new GenericUserCommand(() => SelectedItem != null, () =>
            {
                if (SelectedString is LocalStringPickerItemViewModel i)
                {
                    Manager.SetString(i.Key, null);
                    Strings.Remove(i);
                }
            });
        }
        /// <summary>
        /// Direct cast: null passes through, but a selected object of another type throws
        /// InvalidCastException.
        /// </summary>
        public LocalStringPickerItemViewModel SelectedString => (LocalStringPickerItemViewModel)SelectedItem;

        public StringTableManager Manager
        {
            get => manager;
            set
            {
                if (Equals(manager, value))
                    return;
                manager = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Manager));
            }
        }

        /// <summary>
        /// Resolved on every read from the application's current document rather than stored.
        /// </summary>
        public SolneNia.ViewModels.Warehouse.WarehousePackageViewModel Document
        {
            get => Shared.AppModel.Instance.CurrentDocument.Warehouse;
        }

        public System.Collections.ObjectModel.ObservableCollection<LocalStringPickerItemViewModel> Strings
        {
            get => strings;
            set
            {
                if (Equals(strings, value))
                    return;
                strings = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Strings));
            }
        }
        public System.Collections.ObjectModel.ObservableCollection<StringTableLanguageOption> LanguageOptions
        {
            get => languageOptions;
            set
            {
                if (Equals(languageOptions, value))
                    return;
                languageOptions = value;
                IsChanged = true;
                OnPropertyChanged(nameof(LanguageOptions));
            }
        }
        public StringTableLanguageOption SelectedLanguageOption
        {
            get => selectedLanguageOption;
            set
            {
                if (Equals(selectedLanguageOption, value))
                    return;
                selectedLanguageOption = value;
                IsChanged = true;
                OnPropertyChanged(nameof(SelectedLanguageOption));
            }
        }
        public System.Windows.Input.ICommand AddStringCommand
        {
            get => addStringCommand;
            set
            {
                if (Equals(addStringCommand, value))
                    return;
                addStringCommand = value;
                IsChanged = true;
                OnPropertyChanged(nameof(AddStringCommand));
            }
        }
        public System.Windows.Input.ICommand DeleteStringCommand
        {
            get => deleteStringCommand;
            set
            {
                if (Equals(deleteStringCommand, value))
                    return;
                deleteStringCommand = value;
                IsChanged = true;
                OnPropertyChanged(nameof(DeleteStringCommand));
            }
        }
        public void Dispose()
        {
            Strings.CollectionChanged -= Strings_CollectionChanged;
        }

        /// <summary>
        /// Keeps FilteredItems in step with Strings without rerunning a search: added items enter
        /// only if they match FilterText, removed items leave if present.
        /// </summary>
        private void Strings_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (var item in e.NewItems.OfType<LocalStringPickerItemViewModel>())
                {
                    if (FilterMethod(item, FilterText))
                        FilteredItems.Add(item);
                }
            }
            if (e.OldItems != null)
            {
                foreach (var item in e.OldItems.OfType<LocalStringPickerItemViewModel>())
                {
                    if (FilteredItems.Contains(item))
                        FilteredItems.Remove(item);
                }
            }
        }

        /// <summary>
        /// Case-insensitive substring test through ToLower; a null Value never matches and query
        /// must not be null. E.g. Value "Hello World" with query "WOR" matches, since "hello world"
        /// contains "wor".
        /// </summary>
        private bool FilterMethod(LocalStringPickerItemViewModel x, string query)
        {
            return x.Value?.ToLower().Contains(query.ToLower()) == true;
        }
        /// <summary>
        /// An empty or null query returns the live Strings collection itself; any other query
        /// returns an array snapshot of the matches.
        /// </summary>
        protected override System.Collections.Generic.IEnumerable<Data.ITuningReferenceItem> FindItems(string query)
        {
            var list = Strings;
            if (string.IsNullOrEmpty(query))
                return list;
            return list.Where(x => FilterMethod(x, query)).ToArray();
        }
    }
}
