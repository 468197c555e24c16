using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO.Core
{
    /// <summary>
    /// The key table that some resources keep after their body. The body stores indices into it;
    /// its head holds a four-byte offset slot (counted from just after the slot) and, when the
    /// format has one, a four-byte table size. The table is a count of countBits bits, then the
    /// keys in the order the format names ("tgi", "igt", ...).
    /// </summary>
    public class ResourceKeyList : IReferenceList
    {
        private readonly string order;
        private readonly int countBits;
        private readonly bool hasSize;
        private readonly bool countsEntries;
        private long slot;
        private long end;

        /// <summary>
        /// The stream position of the table, known after BeginRead or EndWrite.
        /// </summary>
        public long offset;

        /// <param name="order">The field order of a key, such as "tgi" or "igt".</param>
        /// <param name="countBits">The width of the table's count: 8, 16 or 32.</param>
        /// <param name="hasSize">A four-byte table size follows the offset slot.</param>
        /// <param name="countsEntries">The size counts keys instead of bytes.</param>
        /// <param name="keys">Keys to start with.</param>
        public ResourceKeyList(string order, int countBits, bool hasSize = false, bool countsEntries = false, IEnumerable<IResourceKey> keys = null)
        {
            this.order = order.ToLowerInvariant();
            this.countBits = countBits;
            this.hasSize = hasSize;
            this.countsEntries = countsEntries;
            Keys = keys?.ToList() ?? new List<IResourceKey>();
        }

        public List<IResourceKey> Keys { get; }

        public void BeginRead(Stream stream)
        {
            var r = new BinaryStreamWrapper(stream);
            slot = stream.Position;
            offset = slot + 4 + r.ReadUInt32();
            if (hasSize)
                r.ReadUInt32();
            long back = stream.Position;

            stream.Position = offset;
            Keys.Clear();
            ulong count = ReadCount(r);
            for (ulong i = 0; i < count; i++)
                Keys.Add(ReadKey(r));
            end = stream.Position;
            stream.Position = back;
        }

        /// <summary>
        /// Keys are all read by BeginRead, so nothing is left to load here.
        /// </summary>
        public void EnsureAllBlocksRead()
        {
        }

        /// <summary>
        /// Moves past the table.
        /// </summary>
        public void EndRead(Stream stream)
        {
            stream.Position = Math.Max(stream.Position, end);
        }

        /// <param name="fixedBlockSize">The offset slot (and size) are written now and filled in
        /// by EndWrite.</param>
        public void BeginWrite(Stream stream, bool fixedBlockSize = true)
        {
            var w = new BinaryStreamWrapper(stream);
            slot = stream.Position;
            w.Write(0u);
            if (hasSize)
                w.Write(0u);
        }

        /// <param name="appendZeroToEmptyList">An empty table is still written as a zero
        /// count; otherwise an empty table writes nothing.</param>
        public void EndWrite(Stream stream, bool appendZeroToEmptyList = false)
        {
            var w = new BinaryStreamWrapper(stream);
            offset = stream.Position;
            if (Keys.Count > 0 || appendZeroToEmptyList)
            {
                WriteCount(w, (ulong)Keys.Count);
                foreach (var key in Keys)
                    WriteKey(w, key);
            }

            end = stream.Position;
            stream.Position = slot;
            w.Write((uint)(offset - slot - 4));
            if (hasSize)
                w.Write(countsEntries ? (uint)Keys.Count : (uint)(end - offset));
            stream.Position = end;
        }

        private ulong ReadCount(BinaryStreamWrapper r)
        {
            switch (countBits)
            {
                case 8: return r.ReadByte();
                case 16: return r.ReadUInt16();
                case 64: return r.ReadUInt64();
                default: return r.ReadUInt32();
            }
        }

        private void WriteCount(BinaryStreamWrapper w, ulong count)
        {
            switch (countBits)
            {
                case 8: w.Write((byte)count); break;
                case 16: w.Write((ushort)count); break;
                case 64: w.Write(count); break;
                default: w.Write((uint)count); break;
            }
        }

        private IResourceKey ReadKey(BinaryStreamWrapper r)
        {
            var key = new ResourceKey();
            foreach (var c in order)
            {
                switch (c)
                {
                    case 't': key.Type = r.ReadUInt32(); break;
                    case 'g': key.Group = r.ReadUInt32(); break;
                    case 'i': key.Instance = r.ReadUInt64(); break;
                }
            }

            return key;
        }

        private void WriteKey(BinaryStreamWrapper w, IResourceKey key)
        {
            foreach (var c in order)
            {
                switch (c)
                {
                    case 't': w.Write(key.Type); break;
                    case 'g': w.Write(key.Group); break;
                    case 'i': w.Write(key.Instance); break;
                }
            }
        }

        /// <summary>
        /// The key at index, as an external resource.
        /// </summary>
        public PackedResource GetResource(int index) => new ExternalResource(new ResourceKey(Keys[index]));

        /// <summary>
        /// The key at index, as a key of its own.
        /// </summary>
        public ResourceKey GetResourceKey(int index) => new ResourceKey(Keys[index]);

        public int GetResourceIndex(PackedResource resource) => GetResourceIndex(resource.Key);

        /// <summary>
        /// The index of the key in the table; a key not yet there is added.
        /// </summary>
        public int GetResourceIndex(IResourceKey key)
        {
            int index = Keys.FindIndex(x => x.Type == key.Type && x.Group == key.Group && x.Instance == key.Instance);
            if (index >= 0)
                return index;
            Keys.Add(new ResourceKey(key));
            return Keys.Count - 1;
        }

        public ResourceLink GetBlock<T1>(int index) where T1 : PackedResource => GetBlock(index, new[] { typeof(T1) });

        public ResourceLink GetBlock<T1, T2>(int index) where T1 : PackedResource where T2 : PackedResource =>
            GetBlock(index, new[] { typeof(T1), typeof(T2) });

        /// <summary>
        /// A key table holds only keys, so every block is an external link.
        /// </summary>
        public ResourceLink GetBlock(int index, Type[] resource_types) =>
            new ResourceLink { AccessLevel = LinkAccessLevel.External, Resource = GetResource(index) };

        public uint GetBlockIndex(ResourceLink block) => (uint)GetResourceIndex(block.Resource.Key);
    }
}
