using SolneNia.Data;
using SolneNia.Data.Util;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using WPFLocalizeExtension.Extensions;

namespace SolneNia.ViewModels.Warehouse {

    public class GameExplorerViewModel : ViewModelBase, IWarehouseResourceList, IDisposable {
        private ulong? instance;
        private uint? group;
        private uint? type;
        private IResourceProvider game;
        private string instance_suffix;
        private WarehouseResourceViewModelBase selected_resource;
        private IEnumerable<WarehouseResourceViewModelBase> selected_resources;
        private IEnumerable<WarehouseFiletableResourceViewModel> resources;
        private string _filter;

        /// <summary>
        /// Gets or sets the instance suffix, which is hashed with the instance to also match suffixed instances.
        /// </summary>
        /// <value>The instance suffix.</value>
        public string InstanceSuffix {
            get {
                return instance_suffix;
            }
            set {
                instance_suffix = value;
                // Raises the change for Instance rather than InstanceSuffix, because the suffix
                // only affects which instances match.
                OnPropertyChanged(nameof(Instance));
                Update();
            }
        }

        /// <summary>
        /// Gets or sets the instance.
        /// </summary>
        /// <value>The instance.</value>
        public ulong? Instance {
            get {
                return instance;
            }
            set {
                instance = value;
                OnPropertyChanged(nameof(Instance));
                Update();
            }
        }

        /// <summary>
        /// Gets or sets the group.
        /// </summary>
        /// <value>The group.</value>
        public uint? Group {
            get {
                return group;
            }
            set {
                group = value;
                OnPropertyChanged(nameof(Group));
                Update();
            }
        }

        /// <summary>
        /// Gets or sets the selected resource.
        /// </summary>
        /// <value>The selected resource.</value>
        public WarehouseResourceViewModelBase SelectedResource {
            get {
                return selected_resource;
            }
            set {
                selected_resource = value;
                OnPropertyChanged(nameof(SelectedResource));
            }
        }

        /// <summary>
        /// Gets or sets the selected resources.
        /// </summary>
        /// <value>The selected resources.</value>
        public IEnumerable<WarehouseResourceViewModelBase> SelectedResources {
            get {
                return selected_resources;
            }
            set {
                selected_resources = value;
                OnPropertyChanged(nameof(SelectedResources));
            }
        }

        /// <summary>
        /// Gets or sets the types.
        /// </summary>
        /// <value>The types.</value>
        public List<GameExplorerTypeOption> Types { get; set; }

        /// <summary>
        /// This class defines a wrapper around WarehouseTypeViewModel with a selection status.
        /// </summary>
        public class GameExplorerTypeOption : ViewModelBase {
            private GameExplorerViewModel parent;

            /// <summary>
            /// Creates a new GameExplorerTypeOption instance based on the given WarehouseTypeViewModel.
            /// </summary>
            /// <param name="type">Type.</param>
            public GameExplorerTypeOption(GameExplorerViewModel parent, WarehouseTypeViewModel type)
            {
                this.parent = parent;
                Type = type;
            }

            /// <summary>
            /// Gets the type.
            /// </summary>
            /// <value>The type.</value>
            public WarehouseTypeViewModel Type { get; set; }

            private bool selected;

            /// <summary>
            /// Gets or sets a value indicating whether this type option is selected.
            /// </summary>
            /// <value><c>true</c> if selected; otherwise, <c>false</c>.</value>
            public bool Selected {
                get {
                    return selected;
                }
                set {
                    selected = value;
                    OnPropertyChanged(nameof(Selected));
                    // Every toggle refilters the whole list, so AllTypesCommand and
                    // NoneTypesCommand rebuild it once per type option.
                    parent.Update();
                }
            }

            /// <summary>
            /// Gets the display name of the type.
            /// </summary>
            /// <value>The name.</value>
            public string Name {
                get {
                    // A null Type is the Unknown option added by the constructor.
                    return Type == null || Type.Type == typeof(Data.IO.Core.UnknownResource) ? "Unknown" : WarehouseResourceViewModelBase.SplitCamelCase(Type.Type.Name);
                }
            }
        }

