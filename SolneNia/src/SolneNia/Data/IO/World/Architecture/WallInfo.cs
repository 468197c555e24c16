using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO.World.Architecture;

/// <summary>
/// One wall block for a single floor. Read and Write must branch on Version identically, or the
/// stream position drifts for every field after the branch.
/// </summary>
public class WallInfo
{
    public ushort Version { get; set; }
    
    public ushort BlockID { get; set; }
    
    public sbyte FloorLevel { get; set; }
    
    public byte B1 { get; set; }
    public byte B2 { get; set; }
    public byte B3 { get; set; }
    public float F1 { get; set; }
    public byte B4 { get; set; }
    public float F2 { get; set; }

    public ushort S1 { get; set; }

    public List<List<WallSegment>> WallSegments { get; set; } = new();

    public List<BuildItemDefinition> BuildItemDefinitions { get; set; } = new();

    public override string ToString()
    {
        return $"Version: {Version}, BlockID={BlockID}, FloorLevel={FloorLevel}, B1={B1}, B2={B2}, B3={B3}, F1={F1}, B4={B4}, F2={F2}";
    }

    public void Read(Stream stream)
    {
        var reader = new BinaryStreamWrapper(stream);
        
        Version = reader.ReadUInt16();
        BlockID = reader.ReadUInt16();
        // The byte is reinterpreted as signed, so 0xFF reads as floor -1; Write casts it back to
        // the same byte.
        FloorLevel = (sbyte)reader.ReadByte();  // 可能为负数
        // S1 exists only from version 36; older blocks leave it 0, and Write skips it under the
        // same test.
        if (Version >= 36)
        {
            S1 = reader.ReadUInt16();
        }
        B1 = reader.ReadByte();
        if (Version > 17)
        {
            B2 = reader.ReadByte();
            B3 = reader.ReadByte();
        }
        F1 = reader.ReadFloat();
        // B4 and F2 are exclusive: B4 only for versions 31 and 32, F2 from 35 on, and neither for
        // 33, 34 or below 31.
        if (Version >= 31 && Version < 33)
        {
            B4 = reader.ReadByte();
        }
        else if (Version >= 35)
        {
            F2 = reader.ReadFloat();
        }

        // Each sub-list stores all its (X, Y) pairs first and only then the segment bodies, so
        // coordinates must be read in full before any body.
        var wallListCount = reader.ReadUInt16();
        for (int x = 0; x < wallListCount; x++)
        {
            var ws = new List<WallSegment>();
            var subListCount = reader.ReadUInt16();
            for (int y = 0; y < subListCount; y++)
            {
                var s = new WallSegment();
                s.X = reader.ReadByte();
                s.Y = reader.ReadByte();
                ws.Add(s);
            }

            foreach (var s in ws)
            {
                // The segment layout is chosen by the block Version, passed in as s1.
                s.Read(stream, Version);
            }

            WallSegments.Add(ws);
        }

        // Any nonzero byte in this gap aborts the whole read; Write always emits 16 zero bytes
        // here.
        if (!reader.ReadBytes(16).All(x => x == 0))
        {
            throw new Exception("Expected 16 empty bytes");
        }

        var buildCount = reader.ReadInt32();
        for (int i = 0; i < buildCount; i++)
        {
            var b = new BuildItemDefinition();
            b.Read(stream);
            BuildItemDefinitions.Add(b);
        }
    }

    public void Write(Stream stream)
    {
        var writer = new BinaryStreamWrapper(stream);
        writer.Write(Version);
        writer.Write(BlockID);
        writer.Write((byte)FloorLevel);
        if (Version >= 36)
        {
            writer.Write(S1);
        }
        writer.Write(B1);
        if (Version > 17)
        {
            writer.Write(B2);
            writer.Write(B3);
        }

        writer.Write(F1);
        if (this is { Version: >= 31 and < 33 })
        {
            writer.Write(B4);
        }
        else if (this is { Version: >= 35 })
        {
            writer.Write(F2);
        }

        // Counts are written as ushort, so more than 65535 lists or segments would be truncated
        // and the block would no longer read back.
        writer.Write((ushort)WallSegments.Count);
        foreach (var ws in WallSegments)
        {
            writer.Write((ushort)ws.Count);
            foreach (var s in ws)
            {
                writer.Write(s.X);
                writer.Write(s.Y);
            }

            foreach (var s in ws)
            {
                s.Write(stream, Version);
            }
        }

        writer.Write(new byte[16]);
        // The build item count is an Int32, unlike the ushort wall counts above.
        writer.Write(BuildItemDefinitions.Count);
        foreach (var b in BuildItemDefinitions)
        {
            b.Write(stream);
        }
    }

    public class WallSegment
    {
        public byte X { get; set; }
        public byte Y { get; set; }
        public byte B1 { get; set; }
        public UInt32 WallCovering { get; set; }
        public UInt32 Wall { get; set; }
        public UInt32 Fence { get; set; }
        public UInt32 Spandrel { get; set; }
        public UInt32 Foundation { get; set; }
        public UInt32 U1 { get; set; }
        public UInt32 FloorTrim { get; set; }
        public UInt32 WallTrim { get; set; }
        public UInt32 PlatformTrim { get; set; }
        public UInt32 U2 { get; set; }
        public UInt32 U3 { get; set; }

        /// <summary>
        /// s1 is the block version; PlatformTrim is present only for versions 0x1F, 0x23 and 0x24,
        /// so a segment is 45 bytes there and 41 bytes otherwise.
        /// </summary>
        public void Read(Stream stream, ushort s1)
        {
            var reader = new BinaryStreamWrapper(stream);
            B1 = reader.ReadByte();
            WallCovering = reader.ReadUInt32();
            Wall = reader.ReadUInt32();
            Fence = reader.ReadUInt32();
            Spandrel = reader.ReadUInt32();
            Foundation = reader.ReadUInt32();
            U1 = reader.ReadUInt32();
            FloorTrim = reader.ReadUInt32();
            WallTrim = reader.ReadUInt32();
            switch (s1)
            {
                case 0x1F:
                case 0x23:
                case 0x24:
                    PlatformTrim = reader.ReadUInt32();
                    break;
            }
            U2 = reader.ReadUInt32();
            U3 = reader.ReadUInt32();
        }

        public void Write(Stream stream, ushort s1)
        {
            var writer = new BinaryStreamWrapper(stream);
            writer.Write(B1);
            writer.Write(WallCovering);
            writer.Write(Wall);
            writer.Write(Fence);
            writer.Write(Spandrel);
            writer.Write(Foundation);
            writer.Write(U1);
            writer.Write(FloorTrim);
            writer.Write(WallTrim);
            switch (s1)
            {
                case 0x1F:
                case 0x23:
                case 0x24:
                    writer.Write(PlatformTrim);
                    break;
            }
            writer.Write(U2);
            writer.Write(U3);
        }

        public override string ToString()
        {
            // Prints all fields in hex, PlatformTrim included even when the version does not store
            // it.
            return $"({X},{Y}):" + string.Join("-",
                new uint[]
                {
                    B1,
                    WallCovering,
                    Wall,
                    Fence,
                    Spandrel,
                    Foundation,
                    U1,
                    FloorTrim,
                    WallTrim,
                    PlatformTrim,
                    U2,
                    U3
                }.Select(x => x.ToString("X")));
        }
    }
}
