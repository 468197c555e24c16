/*
 * Combines separate package files into one merged package and splits it back out. A manifest
 * resource records which folder and package each resource came from. Merging appends new resource
 * data where the old index began and writes a fresh index and header. UpdateManifest then cuts the
 * file back to the index position and writes the manifest, index and header again. Unmerging
 * rebuilds the folder tree on disk, copying each listed resource's stored bytes into a new package
 * file, and the deletion methods edit the manifest and index, then rewrite through UpdateManifest.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Util;
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;

namespace SolneNia.Data.IO.Package; 

public class PackageMergeUtility
{
    public PackageMergeUtility(string filename = null) : this(new DBPFPackage(filename, true)) { }
    public PackageMergeUtility(DBPFPackage package)
    {
        Package = package;
        // A package without a manifest is given one with an empty-named root and saved straight
        // away, so later methods have a manifest to update.
        if (!Package.IsMerged)
        {
            var manifest = new BRADATOMergedPackageManifest();
            manifest.Root.Name = "";

            Package.Add(manifest, DBPFCompressionType.Zlib);
            Package.Save();
        }
    }

    public BRADATOMergedPackageManifest Manifest => Package.Manifest;

    public DBPFPackage Package { get; }

    public void UpdateManifest()
    {
        // The manifest is held here before ClearManifest runs, so the same object can be written
        // back below.
        var manifest = Package.Manifest;
        //remove manifest
        Package.ClearManifest();
        //save the package without the manifest
        using (var stream = File.OpenWrite(Package.Filename))
        {
            // File.OpenWrite does not truncate, so all data before the old index stays. Cutting
            // the length at the index position drops the old index and everything after it.
            stream.Seek(Package.Header.IndexRecordPosition, SeekOrigin.Begin);
            stream.SetLength(stream.Position);
            //re-write manifest and add to final package
            WriteMergedPackageManifest(stream, Package, manifest);
            // The manifest entry is added before the index table is written, so the new index
            // lists it.
            Package.WriteIndexTable(stream);
            Package.WriteHeader(stream);
        }
    }

    public IEnumerable<Tuple<uint, long>> CheckFragmentation()
    {
        var entries = Package.Entries.ToArray();

        IDBPFResourcePointer prev = null;
        // Consecutive entries are compared in index order, so an index not sorted by offset trips
        // the overlap check. Space after the last entry is never reported.
        for (var i = 0; i < Package.EntryCount; i++)
        {
            var cur = entries[i];
            if (prev != null)
            {
                // This is the gap between the end of the previous resource and the start of this
                // one. For example, previous at offset 100 with size 50 and current at 170 yields
                // (150, 20), and a negative gap means two resources overlap.
                var diff = (long)cur.Offset - (prev.Offset + prev.Size);
                if (diff < 0)
                    throw new CorruptResourceException(prev, Package); //package is corrupted?

                if (diff > 0)
                    yield return Tuple.Create(prev.Offset + prev.Size, diff);
            }

            prev = cur;
        }
    }

    public void AddFolder(MergedFolderItem folder, string filepath)
    {
        var packages = GetPackagesRecursive(filepath);
        // The base path is the parent of filepath, so the added folder keeps its own name in the
        // manifest. With filepath C:\Mods\Set and a package in C:\Mods\Set\A, Merge strips C:\Mods
        // and files the package under \Set\A.
        Merge(folder, Path.GetDirectoryName(filepath), packages);
    }

    public void AddPackage(MergedFolderItem folder, IDBPFPackage package)
    {
        // The base is the package's own folder, so the path Merge computes is empty. The package
        // lands in the folder GetPath returns for an empty path.
        Merge(folder, Path.GetDirectoryName(package.Filename), new[] { package });
    }

    public void Merge(MergedFolderItem root, string filepath, IEnumerable<IDBPFPackage> packages_added)
    {
        var packages_merged = new List<IDBPFPackage>();

        var manifest = Package.Manifest;
        var size_estimate = Package.DiskSize;
        // Seeded with the target's entries, so only resources not already present add to the size
        // estimate.
        var added = new HashSet<IResourceKey>();

        foreach (var r in Package.Entries)
            added.Add(r);
        foreach (var package in packages_added)
        {
            // Replace removes every case-sensitive occurrence of the base path, not just a leading
            // one.
            var path = Path.GetDirectoryName(package.Filename).Replace(filepath, "");
            // With a null root the resources are still copied, but these packages are not recorded
            // in the manifest.
            if (root != null)
            {
                if (package is DBPFPackage { IsMerged: true } p)
                {
                    // A merged source's own manifest is copied entry by entry to the same folder
                    // paths under the target's root, ignoring root. The array snapshot keeps the
                    // source listing fixed while the target tree changes.
                    var packages = p.Manifest.EnumeratePackages().ToArray(); //break reference

                    //merge two mergedpackages together
                    foreach (var merged_package in packages)
                        manifest.Root.GetPath(merged_package.Folder.FullPath)
                            .AddPackage(merged_package.Name, merged_package.Resources);
                }
                else
                {
                    root.GetPath(path).AddPackage(package);
                }
            }

            foreach (var resource in package.Entries.Where(x =>
                         x.Type != BRADATOMergedPackageManifest.Type)) //exclude SolneNia resources
            {
                if (!added.Contains(resource))
                {
                    // Each new resource adds its stored size plus 32 bytes to the estimate.
                    size_estimate += 32 + resource.Size;
                    added.Add(resource);
                }
            }

            packages_merged.Add(package);
        }

        added.Clear();

        byte[] manifestraw = null;
        byte[] manifestraw_compressed = null;
        //add resource manifest
        if (manifest != null)
        {
            using (var ms = new MemoryStream())
            {
                manifest.Write(ms);
                ms.Position = 0;
                manifestraw = new byte[ms.Length];
                ms.Read(manifestraw, 0, manifestraw.Length);
            }

            manifestraw_compressed = Package.Compress(manifestraw, DBPFCompressionType.Zlib);
            // The manifest is serialized and compressed here only so its size counts toward the
            // estimate.
            size_estimate += 32 + manifestraw_compressed.Length;
        }

        if (size_estimate > int.MaxValue) //Int32.Max; 2147483647
        {
            // Checked before the file is opened, so an oversized merge leaves the file on disk
            // unchanged.
            throw new Exception("Merged package cannot exceed 2GB");
        }

        using (var final_stream = File.OpenWrite(Package.Filename))
        {
            // Pre-sizing to the estimate reserves space. Writing then starts over the old index,
            // which is rebuilt after the data.
            final_stream.SetLength(size_estimate);
            final_stream.Seek(Package.Header.IndexRecordPosition, SeekOrigin.Begin);

            // Resources are appended in package order, and WriteIndexTable then records the
            // entries that ProcessMergedPackage added.
            WriteMergedDataStream(packages_merged, final_stream);
            Package.WriteIndexTable(final_stream);
            // The estimate can exceed what was written, since duplicates are skipped and the
            // manifest is written afterwards, so the file is trimmed.
            if (final_stream.Position != final_stream.Length)
                final_stream.SetLength(final_stream.Position);
            Package.WriteHeader(final_stream);
        }

        // The manifest now lists the added packages; it is written after the new data.
        if (manifest != null)
            UpdateManifest();
    }

    public IEnumerable<IDBPFPackage> GetPackagesRecursive(string filepath)
    {
        // Lazy, so each matching file is opened as a package only when the sequence is enumerated,
        // and Merge enumerates it once.
        foreach (var file in FileUtil.EnumerateFiles(filepath, "*.package"))
            yield return new DBPFPackage(file, true);
    }

    public void WriteMergedPackageManifest(Stream final_stream, DBPFPackage final, BRADATOMergedPackageManifest manifest)
    {
        // Relies on Add placing the new manifest entry last in Entries, which the next line takes.
        final.Add(manifest, DBPFCompressionType.Zlib);
        var entry = final.Entries.Last();
        using (var ms = new MemoryStream())
        {
            manifest.Write(ms);
            var buffer = new byte[ms.Length];
            ms.Position = 0;
            ms.Read(buffer, 0, buffer.Length);
            // Compressed with the entry's own compression type, so the index and the stored data
            // agree.
            var compressed = final.Compress(buffer, entry.CompressionType);

            // Offsets and sizes are stored as uint, so the stream position must stay below 4GB for
            // the cast to hold.
            entry.Offset = (uint)final_stream.Position;
            entry.Size = (uint)compressed.Length;
            entry.SizeDecompressed = (uint)buffer.Length;
            final_stream.Write(compressed, 0, compressed.Length);
        }
    }

    private void WriteMergedDataStream(IEnumerable<IDBPFPackage> packages, FileStream final_stream)
    {
        foreach (var package in packages)
            ProcessMergedPackage(final_stream, package);
    }

    private void ProcessMergedPackage(FileStream final_stream, IDBPFPackage src)
    {
        // Stored bytes are copied as they are, so compressed resources stay compressed and keep
        // the compression type in their pointer.
        using (var src_stream = File.OpenRead(src.Filename))
        {
            var src_hdr = new DBPFHeader();
            src_hdr.Read(src_stream);

            var remove = new List<IDBPFResourcePointer>();
            foreach (var entry in src.Entries)
            {
                var existing = new DBPFResourcePointer(entry);

                //see if resource already exists in the dest pacakge
                if (!Package.Entries.Contains(existing))
                {
                    //write the resource
                    src_stream.Seek(existing.Offset, SeekOrigin.Begin);
                    var data = new byte[existing.Size];
                    src_stream.Read(data, 0, data.Length);
                    // The offset is rebased to where the data lands in the merged file.
                    existing.Offset = (uint)final_stream.Position;
                    final_stream.Write(data, 0, data.Length);
                    remove.Add(existing);
                }
            }

            // New entries join the index only after the loop, so the destination entries do not
            // change during the checks. A key already in the target, or added by an earlier
            // package in this merge, is skipped, so the first copy wins.
            foreach (var entry in remove)
                Package.AddEntry(entry);
        }
    }

    public void Defragment() { Package.Defragment(); }

    public void Unmerge(string filepath){ UnmergeMergedFolder(Package.Manifest.Root, filepath); }
    public void UnmergeMergedFolder(MergedFolderItem folder, string out_folder)
    {
        FileUtil.CreateDirectory(out_folder);

        foreach (var it in folder.Packages)
        {
            // CombineWithinFolder rejects package and folder names from the manifest that resolve
            // outside the output folder.
            var outfile = CombineWithinFolder(out_folder, it.Name + ".package");
            // Used only to build the index for the new file, since the data is written directly to
            // dest_stream.
            var src = new DBPFPackage(null, true);

            using (var src_stream = File.OpenRead(Package.Filename))
            using (var dest_stream = File.Create(outfile))
            {
                dest_stream.Position = 96; //header size

                // Data starts after the reserved header space. Resources listed in the manifest
                // but missing from the package index are skipped.
                foreach (var resource in it.Resources)
                {
                    var existing = Package.FindEntry(resource);
                    if (existing != null)
                    {
                        var entry = new DBPFResourcePointer
                        {
                            Key = new ResourceKey(existing), Size = existing.Size,
                            SizeDecompressed = existing.SizeDecompressed,
                            CompressionType = existing.CompressionType, Committed = existing.Committed,
                            Offset = (uint)dest_stream.Position
                        };
                        src.AddEntry(entry);

                        //write the resource
                        src_stream.Position = existing.Offset;
                        FileUtil.CopyStream(src_stream, dest_stream, (int)existing.Size);
                    }
                }

                src.WriteIndexTable(dest_stream);
                src.WriteHeader(dest_stream);
            }
        }

        foreach (var sub in folder.Folders)
            UnmergeMergedFolder(sub, CombineWithinFolder(out_folder, sub.Name));
    }

    private static string CombineWithinFolder(string folder, string name)
    {
        // A null or empty folder means the current directory. Both paths are made absolute so ".."
        // segments are resolved before the prefix check, so folder out with name ..\x resolves
        // outside out and throws.
        var basePath = Path.GetFullPath(string.IsNullOrEmpty(folder) ? "." : folder);
        var fullPath = Path.GetFullPath(Path.Combine(basePath, name ?? ""));
        var prefix = Path.EndsInDirectorySeparator(basePath) ? basePath : basePath + Path.DirectorySeparatorChar;
        // The trailing separator keeps a sibling such as out2 from matching out. The comparison is
        // ordinal, so a difference in letter case counts as outside.
        if (!fullPath.StartsWith(prefix, StringComparison.Ordinal) &&
            !string.Equals(fullPath, basePath, StringComparison.Ordinal))
            throw new InvalidDataException($"Manifest entry '{name}' resolves outside of the output folder.");
        // Returns the plain combination, which is relative if folder was, not the resolved
        // absolute path.
        return Path.Combine(folder, name ?? "");
    }

    public void DeletePackage(MergedPackageItem package, bool commit = true)
    {
        package.Remove();
        foreach (var it in package.Resources)
            Package.Remove(it);

        // Passing false skips the rewrite, so several deletions can share a single UpdateManifest
        // call.
        if (commit)
        {
            UpdateManifest();
        }
    }

    public void DeleteFolder(MergedFolderItem folder)
    {
        var stack = new Stack<MergedFolderItem>();
        stack.Push(folder);

        while (stack.Any())
        {
            var cur = stack.Pop();
            // Subfolders are pushed before the current folder is removed, so the whole subtree is
            // visited.
            foreach (var it in cur.Folders)
                stack.Push(it);

            foreach (var package in cur.Packages.ToArray())
            {
                foreach (var it in package.Resources)
                {
                    var entry = Package.FindEntry(it);
                    Package.RemoveEntry(entry);
                }
            }

            cur.Remove();
        }

        // One manifest rewrite covers the whole subtree.
        UpdateManifest();
    }
}
