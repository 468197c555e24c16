using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Windows.Input;
using SolneNia.Data;
using SolneNia.Data.IO.Animation;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.CAS;
using SolneNia.Data.IO.Package;
using SolneNia.Logging;
using SolneNia.Resources;
using SolneNia.Shared;
using SolneNia.Shared.ViewModels.Batch;
using SolneNia.Util;
using SolneNia.ViewModels.Warehouse;

namespace SolneNia.ViewModels.MyCC
{
    /// <summary>
    /// View model for a mod folder tree that mirrors file-system events onto its nodes, filters the
    /// top-level list by name and frees a package's loaded data when the selection moves off it.
    /// </summary>
    public class ModManagerViewModel : ViewModelBase, IDisposable
    {
        private ICCTreeNode _selectedItem;
        private ModFolderViewModel _rootFolder;
        /// <summary>
        /// Composite that every ModPackageViewModel adds its own PackageResourceProvider to when it
        /// is built, so its resources can be looked up across all loaded packages.
        /// </summary>
        private CompositeResourceProvider _globalSource;
        private IWindow window;
        /// <summary>
        /// Watcher started in the constructor on the root path; Dispose sets it to null so a second
        /// Dispose call skips it.
        /// </summary>
        private IFileWatcher fsw;
        private string _filter;

