/*
 * Models a list of light placements and converts it to and from a binary stream. The outer
 * resource reads a 32-bit count and then has each Item read its own record from the same stream.
 * Each record holds fixed fields followed by two optional uints, present only when bit 0x8 of its
 * Flags is set; Write mirrors this order exactly. Item setters raise a change notification only
 * when the value differs, and only the outer Items setter also marks the resource changed.
 * DefinitionName is derived from DefinitionInstance through a cache lookup rather than stored.
 */
using System.IO;
using System.Numerics;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Core.Geometry;
using SolneNia.Data.IO.Util;

namespace SolneNia.Shared
{
    public class WorldLightsInfo : PackedResource
    {
        /// <summary>
        /// One record. Fields are read and written in declaration order, except that U4 and U5 come
        /// last and only when Flags has bit 0x8 set; without that bit the record ends after S1.
        /// </summary>
        public class Item : Serializable
        {
            private uint flags;
            private ulong objectId;
            private uint u1;
            private ulong definitionInstance;
            private Quaternion orientation;
            private Vector3 position;
            private float f8;
            private float f9;
            private float f10;
            private float f11;
            private float f12;
            private float f13;
            private float f14;
            private ushort s1;
            private uint u4;
            private uint u5;

            public uint Flags
            {
                get => flags;
                set
                {
                    if (flags == value)
                    {
                        return;
                    }
                    flags = value;
                    OnPropertyChanged(nameof(Flags));
                }
            }

            public ulong ObjectId
            {
                get => objectId;
                set
                {
                    if (objectId == value)
                    {
                        return;
                    }
                    objectId = value;
                    OnPropertyChanged(nameof(ObjectId));
                }
            }

            public uint U1
            {
                get => u1;
                set
                {
                    if (u1 == value)
                    {
                        return;
                    }
                    u1 = value;
                    OnPropertyChanged(nameof(U1));
                }
            }

            public ulong DefinitionInstance
            {
                get => definitionInstance;
                set
                {
                    if (definitionInstance == value)
                    {
                        return;
                    }
                    definitionInstance = value;
                    // DefinitionName is computed from this value, so listeners bound to the name
                    // are told it changed as well.
                    OnPropertyChanged(nameof(DefinitionName));
                    OnPropertyChanged(nameof(DefinitionInstance));
                }
            }

            public Quaternion Orientation
            {
                get => orientation;
                set
                {
                    if (orientation == value)
                    {
                        return;
                    }
                    orientation = value;
                    OnPropertyChanged(nameof(Orientation));
                }
            }

            public Vector3 Position
            {
                get => position;
                set
                {
                    if (position == value)
                    {
                        return;
                    }
                    position = value;
                    OnPropertyChanged(nameof(Position));
                }
            }

            public float F8
            {
                get => f8;
                set
                {
                    if (f8 == value)
                    {
                        return;
                    }
                    f8 = value;
                    OnPropertyChanged(nameof(F8));
                }
            }

            public float F9
            {
                get => f9;
                set
                {
                    if (f9 == value)
                    {
                        return;
                    }
                    f9 = value;
                    OnPropertyChanged(nameof(F9));
                }
            }

            public float F10
            {
                get => f10;
                set
                {
                    if (f10 == value)
                    {
                        return;
                    }
                    f10 = value;
                    OnPropertyChanged(nameof(F10));
                }
            }

            public float F11
            {
                get => f11;
                set
                {
                    if (f11 == value)
                    {
                        return;
                    }
                    f11 = value;
                    OnPropertyChanged(nameof(F11));
                }
            }

            public float F12
            {
                get => f12;
                set
                {
                    if (f12 == value)
                    {
                        return;
                    }
                    f12 = value;
                    OnPropertyChanged(nameof(F12));
                }
            }

            public float F13
            {
                get => f13;
                set
                {
                    if (f13 == value)
                    {
                        return;
                    }
                    f13 = value;
                    OnPropertyChanged(nameof(F13));
                }
            }

            public float F14
            {
                get => f14;
                set
                {
                    if (f14 == value)
                    {
                        return;
                    }
                    f14 = value;
                    OnPropertyChanged(nameof(F14));
                }
            }

            public ushort S1
            {
                get => s1;
                set
                {
                    if (s1 == value)
                    {
                        return;
                    }
                    s1 = value;
                    OnPropertyChanged(nameof(S1));
                }
            }

