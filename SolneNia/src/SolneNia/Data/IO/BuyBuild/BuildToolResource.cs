/*
 * Holds a resource of type 0x07936CE0: a version, a CTProduct block, two bytes and an optional
 * trailing list of three-byte items. Read and Write walk these fields in the same order. The item
 * list is in the stream only when it has entries, and Read finds it by checking whether bytes
 * remain after the two bytes.
 */
using System.Collections.Generic;
using System.IO;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO.BuyBuild
{
    public class BuildToolResource : PackedResource
    {
        public static uint Type = 0x07936CE0;

        public BuildToolResource(IResourceKey key)
            : base(key)
        {
            Common = new CTProduct();
            items = new List<Item>();
        }

        public BuildToolResource() : this(new ResourceKey(Type)) { }
        
        public CTProduct Common { get; set; }

        uint version;
        public uint Version
        {
            get { return version; }
            // These setters raise their notification on every assignment, even when the value has
            // not changed.
            set
            {
                version = value;
                OnPropertyChanged("Version");
            }
        }

        byte b1;
        public byte B1
        {
            get { return b1; }
            set
            {
                b1 = value;
                OnPropertyChanged("B1");
            }
        }

        byte b2;
        public byte B2
        {
            get { return b2; }
            set
            {
                b2 = value;
                OnPropertyChanged("B2");
            }
        }

        /// <summary>
        /// One list entry, stored as exactly three consecutive bytes in B1, B2, B3 order.
        /// </summary>
        public class Item
        {
            public byte B1 { get; set; }
            public byte B2 { get; set; }
            public byte B3 { get; set; }
        }

        List<Item> items;
        public List<Item> Items
        {
            get { return items; }
            set
            {
                items = value;
                OnPropertyChanged("Items");
            }
        }

        public override void Read(Stream stream, IReferenceList resources = null)
        {
            BinaryStreamWrapper reader = new BinaryStreamWrapper(stream);

            version = reader.ReadUInt32();
            Common.Read(stream, resources);

            b1 = reader.ReadByte();
            b2 = reader.ReadByte();

            // The same list instance is cleared and refilled, so a reference taken earlier from
            // Items sees the new contents.
            items.Clear();

            // If the stream ends right after b2, the item list stays empty. This matches Write,
            // which leaves out the count for an empty list.
            if (stream.Position < stream.Length)
            {
                uint count = reader.ReadUInt32();

                for (int i = 0; i < count; i++)
                {
                    Item item = new Item();
                    item.B1 = reader.ReadByte();
                    item.B2 = reader.ReadByte();
                    item.B3 = reader.ReadByte();

                    items.Add(item);
                }
            }
        }

        public override void Write(Stream stream, IReferenceList resources = null)
        {
            BinaryStreamWrapper writer = new BinaryStreamWrapper(stream);
            writer.Write(version);
            Common.Write(stream, resources);

            writer.Write(b1);
            writer.Write(b2);

            // Example: two items write a 4-byte count and then 6 item bytes, 10 bytes after b2.
            // Zero items write nothing, so a later Read finds no bytes remaining.
            if (items.Count > 0)
            {
                writer.Write(items.Count);
                foreach (Item item in items)
                {
                    writer.Write(item.B1);
                    writer.Write(item.B2);
                    writer.Write(item.B3);
                }
            }
        }
    }
}
