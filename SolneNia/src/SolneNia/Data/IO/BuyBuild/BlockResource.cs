/*
 * Loads and saves a versioned block resource: a version, the shared Common data, three single
 * bytes, and an optional trailing list of three-byte Item entries. Every property setter sets
 * IsChanged as well as raising a notification. The trailing list is written only when it has
 * entries, and Read finds it by checking whether the stream has bytes left.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO.BuyBuild
{
    public class BlockResource : BuyBuildSwatchResource
    {
        /// <summary>
        /// The resource type identifier the parameterless constructor uses to build this resource's
        /// key.
        /// </summary>
        public static uint Type = 0x07936CE0;

        /// <summary>
        /// One list entry made of three bytes stored back to back. It has no change tracking, so
        /// editing an Item in place does not set IsChanged.
        /// </summary>
        public class Item
        {
            public byte B1 { get; set; }
            public byte B2 { get; set; }
            public byte B3 { get; set; }
        }

        byte mB1, mB2, mB3;
        List<Item> mItems;

        public BlockResource(IResourceKey key)
            : base(key)
        {
            Items = new List<Item>();
        }

        public BlockResource() : this(new ResourceKey(Type)) { }

        #region Properties

        public byte B1
        {
            get => mB1;
            set
            {
                if (mB1 == value)
                    return;
                mB1 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(B1));
            }
        }

        public byte B2
        {
            get => mB2;
            set
            {
                if (mB2 == value)
                    return;
                mB2 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(B2));
            }
        }

        public byte B3
        {
            get => mB3;
            set
            {
                if (mB3 == value)
                    return;
                mB3 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(B3));
            }
        }

        public List<Item> Items
        {
            get => mItems;
            set
            {
                if (Equals(mItems, value))
                    return;
                mItems = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Items));
            }
        }

        #endregion

        /// <summary>
        /// Items is cleared in place, which raises no Items notification. The end-of-stream test
        /// needs the stream's Position and Length, and it works only if the list is the last thing
        /// in the stream. For example, a stream that ends right after B3 yields an empty list.
        /// </summary>
        public override void Read(Stream stream)
        {
            var r = new BinaryStreamWrapper(stream);
            Version = r.ReadUInt32();
            this.CheckVersion(7, 0);
            Common.Read(stream);
            B1 = r.ReadByte();
            B2 = r.ReadByte();
            B3 = r.ReadByte();
            Items.Clear();
            if (stream.Position < stream.Length)
            {
                var count = r.ReadUInt32();
                for (var i = 0; i < count; i++)
                {
                    var item = new Item();
                    item.B1 = r.ReadByte();
                    item.B2 = r.ReadByte();
                    item.B3 = r.ReadByte();
                    Items.Add(item);
                }
            }
        }

        public override void Write(Stream stream)
        {
            var w = new BinaryStreamWrapper(stream);
            w.Write(Version);
            Common.Write(stream);
            w.Write(B1);
            w.Write(B2);
            w.Write(B3);
            // Skipping the count for an empty list mirrors Read's end-of-stream check, so an empty
            // list round-trips as no trailing section at all.
            if (Items.Count > 0)
            {
                w.Write(Items.Count);
                foreach (var item in Items)
                {
                    w.Write(item.B1);
                    w.Write(item.B2);
                    w.Write(item.B3);
                }
            }
        }
    }
}