            /// <summary>
            /// Looked up through the cache on every get, keyed by DefinitionInstance; nothing is
            /// kept on the item.
            /// </summary>
            public string DefinitionName => BRADATO.ResourceNameCache.Default.GetObject(DefinitionInstance);

            public uint U4
            {
                get => u4;
                set
                {
                    if (u4 == value)
                    {
                        return;
                    }
                    u4 = value;
                    OnPropertyChanged(nameof(U4));
                }
            }

            public uint U5
            {
                get => u5;
                set
                {
                    if (u5 == value)
                    {
                        return;
                    }
                    u5 = value;
                    OnPropertyChanged(nameof(U5));
                }
            }


            public override void Read(Stream stream)
            {
                var br = new BinaryStreamWrapper(stream);
                // Each value goes through its property, so a change notification fires for every
                // field that differs from its current value.
                Flags = br.ReadUInt32();
                ObjectId = br.ReadUInt64();
                U1 = br.ReadUInt32();

                // Byte layout hinges on this order: Flags (4), ObjectId (8) and U1 (4) take the
                // first 16 bytes, this 8-byte value follows, then orientation and position in the
                // encoding of the wrapper's helpers.
                DefinitionInstance = br.ReadUInt64();
                Orientation = br.DeserializeQuaternion();
                Position = br.DeserializeVector3();

                F8 = br.ReadFloat();
                F9 = br.ReadFloat();
                F10 = br.ReadFloat();
                F11 = br.ReadFloat();
                F12 = br.ReadFloat();
                F13 = br.ReadFloat();
                F14 = br.ReadFloat();

                // After the seven floats (28 bytes) comes this 2-byte value, so the fixed tail
                // after position is 30 bytes.
                S1 = br.ReadUInt16();

                // Bit 0x8 gates the two trailing values. Flags 0x9 gives 0x9 & 0x8 = 0x8, so U4
                // and U5 are read. Flags 0x7 gives 0, so they are skipped and keep whatever values
                // the item already had, which is zero on a fresh item.
                if ((Flags & 0x8) != 0)
                {
                    U4 = br.ReadUInt32();
                    U5 = br.ReadUInt32();
                }
            }

            public override void Write(Stream stream)
            {
                var bw = new BinaryStreamWrapper(stream);
                bw.Write(Flags);
                bw.Write(ObjectId);
                bw.Write(U1);

                bw.Write(DefinitionInstance);
                bw.SerializeQuaternion(Orientation);
                bw.SerializeVector3(Position);
                bw.Write(F8);
                bw.Write(F9);
                bw.Write(F10);
                bw.Write(F11);
                bw.Write(F12);
                bw.Write(F13);
                bw.Write(F14);
                bw.Write(S1);
                // Must test the same bit as Read; otherwise a written record would gain or lose 8
                // bytes and every record after it would be misaligned.
                if ((Flags & 0x8) != 0)
                {
                    bw.Write(U4);
                    bw.Write(U5);
                }
            }

            /// <summary>
            /// Shows the looked-up definition name and the decimal object id, for example name#42.
            /// </summary>
            public override string ToString() => $"{DefinitionName}#{ObjectId}";
        }

        /// <summary>
        /// Type id for the key built by the parameterless constructor.
        /// </summary>
        public static uint Type = 0x18F3C673u;

        private System.Collections.Generic.List<Item> items;

        public WorldLightsInfo(IResourceKey key)
            : base(key)
        {
            // The list is created here so Read can add to it straight away.
            Items = new System.Collections.Generic.List<Item>();
        }

        public WorldLightsInfo()
            : this(new ResourceKey(Type))
        {
        }

        public System.Collections.Generic.List<Item> Items
        {
            get => items;
            set
            {
                if (Equals(items, value))
                {
                    return;
                }
                items = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Items));
            }
        }

        public override void Read(Stream stream)
        {
            var br = new BinaryStreamWrapper(stream);

            // A signed 32-bit count; zero or a negative value runs no iterations and leaves Items
            // as it was.
            var count = br.ReadInt32();
            for (var i = 0; i < count; i++)
            {
                var item = new Item();
                // Records are read one after another from the same stream, so the format has no
                // separators or per-record lengths, and each record's size depends on its own
                // Flags.
                item.Read(stream);
                Items.Add(item);
            }
        }

        public override void Write(Stream stream)
        {
            var bw = new BinaryStreamWrapper(stream);
            // Count first, then the records back to back, the layout Read expects.
            bw.Write(Items.Count);
            foreach (var item in Items)
            {
                item.Write(stream);
            }
        }
    }
}
