/*
 * Keeps a list of tuning entries in step with a package and turns the selected entry into an
 * editable document built from its matching tuning description. Only package entries of tuning
 * resource types whose class (or, failing that, name) matches a loaded description join the list,
 * so descriptions must load before entries are read. Choosing an item builds a fresh document and
 * subscribes to its changes; each change writes the document's XML back into the tuning resource,
 * and into a SimData resource when client binary export is on. Commands add, duplicate, rename,
 * delete and extract tuning; a rename also rewrites matching references held in the other items.
 */
using System.Collections;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using SolneNia.Data.FileDb.Models;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Package;
using SolneNia.Data.IO.Tuning;
using SolneNia.Data.Util;
using SolneNia.Shared;
using SolneNia.TuningEditor.Data;
using SolneNia.TuningEditor.Models.Document;
using SolneNia.TuningEditor.Models.Document.Elements;
using SolneNia.ViewModels;
using SolneNia.ViewModels.Warehouse;
using System.Windows.Input;

namespace SolneNia.TuningEditor.Models;

public class TuningEditorModel : ViewModelBase, IDisposable, IStudioView, IInitialize
{
    /// <summary>
    /// Static, so the repository set-up in Init is serialized across every editor instance, not
    /// just this one.
    /// </summary>
    private static readonly object initLock = new();

    private TuningDocumentModel _document;

    private TuningEditorItem selectedItem;

    private string selectedTDescSource;

    private ICommand tuningAddCommand;

    private ICommand tuningDuplicateCommand;

    private ICommand tuningExtractCommand;

    private ICommand tuningRemovecommand;

    private ICommand tuningRenameCommand;

    private ObservableCollection<TuningRootDescriptionModel> descriptions;

    private ObservableCollection<TuningEditorItem> items;

    private bool initialized;

