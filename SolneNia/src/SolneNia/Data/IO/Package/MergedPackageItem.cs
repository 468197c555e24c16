/*
 * One package entry in a merged-package folder: a name and the resource keys that belong to it. It
 * is serialized as a UTF-8 Pascal32 name, a 32-bit count and, for each key, the instance as 64
 * bits followed by type and group as 32 bits each. The manifest is reached only through the weakly
 * held folder, so Manifest and Folder become null once the folder is collected.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO.Package {
    public class MergedPackageItem:Serializable {
        readonly WeakReference folder;
        string name;
        List<IResourceKey> resources;
        public MergedPackageItem(MergedFolderItem folder) {
            this.folder = new WeakReference(folder);
            Name = string.Empty;
            Resources = new List<IResourceKey>();
        }
        [Browsable(false)]
        [System.Text.Json.Serialization.JsonIgnore]
        public BRADATOMergedPackageManifest Manifest => Folder?.Manifest;
        [Browsable(false)]
        [System.Text.Json.Serialization.JsonIgnore]
        public MergedFolderItem Folder => folder.Target as MergedFolderItem;
        public string Name {
            get { return name; }
            set {
                if (string.Equals(name, value, StringComparison.Ordinal))
                    return;
                name = value;
                OnPropertyChanged();
            }
        }
        public List<IResourceKey> Resources {
            get { return resources; }
            set {
                if (Equals(resources, value))
                    return;
                resources = value;
                OnPropertyChanged();
            }
        }
        /// <summary>
        /// Removes this entry from the owning folder's Packages list.
        /// </summary>
        public void Remove() => Folder.Packages.Remove(this);

        public override void Read(Stream stream) {
            var reader = new BinaryStreamWrapper(stream);
            reader.CharacterEncoding = System.Text.Encoding.UTF8;
            this.Name = reader.ReadString(StringType.Pascal32);
            // A count read as negative leaves the list empty, because the loop never runs.
            var res_count = reader.ReadInt32();
            Resources = new List<IResourceKey>();
            for (int j = 0; j < res_count; j++) {
                // Fields are read as instance, type, group, the same order Write uses.
                var key = new ResourceKey();
                key.Instance = reader.ReadUInt64();
                key.Type = reader.ReadUInt32();
                key.Group = reader.ReadUInt32();
                Resources.Add(key);
            }
        }
        public override void Write(Stream stream) {
            var writer = new BinaryStreamWrapper(stream);
            writer.CharacterEncoding = System.Text.Encoding.UTF8;
            writer.WriteString(this.Name, StringType.Pascal32);
            writer.Write((uint)Resources.Count);
            foreach (var resource in Resources) {
                writer.Write(resource.Instance);
                writer.Write(resource.Type);
                writer.Write(resource.Group);
            }
        }
        /// <summary>
        /// Shown as a file name by appending .package to Name.
        /// </summary>
        public override string ToString() => Name+".package";
    }
}
