/*
 * Manages catalog content made of several swatches. The swatch list is built lazily from the local
 * package by decoding every resource of a given resource class, filtering by prototype id and
 * ordering them. Each list change renumbers the sort values and selects newly added items.
 * Selecting a swatch refreshes the preview and the thumbnail manager, while adding and removing
 * swatches create or delete their package data and notify addons. PauseEvents drops property
 * notifications, and the batch methods detach the list handler until the batch ends.
 */
using SolneNia.Data;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Material;
using SolneNia.Data.IO.Package;
using SolneNia.Logging;
using SolneNia.Shared;
using SolneNia.ViewModels.Thumbnails;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows.Input;
using SolneNia.Data.IO.Locale;
using System.Diagnostics.CodeAnalysis;
using SolneNia.Tools;
using SolneNia.Data.IO.Images;

namespace SolneNia.ViewModels.Generic
{
    public abstract class CatalogSims4CustomContent : Sims4CustomContent, ICatalogSims4CustomContent, ICreatorNameProvider, ISwatchCollection
    {
        /// <summary>
        /// Resource class decoded for each swatch. InitSwatches reads its public static field named
        /// Type through reflection and unboxes it as uint, so the class needs such a field of that
        /// type.
        /// </summary>
        private readonly Type type;

        /// <summary>
        /// Returns <c>true</c> if the content uses the EA Prototype ResourceKeys.
        /// </summary>
        public abstract bool UsesEAPrototype { get; }
        public abstract uint CatalogNameKey { get; }
        public abstract uint CatalogDescKey { get; }

        /// <summary>
        /// Created on first read of CatalogThumbnailManager and disposed in Dispose.
        /// </summary>
        private CatalogThumbnailManager catalog_thumbnail_manager;

        private Sims4SwatchContent selected_swatch;
        private ObservableCollection<Sims4SwatchContent> swatches;
        public ObservableCollection<Sims4SwatchContent> Swatches
        {
            get
            {
                if (swatches == null)
                {
                    // Built on first read from InitSwatches. The sort and select handler is
                    // attached here and to any list given to the setter.
                    swatches = new ObservableCollection<Sims4SwatchContent>(InitSwatches());
                    swatches.CollectionChanged += OnSwatchesCollectionChanged;
                }
                return swatches;
            }
            set
            {
                if (Equals(swatches, value)) return;
                if (swatches != null) swatches.CollectionChanged -= OnSwatchesCollectionChanged;
                swatches = value;
                // A null value leaves no handler attached, and the next read of Swatches then
                // rebuilds the list from InitSwatches.
                if (swatches != null) swatches.CollectionChanged += OnSwatchesCollectionChanged;
                IsChanged = true;
                // Dependent properties are raised under their plain names and also under the
                // ISwatchCollection-qualified names that the explicit interface members below
                // answer to.
                OnPropertyChanged(nameof(IsStandalone));
                OnPropertyChanged(nameof(IsExtraSwatchPack));
                OnPropertyChanged(nameof(IsOverride));
                OnSelectedSwatchChanged();
                OnPropertyChanged(nameof(SelectedSwatch));
                OnPropertyChanged(nameof(CatalogThumbnailManager));
                OnPropertyChanged("SolneNia.ViewModels.Generic.ISwatchCollection.SelectedSwatch");
                OnPropertyChanged(nameof(ToggleSwatchNumbers));
                OnPropertyChanged(nameof(CanRemoveSwatch));
                OnPropertyChanged("SolneNia.ViewModels.Generic.ISwatchCollection.SwatchesChanged");
                OnPropertyChanged("SolneNia.ViewModels.Generic.ISwatchCollection.Swatches");
                OnPropertyChanged("Swatches");
            }
        }