    public TuningEditorModel(StudioDocumentModel document)
    {
        StudioDocument = document;

        Descriptions = new ObservableCollection<TuningRootDescriptionModel>();
        Items = new ObservableCollection<TuningEditorItem>();

        // Setting a different value here already runs LoadClasses through OnPropertyChanged; the
        // command below loads once more.
        SelectedTDescSource = TuningEditorData.TDescSource.SourcePath;
        LoadClassesCommand = new GenericUserCommand(() => { LoadClasses(); });
        LoadClassesCommand.Execute(null);

        // Runs after the descriptions are loaded, since AddTuningItems keeps only entries whose
        // class or name matches a description.
        var entries = StudioDocument.Package.Entries;
        AddTuningItems(entries);

        StudioDocument.Package.CollectionChanged += Package_CollectionChanged;
        Items.CollectionChanged += Items_CollectionChanged;

        // Setup commands
        ExtractTuning = new GenericUserCommand(async () =>
        {
            var itemsToExtract = await GetTuningItems();
            StudioDocument.Window.ShowExtractTuningDialog(itemsToExtract);
        });

        // The command parameter wins when it is a TuningEditorItem; otherwise the selection is
        // used, and the command is disabled when neither exists.
        DeleteTuning = new GenericUserCommand(
            x => (x ?? SelectedItem) != null,
            x =>
            {
                var item = x as TuningEditorItem ?? SelectedItem;
                var td = item.TuningResource;
                var sd = item.SimData;
                if (td != null)
                    StudioDocument.Package.Remove(td);
                if (sd != null)
                    StudioDocument.Package.Remove(sd);
                Items.Remove(item);
            });

        RenameTuning = new GenericUserCommand(
            y => (y ?? SelectedItem) != null,
            async y =>
            {
                var selected_item = y as TuningEditorItem ?? SelectedItem;

                // The prompt starts from the current name; a null reply means the dialog was
                // dismissed.
                var response = await StudioDocument.Window.Prompt(
                    "Rename tuning...",
                    selected_item.DisplayName);

                if (response == selected_item.DisplayName || response is null)
                {
                    return;
                }
                else if (Items.Any(x => x.DisplayName == response))
                {
                    StudioDocument.Window.Alert(
                        $"{response} is already used by another tuning. Please choose a different name.");
                    return;
                }

                // Setting the top bit marks the id: a hash of 0x0123456789ABCDEF becomes
                // 0x8123456789ABCDEF, while one that already has the bit set is unchanged.
                var hash_instance = FNV.Hash64(response) | 0x8000000000000000;

                var td = selected_item.TuningResource;
                var sd = selected_item.SimData;
                // Kept so references to the old id in other items can be found after the resource
                // takes the new one.
                var oldInstance = td.TuningId;
                    
                if (td != null)
                {
                    // The resource leaves the package before its name and id change and is added
                    // back afterwards, so the package sees it with its new key.
                    StudioDocument.Package.Remove(td);
                    td.Name = response;
                    td.TuningId = hash_instance;
                    StudioDocument.Package.Add(td);
                }

                if (sd != null)
                {
                    // The SimData follows the tuning: same new name, same instance, via the same
                    // remove-and-add around the change.
                    StudioDocument.Package.Remove(sd);
                    sd.Name = response;
                    sd.Key.Instance = hash_instance;
                    StudioDocument.Package.Add(sd);
                }

                string log = "";
                
                // Each other item whose class matches a description is loaded as a document so its
                // reference fields can be searched.
                foreach (var item in Items.Where(x => x != selected_item))
                {
                    var info = Descriptions.FirstOrDefault(x => x.Name == item?.TuningResource?.Class);
                    if (info != null)
                    {
                        var doc = new TuningDocumentModel(StudioDocument.Window, info.TuningDescription);
                        doc.DocumentSource = new TuningEditorItemSource(item);
                        doc.LoadDocument();

                        // A reference matches when its selected instance string equals the old id
                        // in decimal form, e.g. old id 42 matches Instance "42".
                        var references = doc.Descendants().OfType<TunableReferenceModel>().Select(reference => new
                        {
                            reference,
                            sel = reference.SelectedItem
                        }).Where(a => a.sel?.Instance == oldInstance.ToString())
                        .Select(a => a.reference).ToArray();

                        if (references.Any())
                        {
                            // One line per affected item, giving its name and how many references
                            // changed.
                            log += $"{item.DisplayName}: {references.Count()}{Environment.NewLine}";

                            foreach (var reference in references)
                            {
                                // A new selection writes the reference's value and its name comment.
                                reference.SelectedItem = new TuningReference { Instance = td.TuningId.ToString(), Name = td.Name };
                            }

                            // Only items with at least one matching reference are saved back, so
                            // untouched items keep their XML as it was.
                            item.TuningResource.XmlText = doc.SaveDocument().ToString();
                        }
                    }
                }
                
                // The summary dialog appears only if some reference was rewritten.
                if (!string.IsNullOrWhiteSpace(log))
                    StudioDocument.Window.ShowInfo(log, "References Updated:");
            });

        DuplicateTuning = new GenericUserCommand(
            x => (x ?? SelectedItem) != null,
            async y =>
            {
                var selected_item = y as TuningEditorItem ?? SelectedItem;

                var response = await StudioDocument.Window.Prompt(
                    "Duplicate tuning...",
                    selected_item.DisplayName);

                if (response == selected_item.DisplayName || response is null)
                {
                    return;
                }
                else if (Items.Any(x => x.DisplayName == response))
                {
                    StudioDocument.Window.Alert(
                        $"{response} is already used by another tuning. Please choose a different name.");
                    return;
                }

                // Unlike rename, the originals stay in the package; copies get the new name and a
                // hashed instance and are added alongside.
                var td = selected_item.TuningResource;
                var hash_instance = FNV.Hash64(response) | 0x8000000000000000;
                var sd = selected_item.SimData;

                if (td is not null)
                {
                    td = td.Copy();
                    td.Name = response;
                    td.Key.Instance = hash_instance;
                    StudioDocument.Package.Add(td);
                }

                if (sd is not null)
                {
                    sd = sd.Copy();
                    sd.Name = response;
                    sd.Key.Instance = hash_instance;
                    StudioDocument.Package.Add(sd);
                }
            });

        AddTuning = new GenericUserCommand(async () =>
        {
            // Fragment descriptions are left out, so only full tuning classes can be picked for a
            // new resource.
            var vm = new NewTuningDocumentViewModel(Descriptions.Where(x => x.IsFragment == false));

            await StudioDocument.Window.AddTuningDialog(vm);

            var name = vm.Name;

            // An empty or blank name means the dialog was cancelled or left unfilled, and nothing
            // is created.
            if (string.IsNullOrWhiteSpace(name))
                return;

            if (Items.Any(x => x.DisplayName == name))
            {
                StudioDocument.Window.Alert(
                    $"{name} is already used by another tuning. Please choose a different name.");
                return;
            }

            var type = TuningResourceBase.GetTypeId(vm.SelectedClass.Type);
            var fnv = FNV.Hash64(name, true);
            // The group is 0x80000000 unless the type equals TuningResource.Type, in which case it
            // is reset to zero below.
            var key = new ResourceKey(type, 0x80000000, fnv);

            if (type == TuningResource.Type)
                key.Group = 0x00000000;

            // The resource object comes from the class map for this key, so its concrete type
            // follows the type id.
            var resource = (TuningResourceBase)WarehouseResourceClassMap.Instance.GetResourceInstance(key);

            var document =
                new TuningDocumentModel(StudioDocument.Window, vm.SelectedClass.TuningDescription);

            // The new document's root takes the chosen name and the hashed id before the first
            // save, so the stored XML names itself.
            if (document.Root is InstanceElementModel rootEl)
            {
                rootEl.InstanceName = name;
                rootEl.Instance = fnv;
            }

            var xdoc = document.SaveDocument();

            resource.XmlText = xdoc.ToString();

            StudioDocument.Package.Add(resource);
        });
    }

