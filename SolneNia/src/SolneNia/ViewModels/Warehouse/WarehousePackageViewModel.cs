/*
 * Presents a package's entries as a list of resource view models and offers commands to filter,
 * add, duplicate, delete, import and export them. The constructor subscribes to the package's
 * ResourceUpdated and CollectionChanged events and builds Resources from Package.Entries through
 * SyncResources. Later package changes reach OnPackageEntryCollectionChanged, which patches
 * Resources on the window's thread. Batch imports set the batching flag so those per-entry events
 * are skipped, then rebuild the whole list in a finally block. Single-file imports go through
 * ImportResource, which rewrites an existing resource's data in place. Dispose unsubscribes from
 * the package and releases each item in Resources.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Input;
using SolneNia.Converters;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Images;
using SolneNia.Data.IO.Package;
using SolneNia.Data.IO.Tuning;
using SolneNia.Logging;
using SolneNia.Resources;
using SolneNia.Shared;
using SolneNia.Shared.IO.Package.Batch;
using SolneNia.Util;

namespace SolneNia.ViewModels.Warehouse;

public class WarehousePackageViewModel : ViewModelBase, IWarehouseResourceList, IDisposable, IStudioView
{
    private WarehouseResourceViewModelBase _selectedResource;
    private IResourceKeyFilenameParser _resourceKeyFilenameParser;

    private IResourcePorter _resourcePorter;

    private WarehouseAddResourceViewModel _addResourceViewModel;

    /// <summary>
    /// True while a batch import runs. OnPackageEntryCollectionChanged returns early while it is
    /// set, and the batch rebuilds Resources through SyncResources when it ends.
    /// </summary>
    private bool batching;

    private ObservableCollection<WarehouseResourceViewModel> _resources;
    /// <summary>
    /// Multi-selection. When this is null, the SelectedResources getter falls back to a one-item
    /// array holding _selectedResource.
    /// </summary>
    private IEnumerable<WarehouseResourceViewModelBase> _selectedResources;
    private string filter;
    private bool _readOnly;

    public string Title => "Warehouse";

    public int SortOrder => 100;

    /// <summary>
    /// Package is assigned before the event subscriptions and SyncResources because both read it.
    /// The add dialog starts with type, group and instance set to 0. The add and duplicate commands
    /// overwrite these values from the selection before each dialog opens.
    /// </summary>
    public WarehousePackageViewModel(IWindow window, IDBPFPackage package)
    {
        Window = window;
        Package = package;
        ResourcePorter = new ResourcePorter();
        ResourceKeyFilenameParser = new ResourceKeyFilenameParser();
        Package.ResourceUpdated += OnPackageResourceUpdated;
        Package.CollectionChanged += OnPackageEntryCollectionChanged;
        FilterCommand = new GenericUserCommand(ExecuteFilterCommand);
        ClearFilterCommand = new GenericUserCommand(CanExecuteClearFilterCommand, ExecuteClearFilterCommand);
        DeleteResourcesCommand = new GenericUserCommand(CanExecuteDeleteResourcesCommand, ExecuteDeleteResourcesCommand);
        AddResourcesCommand = new GenericUserCommand(ExecuteAddResourceCommand);
        DuplicateResource = new GenericUserCommand(CanExecuteDuplicateResourceCommand, ExecuteDuplicateResourceCommand);
        ImportResourceCommand = new GenericUserCommand(ExecuteImportResourceCommand);
        ExportResourceCommand = new GenericUserCommand(CanExecuteExportResourceCommand, ExecuteExportResourceCommand);
        ImportResourceBatchCommand = new GenericUserCommand(ExecuteImportResourceBatchCommand);
        ExportResourceBatchCommand = new GenericUserCommand(CanExecuteExportResourceBatchCommand, ExecuteExportResourceBatchCommand);
        AddResourceViewModel = new WarehouseAddResourceViewModel(this, 0u, 0u, 0uL);
        SyncResources();
    }

    public IResourceKeyFilenameParser ResourceKeyFilenameParser
    {
        get
        {
            return _resourceKeyFilenameParser;
        }
        set
        {
            if (object.Equals(_resourceKeyFilenameParser, value))
            {
                return;
            }
            _resourceKeyFilenameParser = value;
            IsChanged = true;
            OnPropertyChanged("ResourceKeyFilenameParser");
        }
    }

    public IResourcePorter ResourcePorter
    {
        get
        {
            return _resourcePorter;
        }
        set
        {
            if (object.Equals(_resourcePorter, value))
            {
                return;
            }
            _resourcePorter = value;
            IsChanged = true;
            OnPropertyChanged("ResourcePorter");
        }
    }

    public IWindow Window { get; }

    public ICommand ClearFilterCommand { get; }

    public ICommand ExportResourceBatchCommand { get; }

    public ICommand ImportResourceBatchCommand { get; }

    public ICommand FilterCommand { get; }

    public WarehouseAddResourceViewModel AddResourceViewModel
    {
        get
        {
            return _addResourceViewModel;
        }
        set
        {
            if (object.Equals(_addResourceViewModel, value))
            {
                return;
            }
            _addResourceViewModel = value;
            IsChanged = true;
            OnPropertyChanged("AddResourceViewModel");
        }
    }

    public string Filter
    {
        get
        {
            return filter;
        }
        // Raises only "Filter", not "Filtered", so the visible list only changes when
        // FilterCommand or ClearFilterCommand raises "Filtered".
        set
        {
            filter = value;
            OnPropertyChanged("Filter");
        }
    }

    /// <summary>
    /// A resource passes if any space-separated term matches (runs of spaces give no empty term). Term length is counted after
    /// stripping leading '0', 'x' and 'X'. 16 chars is an instance id, 8 chars is a type or group
    /// id, anything else is a case-insensitive text search. For example, "0x1234ABCD" strips to 8
    /// chars and matches on type or group.
    /// </summary>
    public IEnumerable<WarehouseResourceViewModel> Filtered
    {
        get
        {
            if (!string.IsNullOrWhiteSpace(Filter))
            {
                // Trimming removes leading zeros as well as the prefix. For example, "0000ABCD"
                // trims to 4 chars, so it is searched as text rather than as an id. The text
                // comparison lowercases both FilterString and the term.
                return Resources.Where(x => Filter.Split(' ', StringSplitOptions.RemoveEmptyEntries).Select(delegate (string term)
                {
                    // ConvertBack runs only for 16-char terms. Any other term gets instance 0,
                    // which the match below reads as "not an instance term".
                    ulong instance = ((term.TrimStart('0', 'x', 'X').Length == 16) ? ((ulong)StudioNumberConverter.ConvertBack(term, typeof(ulong))) : 0);
                    return new { term, instance };
                }).Select(parsed => new
                {
                    parsed,
                    group = (uint)((parsed.term.TrimStart('0', 'x', 'X').Length == 8) ? ((int)(uint)StudioNumberConverter.ConvertBack(parsed.term, typeof(uint))) : 0)
                }).Where(p => (p.parsed.instance != 0L && x.Key.Instance == p.parsed.instance) || (p.parsed.instance == 0L && p.group != 0 && (x.Key.Type == p.group || x.Key.Group == p.group)) || (p.parsed.instance == 0L && p.group == 0 && x.FilterString.ToLower().Contains(p.parsed.term.ToLower())))
                        .Select(p => p.parsed.term).Any());
            }
            // An empty or whitespace-only filter returns every resource unchanged.
            IEnumerable<WarehouseResourceViewModel> resources = Resources;
            return resources;
        }
    }

    /// <summary>
    /// Only the selected resource is notified, by raising "Data" on it when the updated resource's
    /// key equals its key. Updates to any other resource raise nothing here.
    /// </summary>
    public void OnPackageResourceUpdated(object sender, ResourceUpdatedEventArgs e)
    {
        if (SelectedResource != null && e.Resource.Key.Equals(SelectedResource?.Data?.Key))
        {
            SelectedResource.OnPropertyChanged("Data");
        }
    }

    /// <summary>
    /// The handler is skipped during batch imports, which resync the whole list afterwards.
    /// Otherwise the changes are posted with Window.BeginInvoke, so Resources is edited on the
    /// window's thread instead of the thread that changed the package.
    /// </summary>
    public void OnPackageEntryCollectionChanged(object sender, NotifyCollectionChangedEventArgs args)
    {
        if (batching)
        {
            return;
        }
        Window.BeginInvoke(delegate
        {
            // Removed entries are looked up by key. If the removed view model was selected, the
            // selection is cleared so the editor does not keep showing an entry that has left the
            // package.
            if (args.OldItems != null)
            {
                foreach (object oldItem in args.OldItems)
                {
                    if (oldItem is DBPFResourcePointer old_key)
                    {
                        WarehouseResourceViewModel warehouseResourceViewModel = Resources.FirstOrDefault(x => x.Key.Equals(old_key));
                        if (warehouseResourceViewModel != null)
                        {
                            Resources.Remove(warehouseResourceViewModel);
                            if (SelectedResource == warehouseResourceViewModel)
                            {
                                SelectedResource = null;
                            }
                        }
                    }
                }
            }

            // New entries are appended at the end, so Resources is not in package order until the
            // next SyncResources.
            if (args.NewItems != null)
            {
                foreach (object newItem in args.NewItems)
                {
                    if (newItem is DBPFResourcePointer pointer)
                    {
                        Resources.Add(new WarehouseResourceViewModel(pointer, this));
                    }
                }
            }
            // Raised even when the selection is unchanged, so bindings on the selection re-read it
            // after the list changed.
            OnPropertyChanged("SelectedResource");
        });
    }

    private void ExecuteClearFilterCommand()
    {
        // Clearing through the Filter setter does not raise "Filtered", so the next line raises
        // it.
        Filter = string.Empty;
        OnPropertyChanged("Filtered");
    }

    private bool CanExecuteClearFilterCommand()
    {
        return !string.IsNullOrEmpty(Filter);
    }

    private void ExecuteFilterCommand()
    {
        OnPropertyChanged("Filtered");
    }

    private void ExecuteDeleteResourcesCommand()
    {
        // Nothing is removed unless the window calls DeleteSelectedResources after the user
        // confirms.
        Window.ConfirmDeleteResources(SelectedResources, DeleteSelectedResources);
    }

    private bool CanExecuteDeleteResourcesCommand()
    {
        // After SyncResources, SelectedResources is an empty array rather than null. Any() is then
        // false, and the check falls through to the single selection.
        if (SelectedResources != null && SelectedResources.Any())
        {
            return true;
        }

        return SelectedResource != null;
    }

    private void ExecuteAddResourceCommand(object x)
    {
        // With nothing selected, the dialog starts from a default ResourceKey.
        IResourceKey resourceKey = SelectedResource?.Key ?? new ResourceKey();
        AddResourceViewModel.Instance = resourceKey.Instance;
        AddResourceViewModel.Group = resourceKey.Group;
        AddResourceViewModel.Type = resourceKey.Type;
        Window.AddResourceDialog(AddResourceViewModel, AddResourceAction);
    }

    private void ExecuteDuplicateResourceCommand()
    {
        IResourceKey orig = SelectedResource?.Key ?? new ResourceKey();
        AddResourceViewModel.Instance = orig.Instance;
        AddResourceViewModel.Group = orig.Group;
        AddResourceViewModel.Type = orig.Type;
        // Preselects the dialog's type entry whose TypeId equals the original type. This is null
        // if no entry matches.
        AddResourceViewModel.SelectedType = AddResourceViewModel.Types.FirstOrDefault((WarehouseTypeViewModel x) => x.TypeId == orig.Type);
        Window.DuplicateResourceDialog(AddResourceViewModel, DuplicateResourceAction);
    }

    private bool CanExecuteDuplicateResourceCommand()
    {
        return SelectedResource != null;
    }

    private async void ExecuteImportResourceCommand()
    {
        WarehouseResourceViewModelBase selected = SelectedResource;
        if (selected != null)
        {
            FilePickerOptions filePickerOptions = null;
            // The picker filter follows the resource kind: texture files for images, XML for XML
            // resources, binary for everything else.
            if (selected.IsImage)
            {
                filePickerOptions = FilePickerOptions.TextureFilePicker();
            }
            else if (selected.IsXml)
            {
                filePickerOptions = FilePickerOptions.Xml();
            }
            else
            {
                filePickerOptions = FilePickerOptions.Binary();
            }

            IFilePickerResult r = Window.GetOpenFilepath(filePickerOptions);
            if (r.Result)
            {
                // The import runs inside the loading indicator. Afterwards the selection is
                // refreshed and "SelectedResource" is raised so editors rebind to the new data.
                await Window.BeginLoading(Strings.editor_import, delegate
                {
                    ImportResource(SelectedResource, r.FileName);
                });
                SelectedResource?.Refresh();
                OnPropertyChanged("SelectedResource");
            }
        }
    }

    private async void ExecuteExportResourceBatchCommand()
    {
        await ResourcePorter.ExportResources(Window, show_explorer: true, batch: true, SelectedResource, SelectedResources);
    }

    private bool CanExecuteExportResourceBatchCommand()
    {
        return SelectedResource != null;
    }

    private async void ExecuteImportResourceBatchCommand(object x)
    {
        IFilePickerResult r = Window.GetOpenFilepath(FilePickerOptions.Batch());
        if (r.Result)
        {
            await Window.BeginLoading(Strings.editor_import_batch, delegate
            {
                // The cast selects the overload that takes file paths rather than packed
                // resources.
                BatchImport((IEnumerable<string>)r.FileNames);
            });
            SelectedResource?.Refresh();
        }
    }

    /// <summary>
    /// Adds each resource with Zlib compression while batching suppresses per-entry events. It then
    /// runs the BeforeSave triggers and saves. The finally block clears batching and rebuilds
    /// Resources even if an add or the save throws, which also resets the selection to the first
    /// entry.
    /// </summary>
    public void BatchImport(IEnumerable<IPackedResource> resources)
    {
        batching = true;
        try
        {
            foreach (IPackedResource item in resources)
            {
                Package.Add(item, DBPFCompressionType.Zlib);
            }
            PackageTriggerRegistry.Execute(PackageTriggerCondition.BeforeSave, Package);
            Package.Save();
        }
        finally
        {
            batching = false;
            SyncResources();
        }
    }

    /// <summary>
    /// Each file name is parsed into a resource key. Names that do not parse are collected and
    /// reported together at the end. A key that already exists is overwritten through
    /// ImportResource. Any other key creates a new entry from the class map, wrapped with its file
    /// path. A failure on one file is shown to the user and the loop moves on to the next file.
    /// </summary>
    public void BatchImport(IEnumerable<string> filepaths)
    {
        int added = 0;
        batching = true;
        List<string> badNames = new List<string>();
        try
        {
            foreach (string filepath in filepaths)
            {
                try
                {
                    ResourceKey fileKey = ResourceKeyFilenameParser.ParseResourceKey(filepath);
                    if (fileKey == null)
                    {
                        badNames.Add(filepath);
                        continue;
                    }
                    WarehouseResourceViewModel warehouseResourceViewModel = Find(fileKey);
                    if (warehouseResourceViewModel != null)
                    {
                        ImportResource(warehouseResourceViewModel, filepath);
                        continue;
                    }
                    PackedResource packedResource = WarehouseResourceClassMap.Instance.GetResourceInstance(fileKey);
                    Package.Add(new BatchImportFileResource(packedResource, filepath), DBPFCompressionType.Zlib);
                    added++;
                }
                catch (Exception e)
                {
                    Window.BeginInvoke(delegate
                    {
                        Window.ShowException(e);
                    });
                }
            }
            // The triggers and the save run only when at least one new entry was created.
            // Overwrites done through ImportResource do not count towards added.
            if (added > 0)
            {
                PackageTriggerRegistry.Execute(PackageTriggerCondition.BeforeSave, Package);
                Package.Save();
            }
        }
        finally
        {
            batching = false;
            SyncResources();
        }
        // The report is posted after the finally block, so it appears once Resources has been
        // rebuilt. It lists one bad name per line.
        if (badNames.Any())
        {
            Window.BeginInvoke(delegate
            {
                Window.ShowInfo(string.Format(Localization.Get("batch_import_filename_incorrect"), string.Join<string>(Environment.NewLine, badNames)), Strings.error_report_title);
            });
        }
    }

    private async void ExecuteExportResourceCommand(object o)
    {
        try
        {
            await ResourcePorter.ExportResources(Window, show_explorer: true, batch: false, SelectedResource, SelectedResources);
        }
        catch (Exception e)
        {
            Window.ShowException(e);
        }
    }

    private bool CanExecuteExportResourceCommand(object r)
    {
        return SelectedResource != null;
    }

    /// <summary>
    /// Creates the chosen resource class through its parameterless constructor, applies the
    /// dialog's type id, group and instance, and adds it. Resources picks up the new entry through
    /// the package's CollectionChanged event.
    /// </summary>
    public void AddResourceAction()
    {
        WarehouseAddResourceViewModel addResourceViewModel = AddResourceViewModel;
        IPackedResource resource = (IPackedResource)Activator.CreateInstance(addResourceViewModel.SelectedType.Type);
        resource.Key.Type = addResourceViewModel.SelectedType.TypeId;
        resource.Key.Group = addResourceViewModel.Group;
        resource.Key.Instance = addResourceViewModel.Instance;
        Package.Add(resource, DBPFCompressionType.Zlib);
    }

    public void DuplicateResourceAction()
    {
        WarehouseAddResourceViewModel addResourceViewModel = AddResourceViewModel;
        // The clone keeps the original's content. Only its key is replaced with the values from
        // the dialog.
        PackedResource resource = SelectedResource.Data.Clone();
        resource.Key.Type = addResourceViewModel.SelectedType.TypeId;
        resource.Key.Group = addResourceViewModel.Group;
        resource.Key.Instance = addResourceViewModel.Instance;
        Package.Add(resource, DBPFCompressionType.Zlib);
    }

    public void DeleteSelectedResources()
    {
        // The selection is copied first, so removals that update Resources and the selection
        // cannot alter the sequence being iterated.
        WarehouseResourceViewModelBase[] selected = SelectedResources.ToArray();
        foreach (WarehouseResourceViewModelBase item in selected)
        {
            Package.Remove(item.Data);
        }
    }

    public ICommand ImportResourceCommand { get; }

    public ICommand ExportResourceCommand { get; }

    public ICommand DuplicateResource { get; }

    public ICommand DeleteResourcesCommand { get; }

    public ICommand AddResourcesCommand { get; }

    /// <summary>
    /// Rebuilds Resources from Package.Entries in package order and selects the first entry, or
    /// null when the package is empty.
    /// </summary>
    private void SyncResources()
    {
        Resources = new ObservableCollection<WarehouseResourceViewModel>(Package.Entries.Select((IDBPFResourcePointer x) => new WarehouseResourceViewModel(x, this)).ToArray());
        SelectedResource = Resources.FirstOrDefault();
        // An empty array rather than null, so the SelectedResources getter does not fall back to
        // the single selection after a resync.
        SelectedResources = new WarehouseResourceViewModel[0];
        OnPropertyChanged("Resources");
    }

    public IDBPFPackage Package { get; }

    public ObservableCollection<WarehouseResourceViewModel> Resources
    {
        get
        {
            return _resources;
        }
        set
        {
            if (object.Equals(_resources, value))
            {
                return;
            }
            _resources = value;
            IsChanged = true;
            // "Filtered" is derived from Resources, so it is raised whenever the collection is
            // replaced.
            OnPropertyChanged("Filtered");
            OnPropertyChanged("Resources");
        }
    }

    public WarehouseResourceViewModelBase SelectedResource
    {
        get
        {
            return _selectedResource;
        }
        set
        {
            if (object.Equals(_selectedResource, value))
            {
                return;
            }
            _selectedResource = value;
            IsChanged = true;
            // "SelectedResources" is raised too because its getter may fall back to this value.
            // The command names are raised so bound controls re-query them.
            OnPropertyChanged("SelectedResources");
            OnPropertyChanged("SelectedResource");
            OnPropertyChanged("HasSelection");
            OnPropertyChanged("ImportResourceCommand");
            OnPropertyChanged("ExportResourceCommand");
        }
    }

    public IEnumerable<WarehouseResourceViewModelBase> SelectedResources
    {
        get
        {
            // With no multi-selection set, the single selection is reported as a one-item
            // sequence.
            if (_selectedResources == null && _selectedResource != null)
            {
                return new WarehouseResourceViewModelBase[1] { _selectedResource };
            }
            return _selectedResources;
        }
        set
        {
            if (object.Equals(_selectedResources, value))
            {
                return;
            }
            _selectedResources = value;
            IsChanged = true;
            OnPropertyChanged("SelectedResources");
        }
    }

    public bool HasSelection => SelectedResource != null;

    public string ContentFolder
    {
        get
        {
            // Lowercases the whole path and replaces every "package" in it. For example,
            // "d:\mods\a.package" becomes "d:\mods\a.package.contents".
            return Package.Filename.ToLower().Replace("package", "package.contents");
        }
    }

    public bool ReadOnly
    {
        get
        {
            return _readOnly;
        }
        set
        {
            if (_readOnly == value)
            {
                return;
            }
            _readOnly = value;
            IsChanged = true;
            OnPropertyChanged("ReadOnly");
        }
    }

    /// <summary>
    /// Exports every resource into ContentFolder, ordered by Type and named by type with a per-type
    /// counter. For example, two resources of type A and one of type B give A_1.binary, A_2.binary
    /// and B_1.binary.
    /// </summary>
    public void CompareContents()
    {
        FileUtil.CreateDirectory(ContentFolder);
        string lastType = "";
        int index = 0;
        foreach (WarehouseResourceViewModel item in Resources.OrderBy(x => x.Type))
        {
            if (lastType != item.Type)
            {
                index = 0;
                lastType = item.Type;
            }
            // The pre-increment makes the counter start at 1 for each new type.
            string path = item.Type + "_" + ++index + ".binary";
            string filepath = Path.Combine(ContentFolder, path);
            item.Export(filepath);
        }
    }

    /// <summary>
    /// Writes each resource to ContentFolder under its DefaultFileName.
    /// </summary>
    public void ExtractContents()
    {
        FileUtil.CreateDirectory(ContentFolder);
        foreach (WarehouseResourceViewModel resource in Resources)
        {
            string fileName = resource.DefaultFileName;
            string filepath = Path.Combine(ContentFolder, fileName);
            resource.Export(filepath);
        }
    }

    /// <summary>
    /// Needs ContentFolder to exist; otherwise it alerts and returns. It imports every file in that
    /// folder through BatchImport, which derives each key from the file name.
    /// </summary>
    public async Task LoadContents()
    {
        if (!Directory.Exists(ContentFolder))
        {
            Window.Alert(Strings.tools_package_import_error_export_first);
            return;
        }
        await Window.BeginLoading(Strings.editor_import_batch, delegate
        {
            BatchImport(Directory.EnumerateFiles(ContentFolder));
        });
    }

    /// <summary>
    /// Replaces an existing resource's data with the contents of file f. The key is copied first
    /// and restored with data.Key.Set at the end, so reading the file cannot change the resource's
    /// type, group or instance.
    /// </summary>
    public void ImportResource(WarehouseResourceViewModelBase existing, string f)
    {
        // The runtime type of the existing data is the target type for a JSON import.
        Type type = null;
        if (existing != null)
        {
            type = existing.Data.GetType();
        }
        using FileStream fileStream = File.OpenRead(f);
        PackedResource data = existing.Data;
        ResourceKey key = new ResourceKey(data.Key);
        byte[] fileData = new byte[fileStream.Length];
        fileStream.Read(fileData, 0, fileData.Length);
        // Read-only images skip this branch and take the generic path below.
        if (existing.IsImage && !data.ReadOnly)
        {
            Sims4Image sims4Image = existing.Data as Sims4Image;
            if (sims4Image.HasMask)
            {
                byte[] maskdata = null;
                byte[] studiodata = sims4Image.RawImageData;
                // Mask files are recognised by name. "tex.mask.png" splits into tex, mask and png,
                // so it is treated as the mask and "tex.png" is loaded as the image. Importing
                // "tex.png" instead looks for "tex.mask.png" as its mask.
                string[] parts = f.Split('.');
                if (parts.Length > 2 && parts[parts.Length - 2] == "mask")
                {
                    maskdata = fileData;
                    string path = f.Replace(".mask", "");
                    if (File.Exists(path))
                    {
                        using FileStream imageStream = File.OpenRead(path);
                        studiodata = new byte[imageStream.Length];
                        imageStream.Read(studiodata, 0, studiodata.Length);
                    }
                }
                else
                {
                    studiodata = fileData;
                    string ext = Path.GetExtension(f);
                    string maskPath = f.Replace(ext, ".mask" + ext);
                    if (File.Exists(maskPath))
                    {
                        using FileStream maskStream = File.OpenRead(maskPath);
                        maskdata = new byte[maskStream.Length];
                        maskStream.Read(maskdata, 0, maskdata.Length);
                    }
                }
                // The mask is replaced only when a mask file was found. Otherwise the image's
                // current RawMaskData stays as it is.
                if (maskdata != null)
                {
                    sims4Image.RawMaskData = TC.ConvertData(Path.GetExtension(f), sims4Image.MaskExtension, maskdata, sims4Image.RequiresAlpha);
                }
                sims4Image.RawImageData = TC.ConvertData(Path.GetExtension(f), sims4Image.Extension, studiodata, sims4Image.RequiresAlpha);
            }
            else
            {
                sims4Image.RawImageData = TC.ConvertData(Path.GetExtension(f), sims4Image.Extension, fileData, sims4Image.RequiresAlpha);
            }
            existing.RefreshImage();
        }
        else
        {
            // A ".js" file is deserialized into a new object of the existing type and added to the
            // package. Errors are logged, not thrown.
            if (Path.GetExtension(f) == ".js")
            {
                string json = Encoding.UTF8.GetString(fileData);
                try
                {
                    PackedResource resource = (PackedResource)BRADATOJson.DeserializeObject(json, type);
                    Package.Add(resource, DBPFCompressionType.Zlib);
                }
                catch (Exception ex)
                {
                    BRADATOLog.Instance.Log(ex);
                }
            }
            else if (existing.IsXml && Path.GetExtension(f)?.ToLower() == ".xml")
            {
                // If the data is not an XmlResource, a fresh one from the class map is added
                // first, then its text is replaced with the file contents.
                XmlResource xmlResource = existing.Data as XmlResource;
                if (xmlResource == null)
                {
                    xmlResource = WarehouseResourceClassMap.Instance.GetResourceInstance(existing.Key) as XmlResource;
                    Package.Add(xmlResource, DBPFCompressionType.Zlib);
                }
                using (StreamReader streamReader = File.OpenText(f))
                {
                    xmlResource.XmlText = streamReader.ReadToEnd();
                }
                existing.Refresh();
            }
            else
            {
                // Any other file is read as raw bytes into the existing data object. The following
                // notifications let the XML and image views redraw.
                PackedResource resourceData = existing.Data;
                using (MemoryStream stream = new MemoryStream(fileData))
                {
                    resourceData.Read(stream);
                }
                existing.OnPropertyChanged("Data");
                if (existing.IsXml)
                {
                    existing.Data.OnPropertyChanged("XmlText");
                }
                if (existing.IsImage)
                {
                    existing.OnPropertyChanged("Image");
                }
            }
        }
        data.Key.Set(key);
        // Setting null and then the same object again forces the setter's notifications, because
        // assigning an equal value returns early.
        if (SelectedResource == existing)
        {
            SelectedResource = null;
            SelectedResource = existing;
        }
    }

    /// <summary>
    /// Matches on type, group and instance, and returns null when no entry has that key.
    /// </summary>
    public WarehouseResourceViewModel Find(IResourceKey key)
    {
        return Resources.FirstOrDefault((WarehouseResourceViewModel x) => x.Key.Type == key.Type && x.Key.Group == key.Group && x.Key.Instance == key.Instance);
    }

    /// <summary>
    /// Unsubscribing stops the package from calling back into this view model after it is disposed.
    /// </summary>
    public void Dispose()
    {
        if (Package != null)
        {
            Package.ResourceUpdated -= OnPackageResourceUpdated;
            Package.CollectionChanged -= OnPackageEntryCollectionChanged;
        }
        foreach (WarehouseResourceViewModel item in Resources)
        {
            item.Release();
        }
    }
}
