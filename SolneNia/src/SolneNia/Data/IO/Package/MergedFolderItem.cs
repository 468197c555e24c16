/*
 * Models a folder tree inside a merged-package manifest: each folder holds named subfolders and
 * package entries, and each package lists resource keys. Read and Write serialize a folder
 * depth-first: a UTF-8 Pascal32 name, a uint folder count followed by each folder, then a uint
 * package count followed by each package. Folders hold the manifest weakly and their parent
 * strongly, and FullPath walks up through the parents. GetPath and AddPackage find or create
 * entries by exact name, so repeated calls reuse existing nodes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
using SolneNia.Util;

namespace SolneNia.Data.IO.Package {
    public class MergedFolderItem:Serializable {
        /// <summary>
        /// Held weakly so the tree does not keep the manifest alive; Manifest returns null once the
        /// manifest is collected.
        /// </summary>
        readonly WeakReference manifest;
        MergedFolderItem parent;
        string name;
        List<MergedFolderItem> folders;
        List<MergedPackageItem> packages;
        [Browsable(false)]
        [System.Text.Json.Serialization.JsonIgnore]
        public BRADATOMergedPackageManifest Manifest => manifest.Target as BRADATOMergedPackageManifest;

        public MergedFolderItem(BRADATOMergedPackageManifest manifest, MergedFolderItem parent) {
            this.manifest = new WeakReference(manifest);
            this.parent = parent;
            Name = string.Empty;
            Folders = new List<MergedFolderItem>();
            Packages = new List<MergedPackageItem>();
        }
        /// <summary>
        /// Detaches only from the parent's list; a folder with no parent is left unchanged.
        /// </summary>
        public void Remove() => Parent?.Folders.Remove(this);
        public string Name {
            get { return name; }
            set {
                if (string.Equals(name, value, StringComparison.Ordinal))
                    return;
                name = value;
                OnPropertyChanged(nameof(FullPath));
                OnPropertyChanged();
            }
        }
        public List<MergedFolderItem> Folders {
            get { return folders; }
            set {
                // List equality here is by reference, so assigning a different list with the same
                // contents still raises notifications.
                if (Equals(folders, value))
                    return;
                folders = value;
                OnPropertyChanged(nameof(IsEmpty));
                OnPropertyChanged();
            }
        }
        public List<MergedPackageItem> Packages {
            get { return packages; }
            set {
                if (Equals(packages, value))
                    return;
                packages = value;
                OnPropertyChanged(nameof(IsEmpty));
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Each child is created with this folder as parent and the same manifest before it reads,
        /// so nested folders load depth-first in the order Write emits them.
        /// </summary>
        public override void Read(Stream stream) {
            var reader = new BinaryStreamWrapper(stream);
            reader.CharacterEncoding = Encoding.UTF8;
            Name = reader.ReadString(StringType.Pascal32);
            var folders = reader.ReadUInt32();
            Folders = new List<MergedFolderItem>();
            for (uint i = 0; i < folders; i++) {
                var new_folder = new MergedFolderItem(Manifest, this);
                new_folder.Read(stream);
                Folders.Add(new_folder);
            }
            var packages = reader.ReadUInt32();
            for (uint i = 0; i < packages; i++) {
                var new_package = new MergedPackageItem(this);
                new_package.Read(stream);
                Packages.Add(new_package);
            }
        }
        /// <summary>
        /// Pushes names from this folder up to the root, so the root comes out first. For example,
        /// a root named "" with child a and grandchild b yields a and b joined by the platform
        /// separator, because Path.Combine skips empty parts.
        /// </summary>
        public string FullPath {
            get {
                Stack<string> path = new Stack<string>();
                path.Push(this.Name);
                var f = this.Parent;
                while (f != null) {
                    path.Push(f.Name);
                    f = f.Parent;
                }
                return Path.Combine(path.ToArray());
            }
        }
        public override void Write(Stream stream) {
            var writer = new BinaryStreamWrapper(stream);
            writer.CharacterEncoding = Encoding.UTF8;
            writer.WriteString(Name, StringType.Pascal32);
            writer.Write((uint)Folders.Count);
            foreach (var folder in Folders) {
                folder.Write(stream);
            }
            writer.Write((uint)Packages.Count);
            foreach (var package in Packages) {
                package.Write(stream);
            }
        }
        /// <summary>
        /// Returns the merged package for the resources in the package 
        /// </summary>
        /// <param name="package"></param>
        /// <returns></returns>
        public MergedPackageItem AddPackage(IDBPFPackage package) => AddPackage(Path.GetFileNameWithoutExtension(package.Filename), package.Entries);
        /// <summary>
        /// Returns the merged package for the given package name and entries
        /// </summary>
        /// <param name="p_name"></param>
        /// <param name="entries"></param>
        /// <returns></returns>
        public MergedPackageItem AddPackage(string p_name, IEnumerable<IResourceKey> entries) {
            // Matches an existing package by exact name, so keys for the same name are merged into
            // one entry.
            var item = this.Packages.FirstOrDefault(x => x.Name==p_name);
            if (item == null) {
                item = new MergedPackageItem(this) { Name = p_name };
                Packages.Add(item);
            }
            foreach (var entry in entries) {
                // Contains decides what counts as a duplicate. Each new key is stored as a fresh
                // ResourceKey built from the entry.
                if (!item.Resources.Contains(entry))
                    item.Resources.Add(new ResourceKey(entry));
            }
            return item;
        }
        public override string ToString() => FileUtil.DirectorySeparatorChar + Name + FileUtil.DirectorySeparatorChar;
        [Browsable(false)]
        public bool IsEmpty => !Packages.Any() && Folders.All(x => x.IsEmpty);
        [Browsable(false)]
        public MergedFolderItem Parent {
            get { return parent; }
            set {
                if (Equals(parent, value))
                    return;
                parent = value;
                OnPropertyChanged(nameof(FullPath));
                OnPropertyChanged();
            }
        }
        public MergedFolderItem GetPath(string path) {
            // Trims whitespace and outer separators, and drops blank segments, so "/a//b/" walks a
            // then b. A null or empty path returns this folder.
            path = (path ?? "").Trim().TrimStart(FileUtil.DirectorySeparatorChar).TrimEnd(FileUtil.DirectorySeparatorChar);
            var segments = new Queue<string>(path.Split(FileUtil.DirectorySeparatorChar).Where(x => !string.IsNullOrEmpty(x)).ToArray());
            var current = this;
            string next = null;
            while (segments.Any()) {
                next = segments.Dequeue();
                var new_folder = current.Folders.FirstOrDefault(x => x.Name==next);	
                if (new_folder == null) {
                    // Missing segments are created on the way, so GetPath never returns null but
                    // can grow the tree. New folders take this folder's manifest.
                    new_folder = new MergedFolderItem(this.Manifest, current) { Name = next };
                    current.Folders.Add(new_folder);
                }
                current = new_folder;
            }
            return current;
        }
    }
}