    public string SelectedTDescSource
    {
        get => selectedTDescSource;
        set
        {
            // Ordinal comparison avoids reloading classes when the same path is set again.
            if (string.Equals(selectedTDescSource, value, StringComparison.Ordinal))
                return;

            selectedTDescSource = value;
            // Every setter in this class marks the model changed and raises its own property name,
            // which OnPropertyChanged may react to.
            IsChanged = true;
            OnPropertyChanged("SelectedTDescSource");
        }
    }

    public IEnumerable<string> TDescSources => TuningEditorData.TDescSource.Sources;

    public bool HasDocument => Document != null;

    public StudioDocumentModel StudioDocument { get; }

    public ICommand AddTuning
    {
        get => tuningAddCommand;
        set
        {
            if (Equals(tuningAddCommand, value))
                return;

            tuningAddCommand = value;
            IsChanged = true;
            OnPropertyChanged("AddTuning");
        }
    }

    public ICommand ExtractTuning
    {
        get => tuningExtractCommand;
        set
        {
            if (Equals(tuningExtractCommand, value))
                return;

            tuningExtractCommand = value;
            IsChanged = true;
            OnPropertyChanged("ExtractTuning");
        }
    }

    public ICommand DeleteTuning
    {
        get => tuningRemovecommand;
        set
        {
            if (Equals(tuningRemovecommand, value))
                return;

            tuningRemovecommand = value;
            IsChanged = true;
            OnPropertyChanged("DeleteTuning");
        }
    }

    public ICommand RenameTuning
    {
        get => tuningRenameCommand;
        set
        {
            if (Equals(tuningRenameCommand, value))
                return;

            tuningRenameCommand = value;
            IsChanged = true;
            OnPropertyChanged("RenameTuning");
        }
    }

    public ICommand DuplicateTuning
    {
        get => tuningDuplicateCommand;
        set
        {
            if (Equals(tuningDuplicateCommand, value))
                return;

            tuningDuplicateCommand = value;
            IsChanged = true;
            OnPropertyChanged("DuplicateTuning");
        }
    }

    public ObservableCollection<TuningRootDescriptionModel> Descriptions
    {
        get => descriptions;
        set
        {
            if (Equals(descriptions, value))
                return;

            descriptions = value;
            IsChanged = true;
            // Loaded is derived from Descriptions, so it is raised here as well.
            OnPropertyChanged("Loaded");
            OnPropertyChanged("Descriptions");
        }
    }


