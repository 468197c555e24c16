/*
 * Reads and writes a versioned binary resource that holds a list of part entries, a hex-string
 * field and a length-prefixed PNG image. Read and Write handle the fields in the same order:
 * version, image offset, U1, a one-byte item count with the items, X1 as hex, then the image
 * length and bytes. Every property setter stores a changed value, sets IsChanged and raises a
 * change notification.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SolneNia.Data.IO.CAS;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Images;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO
{
    public class ExchangePart : Sims4Image, IVersionResource, IDisplayName
    {
        /// <summary>
        /// Resource type id this class handles; the parameterless constructor builds its key from
        /// it.
        /// </summary>
        public static uint Type = 2834512821;

        uint imageOffset;
        public uint ImageOffset
        {
            get => imageOffset;
            set { if (imageOffset != value) { imageOffset = value; IsChanged = true; OnPropertyChanged(nameof(ImageOffset)); } }
        }

        List<Item> items = new List<Item>();
        public List<Item> Items
        {
            get => items;
            set { if (!Equals(items, value)) { items = value; IsChanged = true; OnPropertyChanged(nameof(Items)); } }
        }

        uint u1;
        public uint U1
        {
            get => u1;
            set { if (u1 != value) { u1 = value; IsChanged = true; OnPropertyChanged(nameof(U1)); } }
        }
        ulong u2;
        public ulong U2
        {
            get => u2;
            set { if (u2 != value) { u2 = value; IsChanged = true; OnPropertyChanged(nameof(U2)); } }
        }
        BodyType bodyType;
        public BodyType BodyType
        {
            get => bodyType;
            set { if (bodyType != value) { bodyType = value; IsChanged = true; OnPropertyChanged(nameof(BodyType)); } }
        }

        string x2;
        public string X2
        {
            get => x2;
            set { if (!string.Equals(x2, value, StringComparison.Ordinal)) { x2 = value; IsChanged = true; OnPropertyChanged(nameof(X2)); } }
        }

        /// <summary>
        /// Backing field for Version, whose property is declared further down.
        /// </summary>
        uint version;

        public ExchangePart() : this(new ResourceKey(Type)) { }

        public ExchangePart(IResourceKey key) : base(key) { }

        public override void Read(Stream stream)
        {
            var reader = new BinaryStreamWrapper(stream);

            Version = reader.ReadUInt32();
            // The version is checked against 2 before any other field is read.
            this.CheckVersion(2);

            ImageOffset = reader.ReadUInt32();
            U1 = reader.ReadUInt32();
            // The count is a single byte, so only up to 255 items round-trip; Write also stores
            // Items.Count as one byte.
            var count = reader.ReadByte();

            // Items are appended to the existing list rather than replacing it, so Read expects an
            // instance whose list is still empty.
            for (var i = 0; i < count; i++)
                Items.Add(new Item
                {
                    PartInstance = reader.ReadUInt64(),
                    BodyType = (BodyType) reader.ReadUInt32(),
                    U1 = reader.ReadUInt32(),
                    F1 = reader.ReadFloat(),
                    B1 = reader.ReadByte()
                });

            // When ImageOffset is zero the length is 5; otherwise it is ImageOffset + 12 minus the
            // current position. For example, with ImageOffset 40 and one item, the position is 13
            // header bytes plus 21 item bytes, which is 34, so 40 + 12 − 34 = 18.
            X1 = reader.ReadHex((int) (ImageOffset == 0 ? 5 : ImageOffset + 12 - stream.Position));
            // The image bytes are prefixed by their length as an Int32.
            RawImageData = reader.ReadBytes(reader.ReadInt32());
        }

        public override void Write(Stream stream)
        {
            var writer = new BinaryStreamWrapper(stream);

            writer.Write(Version);
            writer.Write(ImageOffset);
            writer.Write(U1);

            // Items are written as PartInstance, BodyType as uint, U1, F1 and B1, matching Read
            // field for field.
            writer.Write((byte) Items.Count);
            foreach (var item in Items)
            {
                writer.Write(item.PartInstance);
                writer.Write((uint) item.BodyType);
                writer.Write(item.U1);
                writer.Write(item.F1);
                writer.Write(item.B1);
            }

            // ImageOffset is written back exactly as stored and is not recomputed, so if X1
            // changes length the stored offset no longer matches the layout Read expects.
            writer.WriteHex(X1);
            writer.Write(RawImageData.Length);
            writer.Write(RawImageData);
        }

        string x1;
        public string X1
        {
            get => x1;
            // DisplayName returns X1, so it is notified here as well.
            set { if (!string.Equals(x1, value, StringComparison.Ordinal)) { x1 = value; IsChanged = true; OnPropertyChanged(nameof(DisplayName)); OnPropertyChanged(nameof(X1)); } }
        }

        public uint Version
        {
            get => version;
            set { if (version != value) { version = value; IsChanged = true; OnPropertyChanged(nameof(Version)); } }
        }

        public override string Extension => "png";

        byte[] rawImageData;

        public override byte[] RawImageData
        {
            get => rawImageData;
            // Arrays are compared by reference, so assigning a new array with identical bytes
            // still marks the resource as changed.
            set { if (!Equals(rawImageData, value)) { rawImageData = value; IsChanged = true; OnPropertyChanged(nameof(RawImageData)); } }
        }

        public string DisplayName => X1;

        /// <summary>
        /// One part entry taking 21 bytes: an 8-byte instance, a 4-byte body type, a 4-byte U1, a
        /// 4-byte float and a 1-byte B1.
        /// </summary>
        public class Item
        {
            public ulong PartInstance { get; set; }
            public BodyType BodyType { get; set; }
            public uint U1 { get; set; }
            public float F1 { get; set; }
            public byte B1 { get; set; }
        }
    }
}
