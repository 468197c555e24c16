using System.Collections.Generic;
using System.IO;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO.Core.Geometry
{
    /// <summary>
    /// The model cutout info table ("MTBL"), one entry per model giving the base name of its cutout
    /// images and its bounds. The cloners copy an entry per cloned model and point it at the new
    /// model; the swatch editor refreshes an entry's bounds. Layout: tag, version, entry count,
    /// then the entries; the entry layout after the two ids is unverified.
    /// </summary>
    public class CutoutInfoTableResource : PackedResource
    {
        public static uint Type = 0x81CA1A10;
        const string Tag = "MTBL";

        public CutoutInfoTableResource(IResourceKey key) : base(key)
        {
        }

        public CutoutInfoTableResource() : this(new ResourceKey(Type))
        {
        }

        public uint Version { get; set; } = 2;

        public List<CutoutInfoTableEntry> Entries { get; set; } = new List<CutoutInfoTableEntry>();

        public override void Read(Stream stream)
        {
            var s = new BinaryStreamWrapper(stream);
            if (s.ReadChars(4) != Tag) throw new InvalidDataException();
            Version = s.ReadUInt32();
            var count = s.ReadUInt32();
            Entries = new List<CutoutInfoTableEntry>();
            for (uint i = 0; i < count; i++)
            {
                var entry = new CutoutInfoTableEntry();
                entry.Read(stream);
                Entries.Add(entry);
            }
        }

        public override void Write(Stream stream)
        {
            var s = new BinaryStreamWrapper(stream);
            s.WriteChars(Tag);
            s.Write(Version);
            s.Write((uint)Entries.Count);
            foreach (var entry in Entries)
                entry.Write(stream);
        }
    }

    public class CutoutInfoTableEntry : IDeepCopy<CutoutInfoTableEntry>
    {
        /// <summary>Instance of the model the entry belongs to.</summary>
        public ulong ModelId { get; set; }

        /// <summary>The cutout images are named from this hash and their grid cell.</summary>
        public ulong BaseFileNameHash { get; set; }

        public byte WidthAndMappingFlags { get; set; }
        public byte MinimumWallHeight { get; set; }
        public byte NumberOfLevels { get; set; }
        public byte Unused { get; set; }
        public BoundingBox Bounds { get; set; } = new BoundingBox();
        public uint Flags { get; set; }
        public ulong VfxHash { get; set; }

        /// <summary>The cloners copy an entry and point the copy at the new model.</summary>
        public CutoutInfoTableEntry Copy()
        {
            var ms = new MemoryStream();
            Write(ms);
            ms.Position = 0;
            var copy = new CutoutInfoTableEntry();
            copy.Read(ms);
            return copy;
        }

        public void Read(Stream stream)
        {
            var s = new BinaryStreamWrapper(stream);
            ModelId = s.ReadUInt64();
            BaseFileNameHash = s.ReadUInt64();
            WidthAndMappingFlags = s.ReadByte();
            MinimumWallHeight = s.ReadByte();
            NumberOfLevels = s.ReadByte();
            Unused = s.ReadByte();
            Bounds = new BoundingBox();
            Bounds.Read(stream);
            Flags = s.ReadUInt32();
            VfxHash = s.ReadUInt64();
        }

        public void Write(Stream stream)
        {
            var s = new BinaryStreamWrapper(stream);
            s.Write(ModelId);
            s.Write(BaseFileNameHash);
            s.Write(WidthAndMappingFlags);
            s.Write(MinimumWallHeight);
            s.Write(NumberOfLevels);
            s.Write(Unused);
            (Bounds ?? new BoundingBox()).Write(stream);
            s.Write(Flags);
            s.Write(VfxHash);
        }
    }
}