    public TuningDocumentModel Document
    {
        get => _document;
        set
        {
            if (_document == value)
                return;

            // Only the current document stays subscribed; without this, edits in an old document
            // would still write into whatever item is selected now.
            if (_document != null)
                _document.DocumentChanged -= OnDocumentChanged;

            _document = value;
            IsChanged = true;
            OnPropertyChanged("HasDocument");
            OnPropertyChanged("Document");

            if (_document != null)
                _document.DocumentChanged += OnDocumentChanged;
        }
    }

    /// <summary>
    /// True once at least one description has been loaded.
    /// </summary>
    public bool Loaded => Descriptions.Any();
    public ICommand LoadClassesCommand { get; }

    public ObservableCollection<TuningEditorItem> Items
    {
        get => items;
        set
        {
            if (Equals(items, value))
                return;

            items = value;
            IsChanged = true;
            OnPropertyChanged("Items");
        }
    }

    public TuningEditorItem SelectedItem
    {
        // Reads as null until Init has finished, which also keeps the selection-based commands
        // disabled until then.
        get => Initialized ? selectedItem : null;
        set
        {
            if (Equals(selectedItem, value))
                return;

            selectedItem = value;
            IsChanged = true;
            OnPropertyChanged("SelectedItem");
        }
    }

    public void Dispose()
    {
        Items.CollectionChanged -= Items_CollectionChanged;
        Items.Clear();
        // Going through the setter also unsubscribes from the current document's change event.
        Document = null;
    }

    public bool Initialized
    {
        get => initialized;
        set
        {
            if (initialized == value)
                return;

            initialized = value;
            IsChanged = true;
            // Raising SelectedItem here lets a selection made before Init build its document once
            // the getter stops returning null.
            OnPropertyChanged("SelectedItem");
            OnPropertyChanged("Initialized");
        }
    }

    public void Init()
    {
        // Checked before taking the lock so later calls return without waiting; the lazy
        // repository is created only on its first Value read.
        if (Initialized)
            return;

        lock (initLock)
        {
            TuningEditorData.LazyTuningReferenceRepository.Value.Init();
            Initialized = true;
        }
    }

    public string Title => "Tuning Editor";
    public int SortOrder => 50;

    public void LoadClasses()
    {
        // The shared source is pointed at the chosen path before its repository is read.
        TuningEditorData.TDescSource.SourcePath = SelectedTDescSource;

        // With no repository the existing descriptions are left as they are.
        if (TuningEditorData.TDescSource.Repository is null)
            return;

        var loaded = TuningEditorData.TDescSource.Repository.LoadedClasses.Select(
            x => new TuningRootDescriptionModel(x.Name, x.Path, x.FullPath));

        // The collection is refilled in place rather than replaced, so bindings to Descriptions
        // keep the same instance.
        Descriptions.Clear();
        foreach (var item in loaded)
            Descriptions.Add(item);

        OnPropertyChanged("Loaded");
    }

    public override void OnPropertyChanged(string propertyName)
    {
        base.OnPropertyChanged(propertyName);

        switch (propertyName)
        {
            case "SelectedTDescSource":
                // Reloads descriptions for the new source, then rebuilds the open document against
                // them.
                LoadClasses();
                OnPropertyChanged("SelectedItem");
                break;

            case "SelectedItem":
                {
                    if (SelectedItem == null)
                        break;

                    var itemClass = SelectedItem?.TuningResource?.Class;
                    var itemModule = selectedItem?.TuningResource?.Name;

                    // The class name picks the description; when there is no class, the resource
                    // name is tried instead.
                    var descInfo = itemClass is null
                        ? Descriptions.FirstOrDefault(x => x.Name == itemModule)
                        : Descriptions.FirstOrDefault(x => x.Name == itemClass);

                    if (descInfo != null)
                    {
                        var document =
                            new TuningDocumentModel(StudioDocument.Window, descInfo.TuningDescription);

                        document.DocumentSource = new TuningEditorItemSource(SelectedItem);

                        // The group selected in the previous document carries over when the new
                        // one has it too, and is set before loading.
                        if (Document != null && document.Groups.Contains(Document.SelectedGroup))
                            document.SelectedGroup = Document.SelectedGroup;

                        document.LoadDocument();

                        Document = document;
                        break;
                    }

                    // No matching description leaves nothing to edit, so the editor shows no
                    // document.
                    Document = null;
                    break;
                }

            case "Document":
                OnPropertyChanged("HasDocument");
                break;
        }
    }

