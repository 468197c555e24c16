/*
 * Lets the user browse game resources from the game file table and from loaded worlds, and narrow
 * them by game pack, resource type, group, instance and free text. The user can then export them
 * or import them into the open package. The constructor builds the type options and the commands.
 * Changing the pack, group, instance, suffix or type selection raises notifications that make
 * bound views read Filtered or ThumbnailResources again. Each such read goes through Resources,
 * which releases the previously loaded list and runs a fresh database query. Instance and
 * InstanceName keep each other in step through a 64-bit FNV hash of the name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using SolneNia.Core;
using SolneNia.Converters;
using SolneNia.Data;
using SolneNia.Data.FileDb;
using SolneNia.Data.FileDb.Models;
using SolneNia.Data.IO;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.BuyBuild.Geometry;
using SolneNia.Data.IO.CAS;
using SolneNia.Data.IO.Images;
using SolneNia.Data.IO.Tuning;
using SolneNia.Data.IO.World.Architecture;
using SolneNia.Data.Util;
using SolneNia.Resources;
using SolneNia.Shared;
using SolneNia.Shared.IO.Package.Batch;
using SolneNia.Shared.ViewModels;
using SolneNia.Shared.ViewModels.Core;

namespace SolneNia.ViewModels.Warehouse
{
    public class CruiserViewModel : ViewModelBase, IWarehouseResourceList, IDisposable, IHasWindow
    {
        /// <summary>
        /// The pack whose value is (PackID)(-1) puts no pack restriction on the Resources query.
        /// </summary>
        private GamePackChoiceViewModel selectedGamePack;

        /// <summary>
        /// Returned by Resources when no type option is selected, so that no query runs.
        /// </summary>
        private static readonly IEnumerable<WarehouseResourceViewModelBase> Empty = Enumerable.Empty<WarehouseResourceViewModelBase>();
        /// <summary>
        /// Free-text terms for Filtered; setting them does not refresh the list, which changes only
        /// when FilterCommand or ClearFilterCommand calls Update.
        /// </summary>
        private string _filter;

        private IResourcePorter resourcePorter;

        private string instanceName;

        private IResourceProvider game;

        /// <summary>
        /// Null means the query does not constrain the group.
        /// </summary>
        private uint? group;

        /// <summary>
        /// Null means the query does not constrain the instance.
        /// </summary>
        private ulong? instance;

        /// <summary>
        /// Combined with the instance through FNV.Hash64 to give the second instance id that
        /// Resources also matches.
        /// </summary>
        private string instance_suffix;

        /// <summary>
        /// The list built by the last Resources read, kept so the next read, or Dispose, can call
        /// Release on each item.
        /// </summary>
        private IEnumerable<WarehouseFiletableResourceViewModel> resources;

        private IEnumerable<WarehouseResourceViewModelBase> selected_resources;

        private WarehouseResourceViewModelBase selected_resource;

        /// <summary>
        /// Type options from the constructor; the last one has a null Type and acts as the
        /// catch-all option.
        /// </summary>
        private List<CruiserTypeOption> types;

        private string filterText;

        private ICommand clearFilterCommand;

        private ICommand filterCommand;

        private ICommand exportResourceCommand;

        private ICommand exportResourceBatchCommand;

        private ICommand addToPackageCommand;

        private ICommand allTypesCommand;

        private ICommand noneTypesCommand;

        /// <summary>
        /// Resource types kept out of the type options, together with every nested type of
        /// ArchitectureResourceFactory. They are matched with IsAssignableFrom, so subclasses are
        /// excluded too. The array is read only in the constructor, so changing it later does not
        /// alter Types.
        /// </summary>
        public Type[] ExcludedTypes = typeof(SolneNia.Shared.BatchFixHistoryResource).Yield()
            .Union(typeof(IndexBuffer).Yield())
            .Union(typeof(ModelVertexFormat).Yield())
            .Union(typeof(IndexBufferShadow).Yield())
            .Union(typeof(VertexBuffer).Yield())
            .Union(typeof(VertexBufferShadow).Yield())
            .Union(typeof(VertexSwizzleInfo).Yield())
            .Union(typeof(SaveGameLotThumbnail1).Yield())
            .Union(typeof(SaveGameLotThumbnail1).Yield())
            .Union(typeof(SaveGameLotThumbnail2).Yield())
            .Union(typeof(SaveThumbnail3).Yield())
            .Union(typeof(SkinController).Yield())
            .Union(typeof(SimBustThumbnailResource).Yield())
            .Union(typeof(RoomThumbnail).Yield())
            .Union(typeof(SimTravelThumbnailResource).Yield())
            .Union(typeof(SimThumbnailResource).Yield())
            .Union(typeof(SaveGameHouseholdThumbnail).Yield())
            .Union(typeof(SaveGameSimCustomTexture).Yield())
            .Union(typeof(SaveGameDataResource).Yield())
            .Union(typeof(ZoneObjectDataResource).Yield())
            .Union(typeof(DDSImageResource).Yield())
            .Union(typeof(SaveGameCustomTexture).Yield())
            .Union(typeof(LiveEventProgressResource).Yield())
            .Union(typeof(LiveEventRewardData2Resource).Yield())
            .Union(typeof(CachedAvatar).Yield())
            .Union(typeof(PivotalMomentsDataResource).Yield())
            .Union(typeof(LiveEventRewardDataResource).Yield())
            .Union(typeof(UnknownLiveEventResource).Yield())
            .Union(typeof(ExchangePart).Yield())
            .Union(typeof(ExchangePartThumbnail).Yield())
            .Union(typeof(GpIniResource).Yield())
            .Union(typeof(MemorialThumbnail).Yield())
            .Union(typeof(SaveGameLotLevelThumbnail).Yield())
            .Union(typeof(SaveGameLotLevelThumbnailMask).Yield())
            .Union(typeof(SimGalleryImageResource).Yield())
            .Union(typeof(SimMannequinOutfitThumbnail).Yield())
            .Union(typeof(SimPortraitThumbnailResource).Yield())
            .Union(typeof(TGAImageResource).Yield())
            .Union(typeof(ArchitectureResourceFactory).GetNestedTypes())
            .ToArray();

        public CruiserViewModel(IWindow window, IResourceProvider game)
        {
            this.Window = window;
            this.game = game;
            this.GamePacks = GamePackChoiceViewModel.GetPacks().ToArray();
            this.SelectedGamePack = this.GamePacks.FirstOrDefault();
            this.ResourcePorter = new ResourcePorter();

            // Drops tuning types and excluded types, then sorts by localized name. The name's key
            // is "ResourceType_" plus the type id as eight uppercase hex digits, e.g. id 0x1A
            // gives "ResourceType_0000001A".
            Types = WarehouseResourceClassMap.Instance.PublicTypes
                .Select(x => new CruiserTypeOption(this, x))
                .Where(x => !typeof(TuningResourceBase).IsAssignableFrom(x.Type.Type))
                .Where(x => !ExcludedTypes.Any(y => y.IsAssignableFrom(x.Type.Type)))
                .OrderBy(x => Localization.Get($"ResourceType_{x.Type.TypeId:X8}"))
                .ToList();

            // The catch-all option is appended after sorting, so it stays last. When it is
            // selected, Resources excludes the unselected ids instead of listing the selected
            // ones, which brings in types that have no option here.
            Types.Add(new CruiserTypeOption(this, null));

            AddToPackageCommand = new GenericUserCommand(y =>
            {
                // For a null selection, `?.Any() == false` is false, so the command is disabled
                // only when the selection is non-null and empty.
                if (this.SelectedResources?.Any() == false)
                {
                    return false;
                }

                var doc = AppModel.Instance.CurrentDocument;
                // Enabled when there is no document or no warehouse, since execution then offers
                // to create one, or when the document is not busy.
                return doc == null || doc.Warehouse == null || !doc.Window.ViewModel.IsBusy;
            }, async x =>
                {
                    if (this.SelectedResources == null)
                    {
                        return;
                    }

                    StudioDocumentModel win = AppModel.Instance.CurrentDocument;
                    if (win == null || win.Warehouse == null)
                    {
                        // A declined offer or a failed load aborts the import.
                        if (this.Window.Confirm(Localization.Get("tools_confirm_create_empty_package"), null, PopupType.Confirm_CreateEmptyPackage))
                        {
                            if (!this.Window.LoadProject(string.Empty))
                            {
                                return;
                            }
                            // Read again so the import goes to the document that is current after
                            // LoadProject, not the one held before.
                            win = AppModel.Instance.CurrentDocument;
                        }
                        else
                        {
                            return;
                        }
                    }

                    // Only WarehouseFiletableResourceViewModel items are imported, each as a
                    // BatchImportPackageResource built from its package entry and package; other
                    // kinds in the selection are skipped. The import runs under the window's
                    // loading indicator.
                    await this.Window.BeginLoading(Strings.generic_loading, () =>
                                                                win.Warehouse.BatchImport(this.SelectedResources.OfType<WarehouseFiletableResourceViewModel>().Select(r =>
                                                                    new BatchImportPackageResource(r.PackageEntry, r.Package))));
                }
            );

            // Sets every option first and calls Update once afterwards, so the list refreshes a
            // single time.
            AllTypesCommand = new GenericUserCommand(() => { foreach (CruiserTypeOption type in Types) type.SetSelected(true); Update(); });

            // Same as AllTypesCommand but clears every option; with nothing selected, Resources
            // then returns Empty.
            NoneTypesCommand = new GenericUserCommand(() => { foreach (CruiserTypeOption type in Types) type.SetSelected(false); Update(); });

            // Enabled only when there is a current resource. Passes both the current resource and
            // the whole selection, with false as the third argument; the batch command below
            // differs only by passing true.
            ExportResourceCommand = new GenericUserCommand(
                    () => (this.SelectedResource != null)
                    , async () => await this.ResourcePorter.ExportResources(this.Window, Settings.Default.ShowFileInExplorer, false, this.SelectedResource, this.SelectedResources)
                );

            ExportResourceBatchCommand = new GenericUserCommand(
                    () => (this.SelectedResource != null)
                    , async () => await this.ResourcePorter.ExportResources(this.Window, Settings.Default.ShowFileInExplorer, true, this.SelectedResource, this.SelectedResources)
                );

            // Always enabled; this is what applies the Filter text, because the Filter setter does
            // not refresh.
            FilterCommand = new GenericUserCommand(
                    () => true
                    , () => this.Update()
                );

            // Enabled only while there is filter text. Clears it and refreshes so the unfiltered
            // list shows again.
            ClearFilterCommand = new GenericUserCommand(
                    () => !string.IsNullOrEmpty(this.Filter)
                    , () =>
                    {
                        this.Filter = string.Empty;
                        this.Update();
                    }
                );
        }

        public GamePackChoiceViewModel[] GamePacks { get; }

        /// <summary>
        /// Raises Resources, Filtered and ThumbnailResources, then Update raises the last two
        /// again; each raise can make a bound view run the query anew.
        /// </summary>
        public GamePackChoiceViewModel SelectedGamePack
        {
            get => this.selectedGamePack;
            set
            {
                if (Equals(this.selectedGamePack, value))
                {
                    return;
                }

                this.selectedGamePack = value;
                this.IsChanged = true;
                this.OnPropertyChanged(nameof(this.Resources));
                this.OnPropertyChanged(nameof(this.Filtered));
                this.OnPropertyChanged(nameof(this.ThumbnailResources));
                this.OnPropertyChanged(nameof(this.SelectedGamePack));
                this.Update();
            }
        }

        public IResourcePorter ResourcePorter
        {
            get => this.resourcePorter;

            set
            {
                if (Equals(this.resourcePorter, value))
                {
                    return;
                }

                this.resourcePorter = value;
                this.IsChanged = true;
                this.OnPropertyChanged(nameof(this.ResourcePorter));
            }
        }

        /// <summary>
        /// Also raises Instance because the suffix changes the second id that the instance filter
        /// matches in Resources.
        /// </summary>
        public string InstanceSuffix
        {
            get => this.instance_suffix;
            set
            {
                if (string.Equals(this.instance_suffix, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.instance_suffix = value;
                this.IsChanged = true;
                this.OnPropertyChanged(nameof(this.Resources));
                this.OnPropertyChanged(nameof(this.Filtered));
                this.OnPropertyChanged(nameof(this.ThumbnailResources));
                this.OnPropertyChanged(nameof(this.InstanceSuffix));
                this.OnPropertyChanged(nameof(this.Instance));
                this.Update();
            }
        }

        /// <summary>
        /// Raises only Instance and then calls Update; the query picks up the new value on the next
        /// read of Filtered.
        /// </summary>
        public ulong? Instance
        {
            get => this.instance;
            set
            {
                if (Nullable.Equals(this.instance, value))
                {
                    return;
                }

                this.instance = value;
                this.IsChanged = true;
                this.OnPropertyChanged(nameof(this.Instance));
                this.Update();

                // Clears a name that no longer hashes to the new instance, e.g. after typing a
                // different number. When InstanceName sets this property, the hash matches, so the
                // name stays; clearing the name does not come back here, because InstanceName
                // ignores blank names.
                if (value != null && !string.IsNullOrWhiteSpace(this.InstanceName) && FNV.Hash64(this.InstanceName) != value.Value)
                {
                    this.InstanceName = string.Empty;
                }
            }
        }

        public uint? Group
        {
            get => this.group;
            set
            {
                if (Nullable.Equals(this.group, value))
                {
                    return;
                }

                this.group = value;
                this.IsChanged = true;
                this.OnPropertyChanged(nameof(this.Resources));
                this.OnPropertyChanged(nameof(this.Filtered));
                this.OnPropertyChanged(nameof(this.ThumbnailResources));
                this.OnPropertyChanged(nameof(this.Group));
                this.Update();
            }
        }

        /// <summary>
        /// Drives whether the two export commands are enabled.
        /// </summary>
        public WarehouseResourceViewModelBase SelectedResource
        {
            get => this.selected_resource;
            set
            {
                if (Equals(this.selected_resource, value))
                {
                    return;
                }

                this.selected_resource = value;
                this.IsChanged = true;
                this.OnPropertyChanged(nameof(this.SelectedResource));
            }
        }

        /// <summary>
        /// Replacing the list raises every property that depends on the type options.
        /// </summary>
        public List<CruiserTypeOption> Types
        {
            get => this.types;
            set
            {
                if (Equals(this.types, value))
                {
                    return;
                }

                this.types = value;
                this.IsChanged = true;
                this.OnPropertyChanged(nameof(this.FilteredTypes));
                this.OnPropertyChanged(nameof(this.Resources));
                this.OnPropertyChanged(nameof(this.Filtered));
                this.OnPropertyChanged(nameof(this.ThumbnailResources));
                this.OnPropertyChanged(nameof(this.Types));
            }
        }

        /// <summary>
        /// Filters only the list of type options, not the resources.
        /// </summary>
        public string FilterText
        {
            get => this.filterText;
            set
            {
                if (string.Equals(this.filterText, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.filterText = value;
                this.IsChanged = true;
                this.OnPropertyChanged(nameof(this.FilteredTypes));
                this.OnPropertyChanged(nameof(this.FilterText));
            }
        }

        /// <summary>
        /// Case-insensitive substring match on the option name; a blank FilterText shows every
        /// option.
        /// </summary>
        public IEnumerable<CruiserTypeOption> FilteredTypes
            => this.Types.Where(x => string.IsNullOrWhiteSpace(this.FilterText) || x.Name.Contains(this.FilterText, StringComparison.OrdinalIgnoreCase));

        /// <summary>
        /// No equality check, no IsChanged and no refresh, unlike the other setters.
        /// </summary>
        public string Filter
        {
            get => this._filter;
            set
            {
                this._filter = value;
                this.OnPropertyChanged(nameof(this.Filter));
            }
        }

        public ICommand ClearFilterCommand
        {
            get => this.clearFilterCommand;
            set
            {
                if (Equals(this.clearFilterCommand, value))
                {
                    return;
                }

                this.clearFilterCommand = value;
                this.IsChanged = true;
                this.OnPropertyChanged(nameof(this.ClearFilterCommand));
            }
        }

        public ICommand FilterCommand
        {
            get => this.filterCommand;
            set
            {
                if (Equals(this.filterCommand, value))
                {
                    return;
                }

                this.filterCommand = value;
                this.IsChanged = true;
                this.OnPropertyChanged(nameof(this.FilterCommand));
            }
        }

        public IEnumerable<WarehouseResourceViewModelBase> ThumbnailResources
        {
            get
            {
                // Image-preview resources from the filtered list, smallest file first; reading
                // this re-runs the query through Filtered.
                return this.Filtered.Where(x => x.IsImagePreview).OrderBy(x => x.Filesize);
            }
        }

        /// <summary>
        /// Terms are split on spaces (runs of spaces give no empty term) and combined with OR: a
        /// resource is kept if any test from any term matches it.
        /// </summary>
        public IEnumerable<WarehouseResourceViewModelBase> Filtered
        {
            get
            {
                // A blank filter returns the query result unchanged.
                if (string.IsNullOrWhiteSpace(this.Filter))
                {
                    return this.Resources;
                }

                var termFuncs = new List<Func<WarehouseResourceViewModelBase, bool>>();

                string[] terms = this.Filter.Split(' ', StringSplitOptions.RemoveEmptyEntries);
                foreach (string t in terms)
                {
                    // A term is converted to a 64-bit instance only when at most 16 characters
                    // remain after stripping every leading '0', 'x' and 'X'. For example,
                    // "0x00ab12" strips to "ab12" (4 characters) and is converted. A 20-character
                    // word is not converted and gives 0. A zero result adds no test.
                    var inst_64 = (t.TrimStart(new[] { '0', 'x', 'X' }).Length <= 16) ? (ulong)StudioNumberConverter.ConvertBack(t, typeof(ulong)) : 0UL;
                    if (inst_64 != 0x0)
                    {
                        termFuncs.Add(w => w.Key.Instance == inst_64);
                    }

                    // Same as above with a limit of 8 characters for a 32-bit group; a term with 9
                    // to 16 remaining characters can match an instance but never a group.
                    var group_32 = (t.TrimStart(new[] { '0', 'x', 'X' }).Length <= 8) ? (uint)StudioNumberConverter.ConvertBack(t, typeof(uint)) : 0U;
                    if (group_32 != 0x0)
                    {
                        termFuncs.Add(w => w.Key.Group == group_32);
                    }

                    // Always added, so a term typed as a name matches resources whose instance is
                    // its FNV-64 hash.
                    ulong inst_64_s = FNV.Hash64(t);
                    termFuncs.Add(w => w.Key.Instance == inst_64_s);
                    // The text test is added only when neither conversion gave a nonzero value, so
                    // a term that reads as a number matches by id and hash, not by FilterString.
                    // Both sides are lowercased, so the text match ignores case.
                    if (inst_64 == 0x0 && group_32 == 0x0)
                    {
                        termFuncs.Add(x => x.FilterString.ToLower().Contains(t.ToLower()));
                    }
                }

                // Lazy Where over the list the query just returned; each delegate has its own copy
                // of its term's values.
                return this.Resources.Where(x => termFuncs.Any(tf => tf(x)));
            }
        }

        /// <summary>
        /// Not a plain getter: every read releases the items from the previous read, opens a
        /// connection, queries, and stores the new list in the resources field.
        /// </summary>
        public IEnumerable<WarehouseResourceViewModelBase> Resources
        {
            get
            {
                // Any item handed out by an earlier read has had Release called on it after this
                // point.
                this.ReleaseResources();

                // Returning early here means that, in the type clause below, at least one id is
                // always listed when the catch-all is not selected.
                if (!this.Types.Any(x => x.Selected))
                {
                    return Empty;
                }

                using SQLite.SQLiteConnection db = AppModel.Instance.GameFileTable.CreateConnection();
                // One row per resource, with the ids of the resource, its package and its game
                // plus the resource's type, group and instance ids.
                var command = @"
                    SELECT 
                    r.Id AS ResourceId,
                    p.Id AS PackageId,
                    g.Id AS GameId,
                    r.TypeId,
                    r.GroupId,
                    r.InstanceId 

                    FROM Resource AS r
                    INNER JOIN Package AS p ON p.Id = r.PackageId
                    INNER JOIN Game AS g ON g.Id = p.GameId ";

                List<string> q = new();
                List<object> args = new();

                // Local to this getter; it limits the world results below, and null lets every
                // world through.
                Game game = null;

                if (this.SelectedGamePack.Value != (PackID)(-1))
                {
                    // For pack names containing an underscore, the text before the first one is a
                    // code matched as a substring of the game path, e.g. "AB_Extra" gives "AB". A
                    // name without an underscore selects the base game.
                    var packs_d = this.SelectedGamePack.Value.ToString().Split('_');
                    if (packs_d.Length > 1)
                    {
                        q.Add("instr(g.Path,?)");
                        string packCode = packs_d[0];
                        args.Add(packCode);
                        game = db.Find<Game>(x => x.Path.Contains(packCode));
                    }
                    else
                    {
                        // Product type 0 is the same base-game value that ProductType.BG uses in
                        // the Find call.
                        q.Add("g.ProductType = 0");
                        game = db.Find<Game>(x => x.ProductType == ProductType.BG);
                    }
                }

                IEnumerable<CruiserTypeOption> cruiser_types = Types.Where(x => x.Type != null);
                // True when the catch-all option with a null Type is selected.
                bool select_any_type = Types.FirstOrDefault(x => x.Type == null && x.Selected) != null;

                var selected_types = cruiser_types.Where(x => x.Selected).Select(x => x.Type.TypeId).ToList();

                // Example: options with ids 1 and 2 plus the catch-all. With 1 and the catch-all
                // selected, the clause is " r.TypeId not in (2) ", which keeps every other id,
                // including types without an option. With only 1 selected, it is " r.TypeId in (1)
                // ". Ids are written into the SQL as decimal text, while the other values go in as
                // parameters.
                if (select_any_type)
                {
                    var non_selected_types = cruiser_types.Where(x => !x.Selected).Select(x => x.Type.TypeId).ToList();
                    q.Add(" r.TypeId not in (" + string.Join(",", non_selected_types) + ") ");
                }
                else
                {
                    q.Add(" r.TypeId in (" + string.Join(",", selected_types) + ") ");
                }

                if (this.group != null)
                {
                    q.Add(" r.GroupId = ? ");
                    args.Add(this.group);
                }

                // Matches either the raw instance or the instance hashed with the suffix.
                if (this.instance != null)
                {
                    q.Add(" (r.InstanceId = ? or r.InstanceId = ?) ");
                    var i2 = FNV.Hash64(this.instance.Value, this.instance_suffix);
                    // The cast to long keeps the bits, so ids above long.MaxValue arrive as
                    // negative numbers in SQLite's signed 64-bit integers, e.g. 0xFFFFFFFFFFFFFFFF
                    // becomes -1.
                    args.Add((long)this.instance.Value);
                    args.Add((long)i2);
                }

                // The type clause is always present, so the query always gets a where clause.
                if (q.Any())
                {
                    command += " where " + string.Join<string>(" and ", q);
                }

                // ToList runs both parts before the connection declared with using is disposed at
                // the end of the getter. World resources come from worlds whose package file name
                // contains the game's Path or DeltaPath, or from all worlds when no game was
                // found. They are kept only when their type id is among the selected options, so
                // the catch-all and the suffix hash do not widen them.
                resources = db.Query<FiletableResourceProvider.ResourceQueryResult>(command, args.ToArray())
                    .Select(x => new FiletableResourceProvider.FiletableResourceHandle((FiletableResourceProvider)AppModel.Instance.GameFiles, x))
                    .Select(x => new WarehouseFiletableResourceViewModel(this, x))
                    .Union(
                        BRADATO.WorldQuery.Worlds.Where(x => game == null || x.Package.Filename.Contains(game.Path) || x.Package.Filename.Contains(game.DeltaPath))
                            .SelectMany<IResourceProvider, IResourceHandle>(x => x.FindAll(type: null, group: this.group, instance: this.instance).Where(c => selected_types.Contains(c.Type)))
                            .Select(x => new WarehouseFiletableResourceViewModel(this, x)))
                    .ToList();

                // This same list is released by the next read or by Dispose.
                return resources;
            }
        }

        public ICommand ExportResourceCommand
        {
            get => this.exportResourceCommand;

            private set
            {
                if (Equals(this.exportResourceCommand, value))
                {
                    return;
                }

                this.exportResourceCommand = value;
                this.IsChanged = true;
                this.OnPropertyChanged(nameof(this.ExportResourceCommand));
            }
        }

        public ICommand ExportResourceBatchCommand
        {
            get => this.exportResourceBatchCommand;

            private set
            {
                if (Equals(this.exportResourceBatchCommand, value))
                {
                    return;
                }

                this.exportResourceBatchCommand = value;
                this.IsChanged = true;
                this.OnPropertyChanged(nameof(this.ExportResourceBatchCommand));
            }
        }

        public ICommand AddToPackageCommand
        {
            get => this.addToPackageCommand;

            private set
            {
                if (Equals(this.addToPackageCommand, value))
                {
                    return;
                }

                this.addToPackageCommand = value;
                this.IsChanged = true;
                this.OnPropertyChanged(nameof(this.AddToPackageCommand));
            }
        }

        public ICommand AllTypesCommand
        {
            get => this.allTypesCommand;

            private set
            {
                if (Equals(this.allTypesCommand, value))
                {
                    return;
                }

                this.allTypesCommand = value;
                this.IsChanged = true;
                this.OnPropertyChanged(nameof(this.AllTypesCommand));
            }
        }

        public ICommand NoneTypesCommand
        {
            get => this.noneTypesCommand;

            private set
            {
                if (Equals(this.noneTypesCommand, value))
                {
                    return;
                }

                this.noneTypesCommand = value;
                this.IsChanged = true;
                this.OnPropertyChanged(nameof(this.NoneTypesCommand));
            }
        }

        /// <summary>
        /// A non-blank name sets Instance to its FNV-64 hash when that differs from the current
        /// instance; a blank name leaves Instance as it is.
        /// </summary>
        public string InstanceName
        {
            get => this.instanceName;

            set
            {
                if (string.Equals(this.instanceName, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.instanceName = value;

                this.IsChanged = true;
                this.OnPropertyChanged(nameof(this.InstanceName));

                ulong h = FNV.Hash64(value);
                if (!string.IsNullOrWhiteSpace(value) && (!this.Instance.HasValue || h != this.Instance.Value))
                {
                    this.Instance = h;
                }
            }
        }

        /// <summary>
        /// Releases the items from the last Resources read.
        /// </summary>
        public void Dispose() => this.ReleaseResources();

        public IWindow Window { get; }

        /// <summary>
        /// The items that AddToPackageCommand imports and that are passed to the export commands.
        /// </summary>
        public IEnumerable<WarehouseResourceViewModelBase> SelectedResources
        {
            get => this.selected_resources;
            set
            {
                if (Equals(this.SelectedResources, value))
                {
                    return;
                }

                this.selected_resources = value;
                this.OnPropertyChanged(nameof(this.SelectedResources));
                this.IsChanged = true;
            }
        }

        /// <summary>
        /// Does not raise Resources itself; the query runs again when a bound view reads Filtered
        /// or ThumbnailResources.
        /// </summary>
        public void Update()
        {
            this.OnPropertyChanged(nameof(this.Filtered));
            this.OnPropertyChanged(nameof(this.ThumbnailResources));
        }

        private void ReleaseResources()
        {
            // Null until Resources has run a query for the first time.
            if (this.resources != null)
            {
                foreach (var mResource in this.resources)
                {
                    mResource.Release();
                }
            }
        }
    }
}
