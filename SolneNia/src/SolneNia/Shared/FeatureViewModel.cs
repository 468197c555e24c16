/*
 * Base for features that create a new package by cloning catalog items the user picks.
 * CreateCommand checks the creator name, then on first use loads and caches the list from
 * BuildItemList, builds or reuses the picker from GetPicker, and shows it with CreateItem as the
 * callback. CreateItem asks for a save path, fills a new package through the subclass's Clone,
 * saves it and opens it as a project. When ShowList is false the picker is skipped and CreateItem
 * runs with an empty selection.
 */
using SolneNia.Core;
using SolneNia.Data.IO.Package;
using SolneNia.Resources;
using SolneNia.ViewModels;
using SolneNia.Shared.ViewModels.Core;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;

namespace SolneNia.Shared
{
    public abstract class FeatureViewModel : ViewModelBase, IDisposable
    {
        /// <summary>
        /// Created lazily on first read and then reused, so bindings always get the same command
        /// instance.
        /// </summary>
        private ICommand create_command;
        /// <summary>
        /// Null until the first create command finishes loading the list.
        /// </summary>
        private ICatalogItem[] prototypes;
        private AssetPickerViewModel picker;

        protected FeatureViewModel(IWindow window, ICreatorNameProvider creator_name_provider)
        {
            Window = window;
            CreatorNameProvider = creator_name_provider;
        }

        public IWindow Window { get; }
        public ICreatorNameProvider CreatorNameProvider { get; }
        /// <summary>
        /// Copied onto the picker every time it is shown; subclasses override it to allow multiple
        /// selection.
        /// </summary>
        public virtual AssetPickerSelectionMode SelectionMode => AssetPickerSelectionMode.Single;
        public AppModel App => AppModel.Instance;

        public ICatalogItem[] Prototypes
        {
            get => prototypes;
            set
            {
                // Arrays do not override Equals, so only the same array instance counts as
                // unchanged.
                if (object.Equals(prototypes, value)) return;
                prototypes = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Prototypes));
            }
        }

        public virtual bool ShowList => true;

        public AssetPickerViewModel Picker
        {
            get => picker;
            set
            {
                if (object.Equals(picker, value)) return;
                picker = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Picker));
            }
        }

        public ICommand CreateCommand
        {
            get
            {
                if (create_command == null)
                {
                    create_command = new GenericUserCommand(async () =>
                    {
                        if (!CreatorNameProvider.CheckCreatorName())
                            return;
                        if (ShowList)
                        {
                            // The list is built only once; later runs reuse the cached Prototypes.
                            if (Prototypes == null)
                            {
                                await Window.BeginLoading(Strings.generic_loading, () =>
                                {
                                    // Initialization must finish before BuildItemList, since the
                                    // subclass implementations read App.GameFileTable.
                                    AppModel.Instance.WaitForInit();
                                    Prototypes = BuildItemList().ToArray();
                                });
                            }
                            // Rechecked after loading; if the list is still null, no picker is
                            // shown.
                            if (Prototypes != null)
                            {
                                if (Picker == null)
                                {
                                    Picker = GetPicker(Window);
                                }
                                else if (!(Picker is CASPickerViewModel))
                                {
                                    // A reused picker has its previous selection cleared, except a
                                    // CAS picker, which keeps it between runs.
                                    Picker.SelectedItems.Clear();
                                }
                                if (Picker is AnimationPickerViewModel apvm)
                                {
                                    // An animation picker gets the feature's current trait
                                    // override setting on every run, not only when it is first
                                    // created.
                                    if (this is AnimationFeatureViewModel afvm) apvm.CASTraits = afvm.CASTraitOverrideSelected;
                                }
                                Picker.SelectionMode = SelectionMode;
                                // The picker calls CreateItem with the chosen items.
                                Window.ShowCatalogPicker(Picker, CreateItem);
                            }
                        }
                        else await CreateItem(Enumerable.Empty<ICatalogItem>());
                    });
                }
                return create_command;
            }
        }

        public abstract AssetPickerViewModel GetPicker(IWindow window);
        public abstract IEnumerable<ICatalogItem> BuildItemList();
        protected abstract void Clone(IDBPFPackage package, string hash, IEnumerable<ICatalogItem> selected_prototypes);

        public void Dispose()
        {
            // The picker is null if the command never ran.
            Picker?.Dispose();
        }

        public virtual async Task<bool> CreateItem(IEnumerable<ICatalogItem> selected_prototypes)
        {
            IFilePickerResult fd = Window.GetSaveFilepath(FilePickerOptions.Package());
            // Cancelling the save dialog returns false, and no package is built or written.
            if (!fd.Result)
                return false;
            await Window.BeginLoading(Strings.generic_loading, () =>
            {
                DBPFPackage package = new DBPFPackage();
                // One timestamp-based hash is shared by every item cloned into this package.
                string hash = CloneUtils.GetTimestamp(DateTime.Now);
                // Clone must fill the package before it is saved; it runs inside the loading
                // callback.
                Clone(package, hash, selected_prototypes);
                package.Save(fd.FileName, false);
            });
            Window.BeginInvoke(() =>
            {
                // The new file is opened only after the loading work has been awaited, through the
                // window's BeginInvoke.
                Window.LoadProject(fd.FileName);
            });
            return true;
        }
    }
}
