/*
 * Presents one resource, reached through a resource handle, as a warehouse item. Its key, size,
 * owning package and a shortened package path all come from the handle and its provider. The
 * package is found by provider kind: a filetable provider looks it up by handle, a package
 * provider returns its own package, and any other provider gives null. PackageEntry finds the
 * package's pointer for the key and caches it, and Filesize reads the decompressed size from that
 * pointer.
 */
using SolneNia.Data;
using SolneNia.Data.FileDb;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Package;
using System;
using System.Reflection;
using System.IO;

namespace SolneNia.ViewModels.Warehouse
{
    public class WarehouseFiletableResourceViewModel : WarehouseResourceViewModelBase
    {
        private readonly IResourceHandle handle;
        private readonly IHasWindow window_provider;
        private IDBPFResourcePointer ptr;

        public WarehouseFiletableResourceViewModel(IHasWindow window_provider, IResourceHandle handle)
        {
            this.handle = handle;
            this.window_provider = window_provider;
        }

        public override IWindow Window { get { return window_provider.Window; } }

        public override string FilterString
        {
            // Appending the package path lets a filter match a resource by where its package is
            // stored.
            get { return base.FilterString + this.PackagePath; }
        }

        public IDBPFResourcePointer PackageEntry
        {
            get
            {
                // The lookup is cached after the first non-null result; if FindKey returns null,
                // the lookup is tried again on the next access.
                if (ptr == null)
                    ptr = Package.FindKey(Key);

                return ptr;
            }
        }

        public override uint Filesize { get { return PackageEntry?.SizeDecompressed ?? 0; } }

        public override string PackagePath
        {
            get
            {
                // The path is shortened in order: from "mods" onward, else after "the sims 4",
                // else with the executable's folder replaced by its name, else the full name.
                // Example: "D:\Games\The Sims 4\Mods\set.package" becomes "Mods\set". The "mods"
                // match ignores case and can also hit inside a longer word.
                string fn = Package.Filename.Replace(".package", "");
                int idx = fn.ToLower().IndexOf("mods", StringComparison.OrdinalIgnoreCase);
                if (idx >= 0)
                    return fn.Substring(idx);

                string from = "the sims 4";
                idx = fn.ToLower().IndexOf(from, StringComparison.OrdinalIgnoreCase);
                if (idx >= 0)
                    return fn.Substring(idx + from.Length);

                var exe = Assembly.GetExecutingAssembly().Location;
                var exename = Path.GetFileNameWithoutExtension(exe);
                var dir = Path.GetDirectoryName(exe);

                // This match is case-sensitive, unlike the two above.
                idx = fn.IndexOf(dir, StringComparison.InvariantCulture);
                if (idx >= 0)
                {
                    return fn.Replace(dir, exename);
                }

                return fn;
            }
        }

        /// <summary>
        /// Each call builds a new ResourceKey from the handle, which is read as an IResourceKey.
        /// </summary>
        public override IResourceKey Key { get { return new ResourceKey((IResourceKey)handle); } }

        public IResourceProvider Provider { get { return handle.Provider; } }

        public override IDBPFPackage Package
        {
            get
            {
                var filetable_provider = Provider as FiletableResourceProvider;
                if (filetable_provider != null)
                {
                    // When the provider is a filetable provider, the handle must be a
                    // FiletableResourceHandle or this cast throws.
                    return filetable_provider.GetPackage((FiletableResourceProvider.FiletableResourceHandle)handle);
                }
                else
                {
                    var pkg_provider = Provider as PackageResourceProviderBase;
                    if (pkg_provider != null)
                        return pkg_provider.Package;
                }

                return null;
            }
        }
    }
}
