/*
 * Reads and writes a binary resource that holds a four-character tag, a 32-bit version and a run
 * of items, each a 16-bit count followed by that many 32-bit values. Read consumes the stream up
 * to its end, so the stream must hold only this resource. Write emits the same layout in the same
 * order. Property setters raise change notifications, and the outer resource also sets IsChanged.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
using System;
using System.Collections.Generic;
using System.IO;

namespace SolneNia.Shared
{
    public class QueryableWorldMaskManifestResource : PackedResource, IVersionResource
    {
        private const string Tag = "QWMM";

        public static uint Type = 0x4E71B4E6;

        private List<Item> _items;
        private uint _version;

        public QueryableWorldMaskManifestResource(IResourceKey key) : base(key)
        {
            Items = new List<Item>();
        }

        /// <summary>
        /// Builds a key from the static Type value, so a new resource needs no key from the caller.
        /// </summary>
        public QueryableWorldMaskManifestResource() : this(new ResourceKey(Type))
        {
        }

        public List<Item> Items
        {
            get { return _items; }
            set
            {
                // Equals on lists compares references, so assigning the same list instance neither
                // marks a change nor notifies.
                if (Equals(_items, value)) return;
                _items = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Items));
            }
        }

        public uint Version
        {
            get { return _version; }
            set
            {
                if (_version == value) return;
                _version = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Version));
            }
        }

        public override void Read(Stream stream)
        {
            var br = new BinaryStreamWrapper(stream);
            if (br.ReadChars(4) != Tag)
                throw new InvalidDataException("Expected QWMM");
            Version = br.ReadUInt32();
            // Runs after Version is assigned, so the check sees the value just read.
            this.CheckVersion(0x01, 0x00U);
            // No item count is stored, so items are read until the stream ends. For example, 10
            // bytes left after the 8-byte header with a count of 2 give one item of two values (2
            // + 2×4 bytes).
            while (stream.Position < stream.Length)
            {
                var item = new Item();
                item.Read(stream);
                Items.Add(item);
            }
        }

        public override void Write(Stream stream)
        {
            var wr = new BinaryStreamWrapper(stream);
            wr.WriteChars(Tag);
            wr.Write(Version);
            // Items are written back to back with no count, matching Read's read-to-end loop.
            foreach (var item in Items)
            {
                item.Write(stream);
            }
        }

        public class Item : Serializable
        {
            private List<uint> _values;

            public Item()
            {
                Values = new List<uint>();
            }

            public List<uint> Values
            {
                get { return _values; }
                set
                {
                    if (Equals(_values, value)) return;
                    _values = value;
                    OnPropertyChanged(nameof(Values));
                }
            }

            public override void Read(Stream stream)
            {
                var br = new BinaryStreamWrapper(stream);
                // A count of zero yields an item that is only its two count bytes.
                var count = br.ReadUInt16();
                for (var i = 0; i < count; i++)
                {
                    // Appends to the existing list, which the constructor starts empty.
                    Values.Add(br.ReadUInt32());
                }
            }

            public override void Write(Stream stream)
            {
                var wr = new BinaryStreamWrapper(stream);
                // The count goes first so that Read knows how many values follow.
                wr.Write((ushort)Values.Count);
                foreach (var value in Values)
                {
                    wr.Write(value);
                }
            }
        }
    }
}