    private void Items_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
    }

    public async Task<TuningMetadata[]> GetTuningItems()
    {
        TuningMetadata[] tuning_items = null;

        IWindow window = StudioDocument.Window;

        if (tuning_items is null)
        {
            // The game file table is read while the window shows its loading state, with the
            // results ordered by group id.
            await window.BeginLoading(Resources.Strings.cas_tools_tuning_extractor_processing,
                () =>
                {
                    try
                    {
                        tuning_items = AppModel.Instance.GameFileTable.TuningItems.OrderBy(x => x.GroupId).ToArray();
                    }
                    catch (Exception ex)
                    {
                        // On failure the error is logged and shown on the UI thread, and null is
                        // returned.
                        Logging.BRADATOLog.Instance.Log(ex);
                        window.BeginInvoke(() => { window.ShowException(ex); });
                    }
                });
        }

        return tuning_items;
    }

    private void AddTuningItems(IEnumerable<IDBPFResourcePointer> entries)
    {
        foreach (var entry in entries)
        {
            // Only resources of the tuning types are considered; anything else in the package is
            // ignored.
            if (WarehouseResourceViewModelBase.TuningResourceTypes.Contains(entry.Type))
            {
                var item = new TuningEditorItem(this, entry);

                // The class is preferred and the name is the fallback, matching the lookup used
                // when an item is selected.
                var tc = item.TuningResource.Class ?? item.TuningResource.Name;

                if (tc != null)
                    if (tc != null && Descriptions.Any(x => x.Name == tc))
                        Items.Add(item);
            }
        }
    }

    private void Package_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
        // Added entries go through the same filter as the initial load.
        if (e.NewItems != null)
            AddTuningItems(e.NewItems.OfType<IDBPFResourcePointer>());

        if (e.OldItems != null)
            foreach (var entry in e.OldItems.OfType<IDBPFResourcePointer>())
            {
                // Removed entries are matched by pointer, and each one removes at most one list
                // item.
                var item = Items.FirstOrDefault(x => x.Pointer == entry);
                if (item != null)
                    Items.Remove(item);
            }
    }

    private void OnDocumentChanged(object sender, EventArgs e)
    {
        // Nothing is written unless the selected item has a tuning resource with a key.
        var resource_key = SelectedItem?.TuningResource?.Key;

        if (resource_key != null)
        {
            if (Document.Root.ExportClientBinary)
            {
                var sim_data = SelectedItem.SimData;

                // A missing SimData resource is created with group zero and the tuning's instance
                // and added Zlib-compressed, so later changes update it in place.
                if (sim_data == null)
                {
                    sim_data = new SimDataResource(new ResourceKey(SimDataResource.Type, 0x00000000,
                        resource_key.Instance));

                    StudioDocument.Package.Add(sim_data, DBPFCompressionType.Zlib);
                }

                using (var stream = new MemoryStream())
                using (var reader = new StreamReader(stream))
                {
                    // The export is saved to memory and read back as text, since the resource
                    // takes its content as an XML string.
                    Document.ExportClientBinary().Save(stream);
                    stream.Position = 0;
                    sim_data.XmlText = reader.ReadToEnd();
                }

                var rootEl = (ITuningRoot)Document.Root;
                // The group is taken from the root on every change, so it follows edits to the
                // root's SimData group.
                sim_data.Key.Group = rootEl.SimDataGroup;
            }

            if (SelectedItem.TuningResource is TuningResourceBase tuning)
            {
                using (var stream = new MemoryStream())
                using (var reader = new StreamReader(stream))
                {
                    // The tuning XML is rewritten after the SimData step, on each document change.
                    Document.SaveDocument().Save(stream);
                    stream.Position = 0;
                    tuning.XmlText = reader.ReadToEnd();
                }
            }
        }
    }
}
