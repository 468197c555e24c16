/*
 * Parses a binary resource into a version and a table of Item entries, each pointing at a block
 * later in the stream. Read first reads every table entry, then seeks to each block to fill its
 * Length and a hex dump in Data, and finally reorders Items by offset and then by descending B3.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;

namespace SolneNia.Shared;

public class LastUnknown : PackedResource, IVersionResource
{
    private uint _version;
    private List<Item> _list = new List<Item>();


    public LastUnknown(IResourceKey key) : base(key)
    {
    }


    public List<Item> Items
    {
        get => _list;
        set
        {
            if (Equals(_list, value)) return;
            _list = value;
            IsChanged = true;
            OnPropertyChanged(nameof(Items));
        }
    }

    public uint Version
    {
        get => _version;
        set
        {
            if (_version == value) return;
            _version = value;
            IsChanged = true;
            OnPropertyChanged(nameof(Version));
        }
    }

    /// <summary>
    /// Expects Items to start empty, since the second loop indexes Items from 0 up to the count
    /// just read.
    /// </summary>
    public override void Read(Stream stream)
    {
        var bw = new BinaryStreamWrapper(stream);

        Version = bw.ReadUInt32();
        var count = bw.ReadInt32();
        for (var i = 0; i < count; i++)
        {
            var item = new Item();
            item.Instance = bw.ReadUInt64();
            // Stored offsets are shifted by 8, the size of the version and count read first, so a
            // stored 0 becomes position 8.
            item.Offset = bw.ReadUInt32() + 8;
            item.Width = bw.ReadUInt16();
            item.Height = bw.ReadUInt16();
            item.B1 = bw.ReadByte();
            item.B2 = bw.ReadByte();
            item.B3 = bw.ReadByte();
            item.Flag = bw.ReadByte();
            item.Tail = bw.ReadUInt32();
            Items.Add(item);
        }

        for (var i = 0; i < count; i++)
        {
            var x = Items[i];
            stream.Position = x.Offset;
            // Length runs to the next entry's offset in table order, or to the stream end for the
            // last entry; offsets 40 and 100 give a Length of 60.
            if (i < count - 1)
                x.Length = Items[i + 1].Offset - x.Offset;
            else
                x.Length = stream.Length - x.Offset;
            x.Data = bw.ReadHex(128);
        }

        // Leaves the stream at its end so the caller sees the whole resource consumed.
        stream.Position = stream.Length;
        // Assigning the new sorted list goes through the setter, which marks the resource changed.
        Items = Items.OrderBy(x => x.Offset).ThenByDescending(x => x.B3).ToList();
    }

    public override void Write(Stream stream)
    {
        throw new System.NotImplementedException();
    }


    public class Item
    {
        public ulong Instance { get; set; }

        public uint Offset { get; set; }

        public string Data { get; set; }

        public long Length { get; set; }

        public ushort Width { get; set; }

        public ushort Height { get; set; }

        public uint Tail { set; get; }

        public byte B1 { set; get; }

        public byte B2 { get; set; }

        public byte B3 { set; get; }

        public byte Flag { set; get; }


        public override string ToString()
        {
            return $"[{Length}]:{Instance:X16}:{B1},{B2},{B3}";
        }
    }
}
