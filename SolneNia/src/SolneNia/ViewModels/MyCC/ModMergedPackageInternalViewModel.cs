/*
 * Represents one package entry inside a merged package. It reuses the regular package view model
 * but is backed by a DBPFPackageSubset of the enclosing package, limited to a single
 * MergedPackageItem. The two constructors handle a parent that is either the merged package itself
 * or a folder inside it. Deleting an entry and filtering its resources both work through the merge
 * root, which is found by walking up the Parent chain.
 */
using System;
using System.Collections.Generic;
using SolneNia.Data.IO.Package;

namespace SolneNia.ViewModels.MyCC
{
    internal class ModMergedPackageInternalViewModel : ModPackageViewModel
    {
        private readonly ICCTreeNode parent;

        public ModMergedPackageInternalViewModel(ModManagerViewModel manager, MergedPackageItem mergePackage, ModMergedPackageViewModel parent_folder) 
            : base(new DBPFPackageSubset(parent_folder.Package, mergePackage, true), parent_folder, manager)
        {
            MergePackage = mergePackage;
            parent = parent_folder;
        }

        public ModMergedPackageInternalViewModel(ModManagerViewModel manager, MergedPackageItem mergePackage, ModMergedFolderInternalViewModel parent_folder)
            : base(new DBPFPackageSubset(parent_folder.Package, mergePackage, true), parent_folder, manager)
        {
            MergePackage = mergePackage;
            parent = parent_folder;
        }

        /// <summary>
        /// When the cached subset is null, it is rebuilt from the merge root's package rather than
        /// from the immediate parent.
        /// </summary>
        public override IDBPFPackage Package
        {
            get
            {
                if (_package == null)
                    _package = new DBPFPackageSubset(MergeRoot.Package, MergePackage, true);
                return _package;
            }
        }

        public MergedPackageItem MergePackage { get; }
        public override string Name { get { return MergePackage.Name; } }

        public override ICCTreeNode Parent { get { return parent; } }

        public ModMergedPackageViewModel MergeRoot
        {
            get
            {
                // This walks up through folder nodes, for example entry → folder → folder → merged
                // package. It returns null if no ModMergedPackageViewModel is found in the chain.
                ICCTreeNode node = Parent;
                while (node != null && !(node is ModMergedPackageViewModel)) node = node.Parent;
                return node as ModMergedPackageViewModel;
            }
        }

        public override string PackageName => MergePackage.Name;

        protected override void ProcessDelete()
        {
            // The entry is removed through the root's merge utility first, and only then detached
            // from its parent node.
            MergeRoot.Utility.DeletePackage(MergePackage, true);
            Parent.Remove(this);
        }

        protected override bool FilterResources(IDBPFResourcePointer r)
        {
            // Only resources listed in this merge item pass the filter.
            return MergePackage.Resources.Contains(r);
        }
    }
}