        public virtual Sims4SwatchContent SelectedSwatch
        {
            // Picks the first swatch when none is set, and reading Swatches here can start the
            // initial load from the package. On an empty list it stays null and is picked again on
            // the next read.
            get { return selected_swatch ??= Swatches.FirstOrDefault(); }
            set
            {
                if (Equals(value, selected_swatch)) return;
                // The hook sees the old and new values before the field changes, while
                // OnSelectedSwatchChanged runs last, after the notifications.
                OnSelectedSwatchChanging(selected_swatch, value);
                selected_swatch = value;
                IsChanged = true;
                OnPropertyChanged(nameof(CatalogThumbnailManager));
                OnPropertyChanged("SolneNia.ViewModels.Generic.ISwatchCollection.SelectedSwatch");
                OnPropertyChanged(nameof(SelectedSwatch));
                OnSelectedSwatchChanged();
            }
        }
        /// <summary>
        /// Returns <c>true</c> if the catalog class has a price. The "Price"
        /// property will only then work.
        /// </summary>
        public virtual bool HasPrice => false;
        public virtual int Price => 0;
        public CatalogThumbnailManager CatalogThumbnailManager
        {
            get
            {
                if (catalog_thumbnail_manager == null)
                {
                    catalog_thumbnail_manager = CreateThumbnailManager();
                    // Reads the field, not SelectedSwatch, so creating the manager never forces
                    // the swatch list to load.
                    if (selected_swatch != null)
                        catalog_thumbnail_manager.SwatchResource = selected_swatch.SwatchResource;
                }
                return catalog_thumbnail_manager;
            }
        }

        /// <summary>
        /// Shader fields whose textures RemoveSwatchData deletes together with each material; the
        /// default covers only the diffuse map.
        /// </summary>
        protected virtual IEnumerable<ShaderField> SwatchTextureFields
        {
            get
            {
                yield return ShaderField.DiffuseMap;
            }
        }

        /// <summary>
        /// Addons, PackIconManager, and ShowSwatchNumbers when the stored setting is true, are
        /// assigned through setters that set IsChanged to true, so a new instance starts marked as
        /// changed.
        /// </summary>
        protected CatalogSims4CustomContent(IWindow window, 
            IResourceProvider remoteSource,
            IDBPFPackage localPackage, ulong prototype_id, Type type) : base(window, remoteSource, localPackage, null)
        {
            this.type = type;
            PrototypeId = prototype_id;
            // Remove is enabled only while CanRemoveSwatch holds, that is while more than one
            // swatch exists.
            RemoveSwatchCommand = new GenericUserCommand(() => CanRemoveSwatch, () => RemoveSwatch());
            AddSwatchCommand = new GenericUserCommand(() => AddSwatch());
            this.Localization = new StringTableManager(localPackage);
            Batch = new BatchEditingViewModel(this);
            ShowSwatchNumbers = AppModel.Instance.Settings.ShowSwatchNumbers;
            SwatchReordering = AppModel.Instance.Settings.EnableDragAndDropSwatchReordering;
            PackIconManager = new PackIconManager(this);
            PackIconManager.PropertyChanged += PackIconManager_PropertyChanged;
            Addons = new ObservableCollection<ICatalogCustomContentAddon>();
            // Only this collection gets the Init handler; a list assigned later through the Addons
            // setter is not watched.
            Addons.CollectionChanged += Addons_CollectionChanged;
        }

        public StringTableManager Localization { get; }

