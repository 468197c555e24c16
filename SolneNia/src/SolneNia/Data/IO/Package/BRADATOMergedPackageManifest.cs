/*
 * Describes a merged package as a tree of folders holding package items, each listing the resource
 * keys it contributed. Read and Write serialize a uint version followed by the root folder, which
 * handles its own subtree. The lookup methods share one depth-first walk with an explicit stack. A
 * folder's packages are visited before its subfolders, and subfolders are popped in reverse order
 * of their listing.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
using SolneNia.Data.Util;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace SolneNia.Data.IO.Package;

public class BRADATOMergedPackageManifest : PackedResource
{
    /// <summary>
    /// A 32-bit hash of the class name that serves as the type id of the default key. The merge
    /// code also uses it to leave manifest entries out of its size estimate.
    /// </summary>
    public static uint Type = FNV.Hash32("BRADATOMergedPackageManifest");

    public BRADATOMergedPackageManifest(IResourceKey key)
        : base(key)
    {
        Root = new MergedFolderItem(this, null);
        Version = 1;

    }
    public BRADATOMergedPackageManifest()
        : this(new ResourceKey(Type)) { }

    public MergedFolderItem Root
    {
        get => _Root;
        set
        {
            // Setting the same root does nothing. A real change marks the resource changed and
            // raises a notification, and Read goes through this setter too.
            if (Equals(_Root, value)) return;
            _Root = value;
            IsChanged = true;
            OnPropertyChanged(nameof(Root));
        }
    }
    private MergedFolderItem _Root;

    public uint Version
    {
        get => _Version;
        set
        {
            if (_Version == value) return;
            _Version = value;
            IsChanged = true;
            OnPropertyChanged(nameof(Version));
        }
    }
    private uint _Version;

    /// <summary>
    /// Walks the whole tree on every access, so the cost grows with the number of folders and
    /// packages.
    /// </summary>
    public int PackageCount => EnumeratePackages().Count();

    public override void Read(Stream stream)
    {
        var s = new BinaryStreamWrapper(stream) { CharacterEncoding = Encoding.UTF8, };

        Version = s.ReadUInt32();

        // A fresh root replaces the old tree, so reading discards whatever was loaded or built
        // before.
        Root = new MergedFolderItem(this, null);
        // The raw stream is passed on, not the wrapper, and the root reads its subtree directly
        // after the version.
        Root.Read(stream);
    }

    public IEnumerable<MergedPackageItem> EnumeratePackages()
    {
        var stack = new Stack<MergedFolderItem>();
        stack.Push(Root);

        while (stack.Any())
        {
            var cur = stack.Pop();
            foreach (var it in cur.Packages)
                yield return it;
            foreach (var it in cur.Folders)
                stack.Push(it);

        }
    }

    /// <summary>
    /// Returns the first package in walk order whose resource list contains the key, or null when
    /// none does. If several packages list the same key, the one reached first wins.
    /// </summary>
    public MergedPackageItem FindResource(IResourceKey r)
    {
        var stack = new Stack<MergedFolderItem>();
        stack.Push(Root);

        while (stack.Any())
        {
            var cur = stack.Pop();
            foreach (var it in cur.Packages)
            {
                if (it.Resources.Contains(r))
                    return it;
            }
            foreach (var it in cur.Folders)
                stack.Push(it);

        }
        return null;
    }

    /// <summary>
    /// Unlike FindResource, this keeps going and removes the key from every package that lists it.
    /// </summary>
    public void RemoveResource(IResourceKey r)
    {
        var stack = new Stack<MergedFolderItem>();
        stack.Push(Root);

        while (stack.Any())
        {
            var cur = stack.Pop();
            foreach (var it in cur.Packages)
            {
                if (it.Resources.Contains(r))
                {
                    it.Resources.Remove(r);
                }
            }

            foreach (var it in cur.Folders)
                stack.Push(it);

        }
    }

    public override void Write(Stream stream)
    {
        new BinaryStreamWrapper(stream) { CharacterEncoding = Encoding.UTF8 }.Write(Version);
        Root.Write(stream);
    }
    public IEnumerable<MergedPackageItem> FindPackages(string package_name)
    {
        var stack = new Stack<MergedFolderItem>();
        stack.Push(Root);

        while (stack.Any())
        {
            var cur = stack.Pop();
            foreach (var it in cur.Packages)
            {
                // This is a case-insensitive substring match, so searching "body" yields a package
                // named "FullBody_Set". Both sides are lowered with the current culture, and a
                // null name throws.
                if (it.Name.ToLower().Contains(package_name.ToLower()))
                    yield return it;
            }

            foreach (var it in cur.Folders)
                stack.Push(it);

        }
    }
}