        private void Update() {
            OnPropertyChanged(nameof(Filtered));
            OnPropertyChanged(nameof(ThumbnailResources));
        }

        private void ReleaseResources() {
            if (resources != null)
                foreach (WarehouseFiletableResourceViewModel resource in resources)
                    resource.Release();
        }

        /// <summary>
        /// Gets or sets the filter string.
        /// </summary>
        /// <value>The filter string.</value>
        public string Filter {
            get {
                return _filter;
            }
            // Setting the filter does not call Update; the list only refreshes through
            // FilterCommand or ClearFilterCommand.
            set {
                _filter = value;
                OnPropertyChanged(nameof(Filter));
            }
        }

        /// <summary>
        /// Gets the clear filter command.
        /// </summary>
        /// <value>The clear filter command.</value>
        public ICommand ClearFilterCommand { get; set; }

        /// <summary>
        /// Gets the filter command.
        /// </summary>
        /// <value>The filter command.</value>
        public ICommand FilterCommand { get; set; }

        /// <summary>
        /// Gets the filtered resources that can be shown as thumbnails.
        /// </summary>
        /// <value>The thumbnail resources.</value>
        public IEnumerable<WarehouseResourceViewModelBase> ThumbnailResources
        {
            get
            {
                // Derived from Filtered, so it rebuilds Resources again on each read.
                return Filtered.Where(x => x.IsImage || x.IsSwatchResource || x.IsLocale);
            }
        }

        /// <summary>
        /// Gets the filtered resources.
        /// </summary>
        /// <value>The filtered resources.</value>
        public IEnumerable<WarehouseResourceViewModelBase> Filtered {
            get {
                // Filter words are split on spaces and matched case-insensitively with OR: a
                // resource is kept if its FilterString contains any word. Runs of spaces give no
                // empty word.
                return string.IsNullOrWhiteSpace(Filter) ? Resources : Resources.Where(x => Filter.Split(' ', StringSplitOptions.RemoveEmptyEntries).Any(y => x.FilterString.ToLower().Contains(y.ToLower())));
            }
        }

        /// <summary>
        /// Gets the resources.
        /// </summary>
        /// <value>The resources.</value>
        public IEnumerable<WarehouseResourceViewModelBase> Resources {
            get {
                ReleaseResources();

                // Every read of Resources releases the previous view models and builds a fresh
                // array, so each Update makes bindings rebuild and release them again.
                var query = all.AsQueryable();
                var types = Types.Where(x => x.Type != null);
                // The option with a null Type is the "Unknown" entry; when it is selected, the
                // filter turns exclusive and keeps every resource whose type is not explicitly
                // deselected, so unlisted and tuning types show up too.
                var unknown_selected = Types.FirstOrDefault(x => x.Type == null && x.Selected) != null;
                var selected_types = types.Where(x => x.Selected).Select(x => x.Type.TypeId).ToList();
                var omit_types = types.Where(x => !x.Selected).Select(x => x.Type.TypeId).ToList();

                if (unknown_selected)
                    query = query.Where(x => !omit_types.Contains(x.Type));
                else
                    query = query.Where(x => selected_types.Contains(x.Type));

                if (group != null)
                    query = query.Where(x => x.Group == group);

                if (instance != null) {
                    // Matches both the plain instance and its hash with the suffix. The instance
                    // null check above makes the "?? 0" fallback never apply.
                    var suffix = FNV.Hash64((ulong)(instance ?? 0), instance_suffix);
                    query = query.Where(x => x.Instance == instance || x.Instance == suffix);
                }

                // The result is stored in resources so that ReleaseResources and Dispose can
                // release exactly the view models that were last handed out.
                return resources = query.Select(x => new WarehouseFiletableResourceViewModel(x)).ToArray();
            }
        }

