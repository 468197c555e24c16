/*
 * Reads and writes the linked-resource container format and serves as the link table while
 * resources inside it are parsed or serialized. Read fills the delayed, public and private block
 * lists and keeps each block's raw bytes. GetBlock later turns a packed link index into a
 * resource, creating and parsing it on first use. GetBlockIndex registers resources and returns
 * their indexes. Write serializes blocks still lacking bytes, then lays out the header, key
 * tables, offset table and 4-byte aligned chunks. Indexes are positions in one instance's lists,
 * so all links of one file must use the same instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using SolneNia.Data.IO.Util;
using SolneNia.Logging;

namespace SolneNia.Data.IO.Core
{
    public class LinkedResourceSerializer : Serializable, IReferenceList, ILinkedResourceProvider
    {
        private uint version;
        private List<Block> _delayedBlocks;
        private List<Block> _externalBlocks;
        private List<Block> _publicBlocks;
        private List<Block> _privateBlocks;
        /// <summary>
        /// Used only for delayed blocks. Without it, GetBlock returns ExternalResource placeholders
        /// for them.
        /// </summary>
        private IResourceProvider delayed_source;

        public LinkedResourceSerializer(System.IO.Stream stream = null, IResourceProvider delayedSource = null)
        {
            this.delayed_source = delayedSource;
            version = 3;
            _delayedBlocks = new List<Block>();
            _externalBlocks = new List<Block>();
            _publicBlocks = new List<Block>();
            _privateBlocks = new List<Block>();
            if (stream != null) Read(stream);
        }

        public uint Version
        {
            get { return version; }
            set
            {
                if (value == version) return;
                version = value;
                OnPropertyChanged("Version");
            }
        }

        public List<Block> DelayedBlocks
        {
            get { return _delayedBlocks; }
            set
            {
                if (Equals(value, _delayedBlocks)) return;
                _delayedBlocks = value;
                OnPropertyChanged("DelayedBlocks");
            }
        }

        public List<Block> ExternalBlocks
        {
            get { return _externalBlocks; }
            set
            {
                if (Equals(value, _externalBlocks)) return;
                _externalBlocks = value;
                OnPropertyChanged("ExternalBlocks");
            }
        }

        public List<Block> PublicBlocks
        {
            get { return _publicBlocks; }
            set
            {
                if (Equals(value, _publicBlocks)) return;
                _publicBlocks = value;
                OnPropertyChanged("PublicBlocks");
            }
        }

        public List<Block> PrivateBlocks
        {
            get { return _privateBlocks; }
            set
            {
                if (Equals(value, _privateBlocks)) return;
                _privateBlocks = value;
                OnPropertyChanged("PrivateBlocks");
            }
        }

        public IResourceProvider DelayedSource
        {
            get { return delayed_source; }
            set
            {
                if (Equals(value, delayed_source)) return;
                delayed_source = value;
                OnPropertyChanged("DelayedSource");
            }
        }

        #region ILinkedResourceProvider

        public ResourceLink GetBlock<T>(int index) where T : PackedResource
        {
            return GetBlock(index, new[] { typeof(T) });
        }

        public ResourceLink GetBlock<T1, T2>(int index)
            where T1 : PackedResource
            where T2 : PackedResource
        {
            return GetBlock(index, new[] { typeof(T1), typeof(T2) });
        }

        public ResourceLink GetBlock(int index)
        {
            return GetBlock(index, new Type[0]);
        }

        /// <summary>
        /// Tries each candidate type in order and takes the first whose default key type equals the
        /// block's key type. With no candidates, UnknownResource is tried. Returns null for a zero
        /// index, an out-of-range position, or when no type matches.
        /// </summary>
        public ResourceLink GetBlock(int index, Type[] resource_types)
        {
            var block = GetChunk(index);
            if (block == null) return null;
            if (resource_types == null || resource_types.Length == 0) resource_types = new[]
            {
                typeof (UnknownResource)
            };
            // A delayed block cannot be loaded without a source, so the caller gets a placeholder
            // carrying only the key.
            if (block.LinkAccessLevel == LinkAccessLevel.Delayed)
            {
                if (delayed_source == null)
                {
                    return new ResourceLink
                    {
                        Resource = new ExternalResource(block.Key),
                        AccessLevel = block.LinkAccessLevel,
                    };
                }
            }
            foreach (var t in resource_types)
            {
                // Each candidate needs a parameterless constructor. This instance is built to
                // learn the type its key reports.
                var obj = (PackedResource)Activator.CreateInstance(t);
                if (obj.Key.Type == block.Key.Type)
                {
                    if (block.LinkAccessLevel == LinkAccessLevel.Delayed)
                    {
                        if (delayed_source != null)
                        {
                            // The resource is found by key in the delayed source. Its generic
                            // Data<T> is then invoked through reflection with the matched type,
                            // replacing what the block held.
                            var source = delayed_source.Find(block.Key);
                            MethodInfo mi_data = typeof(IResourceHandle).GetMethod("Data", Type.EmptyTypes);
                            MethodInfo mi_data_G = mi_data.MakeGenericMethod(t);
                            obj = (PackedResource)mi_data_G.Invoke(source, new object[0]);
                            block.Resource = obj;
                        }
                    }
                    else
                    {
                        if (block.Resource == null)
                        {
                            // The resource is stored on the block before its bytes are read. A
                            // nested link back to this block during ReadData therefore returns
                            // this object instead of parsing it again.
                            block.Resource = obj;
                            var lr = obj as LinkedResource;
                            if (lr != null)
                            {
                                lr.ReferenceKey = block.Key;
                                if (block.Data != null)
                                {
                                    using (var read = new System.IO.MemoryStream(block.Data))
                                    {
                                        lr.ReadData(read, this);
                                        // ReadData must consume every byte of the block; leftover
                                        // bytes cause the block to be rejected.
                                        if (!(read.Position == read.Length)) throw new System.IO.InvalidDataException(string.Format("Linked resource block has an invalid length: {0}", block.Key.ToString()));
                                    }
                                }
                            }
                        }
                    }
                    return new ResourceLink
                    {
                        AccessLevel = block.LinkAccessLevel,
                        Resource = block.Resource,
                    };
                }
            }
            return null;
        }

        /// <summary>
        /// Decodes a link index. The top four bits pick the delayed, public or private list, and
        /// the low 28 bits hold a 1-based position, so a low part of 2 selects element 1. Zero or a
        /// position past the end gives null, and unknown level bits throw NotSupportedException.
        /// </summary>
        private Block GetChunk(int index)
        {
            var level = (LinkAccessLevel)(index & 0xf0000000);
            int array_index = (index & 0x0fffffff) - 1;
            Block block = null;
            try
            {
                if (array_index < 0) return null;

                if (level == LinkAccessLevel.Delayed)
                {
                    block = _delayedBlocks[array_index];
                }
                else if (level == LinkAccessLevel.Public)
                {
                    block = _publicBlocks[array_index];
                }
                else if (level == LinkAccessLevel.Private)
                    block = _privateBlocks[array_index];
                else
                {
                    throw new NotSupportedException("Unknown Link Type: " + ((uint)level).ToString("X8"));
                }
            }
            catch (ArgumentOutOfRangeException e)
            {
                // An out-of-range position is logged and treated as a missing link rather than
                // thrown.
                BRADATOLog.Instance.Log(e);
                return null;
            }

            
            block.LinkAccessLevel = level;
            return block;
        }

        /// <summary>
        /// Like the typed GetBlock, but fills the caller's LinkedResource instead of creating one;
        /// LinkedResource.Read uses it to load itself as the root block. If the block was already
        /// resolved, the wrapper is left untouched and the earlier resource is returned.
        /// </summary>
        public ResourceLink GetBlock(int index, LinkedResource wrapper)
        {
            var block = GetChunk(index);
            if (block == null) return null;
            if (block.Resource == null)
            {
                block.Resource = wrapper;
                var data = block.Data;
                wrapper.ReferenceKey = block.Key;
                using (var read = new System.IO.MemoryStream(data))
                {
                    var packed = (LinkedResource)block.Resource;
                    packed.ReadData(read, this);
                    if (!(read.Position == data.Length))
                    {
                        throw new System.IO.InvalidDataException(string.Format("Linked resource block has a bad length {0}", block.Key));
                    }
                }
            }

            ResourceLink resourceLink = new ResourceLink();
            resourceLink.Resource = block.Resource;
            resourceLink.AccessLevel = block.LinkAccessLevel;

            return resourceLink;
        }

        /// <summary>
        /// Finds or appends a block holding an equal resource and returns its 1-based position ORed
        /// with the access-level bits. Linking the first public resource thus gives the public bits
        /// with 1 in the low part. A null link gives 0, which GetChunk maps back to null.
        /// </summary>
        public uint GetBlockIndex(ResourceLink block)
        {
            if (block == null) return 0;
            List<Block> blocks;
            if (block.AccessLevel == LinkAccessLevel.Public) blocks = _publicBlocks;
            else if (block.AccessLevel == LinkAccessLevel.Private) blocks = _privateBlocks;
            else if (block.AccessLevel == LinkAccessLevel.Delayed)
            {
                blocks = _delayedBlocks;
            }
            else
            {
                throw new NotSupportedException(string.Format("Link Reference type : {0:X8} is not supported.", block.AccessLevel));
            }
            Block b = null;
            // Matching uses the resource's Equals. PackedResources of the same type with equal
            // keys share one block, while InternalLinkedResource instances match only themselves.
            b = blocks.FirstOrDefault(x => Equals(x.Resource, block.Resource));
            if (b == null)
            {
                b = new Block(block.Resource.Key);
                b.LinkAccessLevel = block.AccessLevel;
                b.Resource = (PackedResource)block.Resource;
                blocks.Add(b);
            }
            UInt32 shortcut = (UInt32)(blocks.IndexOf(b) + 1);
            shortcut |= (uint)block.AccessLevel;
            return shortcut;
        }
        #endregion

        #region Serializable
        /// <summary>
        /// The header holds version, public count, external count (which must be zero), delayed
        /// count, and total public plus private count. Next come the public and private keys as
        /// instance, type and group, then the delayed keys, then an offset and length per public or
        /// private block.
        /// </summary>
        public override void Read(System.IO.Stream stream, IReferenceList resources = null)
        {
            var reader = new Util.BinaryStreamWrapper(stream);
            version = (uint)reader.ReadUInt32();
            uint internal_count = reader.ReadUInt32();
            uint external_count = reader.ReadUInt32();
            if (external_count != 0)
            {
                throw new Exception("Linked resource has external count.");
            }

            uint delayed_count = (uint)reader.ReadUInt32();
            uint resLinkCount = (uint)reader.ReadUInt32();
            var keys = new List<IResourceKey>();
            for (int i = 0; i < resLinkCount; i++)
            {
                var key = new ResourceKey();
                key.Instance = reader.ReadUInt64();
                key.Type = reader.ReadUInt32();
                key.Group = reader.ReadUInt32();
                keys.Add(key);
            }

            for (int i = 0; i < delayed_count; i++)
            {
                var key = new ResourceKey();
                key.Instance = reader.ReadUInt64();
                key.Type = reader.ReadUInt32();
                key.Group = reader.ReadUInt32();
                // Delayed blocks have no bytes in the file and start as ExternalResource
                // placeholders carrying their key.
                _delayedBlocks.Add(new Block(key) { Resource = new ExternalResource(key) });
            }

            for (int i = 0; i < resLinkCount; i++)
            {
                var key = keys[i];
                var offset = reader.ReadUInt32();
                var length = reader.ReadInt32();

                // Offsets are absolute from the stream start. The position is saved and restored
                // so the offset table keeps being read in order.
                var pos = stream.Position;
                stream.Seek(offset, System.IO.SeekOrigin.Begin);
                var chunk = reader.ReadBytes(length);
                stream.Seek(pos, System.IO.SeekOrigin.Begin);

                var block = new Block(key)
                {
                    Data = chunk
                };

                // The first internal_count blocks are public and the rest private. With 5 blocks
                // and internal_count 3, blocks 0 to 2 go public and 3 and 4 go private.
                if (i < internal_count)
                {
                    _publicBlocks.Add(block);
                }
                else
                {
                    _privateBlocks.Add(block);
                }
            }
        }

        /// <summary>
        /// Public or private blocks with null Data are first serialized through their resource's
        /// WriteData. That call may register more blocks via GetBlockIndex, so both lists are
        /// re-scanned until every block has bytes.
        /// </summary>
        public override void Write(System.IO.Stream stream, IReferenceList resources = null)
        {
            Block b;
            while ((b = _publicBlocks.Union(_privateBlocks).FirstOrDefault(x => x.Data == null)) != null)
            {
                var link = (LinkedResource)b.Resource;
                // The key is refreshed from the resource's ReferenceKey, so key edits made after
                // linking are written out.
                b.Key = link.ReferenceKey;

                byte[] data = null;

                using (var write = new System.IO.MemoryStream())
                {
                    link.WriteData(write, this);
                    write.Position = 0;
                    data = new byte[write.Length];
                    write.Read(data, 0, data.Length);
                }

                b.Data = data;
            }

            // Union keeps order and drops blocks equal by resource, giving public blocks then
            // private ones. This matches the split Read applies by the public count.
            var keys = _publicBlocks.Union(_privateBlocks).ToList();

            var writer = new Util.BinaryStreamWrapper(stream);
            writer.Write(version);
            writer.Write(_publicBlocks.Count);
            writer.Write(_externalBlocks.Count);
            writer.Write(_delayedBlocks.Count);
            writer.Write(keys.Count);
            foreach (var kvp in keys)
            {
                writer.Write(kvp.Key.Instance);
                writer.Write(kvp.Key.Type);
                writer.Write(kvp.Key.Group);
            }

            foreach (var kvp in _delayedBlocks)
            {
                writer.Write(kvp.Key.Instance);
                writer.Write(kvp.Key.Type);
                writer.Write(kvp.Key.Group);
            }

            // Chunks start after the offset table, which holds 8 bytes per block, and each offset
            // is rounded up to a multiple of 4. With the table at 100 and 2 blocks, the first
            // chunk is at 116; if it is 10 bytes long, it ends at 126, so the second offset is
            // 128.
            long pos = stream.Position + 8 * keys.Count;
            var write_out = new List<byte[]>();
            foreach (var kvp in keys)
            {
                var chunk = kvp.Data;
                var length = chunk.Length;
                writer.Write((uint)pos);
                writer.Write((uint)length);

                pos += length;

                while (pos % 4 != 0) pos++;

                write_out.Add(chunk);
            }

            // Chunks follow in offset order. Zero bytes pad after each chunk except the last, so
            // each chunk lands on its computed offset.
            for (int i = 0; i < write_out.Count; i++)
            {
                var chunk = write_out[i];
                writer.Write(chunk);
                if (i + 1 != write_out.Count)
                    while ((stream.Position) % 4 != 0) writer.Write((byte)0);
            }
        }

        #endregion

        public PackedResource GetResource(int index)
        {
            throw new NotSupportedException();
        }

        public int GetResourceIndex(PackedResource resource)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// One entry of the container: its key, its raw bytes once read or serialized, its resolved
        /// resource and the access level it was reached through.
        /// </summary>
        public class Block
        {
            private IResourceKey key;
            private byte[] data;
            private PackedResource resource;
            private LinkAccessLevel linkAccessLevel;

            public LinkAccessLevel LinkAccessLevel
            {
                get { return linkAccessLevel; }
                set { linkAccessLevel = value; }
            }

            public PackedResource Resource
            {
                get { return resource; }
                set { resource = value; }
            }

            public byte[] Data
            {
                get { return data; }
                set { data = value; }
            }

            public IResourceKey Key
            {
                get { return key; }
                set { key = value; }
            }

            protected bool Equals(Block other)
            {
                return resource.Equals(other.Resource);
            }

            /// <summary>
            /// Blocks with a resource compare by that resource's Equals, so Union and
            /// FirstOrDefault treat blocks for equal resources as one. Blocks without a resource
            /// compare only by reference.
            /// </summary>
            public override bool Equals(object obj)
            {
                var other = obj as Block;
                if (other == null) return false;
                return resource != null ? resource.Equals(other.Resource) : ReferenceEquals(this, other);
            }

            /// <summary>
            /// Consistent with Equals. Blocks without a resource all hash to 0 and are then told
            /// apart by reference.
            /// </summary>
            public override int GetHashCode()
            {
                return (resource != null ? resource.GetHashCode() : 0);
            }

            public Block(IResourceKey key)
            {
                this.key = key;
                data = null;
                resource = null;
            }

            public override string ToString()
            {
                return resource != null ? resource.ToString() : key != null ? key.ToString() : base.ToString();
            }
        }
    }
}