        /// <summary>
        /// The setter also raises Children and Name because both are computed from the root folder.
        /// </summary>
        public ModFolderViewModel RootFolder
        {
            get => _rootFolder;
            set
            {
                if (Equals(_rootFolder, value))
                    return;

                _rootFolder = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Children));
                OnPropertyChanged(nameof(Name));
                OnPropertyChanged(nameof(RootFolder));
            }
        }

        public CompositeResourceProvider GlobalSource
        {
            get => _globalSource;
            set
            {
                if (Equals(_globalSource, value))
                    return;

                _globalSource = value;
                IsChanged = true;
                OnPropertyChanged(nameof(GlobalSource));
            }
        }

        public IWindow Window
        {
            get => window;
            set
            {
                if (Equals(window, value))
                    return;

                window = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Window));
            }
        }

        public MyCCFolderMenu FolderMenu { get; } = new MyCCFolderMenu();

        /// <summary>
        /// Order matters: GlobalSource is created before RootFolder because every
        /// ModPackageViewModel built in the tree adds itself to manager.GlobalSource in its
        /// constructor. The watcher is started last, on the root folder's path.
        /// </summary>
        public ModManagerViewModel(IResourceProvider global, string path, IWindow window = null)
        {
            GlobalSource = new CompositeResourceProvider(null, false);
            GlobalSource.Add(global);

            // Assigned to the field rather than the Window property, so no change notification is
            // raised during construction.
            this.window = window;
            RootFolder = new ModFolderViewModel(path, null, this);

            fsw = new FileWatcher();
            fsw.Watch(RootFolder.Path, FswOnChanged);
        }

        /// <summary>
        /// Compared ordinally, so a change only in letter case still counts as a new value.
        /// Children is raised too because its result depends on the filter.
        /// </summary>
        public string Filter
        {
            get => _filter;
            set
            {
                if (string.Equals(_filter, value, StringComparison.Ordinal))
                    return;

                _filter = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Filter));
                OnPropertyChanged(nameof(Children));
            }
        }

        /// <summary>
        /// Watcher callbacks are posted to the window with BeginInvoke, so each change is applied
        /// to the tree and its bound collections through the window. Any exception in handling is
        /// shown through Window.ShowException instead of reaching the watcher.
        /// </summary>
        private void FswOnChanged(FileWatcherChange f)
        {
            window.BeginInvoke(() =>
            {
                try
                {
                    switch (f.ChangeType)
                    {
                        // The node is found by its old path among the root's descendants. The root
                        // itself is not searched. If nothing matches, the event is ignored.
                        case WatcherChangeTypes.Renamed:
                        {
                            var target =
 RootFolder.Descendants.FirstOrDefault(
                                x => x.Path == f.OldFullPath);

                            if (target == null)
                                break;

                            if (target is ModPackageViewModel modPackageViewModel)
                            {
                                // Path is set before Package is read, so a flushed package (null
                                // _package) is reopened from the new path by the Package getter
                                // and not from the old one.
                                modPackageViewModel.Path = f.FullPath;
                                modPackageViewModel.Package.Filename = f.FullPath;
                            }

                            if (target is ModFolderViewModel modFolderViewModel)
                            {
                                modFolderViewModel.Path = f.FullPath;
                            }

                            LastFileChanged = target.Path;
                        }
                            break;

                        case WatcherChangeTypes.Changed:
                            // Only the path is recorded. The tree is not changed.
                            LastFileChanged = f.FullPath;
                            break;

                        case WatcherChangeTypes.Created:
                        {
                            // GetAttributes throws if the created item is already gone. The catch
                            // below then shows the error.
                            var dir = System.IO.Path.GetDirectoryName(f.FullPath);
                            var attr = File.GetAttributes(f.FullPath);

                            // The root is added to the search because a new item can appear
                            // directly inside it, and Descendants does not include the root.
                            var folder =
 (ModFolderViewModel)RootFolder.Descendants.Union(new[] { RootFolder })
 .FirstOrDefault(
     x => x.Path == dir);

                            if (folder != null)
                            {
                                // Directories become folder nodes. Files are kept only when their
                                // extension, lowercased, is ".package", so "A.PACKAGE" is kept and
                                // "a.txt" is skipped. Even so, the folder is refreshed in every
                                // case.
                                if ((attr & FileAttributes.Directory) > 0)
                                {
                                    var newFolder = new ModFolderViewModel(f.FullPath, folder, this);
                                    folder.Add(newFolder);
                                }
                                else if (System.IO.Path.GetExtension(f.FullPath).ToLower() == ".package")
                                {
                                    // Waits on the new file before DBPFPackage opens it.
                                    FileUtil.WaitFile(f.FullPath);
                                    var p = new DBPFPackage(f.FullPath);
                                    var newFile = new ModPackageViewModel(p, folder, this);
                                    folder.Add(newFile);
                                }

                                folder.Refresh();

                                // The manager's Children wraps the root's children, so a change in
                                // the root is raised here as well.
                                if (folder == RootFolder)
                                    OnPropertyChanged(nameof(Children));
                            }

                            // Recorded even when no matching folder node was found.
                            LastFileChanged = dir;
                        }
                            break;

                        case WatcherChangeTypes.Deleted:
                        {
                            var target =
 RootFolder.Descendants.FirstOrDefault(
                                x => x.Path == f.FullPath);

                            if (target != null)
                            {
                                // When the deleted node is selected, the next sibling is chosen to
                                // take over the selection. With siblings [A, B, C] and B deleted,
                                // index 1 becomes 2, so C is chosen. A computed index past the end
                                // is clamped to the last position.
                                ICCTreeNode new_item = null;

                                if (target == SelectedItem)
                                {
                                    var siblings =
 target.Parent.Children.ToList();

                                    var index = siblings.IndexOf(target);
                                    ++index;

                                    if (index >= siblings.Count)
                                        index = siblings.Count - 1;

                                    new_item = siblings[index];
                                }

                                // The node is removed through its parent, and the parent is then
                                // refreshed.
                                target.Parent.Remove(target);
                                target.Parent.Refresh();

                                if (target.Parent == RootFolder)
                                    OnPropertyChanged(nameof(Children));

                                if (new_item != null)
                                {
                                    // Under the root, the replacement is looked up in the
                                    // manager's filtered Children, so a sibling hidden by Filter
                                    // yields null. Elsewhere it is looked up in the parent's own
                                    // children. In both cases the match is by path.
                                    if (target.Parent == RootFolder)
                                    {
                                        SelectedItem = Children.FirstOrDefault(
                                            x => x.Path == new_item.Path);
                                    }
                                    else
                                    {
                                        SelectedItem = target.Parent.Children.FirstOrDefault(
                                            x => x.Path == new_item.Path);
                                    }
                                }

                                LastFileChanged = target.Parent.Path;
                            }
                        }
                            break;

                        default:
                            break;
                    }
                }
                catch (Exception e)
                {
                    Window.ShowException(e);
                }
            });
        }

        /// <summary>
        /// Backing field for LastFileChanged.
        /// </summary>
        private string lastFileChanged;
        /// <summary>
        /// Unlike the other setters, this one raises the change event on every assignment, even
        /// with the same value, so repeated events on one file are each reported.
        /// </summary>
        public string LastFileChanged
        {
            get => lastFileChanged;
            set
            {
                lastFileChanged = value;
                OnPropertyChanged("LastFileChanged");
            }
        }

        /// <summary>
        /// When the selection changes, the previously selected package is flushed, which disposes
        /// its content, package and local source. The newly selected package gets Package.Cache set
        /// to true. Reading Package there reopens the file if it was flushed.
        /// </summary>
        public ICCTreeNode SelectedItem
        {
            get => _selectedItem;
            set
            {
                if (Equals(_selectedItem, value))
                    return;

                // Captured before the field is overwritten. It is flushed only after the new value
                // is stored.
                var old = _selectedItem as ModPackageViewModel;

                _selectedItem = value;
                IsChanged = true;

                old?.Flush();

                if (_selectedItem != null)
                {
                    var pkg = _selectedItem as ModPackageViewModel;
                    if (pkg != null)
                        pkg.Package.Cache = true;
                }

                OnPropertyChanged(nameof(SelectedItem));
            }
        }

        /// <summary>
        /// With no filter, the root's children are returned as they are. Otherwise a top-level node
        /// is kept if its name, or the name of any of its descendants, contains the filter ignoring
        /// case. For example, the filter "hair" keeps a folder that holds "LongHair.package",
        /// because a package's Name is its file name without the extension. Only the top level is
        /// filtered here.
        /// </summary>
        public IEnumerable<ICCTreeNode> Children =>
            string.IsNullOrEmpty(Filter)
                ? RootFolder.Children
                : from x in RootFolder.Children.AsQueryable()
                  where x.Name.ToLower().Contains(Filter.ToLower())
                        || x.Descendants.Any(y => y.Name.ToLower().Contains(Filter.ToLower()))
                  select x;

        public string Name => RootFolder.Name;

        #region IDisposable Support

        /// <summary>
        /// Stops the watcher first. Clearing SelectedItem then runs the setter, which flushes the
        /// currently selected package.
        /// </summary>
        public void Dispose()
        {
            if (fsw != null)
            {
                fsw.Dispose();
                fsw = null;
            }

            SelectedItem = null;
        }

        #endregion
    }

    /// <summary>
    /// Leaf tree node for one package file. It builds a lazy list of previewable content entries
    /// from the package's swatch resources, grouped by prototype id. Flush drops the loaded state,
    /// and later reads reopen the file from Path.
    /// </summary>
    public class ModPackageViewModel : ViewModelBase, ICCTreeNode
    {
        private readonly ModManagerViewModel manager;
        /// <summary>
        /// Kept for Add and Remove only. Descendants is always empty, so tree searches never go
        /// below a package.
        /// </summary>
        private readonly ObservableCollection<ICCTreeNode> children = new ObservableCollection<ICCTreeNode>();
        protected IDBPFPackage _package;
        private ObservableCollection<ModContentViewModel> content;
        private IResourceProvider local_source;
        private string path;
        private ModContentViewModel selected_item;
        /// <summary>
        /// Cached grouping. Refresh clears it. Flush does not.
        /// </summary>
        private IEnumerable<IGrouping<ulong, ISwatchResource>> swatch_resources;

        /// <summary>
        /// The path comes from the package's file name. The file is waited on, and then a provider
        /// over the package is added to the manager's global source, so building this node makes
        /// its resources visible there.
        /// </summary>
        public ModPackageViewModel(IDBPFPackage package, ICCTreeNode parent, ModManagerViewModel manager)
        {
            path = package.Filename;
            _package = package;
            this.manager = manager;
            FileUtil.WaitFile(path);
            this.manager.GlobalSource.Add(new PackageResourceProvider(Package));
            Parent = parent;

            // Saving uses a CanExecute hook that subclasses can override. Deleting has no such
            // check.
            SavePackage = new GenericUserCommand(CanExecuteSavePackage, ExecuteSavePackage);
            DeletePackage = new GenericUserCommand(ExecuteDeletePackage);
        }

        public IWindow Window => manager.Window;

        public virtual string PackageName => System.IO.Path.GetFileName(Path);

        public IResourceProvider GlobalSource => manager.GlobalSource;

        private ICommand _savePackage;
        public ICommand SavePackage
        {
            get => _savePackage;
            private set
            {
                if (Equals(SavePackage, value))
                    return;

                _savePackage = value;
                IsChanged = true;
                OnPropertyChanged(nameof(SavePackage));
            }
        }

        private ICommand _deletePackage;
        public ICommand DeletePackage
        {
            get => _deletePackage;
            private set
            {
                if (Equals(DeletePackage, value))
                    return;

                _deletePackage = value;
                IsChanged = true;
                OnPropertyChanged(nameof(DeletePackage));
            }
        }

        /// <summary>
        /// Built once and stored with ??=. The stored value is a deferred query: FindByTypes runs
        /// when the query is built, while FilterResources, fetching, the cast to ISwatchResource
        /// and grouping by PrototypeId run again on each enumeration, for example in Content and
        /// again in IsMerged's Count.
        /// </summary>
        public virtual IEnumerable<IGrouping<ulong, ISwatchResource>> SwatchPrototypes =>
            swatch_resources ?? (swatch_resources = Package.FindByTypes(WarehouseResourceViewModelBase.SwatchResourceTypes)
                .Where(FilterResources)
                .Select(x => Package.FetchResource(WarehouseResourceClassMap.Instance.GetResourceType(x.Type), x))
                .Cast<ISwatchResource>()
                .GroupBy(x => x.PrototypeId));

        /// <summary>
        /// Built on first read and cached until Flush sets it back to null. Each prototype group
        /// becomes at most one entry, of the first kind it matches. The order is Object, Roof,
        /// Floor, Wall, Foundation, Platform, generic build item, Terrain, then CAS. A group
        /// holding both an ObjectCatalogResource and a FloorResource is listed as "Object". Groups
        /// that match none are skipped.
        /// </summary>
        public virtual ObservableCollection<ModContentViewModel> Content
        {
            get
            {
                if (content == null)
                {
                    content = new ObservableCollection<ModContentViewModel>();
                    foreach (var swatch_prototype in SwatchPrototypes)
                        try
                        {
                            ModContentViewModel r = null;

                            {
                                // Each editor is passed as a lambda, so it is not constructed
                                // while the list is built.
                                if (swatch_prototype.Any(x => x is ObjectCatalogResource))
                                    r = new ModContentViewModel(
                                        () => new ObjectCustomContentViewModel(manager.Window, GlobalSource, Package,
                                            swatch_prototype.Key),
                                            manager, "Object", this);
                                else if (swatch_prototype.Any(x => x is RoofPatternResource))
                                    r = new ModContentViewModel(
                                        () => new SolneNia.ViewModels.BuildBuy.RoofPatternStandalone(manager.Window,
                                            GlobalSource, Package, swatch_prototype.Key), manager, "Roof", this);
                                else if (swatch_prototype.Any(x => x is FloorResource))
                                    r = new ModContentViewModel(
                                        () => new SolneNia.ViewModels.BuildBuy.FloorStandalone(manager.Window, GlobalSource,
                                            Package, swatch_prototype.Key), manager, "Floor", this);
                                else if (swatch_prototype.Any(x => x is WallResource))
                                    r = new ModContentViewModel(
                                        () => new SolneNia.ViewModels.BuildBuy.WallPatternStandalone(manager.Window,
                                            GlobalSource, Package, swatch_prototype.Key), manager, "Wall", this);
                                else if (swatch_prototype.Any(x => x is FoundationResource))
                                    r = new ModContentViewModel(
                                        () => new SolneNia.ViewModels.BuildBuy.FoundationStandalone(manager.Window,
                                            GlobalSource, Package, swatch_prototype.Key), manager, "Foundation", this);
                                else if (swatch_prototype.Any(x => x is PlatformResource))
                                    r = new ModContentViewModel(
                                        () => new Shared.ViewModels.BuildBuy.PlatformStandalone(manager.Window, GlobalSource
                                        , Package, swatch_prototype.Key), manager,
                                        "Platform", this);
                                else if (swatch_prototype.Any(x => x is IBuyBuildCatalogResource))
                                    r = new ModContentViewModel(
                                        () => StudioContentViewModelFactory.Instance.CreateStudioView(manager.Window,
                                            GlobalSource, Package, swatch_prototype.First()), manager, "BuildItem", this);
                                else if (swatch_prototype.Any(x => x is TerrainPaintResource))
                                    r = new ModContentViewModel(
                                        () => new SolneNia.ViewModels.BuildBuy.TerrainPaintStandalone(manager.Window,
                                            GlobalSource, Package, swatch_prototype.Key), manager, "Terrain", this);
                                else if (swatch_prototype.Any(x => x is CASPartResource))
                                    r = new ModContentViewModel(
                                        () => new SolneNia.ViewModels.CAS.CASStandalone(manager.Window,
                                            GlobalSource, Package, swatch_prototype.Key), manager, "CAS", this);
                            }

                            if (r != null)
                            {
                                content.Add(r);
                            }
                        }
                        catch (Exception)
                        {
                        }

                    // One Animation entry is added for the whole package when it holds any clip
                    // resource, after all swatch entries.
                    if (LocalSource.FindAllByType(ClipResource.Type).Any())
                        content.Add(
                            new ModContentViewModel(
                                () =>
                                    new SolneNia.ViewModels.Animation.AnimationPackCustomContent(manager.Window, GlobalSource,
                                        Package), manager, "Animation", this));

                    // The first entry is selected, or null when the list is empty.
                    SelectedItem = content.FirstOrDefault();
                }

                return content;
            }
        }

        /// <summary>
        /// Reopens the package from Path whenever the field is null, for example after Flush. The
        /// setter disposes the previous package before storing the new one.
        /// </summary>
        public virtual IDBPFPackage Package
        {
            get
            {
                if (_package == null)
                    _package = new DBPFPackage(Path);

                return _package;
            }
            set
            {
                if (Equals(_package, value))
                    return;

                _package?.Dispose();

                _package = value;
                IsChanged = true;
                OnPropertyChanged(nameof(SwatchPrototypes));
                OnPropertyChanged(nameof(Content));
                OnPropertyChanged(nameof(IsPreviewable));
                OnPropertyChanged(nameof(IsUnpreviewable));
                OnPropertyChanged(nameof(IsMerged));
                OnPropertyChanged(nameof(LocalSource));
                OnPropertyChanged(nameof(Package));
            }
        }

        /// <summary>
        /// Lazily wraps Package in a new provider. This provider is separate from the one added to
        /// the global source in the constructor. Flush disposes it.
        /// </summary>
        public IResourceProvider LocalSource
        {
            get
            {
                if (local_source == null)
                    local_source = new PackageResourceProvider(Package);

                return local_source;
            }
            set
            {
                if (Equals(local_source, value))
                    return;

                local_source = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Content));
                OnPropertyChanged(nameof(IsPreviewable));
                OnPropertyChanged(nameof(IsUnpreviewable));
                OnPropertyChanged(nameof(IsMerged));
                OnPropertyChanged(nameof(LocalSource));
            }
        }

        public ModContentViewModel SelectedItem
        {
            get => selected_item;
            set
            {
                if (Equals(selected_item, value))
                    return;

                selected_item = value;
                IsChanged = true;
                OnPropertyChanged(nameof(SelectedItem));
            }
        }

        /// <summary>
        /// Reading this builds Content, so it can open the package and set SelectedItem.
        /// </summary>
        public bool IsPreviewable => Content.Any();

        public bool IsUnpreviewable => !IsPreviewable;

        /// <summary>
        /// True when there is more than one prototype group. For example, three groups in one
        /// previewable package give true.
        /// </summary>
        public bool IsMerged => IsPreviewable && SwatchPrototypes.Count() > 1;

        public virtual ICCTreeNode Parent { get; }

        /// <summary>
        /// Flushes the loaded state and also drops the swatch cache, so the next read queries the
        /// package again.
        /// </summary>
        public virtual void Refresh()
        {
            Flush();
            swatch_resources = null;
        }

        /// <summary>
        /// Only stores the path and raises change events for everything derived from it. The
        /// package is not reopened here. The Package getter opens the new path only once _package
        /// is null.
        /// </summary>
        public virtual string Path
        {
            get => path;
            set
            {
                if (string.Equals(path, value, StringComparison.Ordinal))
                    return;

                path = value;
                IsChanged = true;
                OnPropertyChanged(nameof(PackageName));
                OnPropertyChanged(nameof(Package));
                OnPropertyChanged(nameof(SwatchPrototypes));
                OnPropertyChanged(nameof(Content));
                OnPropertyChanged(nameof(IsPreviewable));
                OnPropertyChanged(nameof(IsUnpreviewable));
                OnPropertyChanged(nameof(IsMerged));
                OnPropertyChanged(nameof(LocalSource));
                OnPropertyChanged(nameof(Path));
                OnPropertyChanged(nameof(Name));
            }
        }

        public IEnumerable<ICCTreeNode> Descendants => Enumerable.Empty<ICCTreeNode>();

        public virtual string Name => System.IO.Path.GetFileNameWithoutExtension(Path);

        public void Add(ICCTreeNode child) => children.Add(child);
        public void Remove(ICCTreeNode child) => children.Remove(child);

        public IEnumerable<ICCTreeNode> Children => children;

        /// <summary>
        /// Asks for confirmation first. Any failure while deleting is logged and reported with the
        /// same in-use alert, whatever its cause.
        /// </summary>
        protected virtual void ExecuteDeletePackage()
        {
            if (!Window.Confirm(String.Format(Strings.my_cc_delete_confirm, PackageName), Strings.editor_delete, PopupType.Confirm_DeletePackageMyCC))
            {
                return;
            }
            try
            {
                ProcessDelete();
            }
            catch (Exception e)
            {
                BRADATOLog.Instance.Log(e);
                Window.Alert(Strings.my_cc_delete_error_package_in_use);
            }

        }

        /// <summary>
        /// Reading Package.Filename can reopen a flushed package. A read-only flag is cleared
        /// first, and then the file is handed to Bin.Throw.
        /// </summary>
        protected virtual void ProcessDelete()
        {
            var f = Package.Filename;
            var attr = File.GetAttributes(f);
            if (attr.HasFlag(FileAttributes.ReadOnly))
            {
                attr &= ~FileAttributes.ReadOnly;
                File.SetAttributes(f, attr);
            }

            Bin.Throw(f);
        }

        /// <summary>
        /// A locked file gets a short alert naming the package. Any other failure is shown wrapped
        /// in a PackageLoadException.
        /// </summary>
        protected virtual void ExecuteSavePackage()
        {
            try
            {
                Package.Save(null, false);
                manager.Window.Alert(Strings.main_package_save_confirmation);
            }
            catch (Exception e)
            {
                if (FileUtil.IsFileLocked(e))
                {
                    manager.Window.Alert(string.Format(Strings.my_cc_save_error_package_in_use, Name));
                }
                else
                {
                    manager.Window.ShowException(new PackageLoadException(Package, e));
                }
            }
        }

        /// <summary>
        /// Virtual hooks that allow every save and every resource here. Subclasses can narrow them.
        /// </summary>
        protected virtual bool CanExecuteSavePackage() => true;

        protected virtual bool FilterResources(IDBPFResourcePointer r) => true;

        /// <summary>
        /// Disposes each content entry and removes it, iterating over a copy because the collection
        /// is changed inside the loop. Content, the package and the local source are then set to
        /// null, so the next access rebuilds the list and reopens the file. The swatch cache is
        /// kept; Refresh clears it.
        /// </summary>
        public void Flush()
        {
            if (this.content != null)
                foreach (var p in this.content.ToArray())
                {
                    p.Dispose();
                    if (p is IDisposable d)
                        d.Dispose();
                    this.content.Remove(p);
                }

            this.content = null;

            if (_package != null)
            {
                _package.Dispose();
                _package = null;
            }

            if (local_source != null)
            {
                local_source.Dispose();
                local_source = null;
            }
        }
    }
}