        private IEnumerable<IResourceHandle> all;

        /// <summary>
        /// Creates a new GameExplorerView instance based on the given IResourceProvider instance.
        /// </summary>
        /// <param name="game">Game.</param>
        public GameExplorerViewModel(IResourceProvider game) {
            this.game = game;
            // Tuning types are excluded from the options, so they appear only while Unknown is
            // selected. Options are sorted by CLR type name.
            Types = WarehouseResourceClassMap.Types.Select(x => new GameExplorerTypeOption(this, x)).Where(x => !typeof(Data.IO.Tuning.TuningResourceBase).IsAssignableFrom(x.Type.Type)).OrderBy(x => x.Type.Type.Name).ToList();
            // The Unknown option goes last and starts unselected, like all the others.
            Types.Add(new GameExplorerTypeOption(this, null));
            // The handles are materialized once here; later filtering runs over this snapshot and
            // never queries the game provider again.
            all = this.game.FindAll().ToArray();

            AddToPackageCommand = new GenericUserCommand(() => {
                MainWindow win = (MainWindow) App.BRADATO.MainWindow;

                // If no package is open, a project is loaded first; when loading fails or is
                // cancelled, nothing is added.
                if (win == null || win.WarehousePackage == null) {
                    if (!win.LoadProject("")) {
                        return;
                    }
                }
                LoadingScreen.Show(LocExtension.GetLocalizedValue<string>("generic_loading", App.BRADATOMainWindow, null, null), () => { 
                    foreach (WarehouseResourceViewModelBase r in SelectedResources ?? Enumerable.Empty<WarehouseResourceViewModelBase>()) {
                        // Each add is queued on the UI dispatcher at background priority, because
                        // the package belongs to the window's thread, while this loop runs inside
                        // the loading screen's action.
                        win.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Background, (Action)(() => {
                            // A copy of the resource data is added, compressed with ZLIB.
                            win.WarehousePackage.Package.Add(r.Data.Copy(), Data.IO.Package.DBPFCompressionType.ZLIB);
                        }));
                    }
                });
            });
            AllTypesCommand = new GenericUserCommand(() => {
                foreach (var t in Types)
                {
                    t.Selected = true;
                }
            });
            NoneTypesCommand = new GenericUserCommand(() => {
                foreach (var t in Types)
                {
                    t.Selected = false;
                }
            });

            // Both export commands are enabled only while there is a single SelectedResource; the
            // batch variant differs only in the true flag passed to ExportResources.
            ExportResourceCommand = new GenericUserCommand(() => SelectedResource != null, () => WarehousePackageViewModel.ExportResources(Properties.Settings.Default.ShowFileInExplorer, false, SelectedResource, SelectedResources));
            ExportResourceBatchCommand = new GenericUserCommand(() => SelectedResource != null, () => WarehousePackageViewModel.ExportResources(Properties.Settings.Default.ShowFileInExplorer, true, SelectedResource, SelectedResources));
            FilterCommand = new GenericUserCommand(() => true, () => Update());
            // Enabled only while there is filter text to clear; Update is called explicitly
            // because the Filter setter does not refresh the list.
            ClearFilterCommand = new GenericUserCommand(() => !string.IsNullOrEmpty(Filter), () => {
                Filter = string.Empty;
                Update();
            });
        }

        public ICommand ExportResourceCommand { get; private set; }

        public ICommand ExportResourceBatchCommand { get; private set; }

        public ICommand AddToPackageCommand { get; private set; }

        /// <summary>
        /// Gets or sets the all types command.
        /// </summary>
        /// <value>The all types command.</value>
        public ICommand AllTypesCommand { get; private set; }

        /// <summary>
        /// Gets or sets the none types command.
        /// </summary>
        /// <value>The none types command.</value>
        public ICommand NoneTypesCommand { get; private set; }

        /// <summary>
        /// Releases only the last materialized set of view models.
        /// </summary>
        public void Dispose() {
            ReleaseResources();
        }
    }
}
