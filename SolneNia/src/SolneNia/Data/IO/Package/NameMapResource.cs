/*
 * Stores a list of pairs that map a 64-bit instance id to a name. The layout is a uint version,
 * then an int32 entry count, then each entry as a uint64 instance followed by a Pascal32 string.
 * Write emits the same layout in the same order.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
using System;
using System.Collections.ObjectModel;
using System.IO;

namespace SolneNia.Data.IO.Package; 

public class NameMapResource : PackedResource, IVersionResource
{
    public static uint Type = 0x0166038C;

    public NameMapResource(IResourceKey key) : base(key)
    {
        Version = 1;
        Entries = new ObservableCollection<Entry>();
    }
    public NameMapResource() : this(new ResourceKey(Type)) { }

    public ObservableCollection<Entry> Entries
    {
        get => _Entries;
        set
        {
            if (Equals(_Entries, value)) return;
            _Entries = value;
            IsChanged = true;
            OnPropertyChanged(nameof(Entries));
        }
    }
    private ObservableCollection<Entry> _Entries;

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

    public override void Read(Stream stream)
    {
        var s = new BinaryStreamWrapper(stream);
        Version = s.ReadUInt32();
        // Version is assigned first so CheckVersion can compare it against 1 before any entry is
        // parsed.
        this.CheckVersion(1);

        var count = s.ReadInt32();
        // Clears the existing collection rather than replacing it, so anyone bound to Entries sees
        // the reload as clear and add notifications. A zero or negative count leaves it empty.
        Entries.Clear();

        for (var i = 0; i < count; i++)
        {
            var entry = new Entry();
            entry.Read(stream);
            Entries.Add(entry);
        }
    }

    public override void Write(Stream stream)
    {
        var s = new BinaryStreamWrapper(stream);
        s.Write(Version);

        // Entries.Count is an int, which matches the ReadInt32 on the read side.
        s.Write(Entries.Count);
        foreach (var it in Entries)
            it.Write(stream);

    }

    /// <summary>
    /// One id-to-name pair. Its setters raise notifications but, unlike the outer resource's
    /// setters, do not set IsChanged.
    /// </summary>
    public class Entry : Serializable
    {
        public ulong Instance
        {
            get => _Instance;
            set
            {
                if (_Instance == value) return;
                _Instance = value;
                OnPropertyChanged(nameof(Instance));
            }
        }
        private ulong _Instance;

        public string Name
        {
            get => _Name;
            set
            {
                // The comparison is ordinal, so a change in letter case alone still counts as a
                // change.
                if (string.Equals(_Name, value, StringComparison.Ordinal)) return;
                _Name = value;
                OnPropertyChanged(nameof(Name));
            }
        }
        private string _Name;

        public override void Read(Stream stream)
        {
            var s = new BinaryStreamWrapper(stream);
            Instance = s.ReadUInt64();
            Name = s.ReadString(StringType.Pascal32);
        }

        public override void Write(Stream stream)
        {
            var s = new BinaryStreamWrapper(stream);
            s.Write(Instance);
            s.WriteString(Name, StringType.Pascal32);
        }
    }
}