        private ObservableCollection<ICatalogCustomContentAddon> addons;
        public ObservableCollection<ICatalogCustomContentAddon> Addons
        {
            get => addons;
            set
            {
                if (Equals(addons, value)) return;
                addons = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Addons));
            }
        }

        private bool pause_events;
        public bool PauseEvents
        {
            get => pause_events;
            set
            {
                if (pause_events == value) return;
                pause_events = value;
                IsChanged = true;
                // When pausing, this notification is itself dropped because the flag is already
                // true when OnPropertyChanged runs; when resuming it goes out.
                OnPropertyChanged(nameof(PauseEvents));
            }
        }

        private PackIconManager pack_icon_manager;
        public PackIconManager PackIconManager
        {
            get => pack_icon_manager;
            set
            {
                if (Equals(pack_icon_manager, value)) return;
                pack_icon_manager = value;
                IsChanged = true;
                OnPropertyChanged(nameof(PackIconManager));
            }
        }

        private void Addons_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // NewItems is null for Remove and Reset, so only added addons are initialized with
            // this content and removed ones get no call.
            if (e.NewItems != null)
            {
                foreach (ICatalogCustomContentAddon item in e.NewItems.OfType<ICatalogCustomContentAddon>())
                {
                    item.Init(this);
                }
            }
        }

        public override void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            // Notifications raised while paused are dropped, not queued, so bindings see none of
            // the property changes made during the pause.
            if (PauseEvents) return;
            base.OnPropertyChanged(propertyName);
        }

        private void PackIconManager_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Any property change on the pack icon manager refreshes the thumbnails; the getter
            // creates the thumbnail manager first if it does not exist yet.
            CatalogThumbnailManager?.Refresh();
        }

        public virtual bool SupportsSwatching => true;

        public virtual bool IsStandalone
        {
            get
            {
                if (!UsesEAPrototype)
                {
                    // A swatch counts as custom when bit 31 of its group is set: group 0x8000_0001
                    // is custom, 0x0000_0001 is not. All returns true on an empty list, so content
                    // without an EA prototype and without swatches is standalone.
                    return Swatches.Select(x => x.SwatchResource).All(x => (x.Key.Group & 0x8000_0000) != 0);
                }
                return false;
            }
        }

        /// <summary>
        /// Retrieves if the content is an extra swatch pack.
        /// </summary>
        public virtual bool IsExtraSwatchPack
        {
            get
            {
                if (UsesEAPrototype)
                {
                    // Same bit test under an EA prototype: if every swatch is custom the content
                    // is an extra swatch pack, and an empty list also counts as one.
                    return Swatches.Select(x => x.SwatchResource).All(x => (x.Key.Group & 0x8000_0000) != 0);
                }
                return false;
            }
        }

        public virtual bool IsOverride
        {
            get
            {
                if (UsesEAPrototype)
                {
                    // True when at least one swatch has a group with bit 31 clear, false on an
                    // empty list. Under an EA prototype exactly one of IsExtraSwatchPack and
                    // IsOverride holds.
                    return Swatches.Select(x => x.SwatchResource).Any(x => (x.Key.Group & 0x8000_0000) == 0);
                }
                return false;
            }
        }

        public BatchEditingViewModel Batch { get; }

        public ulong PrototypeId { get; }

        public virtual void BeginBatchSwatching()
        {
            // Uses the backing field, so Swatches must have been read before; each call is paired
            // with EndBatchSwatching. While paused, OnSelectedSwatchChanged also returns early.
            PauseEvents = true;
            swatches.CollectionChanged -= OnSwatchesCollectionChanged;
        }
        public virtual void EndBatchSwatching()
        {
            PauseEvents = false;
            swatches.CollectionChanged += OnSwatchesCollectionChanged;
            // The Reset renumbers the sort values once for everything done during the batch; Reset
            // carries no NewItems, so the selection stays as it is.
            OnSwatchesCollectionChanged(this, new(NotifyCollectionChangedAction.Reset));
        }

        public void SetSwatches(IEnumerable<Sims4SwatchContent> s)
        {
            // Detached so that neither the per-item renumbering nor the select-on-add runs. The
            // list is sorted once after filling, the finally block reattaches the handler even if
            // enumerating the source throws, and the selection is not touched.
            swatches.CollectionChanged -= OnSwatchesCollectionChanged;
            try
            {
                swatches.Clear();
                foreach (Sims4SwatchContent item in s) swatches.Add(item);
                // SortSwatches calls Min, which throws on an empty sequence, hence the count
                // check.
                if (swatches.Count > 0) SortSwatches();
            }
            finally
            {
                swatches.CollectionChanged += OnSwatchesCollectionChanged;
            }
        }
        public void RemoveSwatches(IEnumerable<Sims4SwatchContent> s)
        {
            foreach (Sims4SwatchContent item in s)
            {
                // RemoveSwatchData works on the selected swatch, so each item is selected first.
                // Each removal still fires the list handler, which renumbers; addon
                // OnSwatchRemoved hooks are not called here.
                SelectedSwatch = item;
                RemoveSwatchData();
                swatches.Remove(item);
            }
        }
        /// <summary>
        /// Called by the SelectedSwatch setter before the field changes; empty by default.
        /// </summary>
        public virtual void OnSelectedSwatchChanging(Sims4SwatchContent selected_swatch, Sims4SwatchContent value)
        {

        }
        public virtual void OnSelectedSwatchChanged()
        {
            // Skipped while paused and when nothing is selected.
            if (PauseEvents) return;
            if (selected_swatch != null)
            {
                UpdatePreview();
                SelectedSwatch?.OnRefocus();
                // Reading CatalogThumbnailManager creates it if needed before the swatch resource
                // is handed over.
                CatalogThumbnailManager.SwatchResource = selected_swatch.SwatchResource;
            }
        }
        public virtual void UpdatePreview()
        {

        }
        public abstract CatalogThumbnailManager CreateThumbnailManager();
        protected abstract ISwatchResource CreateSwatchData();

        /// <summary>
        /// Step between consecutive sort values written by SortSwatches.
        /// </summary>
        protected virtual int SwatchIndexDistance => 1;

        public virtual Sims4SwatchContent CreateSwatch(ISwatchResource resource)
        {
            return new Sims4SwatchContent(RemoteSource, LocalPackage, this, resource);
        }

        /// <summary>
        /// Adds a swatch to the <see cref="Swatches"/> list.
        /// </summary>
        public virtual void AddSwatch()
        {
            ISwatchResource swtch = CreateSwatchData();
            Sims4SwatchContent n = CreateSwatch(swtch);
            // Adding fires OnSwatchesCollectionChanged, which renumbers and already selects the
            // new item, so the next assignment finds it equal and returns early. Addons are told
            // only after that.
            Swatches.Add(n);
            SelectedSwatch = n;
            OnSwatchAdded(n);
            OnPropertyChanged(nameof(CanRemoveSwatch));
        }

        public virtual void OnSwatchAdded(Sims4SwatchContent content)
        {
            foreach (ICatalogCustomContentAddon item in Addons)
            {
                // Each addon decides through ShouldHandle whether the swatch concerns it.
                if (item.ShouldHandle(content))
                    item.OnSwatchAdded(content);
            }
        }
        public virtual void OnSwatchRemoved(Sims4SwatchContent content)
        {
            foreach (ICatalogCustomContentAddon item in Addons)
            {
                if (item.ShouldHandle(content))
                    item.OnSwatchRemoved(content);
            }
        }

        /// <summary>
        /// Removes the currently selected swatch from the <see cref="Swatches"/> list.
        /// </summary>
        public virtual void RemoveSwatch()
        {
            Sims4SwatchContent sc = SelectedSwatch;
            // The index is taken before removal so the neighbour can be chosen afterwards.
            int index = Swatches.IndexOf(sc);
            // Runs before the list removal because it reads SelectedSwatch, which must still be
            // sc.
            RemoveSwatchData();
            Swatches.Remove(sc);
            OnSwatchRemoved(sc);
            // With four swatches, removing index 1 leaves three and selects the new index 1, which
            // was the third. Removing the last one (index 3) or the first one (index 0) selects
            // the last remaining swatch. A swatch not in the list gives -1 and also ends on the
            // last.
            if (index > 0 && index < Swatches.Count)
            {
                SelectedSwatch = Swatches.ElementAtOrDefault(index);
            }
            else
                SelectedSwatch = Swatches.LastOrDefault();
            OnPropertyChanged(nameof(CanRemoveSwatch));
        }
        /// <summary>
        /// Removes the currently active <see cref="SelectedSwatch"/> data from the
        /// associated <see cref="LocalPackage"/>.
        /// </summary>
        protected virtual void RemoveSwatchData()
        {
            ISwatchResource swatch = SelectedSwatch.SwatchResource;

            // Instance 0 means no variant thumbnail, so nothing is searched; matches are DST
            // images in group 0 with that instance.
            if (swatch.VariantThumbnailInstance > 0)
            {
                // ToArray takes the matches first so the package can be changed while iterating.
                foreach (IResourceHandle item in LocalSource.FindAll(
                                                                    type: DSTImageResource.Type,
                                                                    group: 0,
                                                                    instance: swatch.VariantThumbnailInstance).ToArray())
                {
                    LocalPackage.Remove(item);
                }
            }

            // Removes every local resource whose instance equals the swatch's, whatever its type
            // or group.
            foreach (IDBPFResourcePointer resource in LocalPackage.FindAllByInstance(swatch.Key.Instance).ToArray())
            {
                LocalPackage.Remove(resource);
            }

            if (swatch is IMaterialListResource list)
            {
                ShaderField[] flds = SwatchTextureFields.ToArray();
                foreach (IPackedResource item in list.Materials)
                {
                    IResourceKey key = item.Key;

                    // Each material is read from the local source. Its shaders whose field is in
                    // SwatchTextureFields give the textures to delete, and then the material
                    // itself is removed.
                    MaterialDefinition m = LocalSource.Find(key).Data<MaterialDefinition>();

                    // Remove the textures from the package following the Material shaders.

                    foreach (ShaderData shader in m.Material.Items.Where(x => flds.Contains(x.Field)))
                    {
                        LocalPackage.Remove(shader.Texture);
                    }

                    LocalPackage.Remove(m);
                }
            }
        }

        protected virtual string LocalizeExternalString(uint key)
        {
            // The local string table wins; otherwise the key is looked up in the global table.
            if (Localization.ContainsString(key))
                return Localization.LocalizeString(key);
            return AppModel.Instance.GlobalStringTable.GetValue(key);
        }

        public string Description
        {
            get => LocalizeExternalString(CatalogDescKey);
            set
            {
                // Ordinal compare against the current localized text, so unchanged text causes no
                // writes.
                if (string.Equals(Description, value, StringComparison.Ordinal)) return;
                // Only swatch resources with name and description keys are handled, but IsChanged
                // is set either way.
                if (SelectedSwatch.SwatchResource is ICatalogNameDescription td)
                {
                    // A zero key, or a key missing from the local table when the content has no EA
                    // prototype, is replaced by a fresh local key on every swatch. Each swatch
                    // must then implement ICatalogNameDescription or the cast throws. Under an EA
                    // prototype, a nonzero key that is absent locally is kept.
                    if (td.DescKey == 0x00 || (!UsesEAPrototype && !Localization.ContainsString(td.DescKey)))
                    {

                        uint val = Localization.CreateKey();
                        foreach (Sims4SwatchContent item in Swatches)
                        {
                            td = (ICatalogNameDescription)item.SwatchResource;
                            td.DescKey = val;
                        }
                    }
                    Localization.SetString(CatalogDescKey, value);
                    OnPropertyChanged(nameof(Description));
                }
                IsChanged = true;
            }
        }

        public virtual string Name => LocalizeExternalString(CatalogNameKey);

        private bool show_swatch_numbers;

        public bool ShowSwatchNumbers
        {
            get => show_swatch_numbers;
            set
            {
                if (show_swatch_numbers == value) return;
                show_swatch_numbers = value;
                IsChanged = true;
                OnPropertyChanged(nameof(ToggleSwatchNumbers));
                OnPropertyChanged(nameof(ShowSwatchNumbers));
            }
        }

        private ICommand toggle_swatch_numbers;
        public ICommand ToggleSwatchNumbers
        {
            get
            {
                // Created once. It flips the flag, has every swatch refresh its shown index, then
                // stores the choice in the app settings. A failed save is only logged, and the
                // flag stays flipped.
                return toggle_swatch_numbers ??= new GenericUserCommand(() =>
                {
                    ShowSwatchNumbers = !ShowSwatchNumbers;
                    foreach (Sims4SwatchContent item in Swatches) item.RefreshIndex();
                    try
                    {
                        AppModel.Instance.Settings.ShowSwatchNumbers = ShowSwatchNumbers;
                        AppModel.Instance.Settings.Save();
                    }
                    catch (Exception e)
                    {
                        BRADATOLog.Instance.Log(e);
                    }
                });
            }
        }

        private ICommand toggle_swatch_reordering;
        public ICommand ToggleSwatchReordering
        {
            get
            {
                // Same pattern for drag-and-drop reordering; the label notification is raised
                // after the save attempt, whether or not it failed.
                return toggle_swatch_reordering ??= new GenericUserCommand(() =>
                {
                    SwatchReordering = !SwatchReordering;
                    try
                    {
                        AppModel.Instance.Settings.EnableDragAndDropSwatchReordering = SwatchReordering;
                        AppModel.Instance.Settings.Save();
                    }
                    catch (Exception e)
                    {
                        BRADATOLog.Instance.Log(e);
                    }
                    OnPropertyChanged(nameof(ToggleSwatchReorderingText));
                });
            }
        }

        public string ToggleSwatchReorderingText
        {
            get
            {
                // While reordering is on this gives "Disable Drag and Drop Swatch Reordering".
                return (SwatchReordering ? "Disable" : "Enable") + " Drag and Drop Swatch Reordering";
            }
        }

        public ICommand AddSwatchCommand { get; }
        public ICommand RemoveSwatchCommand { get; }

        /// <summary>
        /// Keeps at least one swatch, since with one left the remove command is disabled. Reading
        /// it can start the initial swatch load.
        /// </summary>
        public bool CanRemoveSwatch => Swatches.Count > 1;

        public override string ToString()
        {
            // After disposal the type name is returned instead of localizing Name.
            if (disposed) return GetType().Name;
            return Name;
        }

        public override void Dispose()
        {
            base.Dispose();
            // Only a list that was built is released, because reading Swatches here would build
            // it. Items are disposed from a copy, then the list is cleared.
            if (swatches != null)
            {
                swatches.CollectionChanged -= OnSwatchesCollectionChanged;
                foreach (Sims4SwatchContent value in swatches.ToArray()) value.Dispose();
                swatches.Clear();
            }
            selected_swatch = null;
            if (catalog_thumbnail_manager != null)
            {
                catalog_thumbnail_manager.Dispose();
                catalog_thumbnail_manager = null;
            }
            if (PackIconManager != null)
            {
                PackIconManager.PropertyChanged -= PackIconManager_PropertyChanged;
                PackIconManager.Dispose();
                // Going through the setter sets IsChanged and raises PackIconManager, unless
                // events are paused.
                PackIconManager = null;
            }
        }
        protected virtual IEnumerable<Sims4SwatchContent> InitSwatches()
        {
            // Throws if the class has no static field named Type or if that field does not hold a
            // uint.
            uint tgi = (uint)type.GetField("Type").GetValue(null);
            // Lazy query that runs when the Swatches getter copies it into the collection. A
            // nonzero PrototypeId keeps only matching swatches, and zero keeps all. Order is by
            // SortField, then instance: (2,0x30),(1,0x50),(1,0x10) become
            // (1,0x10),(1,0x50),(2,0x30).
            return LocalSource
                .FindAllByType(tgi)
                .Select(x => x.Data(type))
                .Cast<ISwatchResource>()
                .Where(x => PrototypeId != 0 ? x?.PrototypeId == PrototypeId : true)
                .OrderBy(x => SortField(x))
                .ThenBy(x => x.Key.Instance)
                .Select(CreateSwatch);
        }
        protected virtual void OnSwatchesCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Any change renumbers. Added items select the first new one, while Remove and Reset
            // leave the selection as it is. Any guards the Min in SortSwatches.
            if (Swatches.Any()) SortSwatches();
            if (e.NewItems?.Count > 0) SelectedSwatch = (Sims4SwatchContent)e.NewItems[0];
        }
        public virtual int SortField(ISwatchResource swatch)
        {
            // Key that InitSwatches orders swatches by; subclasses can replace it.
            return swatch.SortField;
        }
        private void SortSwatches()
        {
            // List order is kept and only SortField values are rewritten, counting up from the
            // smallest existing one. With a step of 1, values 7, 3, 9 become 3, 4, 5. A minimum of
            // ushort.MaxValue restarts at 0, and the cast wraps past 65535, so a minimum of 65534
            // over three swatches gives 65534, 65535, 0.
            int i = Swatches.Min(x => x.SwatchResource.SortField);
            if (i == ushort.MaxValue) i = 0;
            foreach (Sims4SwatchContent item in Swatches)
            {
                item.RefreshIndex();
                item.SwatchResource.SortField = (ushort)i;
                i += SwatchIndexDistance;
            }
        }

        public string CreatorName => AppModel.Instance.Settings.CreatorName;

        /// <summary>
        /// As the home screen does: without a creator name the settings open.
        /// </summary>
        public bool CheckCreatorName()
        {
            // Whitespace-only names count as missing.
            if (!string.IsNullOrWhiteSpace(CreatorName))
                return true;
            Window.ShowSettings();
            return false;
        }

        ISwatchEditor ISwatchCollection.SelectedSwatch
        {
            get => SelectedSwatch;
            set
            {
                if (Equals(SelectedSwatch, value)) return;
                // An ISwatchEditor other than Sims4SwatchContent makes the cast throw
                // InvalidCastException, while null clears the selection.
                SelectedSwatch = (Sims4SwatchContent)value;
                IsChanged = true;
                OnPropertyChanged("SolneNia.ViewModels.Generic.ISwatchCollection.SelectedSwatch");
            }
        }

        /// <summary>
        /// Both members return the same Swatches collection, and reading either can start its
        /// initial load.
        /// </summary>
        INotifyCollectionChanged ISwatchCollection.SwatchesChanged => Swatches;

        IList ISwatchCollection.Swatches => Swatches;
    }
}
