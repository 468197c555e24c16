/*
 * Represents a folder stored inside a merged package's manifest. The constructor builds the tree
 * recursively, adding child folders first and then package entries, and passes the same containing
 * package down to each of them. Children filters with the manager's Filter text in the same way as
 * the disk folder nodes. Path reads and writes the containing package's Filename.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using SolneNia.Data.IO.Package;

namespace SolneNia.ViewModels.MyCC
{
    internal class ModMergedFolderInternalViewModel : ViewModelBase, ICCTreeNode
    {
        private readonly ModManagerViewModel manager;
        private readonly MergedFolderItem model;

        private readonly ObservableCollection<ICCTreeNode> children = new ObservableCollection<ICCTreeNode>();

        public ModMergedFolderInternalViewModel(ModManagerViewModel manager, IDBPFPackage package, MergedFolderItem model, ICCTreeNode parent)
        {
            this.manager = manager;
            this.model = model;
            Parent = parent;
            Package = package;

            // Folders are added before packages, so they appear first in the list.
            foreach (MergedFolderItem folder in this.model.Folders) 
                Add(new ModMergedFolderInternalViewModel(manager, package, folder, this));

            // Each package entry builds its own subset view of this node's Package.
            foreach (MergedPackageItem item in this.model.Packages)
                Add(new ModMergedPackageInternalViewModel(manager, item, this));
        }

        public IDBPFPackage Package { get; }

        public void Add(ICCTreeNode child) => children.Add(child);

        public void Remove(ICCTreeNode child) => children.Remove(child);

        /// <summary>
        /// Walks every unfiltered child and its descendants at any depth, so a match deeper down
        /// keeps every ancestor visible.
        /// </summary>
        public IEnumerable<ICCTreeNode> Descendants
        {
            get
            {
                foreach (ICCTreeNode node in children)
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
                // An empty Filter returns every child. Otherwise a child is kept if its name, or
                // any of its unfiltered descendants' names, contains the filter text, ignoring
                // case.
                var nodes = children.AsQueryable();
                if (!string.IsNullOrEmpty(manager.Filter))
                    nodes = nodes.Where(x =>
                        x.Name.ToLower().Contains(manager.Filter.ToLower()) ||
                        x.Descendants.Any(y => y.Name.ToLower().Contains(manager.Filter.ToLower())));
                return nodes;
            }
        }

        public string Name => model.Name;

        public string Path
        {
            // Every node built from the same containing package reports that package's filename. A
            // set changes Filename on that shared object, so all of those nodes see the new value.
            get => Package.Filename;
            set
            {
                if (String.Equals(Path, value, StringComparison.Ordinal))
                    return;
                Package.Filename = value;
                OnPropertyChanged();
                IsChanged = true;
            }
        }

        /// <summary>
        /// Parent is fixed at construction and raises no notification.
        /// </summary>
        public ICCTreeNode Parent { get; }

        public void Refresh()
        {
            OnPropertyChanged(nameof(Children));
        }
    }
}
