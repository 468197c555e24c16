/*
 * Builds a tree node for a folder on disk. The constructor scans subfolders recursively, skipping
 * "__MACOSX", and then the folder's .package files, wrapping each one in a child node. Children
 * applies the manager's Filter text: a child stays visible if its own name, or the name of any
 * node below it, contains the filter text, ignoring case. Removing a package node also drops its
 * path from the manager's global resource source. Packages and Folders read the unfiltered child
 * list.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using SolneNia.Data.IO.Package;
using SolneNia.Logging;

namespace SolneNia.ViewModels.MyCC
{
    public class ModFolderViewModel : ViewModelBase, ICCTreeNode
    {
        private ICCTreeNode parent;
        private ModManagerViewModel manager;

        private string _path;
        private ObservableCollection<ICCTreeNode> child_nodes;

        public ICCTreeNode Parent
        {
            get => parent;
            private set
            {
                // The equality guard stops change notifications and the IsChanged flag when the
                // same parent is assigned again.
                if (Equals(parent, value))
                    return;
                parent = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public ModManagerViewModel Root => manager;

        public void Refresh()
        {
            OnPropertyChanged(nameof(Children));
        }

        public string Path
        {
            get => _path;
            set
            {
                if (string.Equals(_path, value, StringComparison.Ordinal))
                    return;
                _path = value;
                IsChanged = true;
                OnPropertyChanged();
                // Name is derived from Path, so both notifications are raised.
                OnPropertyChanged(nameof(Name));
            }
        }

        public IEnumerable<ICCTreeNode> Descendants
        {
            get
            {
                // This walks the filtered Children, so while a filter is set, nodes it hides are
                // skipped. The order is depth-first: each node comes before its own subtree.
                foreach (ICCTreeNode node in Children)
                {
                    yield return node;
                    foreach (ICCTreeNode descendantNode in node.Descendants)
                        yield return descendantNode;
                }
            }
        }

        /// <summary>
        /// Name is the last path segment, for example "C:\Mods\Hair" gives "Hair". A path that ends
        /// in a separator gives an empty name.
        /// </summary>
        public string Name => System.IO.Path.GetFileName(Path);

        /// <summary>
        /// Packages and Folders bypass the filter and see every loaded child.
        /// </summary>
        public IEnumerable<ModPackageViewModel> Packages => child_nodes.Where(x => x is ModPackageViewModel).Cast<ModPackageViewModel>();
        public IEnumerable<ModFolderViewModel> Folders => child_nodes.Where(x => x is ModFolderViewModel).Cast<ModFolderViewModel>();

        public SolneNia.Data.IResourceProvider GlobalSource => manager.GlobalSource;

        public void Add(ICCTreeNode child) => child_nodes.Add(child);

        public void Remove(ICCTreeNode child)
        {
            var package = child as ModPackageViewModel;
            // Only package nodes are removed from the global source; folder nodes are just
            // detached from the list.
            if (package != null) 
                manager.GlobalSource.RemovePath(package.Path);

            child_nodes.Remove(child);
        }

        public IEnumerable<ICCTreeNode> Children
        {
            get
            {
                // The query is evaluated again on each enumeration, so a new Filter shows up once
                // Refresh raises the Children notification. For example, filter "hair" keeps a
                // node named "LongHair", and also keeps a folder whose descendant has that name.
                var nodes = child_nodes.AsQueryable();
                if (!string.IsNullOrEmpty(manager.Filter))
                    nodes = nodes.Where(x =>
                        x.Name.ToLower().Contains(manager.Filter.ToLower()) ||
                        x.Descendants.Any(y => y.Name.ToLower().Contains(manager.Filter.ToLower())));
                return nodes;
            }
        }

        public ModFolderViewModel(string path, ICCTreeNode parent, ModManagerViewModel manager)
        {
            Parent = parent;
            Path = path;
            this.manager = manager;
            // The child list has to exist before the scans below add to it.
            child_nodes = new ObservableCollection<ICCTreeNode>();

            // A subfolder that fails to load, including a failure deeper in its own recursive
            // scan, is logged by the catch below and skipped. A failure listing this folder itself
            // is not caught here.
            foreach (string d in Directory.GetDirectories(Path))
            {
                try
                {
                    if (System.IO.Path.GetFileName(d) == "__MACOSX")
                        continue;
                    var folder = new ModFolderViewModel(d, this, this.manager);
                    child_nodes.Add(folder);
                }
                catch (Exception e)
                {
                    BRADATOLog.Instance.Log(e);
                }
            }

            foreach (string p in Directory.GetFiles(Path, "*.package"))
            {
                try
                {
                    Util.FileUtil.WaitFile(p);
                    var package = new DBPFPackage(p);
                    ICCTreeNode vm = null;
                    // Plain .package files become ModPackageViewModel nodes.
                    vm = new ModPackageViewModel(package, this, this.manager);
                    child_nodes.Add(vm);
                }
                catch (Exception e)
                {
                    // The exception is wrapped with the file path so the message names the file.
                    // The package is skipped and the loop continues with the remaining files.
                    var ex = new PackageLoadException(p, e);
                    Window.ShowException(ex);
                }
            }
        }

        public IWindow Window => manager.Window;
    }
}
