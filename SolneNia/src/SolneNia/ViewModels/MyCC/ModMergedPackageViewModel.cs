/*
 * Builds a tree node for a .package file that contains merged packages. The constructor reads the
 * manifest's root and adds a node for each packaged entry, then a node for each folder. It also
 * creates a PackageMergeUtility on the package, which internal entries reach through their merge
 * root when they delete themselves. Add and Remove raise the Children notification themselves, and
 * Refresh does nothing. Children filters with the manager's Filter text in the same way as the
 * other nodes.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using SolneNia.Data.IO.Package;

namespace SolneNia.ViewModels.MyCC
{
    internal class ModMergedPackageViewModel : ViewModelBase, ICCTreeNode
    {
        private readonly ModFolderViewModel modFolderViewModel;
        private readonly ModManagerViewModel manager;

        private ModMergedFolderInternalViewModel _root;
        private string path;

        private readonly ObservableCollection<ICCTreeNode> children = new ObservableCollection<ICCTreeNode>();

        public ModMergedPackageViewModel(DBPFPackage package, ModFolderViewModel modFolderViewModel, ModManagerViewModel manager)
        {
            Package = package;
            // Path goes through its setter, so it raises its notifications and sets IsChanged
            // during construction.
            Path = Package.Filename;
            this.modFolderViewModel = modFolderViewModel;
            this.manager = manager;
            // Package and Utility are assigned before any child node is built, because each child
            // constructor reads Package from this node.
            Utility = new PackageMergeUtility(Package);

            // Package entries are added before folders here, the reverse of the order used by the
            // internal folder nodes.
            foreach (MergedPackageItem item in Package.Manifest.Root.Packages)
                Add(new ModMergedPackageInternalViewModel(this.manager, item, this));

            foreach (MergedFolderItem child in Package.Manifest.Root.Folders)
                Add(new ModMergedFolderInternalViewModel(this.manager, Package, child, this));
        }

        public DBPFPackage Package { get; }
        public PackageMergeUtility Utility { get; }

        public ModMergedFolderInternalViewModel Root
        {
            get => _root;
            set
            {
                // The guard skips notifications and the IsChanged flag when the same root is
                // assigned again.
                if (Equals(_root, value))
                    return;
                _root = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Walks every child the filter shows and its descendants at any depth, so a match deeper
        /// down keeps every ancestor visible.
        /// </summary>
        public IEnumerable<ICCTreeNode> Descendants
        {
            get
            {
                foreach (ICCTreeNode node in Children)
                {
                    yield return node;
                    foreach (ICCTreeNode descendantNode in node.Descendants)
                        yield return descendantNode;
                }
            }
        }

        public IEnumerable<ICCTreeNode> Children
        {
            get
            {
                // An empty Filter returns every child. Otherwise a child is kept when its name, or
                // any descendant's name, contains the filter text, ignoring case.
                var nodes = children.AsQueryable();
                if (!string.IsNullOrEmpty(manager.Filter))
                    nodes = nodes.Where(x =>
                        x.Name.ToLower().Contains(manager.Filter.ToLower()) ||
                        x.Descendants.Any(y => y.Name.ToLower().Contains(manager.Filter.ToLower())));
                return nodes;
            }
        }

        /// <summary>
        /// Name drops the extension, for example "Merged.package" gives "Merged".
        /// </summary>
        public string Name => System.IO.Path.GetFileNameWithoutExtension(Path);
        /// <summary>
        /// The parent is always the folder passed to the constructor.
        /// </summary>
        public ICCTreeNode Parent => modFolderViewModel;

        public string Path
        {
            get => path;
            set
            {
                // This uses the default ordinal string comparison. Name is notified too, because
                // it is derived from Path.
                if (string.Equals(path, value)) return;
                path = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Name));
                OnPropertyChanged(nameof(Path));
            }
        }

        public void Add(ICCTreeNode child)
        {
            children.Add(child);
            // Raising Children here refreshes the bound view without needing Refresh.
            OnPropertyChanged(nameof(Children));
        }

        public void Refresh()
        {
        }

        public void Remove(ICCTreeNode child)
        {
            children.Remove(child);
            OnPropertyChanged(nameof(Children));
        }
    }
}
