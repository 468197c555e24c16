/*
 * Maps 32-bit resource type ids to nested resource classes and builds instances of them, each
 * class reading and writing one binary record layout. A static table, filled once by reflection
 * over the public nested classes, pairs each concrete PackedResource subclass with the value of
 * its static Type field. GetResourceInstance looks a key's type up there, falls back to
 * UnknownResource, and calls the class's (IResourceKey) constructor. Each resource class then
 * parses its stream in Read and emits the same field order in Write, usually branching on a
 * Version read first. The resource classes' setters skip equal values; otherwise they store the
 * value, set IsChanged and raise OnPropertyChanged.
 */
using BRADATO;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace SolneNia.Data.IO.World.Architecture;

/// <summary>
/// Serves as the IResourceFactory for this group of types: callers ask for the supported types, for
/// the class behind a type id, or for a ready instance bound to a key. It holds no instance state
/// and reads everything from the shared static tmap, so any number of factory instances behave the
/// same.
/// </summary>
public class ArchitectureResourceFactory : IResourceFactory
{
    /// <summary>
    /// Exposes the registered classes straight from the dictionary's value collection: one entry
    /// per registered type id, in no order the code defines.
    /// </summary>
    public IEnumerable<Type> Types => tmap.Values;

    /// <summary>
    /// Built once, when the class is first used. Every public nested, non-abstract class assignable
    /// to PackedResource must expose a public field named Type holding a uint, read with
    /// GetValue(null) as a static. A missing field makes GetField return null and GetValue throw, a
    /// field of another numeric type fails the unboxing cast, and two classes sharing an id make
    /// ToDictionary throw; any of these surfaces as a type initialization failure on first use.
    /// Classes nested one level deeper, such as the Item types inside resources, are not returned
    /// by GetNestedTypes and never register.
    /// </summary>
    private static readonly Dictionary<uint, Type> tmap =
        (from t in typeof(ArchitectureResourceFactory).GetNestedTypes()
            where typeof(PackedResource).IsAssignableFrom(t)
            where !t.IsAbstract
            select new { t, type = (uint)t.GetField("Type").GetValue(null) }
            into a
            select new { a.type, a.t }).ToDictionary(x => x.type, x => x.t);

    /// <summary>
    /// Resolves the class for key.Type and invokes its constructor that takes a single
    /// IResourceKey, passing the key so the new object carries it. The reflection lookup runs again
    /// on every call. A class without that constructor makes GetConstructor return null, and the
    /// Invoke call then throws. Each nested resource class here declares one. An unrecognised id
    /// resolves to UnknownResource, whose (IResourceKey) constructor the byte data classes below
    /// chain to.
    /// </summary>
    public PackedResource GetResourceInstance(IResourceKey key)
    {
        return (PackedResource)GetResourceType(key.Type)
            .GetConstructor(new Type[] { typeof(IResourceKey) }).Invoke(new object[] { key });
    }

    /// <summary>
    /// Returns the registered class for a type id, or UnknownResource when the id is not in tmap,
    /// so callers always get a type back and never null. For example, an id that no nested class
    /// declares as its Type yields typeof(UnknownResource).
    /// </summary>
    public Type GetResourceType(uint type_id)
    {
        if (tmap.TryGetValue(type_id, out var t))
            return t;

        return typeof(UnknownResource);
    }

    /// <summary>
    /// Shared base for the resources at the end of the file that keep their payload as raw bytes.
    /// It adds no parsing, only a Size readout and a display string, and leaves reading and writing
    /// to UnknownResource. Being abstract, it is skipped by the tmap query even if its base
    /// qualifies.
    /// </summary>
    public abstract class ArchitectureByteDataResource : UnknownResource
    {
        public ArchitectureByteDataResource(IResourceKey k) : base(k)
        {
        }

        /// <summary>
        /// Reports the length of the inherited Data array, read fresh on each access, so it follows
        /// any replacement of Data.
        /// </summary>
        public int Size
        {
            get { return Data.Length; }
        }

        /// <summary>
        /// Formats as the size in brackets followed by the key's type as eight upper-case hex
        /// digits; a 12-byte payload under type 0x1A2B shows as "[12] 00001A2B".
        /// </summary>
        public override string ToString()
        {
            return $"[{Size}] {Key.Type:X8}";
        }
    }

    /// <summary>
    /// Parses a record made of two keyed lists, a list of groups with nested entries, and two lists
    /// of fixed seven-field entries. Every count is a signed 32-bit prefix, and every loop counts
    /// it down to zero, so a zero or negative count reads no entries. Although the class implements
    /// IVersionResource, Read and Write never call CheckVersion and no field depends on Version.
    /// </summary>
    public class X92EDE8BD : PackedResource, IVersionResource
    {
        /// <summary>
        /// The factory's reflection reads this public static field to register the class, so it has
        /// to stay a public uint field named Type. The same pattern repeats in each resource class
        /// in this file.
        /// </summary>
        public static uint Type = 0x92EDE8BD;

        /// <summary>
        /// One key entry: a resource key in ITG order followed by two 32-bit values, so each entry
        /// takes the key's bytes plus eight.
        /// </summary>
        public class Item1
        {
            public IResourceKey Key { get; set; } = new ResourceKey();

            public uint U1 { get; set; }

            public uint U2 { get; set; }

            /// <summary>
            /// Looks the name up in ResourceNameCache.Default on every access, using the key's own
            /// type and instance; nothing is stored on the item.
            /// </summary>
            public string KeyName => ResourceNameCache.Default.GetNonGeneric(Key.Type, Key.Instance);

            public override string ToString()
            {
                return $"{Key}:{U1:X8}-{U2:X8}";
            }
        }

        /// <summary>
        /// A group: a 32-bit value followed by an Int32-counted list of Item3 entries, so a group
        /// with n entries takes 8 + 20n bytes.
        /// </summary>
        public class Item2
        {
            public uint U1 { get; set; }

            public List<Item3> Items { get; set; } = new List<Item3>();

            public override string ToString()
            {
                return $"{U1:X8}[{Items.Count}]";
            }
        }


        /// <summary>
        /// Fixed 20-byte entry: four 16-bit values, then three 32-bit values, read and written in
        /// declaration order.
        /// </summary>
        public class Item3
        {
            public ushort S1 { get; set; }
            public ushort S2 { get; set; }
            public ushort S3 { get; set; }
            public ushort S4 { get; set; }
            public uint U1 { get; set; }
            public uint U2 { get; set; }
            public uint U3 { get; set; }

            public override string ToString()
            {
                return $"{S1:X4}-{S2:X4}-{S3:X4}-{S4:X4}-{U1:X8}-{U2:X8}-{U3:X8}";
            }
        }

        /// <summary>
        /// Fixed 28-byte entry of seven 32-bit values, shared by both Item4 lists.
        /// </summary>
        public class Item4
        {
            public uint U1 { get; set; }
            public uint U2 { get; set; }
            public uint U3 { get; set; }
            public uint U4 { get; set; }
            public uint U5 { get; set; }
            public uint U6 { get; set; }
            public uint U7 { get; set; }

            public override string ToString()
            {
                return $"{U1:X8}-{U2:X8}-{U3:X8}-{U4:X8}-{U5:X8}-{U6:X8}-{U7:X8}";
            }
        }

        private uint version;
        /// <summary>
        /// Key1 and Key2 start as empty key objects; Read hands these existing objects to ReadITG
        /// instead of assigning new keys.
        /// </summary>
        private IResourceKey key1 = new ResourceKey();

        private List<Item1> keyList1 = new List<Item1>();
        private IResourceKey key2 = new ResourceKey();
        private List<Item1> keyList2 = new List<Item1>();
        private List<Item2> item2List = new List<Item2>();
        private List<Item4> item4List1 = new List<Item4>();
        private List<Item4> item4List2 = new List<Item4>();

        public X92EDE8BD(IResourceKey k) : base(k)
        {
        }

        /// <summary>
        /// Creates a key typed with this class's Type, for instances built in code. The
        /// (IResourceKey) overload is the one the factory invokes.
        /// </summary>
        public X92EDE8BD() : this(new ResourceKey(Type))
        {
        }


        public IResourceKey Key1
        {
            get { return key1; }
            set
            {
                if (Equals(key1, value)) return;
                key1 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Key1));
            }
        }

        /// <summary>
        /// List&lt;T&gt; does not override Equals, so this guard compares references. Filling the
        /// list through Add, as Read does, neither sets IsChanged nor raises a change event; only
        /// assigning a different list object does.
        /// </summary>
        public List<Item1> KeyList1
        {
            get { return keyList1; }
            set
            {
                if (Equals(keyList1, value)) return;
                keyList1 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(KeyList1));
            }
        }

        public IResourceKey Key2
        {
            get { return key2; }
            set
            {
                if (Equals(key2, value)) return;
                key2 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Key2));
            }
        }

        public List<Item1> KeyList2
        {
            get { return keyList2; }
            set
            {
                if (Equals(keyList2, value)) return;
                keyList2 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(KeyList2));
            }
        }

        public List<Item2> Item2List
        {
            get { return item2List; }
            set
            {
                if (Equals(item2List, value)) return;
                item2List = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Item2List));
            }
        }

        public List<Item4> Item4List1
        {
            get { return item4List1; }
            set
            {
                if (Equals(item4List1, value)) return;
                item4List1 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Item4List1));
            }
        }

        public List<Item4> Item4List2
        {
            get { return item4List2; }
            set
            {
                if (Equals(item4List2, value)) return;
                item4List2 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Item4List2));
            }
        }

        /// <summary>
        /// Read assigns Version through this setter, so loading a version that differs from the
        /// current value marks the resource changed and raises the event. A stored version of 0
        /// matches the default and raises nothing.
        /// </summary>
        public uint Version
        {
            get { return version; }
            set
            {
                if (version == value) return;
                version = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Version));
            }
        }


        /// <summary>
        /// Consumes the stream strictly in Write's order: version, Key1, the first key list, Key2,
        /// the second key list, the groups, then the two Item4 lists. Each section appends to the
        /// lists already on the object, so Read expects a freshly constructed instance. Worked
        /// size: two groups holding three and zero Item3 entries occupy 4 + (8 + 60) + 8 = 80
        /// bytes, counting the group count.
        /// </summary>
        public override void Read(Stream stream)
        {
            var s = new BinaryStreamWrapper(stream);
            Version = s.ReadUInt32();
            s.ReadITG(Key1);
            // The counters are declared up front so that each loop can count its own prefix down;
            // nothing reads them after their loop ends.
            int i, j, k, l, m;
            for (i = s.ReadInt32(); i > 0; --i)
            {
                Item1 item = new Item1();
                s.ReadITG(item.Key);
                item.U1 = s.ReadUInt32();
                item.U2 = s.ReadUInt32();
                KeyList1.Add(item);
            }

            s.ReadITG(Key2);
            for (j = s.ReadInt32(); j > 0; --j)
            {
                Item1 item = new Item1();
                s.ReadITG(item.Key);
                item.U1 = s.ReadUInt32();
                item.U2 = s.ReadUInt32();
                KeyList2.Add(item);
            }

            for (k = s.ReadInt32(); k > 0; --k)
            {
                Item2 item = new Item2();
                item.U1 = s.ReadUInt32();
                // The inner count comes right after the group's U1, matching Write, which emits U1
                // and then item2.Items.Count.
                for (int i2 = s.ReadInt32(); i2 > 0; --i2)
                {
                    // Object initializer assignments run in the order written, which is what takes
                    // S1 through U3 off the stream in file order; reordering these lines would
                    // scramble the fields.
                    item.Items.Add(new Item3()
                    {
                        S1 = s.ReadUInt16(),
                        S2 = s.ReadUInt16(),
                        S3 = s.ReadUInt16(),
                        S4 = s.ReadUInt16(),
                        U1 = s.ReadUInt32(),
                        U2 = s.ReadUInt32(),
                        U3 = s.ReadUInt32(),
                    });
                }

                Item2List.Add(item);
            }

            for (l = s.ReadInt32(); l > 0; --l)
            {
                Item4List1.Add(new Item4()
                {
                    U1 = s.ReadUInt32(),
                    U2 = s.ReadUInt32(),
                    U3 = s.ReadUInt32(),
                    U4 = s.ReadUInt32(),
                    U5 = s.ReadUInt32(),
                    U6 = s.ReadUInt32(),
                    U7 = s.ReadUInt32(),
                });
            }

            for (m = s.ReadInt32(); m > 0; --m)
            {
                Item4List2.Add(new Item4()
                {
                    U1 = s.ReadUInt32(),
                    U2 = s.ReadUInt32(),
                    U3 = s.ReadUInt32(),
                    U4 = s.ReadUInt32(),
                    U5 = s.ReadUInt32(),
                    U6 = s.ReadUInt32(),
                    U7 = s.ReadUInt32(),
                });
            }
        }

        /// <summary>
        /// Writes the mirror image of Read, with List.Count as each Int32 prefix. The keys go
        /// through WriteITG, the counterpart of the ReadITG used on input, so a round trip
        /// reproduces the layout.
        /// </summary>
        public override void Write(Stream stream)
        {
            var s = new BinaryStreamWrapper(stream);
            s.Write(Version);
            s.WriteITG(Key1);
            s.Write(KeyList1.Count);
            foreach (Item1 ki in KeyList1)
            {
                s.WriteITG(ki.Key);
                s.Write(ki.U1);
                s.Write(ki.U2);
            }

            s.WriteITG(Key2);
            s.Write(KeyList2.Count);
            foreach (Item1 ki in KeyList2)
            {
                s.WriteITG(ki.Key);
                s.Write(ki.U1);
                s.Write(ki.U2);
            }

            // Each group writes its own entry count right after U1, so nested lists of different
            // lengths stay self-describing.
            s.Write(Item2List.Count);
            foreach (Item2 item2 in Item2List)
            {
                s.Write(item2.U1);
                s.Write(item2.Items.Count);
                foreach (Item3 item3 in item2.Items)
                {
                    s.Write(item3.S1);
                    s.Write(item3.S2);
                    s.Write(item3.S3);
                    s.Write(item3.S4);
                    s.Write(item3.U1);
                    s.Write(item3.U2);
                    s.Write(item3.U3);
                }
            }

            s.Write(Item4List1.Count);
            foreach (Item4 item in Item4List1)
            {
                s.Write(item.U1);
                s.Write(item.U2);
                s.Write(item.U3);
                s.Write(item.U4);
                s.Write(item.U5);
                s.Write(item.U6);
                s.Write(item.U7);
            }

            s.Write(Item4List2.Count);
            foreach (Item4 item in Item4List2)
            {
                s.Write(item.U1);
                s.Write(item.U2);
                s.Write(item.U3);
                s.Write(item.U4);
                s.Write(item.U5);
                s.Write(item.U6);
                s.Write(item.U7);
            }
        }
    }

    /// <summary>
    /// Holds a version-checked list of blocks, each a one-byte id plus a length-prefixed run of
    /// bytes kept as hex text. The item count is a single byte in both directions, so the list has
    /// to stay at 255 entries or fewer for the count to match the items written.
    /// </summary>
    public class XF22074AA : PackedResource, IVersionResource
    {
        public static uint Type = 0xF22074AA;

        /// <summary>
        /// The highest version the class accepts; CheckVersion receives this value in both Read and
        /// Write.
        /// </summary>
        private const uint kMaxSupportedVersion = 1;

        /// <summary>
        /// Data holds the block's bytes as hex text. Write derives the byte length as half of
        /// Data's length, so the text carries two characters per byte, for example "0A0B0C" for a
        /// 3-byte block.
        /// </summary>
        public class Item
        {
            public byte BlockID { get; set; }
            public string Data { get; set; }

            public override string ToString()
            {
                return $"{BlockID}:{Data}";
            }
        }

        private uint version;
        private List<Item> items = new List<Item>();

        public XF22074AA(IResourceKey k) : base(k)
        {
        }

        public XF22074AA() : this(new ResourceKey(Type))
        {
        }

        public List<Item> Items
        {
            get { return items; }
            set
            {
                if (Equals(items, value)) return;
                items = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Items));
            }
        }

        public uint Version
        {
            get { return version; }
            set
            {
                if (version == value) return;
                version = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Version));
            }
        }

        /// <summary>
        /// Version is assigned before CheckVersion runs, so the check sees the value just taken
        /// from the stream rather than the previous one. Each block then reads its id, an Int32
        /// byte length, and that many bytes into Data.
        /// </summary>
        public override void Read(Stream stream)
        {
            var s = new BinaryStreamWrapper(stream);
            Version = s.ReadUInt32();
            this.CheckVersion(kMaxSupportedVersion);
            var count = s.ReadByte();
            for (var i = 0; i < count; i++)
            {
                var item = new Item();
                item.BlockID = s.ReadByte();
                item.Data = s.ReadHex(s.ReadInt32());
                Items.Add(item);
            }
        }

        /// <summary>
        /// Runs CheckVersion before any byte is emitted, then writes the version, the count as one
        /// byte, and for each block its id, byte length and hex data. A 6-character Data string
        /// writes a prefix of 3, and three bytes follow.
        /// </summary>
        public override void Write(Stream stream)
        {
            var s = new BinaryStreamWrapper(stream);
            this.CheckVersion(kMaxSupportedVersion);
            s.Write(Version);
            s.Write((byte)Items.Count);
            foreach (var item in Items)
            {
                s.Write(item.BlockID);
                s.Write(item.Data.Length / 2);
                s.WriteHex(item.Data);
            }
        }
    }

    /// <summary>
    /// Version-checked list of entries that each pair a floor key with a list of fixed five-byte
    /// values framed by two 16-bit fields. Read takes the entry count as a signed Int16 while Write
    /// emits it unsigned, so the two agree for counts up to 32767; a stored value of 32768 or more
    /// reads as negative and yields no entries.
    /// </summary>
    public class PondPoolData : PackedResource, IVersionResource
    {
        public static uint Type = 0x826C8B59;

        private const uint kMaxSupportedVersion = 3;

        /// <summary>
        /// On the wire an entry is S1 (2 bytes), U1 (4), FloorKey in TGI order, a 16-bit count,
        /// that many 5-byte values, then S2 (2). With three values that is 2 + 4 + key + 2 + 15 + 2
        /// bytes.
        /// </summary>
        public class Item
        {
            public ushort S1 { get; set; }
            public uint U1 { get; set; }
            public IResourceKey FloorKey { get; set; } = new ResourceKey();
            /// <summary>
            /// Resolves the name with FloorResource.Type and only the instance part of FloorKey, so
            /// the lookup ignores whatever type the stored key carries.
            /// </summary>
            public string FloorKeyName => ResourceNameCache.Default.Get<FloorResource>(FloorResource.Type, FloorKey.Instance);
            /// <summary>
            /// Each string is the hex form of one 5-byte value, ten characters when read. Write
            /// emits each one through WriteHex with no length prefix, so every entry must keep ten
            /// hex characters for the following fields to stay aligned.
            /// </summary>
            public List<string> Items { get; set; } = new List<string>();
            public ushort S2 { get; set; }
        }

        private uint version;
        private List<Item> items = new List<Item>();

        public PondPoolData(IResourceKey k) : base(k)
        {
        }

        public PondPoolData() : this(new ResourceKey(Type))
        {
        }

        public List<Item> Items
        {
            get { return items; }
            set
            {
                if (Equals(items, value)) return;
                items = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Items));
            }
        }

        public uint Version
        {
            get { return version; }
            set
            {
                if (version == value) return;
                version = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Version));
            }
        }

        /// <summary>
        /// Apart from the CheckVersion call, no field depends on Version: all accepted versions
        /// share one layout. The entry loop runs on the signed count, so a negative value skips the
        /// list entirely.
        /// </summary>
        public override void Read(Stream stream)
        {
            var s = new BinaryStreamWrapper(stream);
            Version = s.ReadUInt32();
            this.CheckVersion(kMaxSupportedVersion);
            var count = s.ReadInt16();
            for (var i = 0; i < count; i++)
            {
                var item = new Item();
                item.S1 = s.ReadUInt16();
                item.U1 = s.ReadUInt32();
                // FloorKey is read in TGI order, while the keyed lists of some other classes here
                // use ITG; Write uses WriteTGI to match.
                s.ReadTGI(item.FloorKey);

                var itemCount = s.ReadUInt16();
                for (var j = 0; j < itemCount; j++)
                {
                    item.Items.Add(s.ReadHex(5));
                }

                item.S2 = s.ReadUInt16();
                Items.Add(item);
            }
        }

        /// <summary>
        /// Casts both counts to ushort, matching the two-byte prefixes Read expects.
        /// </summary>
        public override void Write(Stream stream)
        {
            var s = new BinaryStreamWrapper(stream);
            this.CheckVersion(kMaxSupportedVersion);
            s.Write(Version);
            s.Write((ushort)Items.Count);
            foreach (var item in Items)
            {
                s.Write(item.S1);
                s.Write(item.U1);
                s.WriteTGI(item.FloorKey);
                s.Write((ushort)item.Items.Count);
                foreach (var str in item.Items)
                {
                    s.WriteHex(str);
                }

                s.Write(item.S2);
            }
        }
    }

    /// <summary>
    /// Stores two lists of 64-bit ids behind a 16-bit version, with no version check and no
    /// IVersionResource. For example, lists of three and two ids occupy 2 + 2 + 24 + 2 + 16 = 46
    /// bytes.
    /// </summary>
    public class X7B33C1F5 : PackedResource
    {
        public static uint Type = 0x7B33C1F5;

        /// <summary>
        /// Unlike most classes here, the version is only 16 bits wide: Read uses ReadUInt16 and
        /// Write emits two bytes.
        /// </summary>
        private ushort version;
        private List<long> lotObjectIDList1 = new List<long>();
        private List<long> lotObjectIDList2 = new List<long>();

        public X7B33C1F5(IResourceKey k) : base(k)
        {
        }

        public X7B33C1F5() : this(new ResourceKey(Type))
        {
        }

        public ushort Version
        {
            get { return version; }
            set
            {
                if (version == value) return;
                version = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Version));
            }
        }

        public List<long> LotObjectIDList1
        {
            get { return lotObjectIDList1; }
            set
            {
                if (Equals(lotObjectIDList1, value)) return;
                lotObjectIDList1 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(LotObjectIDList1));
            }
        }

        public List<long> LotObjectIDList2
        {
            get { return lotObjectIDList2; }
            set
            {
                if (Equals(lotObjectIDList2, value)) return;
                lotObjectIDList2 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(LotObjectIDList2));
            }
        }

        public override void Read(Stream stream)
        {
            var s = new BinaryStreamWrapper(stream);
            Version = s.ReadUInt16();
            // Counts are read as signed 16-bit values but written unsigned; they agree for up to
            // 32767 entries per list, and a negative count reads nothing.
            var u1 = s.ReadInt16();
            for (var i = 0; i < u1; i++)
            {
                LotObjectIDList1.Add(s.ReadInt64());
            }

            var u2 = s.ReadInt16();
            for (var i = 0; i < u2; i++)
            {
                LotObjectIDList2.Add(s.ReadInt64());
            }
        }

        public override void Write(Stream stream)
        {
            var s = new BinaryStreamWrapper(stream);
            s.Write(Version);
            s.Write((ushort)LotObjectIDList1.Count);
            foreach (var id in LotObjectIDList1)
            {
                s.Write(id);
            }

            s.Write((ushort)LotObjectIDList2.Count);
            foreach (var id in LotObjectIDList2)
            {
                s.Write(id);
            }
        }
    }

    /// <summary>
    /// Two lists, fence and spandrel, share the Item layout: U1, F1, F2, then a TGI key, which is
    /// 12 bytes plus the key per entry. No version check is made, and the version is carried
    /// through unchanged.
    /// </summary>
    public class FenceSpandrelExtraResource : PackedResource
    {
        public static uint Type = 0x76093325;

        public class Item
        {
            public uint U1 { get; set; }
            public IResourceKey Key { get; set; } = new ResourceKey();
            public float F1 { get; set; }
            public float F2 { get; set; }

            /// <summary>
            /// Resolved from the name cache with the key's own type and instance each time it is
            /// read.
            /// </summary>
            public string KeyName => ResourceNameCache.Default.GetNonGeneric(Key.Type, Key.Instance);

            public override string ToString()
            {
                return $"{Key}-{U1:X8}-{F1}-{F2}";
            }
        }

        private uint version;
        private List<Item> fenceItems = new List<Item>();
        private List<Item> spandrelItems = new List<Item>();

        public FenceSpandrelExtraResource(IResourceKey k) : base(k)
        {
        }

        public FenceSpandrelExtraResource() : this(new ResourceKey(Type))
        {
        }

        public uint Version
        {
            get { return version; }
            set
            {
                if (version == value) return;
                version = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Version));
            }
        }

        public List<Item> FenceItems
        {
            get { return fenceItems; }
            set
            {
                if (Equals(fenceItems, value)) return;
                fenceItems = value;
                IsChanged = true;
                OnPropertyChanged(nameof(FenceItems));
            }
        }

        public List<Item> SpandrelItems
        {
            get { return spandrelItems; }
            set
            {
                if (Equals(spandrelItems, value)) return;
                spandrelItems = value;
                IsChanged = true;
                OnPropertyChanged(nameof(SpandrelItems));
            }
        }

        public override void Read(Stream stream)
        {
            var s = new BinaryStreamWrapper(stream);
            Version = s.ReadUInt32();
            int i, j;
            for (i = s.ReadInt32(); i > 0; --i)
            {
                // The initializer reads U1, F1 and F2 before ReadTGI fills the key, following the
                // file order even though Key is declared second; Write keeps the same order.
                var item = new Item()
                {
                    U1 = s.ReadUInt32(),
                    F1 = s.ReadFloat(),
                    F2 = s.ReadFloat(),
                };
                s.ReadTGI(item.Key);
                FenceItems.Add(item);
            }

            for (j = s.ReadInt32(); j > 0; --j)
            {
                var item = new Item()
                {
                    U1 = s.ReadUInt32(),
                    F1 = s.ReadFloat(),
                    F2 = s.ReadFloat(),
                };
                s.ReadTGI(item.Key);
                SpandrelItems.Add(item);
            }
        }

        /// <summary>
        /// Writes each list with an Int32 count and the same U1, F1, F2, key order that Read
        /// consumes.
        /// </summary>
        public override void Write(Stream stream)
        {
            var s = new BinaryStreamWrapper(stream);
            s.Write(Version);
            s.Write(FenceItems.Count);
            foreach (var item in FenceItems)
            {
                s.Write(item.U1);
                s.Write(item.F1);
                s.Write(item.F2);
                s.WriteTGI(item.Key);
            }

            s.Write(SpandrelItems.Count);
            foreach (var item in SpandrelItems)
            {
                s.Write(item.U1);
                s.Write(item.F1);
                s.Write(item.F2);
                s.WriteTGI(item.Key);
            }
        }
    }

    /// <summary>
    /// Wraps a protocol buffer message. After a checked version comes an Int32 byte length and then
    /// that many bytes, which ProtoBuf.Serializer turns into a LotObjectList.
    /// </summary>
    public class LotObjectData : PackedResource, IVersionResource
    {
        public static uint Type = 0xC63BE3B4;

        private const uint kMaxSupportedVersion = 1;

        private uint version;
        private EA.Draneto.Network.LotObjectList lotObjectList = new EA.Draneto.Network.LotObjectList();

        public LotObjectData(IResourceKey k) : base(k)
        {
        }

        public LotObjectData() : this(new ResourceKey(Type))
        {
        }

        public EA.Draneto.Network.LotObjectList LotObjectList
        {
            get { return lotObjectList; }
            set
            {
                if (Equals(lotObjectList, value)) return;
                lotObjectList = value;
                IsChanged = true;
                OnPropertyChanged(nameof(LotObjectList));
            }
        }

        public uint Version
        {
            get { return version; }
            set
            {
                if (version == value) return;
                version = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Version));
            }
        }

        public override void Read(Stream stream)
        {
            var s = new BinaryStreamWrapper(stream);
            Version = s.ReadUInt32();
            this.CheckVersion(kMaxSupportedVersion);
            // Reading exactly the prefixed byte count into its own MemoryStream bounds the
            // deserializer to that payload, so it cannot consume bytes beyond the record.
            using (var ms = new MemoryStream(s.ReadBytes(s.ReadInt32())))
                LotObjectList = ProtoBuf.Serializer.Deserialize<EA.Draneto.Network.LotObjectList>(ms);
        }

        /// <summary>
        /// Serializes into a MemoryStream first, because the length prefix must precede the payload
        /// and is only known once serialization is done. Position is reset to 0 before CopyTo; left
        /// at the end, CopyTo would copy nothing and the prefix would announce bytes that never
        /// follow.
        /// </summary>
        public override void Write(Stream stream)
        {
            var s = new BinaryStreamWrapper(stream);
            this.CheckVersion(kMaxSupportedVersion);
            s.Write(Version);
            using (var ms = new MemoryStream())
            {
                ProtoBuf.Serializer.Serialize(ms, LotObjectList);
                ms.Position = 0;
                // The cast to int gives the four-byte prefix that Read takes back with ReadInt32.
                s.Write((int)ms.Length);
                ms.CopyTo(stream);
            }
        }
    }

    /// <summary>
    /// Version-gated list of blocks, each carrying a 64-bit value and a nested list of WallInfo
    /// records that parse themselves from the same stream, plus trailing fields added by later
    /// versions. Read accepts versions up to 9, but Write throws
    /// UnsupportedResourceVersionException for version 7 before emitting anything, so a version 7
    /// record loads but cannot be saved.
    /// </summary>
    public class X9118FDFF : PackedResource, IVersionResource
    {
        public static uint Type = 0x9118FDFF;

        /// <summary>
        /// Blanks, U1 and B1 are present only from version 6, and Name only at version 6 exactly.
        /// For earlier versions, Read leaves Blanks, B1 and Name null and U1 zero.
        /// </summary>
        public class Item
        {
            public ushort BlockID { get; set; }
            public ulong L1 { get; set; }
            public List<WallInfo> WallBlocks { get; set; } = new List<WallInfo>();

            public string Blanks { get; set; }
            public uint U1 { get; set; }
            public string B1 { get; set; }

            public string Name { get; set; }
        }

        private byte b1;
        private uint u1;
        private uint version;
        private List<Item> items = new List<Item>();

        public X9118FDFF(IResourceKey k) : base(k)
        {
        }

        public X9118FDFF() : this(new ResourceKey(Type))
        {
        }

        /// <summary>
        /// CheckVersion receives this limit; Read and Write branch on versions 2, 5, 6, 7 and 9
        /// below it.
        /// </summary>
        const uint kMaxSupportedVersion = 9;
        const uint HobbyVersion = 9;

        public byte B1
        {
            get { return b1; }
            set
            {
                if (b1 == value) return;
                b1 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(B1));
            }
        }

        public List<Item> Items
        {
            get { return items; }
            set
            {
                if (Equals(items, value)) return;
                items = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Items));
            }
        }

        public uint U1
        {
            get { return u1; }
            set
            {
                if (u1 == value) return;
                u1 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(U1));
            }
        }

        public uint Version
        {
            get { return version; }
            set
            {
                if (version == value) return;
                version = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Version));
            }
        }

        /// <summary>
        /// Layout by version: above 2, a byte B1 follows the version; then comes an Int32 block
        /// count. Each block is BlockID, L1, an Int32 count of WallInfo records and the records
        /// themselves. Above 5 it continues with 16 bytes of Blanks, a Pascal32 Name at version 6
        /// only, U1, and 3 bytes of B1. Above 7 a trailing U1 follows the blocks, and from 9 a
        /// 16-bit count of 21-byte values.
        /// </summary>
        public override void Read(Stream stream)
        {
            var s = new BinaryStreamWrapper(stream);
            Version = s.ReadUInt32();
            this.CheckVersion(kMaxSupportedVersion);
            if (Version > 2) B1 = s.ReadByte();
            var count = s.ReadInt32();
            for (var i = 0; i < count; i++)
            {
                var item = new Item();
                item.BlockID = s.ReadUInt16();
                item.L1 = s.ReadUInt64();
                // This local counts WallInfo records; it shadows the u1 field and leaves the U1
                // property untouched.
                var u1 = s.ReadInt32();
                for (int j = 0; j < u1; j++)
                {
                    var wallBlock = new WallInfo();
                    // WallInfo receives the underlying stream rather than s; the s reads that
                    // follow depend on both sharing the stream's position.
                    wallBlock.Read(stream);
                    item.WallBlocks.Add(wallBlock);
                }

                if (Version > 5)
                {
                    item.Blanks = s.ReadHex(16);
                    if (Version == 6)
                        item.Name = s.ReadString(StringType.Pascal32);
                    item.U1 = s.ReadUInt32();
                    item.B1 = s.ReadHex(3);
                }

                Items.Add(item);
            }

            if (Version > 7) U1 = s.ReadUInt32();
            if (Version >= 9)
            {
                var count2 = s.ReadUInt16();
                for (int j = 0; j < count2; j++)
                {
                    // L1 here is the resource-level list of hex strings declared below, not the
                    // Item.L1 number; each entry is the hex form of 21 bytes.
                    L1.Add(s.ReadHex(21));
                }
            }
        }

        /// <summary>
        /// Filled only when Version is 9 or above. Write emits it under the same condition with a
        /// 16-bit count and no per-entry length, so each entry must stay at 42 hex characters to
        /// keep the layout.
        /// </summary>
        private List<string> l1 = new List<string>();

        public List<string> L1
        {
            get { return l1; }
            set
            {
                if (Equals(l1, value)) return;
                l1 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(L1));
            }
        }

        /// <summary>
        /// Mirrors Read under the same version tests, after refusing version 7 outright. Because
        /// the tests read the Version property, changing Version before writing changes which
        /// optional fields are emitted. For example, version 8 writes Blanks, U1 and B1 per block
        /// plus the trailing U1, but no Name and no L1 list.
        /// </summary>
        public override void Write(Stream stream)
        {
            var s = new BinaryStreamWrapper(stream);
            this.CheckVersion(kMaxSupportedVersion);
            if (Version == 7) throw new UnsupportedResourceVersionException(this);
            s.Write(Version);
            if (Version > 2) s.Write(B1);
            s.Write(Items.Count);
            foreach (var item in Items)
            {
                s.Write(item.BlockID);
                s.Write(item.L1);
                s.Write(item.WallBlocks.Count);
                foreach (var wallBlock in item.WallBlocks)
                {
                    wallBlock.Write(stream);
                }

                if (Version > 5)
                {
                    s.WriteHex(item.Blanks);
                    if (Version == 6)
                        s.WriteString(item.Name, StringType.Pascal32);
                    s.Write(item.U1);
                    s.WriteHex(item.B1);
                }
            }

            if (Version > 7) s.Write(U1);
            if (Version >= 9)
            {
                s.Write((ushort)L1.Count);
                foreach (var i in L1)
                {
                    s.WriteHex(i);
                }
            }
        }
    }

    /// <summary>
    /// Version-checked record holding a single float after the version, eight bytes in all.
    /// </summary>
    public class X49B12B23 : PackedResource, IVersionResource
    {
        public static uint Type = 0x49B12B23;

        private float f1;
        private uint version;

        public X49B12B23(IResourceKey k) : base(k)
        {
        }

        public X49B12B23() : this(new ResourceKey(Type))
        {
        }

        const uint kMaxSupportedVersion = 1;

        public float F1
        {
            get { return f1; }
            set
            {
                if (f1 == value) return;
                f1 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(F1));
            }
        }

        public uint Version
        {
            get { return version; }
            set
            {
                if (version == value) return;
                version = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Version));
            }
        }

        /// <summary>
        /// Version first, then one float; CheckVersion is given 1 as the limit.
        /// </summary>
        public override void Read(Stream stream)
        {
            var s = new BinaryStreamWrapper(stream);
            Version = s.ReadUInt32();
            this.CheckVersion(kMaxSupportedVersion);
            F1 = s.ReadFloat();
        }

        public override void Write(Stream stream)
        {
            var s = new BinaryStreamWrapper(stream);
            this.CheckVersion(kMaxSupportedVersion);
            s.Write(Version);
            s.Write(F1);
        }

        /// <summary>
        /// Appends F1 to the base description, so a value of 1.5 adds ": F1=1.5".
        /// </summary>
        public override string ToString()
        {
            return $"{base.ToString()}: F1={F1}";
        }
    }

    /// <summary>
    /// Parses two lists of stair-like blocks that share one block layout, which changes across
    /// versions 5 to 12. ReadBlock and WriteBlock consult the instance's Version rather than a
    /// parameter. Read must therefore assign Version before the first block, and Write emits every
    /// block in whatever layout the current Version selects.
    /// </summary>
    public class StairsData : PackedResource, IVersionResource
    {
        public static uint Type = 0x0B182859;

        /// <summary>
        /// Sub-entry of a block from version 10 on: a 16-bit value and a byte, three bytes each.
        /// </summary>
        public class Item2
        {
            public ushort S1 { get; set; }
            public byte B1 { get; set; }
        }

        /// <summary>
        /// Holds the union of every version's block fields. Each version uses a subset, and the
        /// rest keep their defaults; for example, F3, F4 and I2 exist only up to version 6, and B1
        /// and F5 only after it.
        /// </summary>
        public class Item
        {
            public float F1 { get; set; }
            public float F2 { get; set; }
            public int I1 { get; set; }
            public float F3 { get; set; }
            public float F4 { get; set; }
            public int I2 { get; set; }
            public byte B1 { get; set; }
            public float F5 { get; set; }

            public byte B2 { get; set; }

            public List<Item2> Items { get; set; } = new List<Item2>();


            public byte B3 { get; set; }
            public ushort S1 { get; set; }


            public ushort Id { get; set; }

            public ulong StairsObjectID { get; set; }
            public IResourceKey StairsKey { get; set; } = new ResourceKey();
            public IResourceKey RailingKey { get; set; } = new ResourceKey();
            public IResourceKey WallKey { get; set; } = new ResourceKey();
            public uint U1 { get; set; }
            public byte B4 { get; set; }
            public float F6 { get; set; }
            /// <summary>
            /// These defaults give WriteHex two zero bytes here and sixteen for X3, matching the
            /// ReadHex(2) and ReadHex(16) sizes. A block read at an older version can therefore be
            /// written as version 6 or 12 with fields of the right length.
            /// </summary>
            public string X2 { get; set; } = "0000";

            public string X3 { get; set; } =
                "00000000000000000000000000000000";
        }

        private byte b1;
        private uint version;
        private List<Item> stairsBlocks = new List<Item>();
        private List<Item> ladderBlocks = new List<Item>();

        public StairsData(IResourceKey k) : base(k)
        {
        }

        public StairsData() : this(new ResourceKey(Type))
        {
        }

        /// <summary>
        /// Blocks are accepted up to version 12, the highest version that adds a field (X3).
        /// </summary>
        const uint kMaxSupportedVersion = 12;
        const uint PreHobbyVersion = 11;
        const uint HobbyVersion = 12;

        public byte B1
        {
            get { return b1; }
            set
            {
                if (b1 == value) return;
                b1 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(B1));
            }
        }

        public List<Item> StairsBlocks
        {
            get { return stairsBlocks; }
            set
            {
                if (Equals(stairsBlocks, value)) return;
                stairsBlocks = value;
                IsChanged = true;
                OnPropertyChanged(nameof(StairsBlocks));
            }
        }

        public List<Item> LadderBlocks
        {
            get { return ladderBlocks; }
            set
            {
                if (Equals(ladderBlocks, value)) return;
                ladderBlocks = value;
                IsChanged = true;
                OnPropertyChanged(nameof(LadderBlocks));
            }
        }

        public uint Version
        {
            get { return version; }
            set
            {
                if (version == value) return;
                version = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Version));
            }
        }

        public override void Read(Stream stream)
        {
            var s = new BinaryStreamWrapper(stream);
            Version = s.ReadUInt32();
            this.CheckVersion(kMaxSupportedVersion);
            // From version 7 a byte B1 precedes the count, and the count widens from one byte to
            // two. The conditional expression yields a ushort in both branches, with the byte
            // widened.
            if (Version > 6) B1 = s.ReadByte();
            var count = Version > 6 ? s.ReadUInt16() : s.ReadByte();
            for (var i = 0; i < count; i++)
            {
                StairsBlocks.Add(ReadBlock(s));
            }

            // The ladder list exists only from version 11; earlier records end after the stairs
            // blocks, and LadderBlocks stays empty.
            if (Version > 10)
            {
                var count2 = s.ReadUInt16();
                for (var i = 0; i < count2; i++)
                {
                    LadderBlocks.Add(ReadBlock(s));
                }
            }
        }

        /// <summary>
        /// Reads one block in the order WriteBlock writes it. Apart from the three TGI keys, a
        /// version 7 block is 31 bytes: F1, F2 and I1 take 12, B1 and F5 take 5, then B2 1, Id 2,
        /// object id 8, U1 2 and B4 1. A version 6 block is 46 bytes, since it keeps F3, F4 and I2,
        /// a 4-byte U1, F6 and the 2-byte X2.
        /// </summary>
        private Item ReadBlock(BinaryStreamWrapper s)
        {
            var item = new Item();
            item.F1 = s.ReadFloat();
            item.F2 = s.ReadFloat();
            item.I1 = s.ReadInt32();
            if (Version <= 6)
            {
                item.F3 = s.ReadFloat();
                item.F4 = s.ReadFloat();
                item.I2 = s.ReadInt32();
            }
            else
            {
                item.B1 = s.ReadByte();
                item.F5 = s.ReadFloat();
            }

            item.B2 = s.ReadByte();
            // The sub-entry list appears only from version 10, while version 9 alone has B3 and S1
            // in this position; no version has both.
            if (Version > 9)
            {
                var count3 = s.ReadUInt16();
                for (int j = 0; j < count3; j++)
                {
                    item.Items.Add(new Item2()
                    {
                        S1 = s.ReadUInt16(),
                        B1 = s.ReadByte(),
                    });
                }
            }

            if (Version == 9)
            {
                item.B3 = s.ReadByte();
                item.S1 = s.ReadUInt16();
            }

            item.Id = s.ReadUInt16();
            item.StairsObjectID = s.ReadUInt64();
            s.ReadTGI(item.StairsKey);
            s.ReadTGI(item.RailingKey);
            s.ReadTGI(item.WallKey);
            // U1 is 32 bits up to version 6 and 16 bits after; the 16-bit value is widened to uint
            // on read.
            item.U1 = Version <= 6 ? s.ReadUInt32() : s.ReadUInt16();
            item.B4 = s.ReadByte();

            // F6 exists only in versions 5 and 6.
            if (Version <= 6 && Version > 4)
            {
                item.F6 = s.ReadFloat();
            }

            if (Version == 6)
            {
                item.X2 = s.ReadHex(2);
            }

            if (Version >= 12)
            {
                item.X3 = s.ReadHex(16);
            }

            return item;
        }

        /// <summary>
        /// Writes the stairs count in the width Read expects: a byte up to version 6 and a ushort
        /// after. Up to version 6 the stairs list must therefore hold 255 blocks or fewer for the
        /// count to match.
        /// </summary>
        public override void Write(Stream stream)
        {
            var s = new BinaryStreamWrapper(stream);
            this.CheckVersion(kMaxSupportedVersion);
            s.Write(Version);
            if (Version > 6) s.Write(B1);
            if (Version > 6) s.Write((ushort)StairsBlocks.Count);
            else s.Write((byte)StairsBlocks.Count);
            foreach (var block in StairsBlocks)
            {
                WriteBlock(s, block);
            }

            if (Version > 10)
            {
                s.Write((ushort)LadderBlocks.Count);
                foreach (var block in LadderBlocks)
                {
                    WriteBlock(s, block);
                }
            }
        }

        /// <summary>
        /// Emits the fields ReadBlock consumes, under the same version tests. From version 7, U1 is
        /// cast to ushort, so only its low 16 bits are stored; 0x00012345 goes out as 0x2345.
        /// </summary>
        private void WriteBlock(BinaryStreamWrapper s, Item item)
        {
            s.Write(item.F1);
            s.Write(item.F2);
            s.Write(item.I1);
            if (Version <= 6)
            {
                s.Write(item.F3);
                s.Write(item.F4);
                s.Write(item.I2);
            }
            else
            {
                s.Write(item.B1);
                s.Write(item.F5);
            }

            s.Write(item.B2);
            if (Version > 9)
            {
                s.Write((ushort)item.Items.Count);
                foreach (var item2 in item.Items)
                {
                    s.Write(item2.S1);
                    s.Write(item2.B1);
                }
            }

            if (Version == 9)
            {
                s.Write(item.B3);
                s.Write(item.S1);
            }


            s.Write(item.Id);

            s.Write(item.StairsObjectID);
            s.WriteTGI(item.StairsKey);
            s.WriteTGI(item.RailingKey);
            s.WriteTGI(item.WallKey);
            if (Version <= 6)
            {
                s.Write(item.U1);
            }
            else
            {
                s.Write((ushort)item.U1);
            }

            s.Write(item.B4);
            if (Version <= 6 && Version > 4)
            {
                s.Write(item.F6);
            }

            if (Version == 6)
            {
                s.WriteHex(item.X2);
            }

            if (Version >= 12)
            {
                s.WriteHex(item.X3);
            }
        }
    }

    /// <summary>
    /// Parses a record that grows field by field across versions up to 20. It holds an optional U1,
    /// floats for wall heights and two further lists, optional bytes, and from version 7 a style
    /// key. From version 10 come a blueprint instance, two user identifiers, names and a list of
    /// items. Versions below 19 store only bare names; Read folds them into UserInfo1 and UserInfo2
    /// so callers see one shape, and Write trims or pads Items when the version has no count for
    /// them.
    /// </summary>
    public class X2081B4E6 : PackedResource, IVersionResource
    {
        public static uint Type = 0x2081B4E6;

        /// <summary>
        /// Eight bytes on the wire, UserId first and then Flags, the reverse of the declaration
        /// order. Its setters raise change events but do not set any resource's IsChanged.
        /// </summary>
        public class UserIdentifier : Serializable
        {
            private uint flags;
            private uint userId;

            public uint Flags
            {
                get { return flags; }
                set
                {
                    if (flags == value) return;
                    flags = value;
                    OnPropertyChanged(nameof(Flags));
                }
            }

            public uint UserId
            {
                get { return userId; }
                set
                {
                    if (userId == value) return;
                    userId = value;
                    OnPropertyChanged(nameof(UserId));
                }
            }

            public override void Read(Stream stream)
            {
                var s = new BinaryStreamWrapper(stream);
                UserId = s.ReadUInt32();
                Flags = s.ReadUInt32();
            }

            public override string ToString()
            {
                return $"User: {UserId:X8}:{Flags:X8}";
            }

            public override void Write(Stream stream)
            {
                var s = new BinaryStreamWrapper(stream);
                s.Write(UserId);
                s.Write(Flags);
            }
        }

        /// <summary>
        /// Serialized as UserInfoU1, an Int32 character count, the name in UTF-16 at two bytes per
        /// character, then an embedded UserIdentifier.
        /// </summary>
        public class UserInfo : Serializable
        {
            private uint userInfoU1;
            private string username;
            private UserIdentifier userIdentifier = new UserIdentifier();


            public uint UserInfoU1
            {
                get { return userInfoU1; }
                set
                {
                    if (userInfoU1 == value) return;
                    userInfoU1 = value;
                    OnPropertyChanged(nameof(UserInfoU1));
                }
            }

            public string Username
            {
                get { return username; }
                set
                {
                    if (string.Equals(username, value)) return;
                    username = value;
                    OnPropertyChanged(nameof(Username));
                }
            }

            public UserIdentifier UserIdentifier
            {
                get { return userIdentifier; }
                set
                {
                    if (Equals(userIdentifier, value)) return;
                    userIdentifier = value;
                    OnPropertyChanged(nameof(UserIdentifier));
                }
            }

            public override void Read(Stream stream)
            {
                var s = new BinaryStreamWrapper(stream);
                UserInfoU1 = s.ReadUInt32();
                // The prefix counts characters, so the byte count is twice the prefix; a prefix of
                // 5 reads 10 bytes.
                Username = ReadString(s.ReadBytes(s.ReadInt32() * 2));
                UserIdentifier.Read(stream);
            }

            public override void Write(Stream stream)
            {
                var s = new BinaryStreamWrapper(stream);
                s.Write(UserInfoU1);
                // Username.Length is the character count Read expects, and WriteString emits two
                // bytes per char, so prefix and payload agree. A null Username would throw at the
                // Length access.
                s.Write(Username.Length);
                s.Write(WriteString(Username));
                UserIdentifier.Write(stream);
            }
        }

        /// <summary>
        /// Per-entry data. U1 is stored only for versions above 11 other than 13 and 14, while U2
        /// and B1 are stored in every version that has items.
        /// </summary>
        public class Item
        {
            public uint U1 { get; set; }
            public uint U2 { get; set; }
            public byte B1 { get; set; }

            public override string ToString()
            {
                return $"{U1:X8}-{U2:X8}-{B1:X2}";
            }
        }


        private uint u1;
        private byte b2;
        /// <summary>
        /// Starts empty, so a new instance writes a zero length and no bytes for it at version 13
        /// and up.
        /// </summary>
        private string bList = "";
        private List<float> wallHeights = new List<float>();
        private float f1;
        private float f2;
        private float f3;
        private List<float> fList2 = new List<float>();
        private byte b1;
        private IResourceKey styleKey = new ResourceKey();
        private ulong blueprintInstance;
        private UserIdentifier userId1 = new UserIdentifier();
        private UserIdentifier userId2 = new UserIdentifier();
        /// <summary>
        /// These default to empty strings so that Write at version 10 and above can take their
        /// Length on a new instance.
        /// </summary>
        private string userName1 = "";
        private string userName2 = "";
        private UserInfo userInfo1 = new UserInfo();
        private UserInfo userInfo2 = new UserInfo();

        private List<Item> items = new List<Item>();
        private uint version;

        public X2081B4E6(IResourceKey k) : base(k)
        {
        }

        public X2081B4E6() : this(new ResourceKey(Type))
        {
        }

        const uint kMaxSupportedVersion = 20;
        const uint HobbyVersion = 20;

        public uint U1
        {
            get { return u1; }
            set
            {
                if (u1 == value) return;
                u1 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(U1));
            }
        }


        public byte B2
        {
            get { return b2; }
            set
            {
                if (b2 == value) return;
                b2 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(B2));
            }
        }


        public string BList
        {
            get { return bList; }
            set
            {
                if (string.Equals(bList, value)) return;
                bList = value;
                IsChanged = true;
                OnPropertyChanged(nameof(BList));
            }
        }

        public List<float> WallHeights
        {
            get { return wallHeights; }
            set
            {
                if (Equals(wallHeights, value)) return;
                wallHeights = value;
                IsChanged = true;
                OnPropertyChanged(nameof(WallHeights));
            }
        }

        public float F1
        {
            get { return f1; }
            set
            {
                if (f1 == value) return;
                f1 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(F1));
            }
        }

        public float F2
        {
            get { return f2; }
            set
            {
                if (f2 == value) return;
                f2 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(F2));
            }
        }

        public float F3
        {
            get { return f3; }
            set
            {
                if (f3 == value) return;
                f3 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(F3));
            }
        }

        public List<float> FList2
        {
            get { return fList2; }
            set
            {
                if (Equals(fList2, value)) return;
                fList2 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(FList2));
            }
        }

        public byte B1
        {
            get { return b1; }
            set
            {
                if (b1 == value) return;
                b1 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(B1));
            }
        }

        public IResourceKey StyleKey
        {
            get { return styleKey; }
            set
            {
                if (Equals(styleKey, value)) return;
                styleKey = value;
                IsChanged = true;
                OnPropertyChanged(nameof(StyleKey));
            }
        }

        public ulong BlueprintInstance
        {
            get { return blueprintInstance; }
            set
            {
                if (blueprintInstance == value) return;
                blueprintInstance = value;
                IsChanged = true;
                OnPropertyChanged(nameof(BlueprintInstance));
            }
        }

        public UserIdentifier UserId1
        {
            get { return userId1; }
            set
            {
                if (Equals(userId1, value)) return;
                userId1 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(UserId1));
            }
        }

        public UserIdentifier UserId2
        {
            get { return userId2; }
            set
            {
                if (Equals(userId2, value)) return;
                userId2 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(UserId2));
            }
        }

        public string UserName1
        {
            get { return userName1; }
            set
            {
                if (string.Equals(userName1, value)) return;
                userName1 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(UserName1));
            }
        }

        public string UserName2
        {
            get { return userName2; }
            set
            {
                if (string.Equals(userName2, value)) return;
                userName2 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(UserName2));
            }
        }

        public UserInfo UserInfo1
        {
            get { return userInfo1; }
            set
            {
                if (Equals(userInfo1, value)) return;
                userInfo1 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(UserInfo1));
            }
        }

        public UserInfo UserInfo2
        {
            get { return userInfo2; }
            set
            {
                if (Equals(userInfo2, value)) return;
                userInfo2 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(UserInfo2));
            }
        }

        public List<Item> Items
        {
            get { return items; }
            set
            {
                if (Equals(items, value)) return;
                items = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Items));
            }
        }

        public uint Version
        {
            get { return version; }
            set
            {
                if (version == value) return;
                version = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Version));
            }
        }

        /// <summary>
        /// Decodes the bytes as UTF-16 little-endian (Encoding.Unicode), two bytes per character.
        /// </summary>
        public static string ReadString(byte[] s)
        {
            return System.Text.Encoding.Unicode.GetString(s);
        }

        /// <summary>
        /// Encodes each char on its own with Encoding.Unicode and keeps a two-element array per
        /// char, so the output is exactly twice the string's Length; "Ab" becomes 41 00 62 00. That
        /// is the byte count the character-count prefix written before it promises.
        /// </summary>
        public static byte[] WriteString(string str)
        {
            return str.Select(c => new { c, enc = System.Text.Encoding.Unicode.GetBytes(c + "") })
                .Select(a => new byte[] { a.enc[0], a.enc.Length > 0 ? a.enc[1] : (byte)0 })
                .SelectMany(x => x).ToArray();
        }

        public override void Read(Stream stream)
        {
            var s = new BinaryStreamWrapper(stream);
            Version = s.ReadUInt32();
            this.CheckVersion(kMaxSupportedVersion);
            // U1 precedes everything else only from version 13.
            if (Version > 12)
                U1 = s.ReadUInt32();
            // This byte is stored as a negative count. Read as an sbyte, 0xFD becomes -3, and the
            // loop further down then reads three floats into FList2; any value from 0 to 0x7F
            // reads none. Those floats come after F1, F2 and F3, not here.
            var sbyte1 = (sbyte)s.ReadByte();
            var wallHeightCount = s.ReadByte();
            // WallHeights is replaced with a new list, so unlike FList2 and Items it does not
            // accumulate across reads. Its count is one byte, allowing up to 255 heights.
            WallHeights = new List<float>();
            for (var i = 0; i < wallHeightCount; i++)
                WallHeights.Add(s.ReadFloat());
            F1 = s.ReadFloat();
            F2 = s.ReadFloat();
            if (Version > 15)
            {
                F3 = s.ReadFloat();
            }

            // Counts up from the negative value to zero, reading one float per step.
            for (var i = sbyte1; i < 0; i++)
                FList2.Add(s.ReadFloat());

            // B1 exists from version 17 and B2 from 18; B1 is read first even though B2 is
            // declared first.
            if (Version > 16) B1 = s.ReadByte();
            if (Version > 17) B2 = s.ReadByte();
            if (Version > 6)
            {
                s.ReadTGI(StyleKey);
                if (Version > 9)
                {
                    BlueprintInstance = s.ReadUInt64();
                    UserId1.Read(stream);
                    UserId2.Read(stream);
                    if (Version > 12)
                    {
                        // A zero or negative length leaves BList at its previous value, which is
                        // an empty string on a fresh instance.
                        var c = s.ReadInt32();
                        if (c > 0)
                        {
                            BList = s.ReadHex(c);
                        }
                    }

                    // Names are stored as a character count followed by UTF-16 bytes, as in
                    // UserInfo.
                    UserName1 = ReadString(s.ReadBytes(s.ReadInt32() * 2));
                    UserName2 = ReadString(s.ReadBytes(s.ReadInt32() * 2));
                    if (Version > 18)
                    {
                        UserInfo1.Read(stream);
                        UserInfo2.Read(stream);
                    }
                    else
                    {
                        //
                        // Convert to a more unified structure
                        //
                        UserInfo1.Username = UserName1;
                        // Only Flags is carried over from the older identifiers; UserId in the new
                        // UserIdentifier stays zero. Write below version 19 emits neither
                        // UserInfo, so this rebuilt data is not written back at those versions.
                        UserInfo1.UserIdentifier = new UserIdentifier()
                        {
                            Flags = UserId1.Flags,
                        };
                        UserInfo2.Username = UserName2;
                        UserInfo2.UserIdentifier = new UserIdentifier()
                        {
                            Flags = UserId2.Flags,
                        };
                    }

                    // Versions up to 14 have no item count and always hold exactly one item; from
                    // version 15 an Int32 count precedes the list.
                    var count = 1;
                    if (Version > 14)
                        count = s.ReadInt32();
                    for (int i = 0; i < count; i++)
                    {
                        // U1 is present only when the version is above 11 and is neither 13 nor
                        // 14, so version 12 and versions 15 and up carry it. In all other versions
                        // U1 is recorded as 0.
                        var unkn1 = Version > 11 && Version != 13 && Version != 14 ? s.ReadUInt32() : 0;
                        var unkn2 = s.ReadUInt32();
                        var unkn3 = s.ReadByte();
                        Items.Add(new Item()
                        {
                            U1 = unkn1,
                            U2 = unkn2,
                            B1 = unkn3,
                        });
                    }
                }
            }
        }

        /// <summary>
        /// Writes the same layout for the current Version. Below version 15, Write changes Items in
        /// place to hold exactly one entry, so saving can alter the in-memory list.
        /// </summary>
        public override void Write(Stream stream)
        {
            var s = new BinaryStreamWrapper(stream);
            this.CheckVersion(kMaxSupportedVersion);
            s.Write(Version);
            if (Version > 12)
                s.Write(U1);
            // Stores the FList2 count negated in one byte: three floats give -3, written as 0xFD.
            // An sbyte reaches only -128, so the list must hold 128 entries or fewer to
            // round-trip.
            var sbyte1 = (sbyte)(FList2.Count * -1);
            s.Write((byte)sbyte1);
            s.Write((byte)WallHeights.Count);
            foreach (var wallHeight in WallHeights)
                s.Write(wallHeight);
            s.Write(F1);
            s.Write(F2);
            if (Version > 15)
            {
                s.Write(F3);
            }

            foreach (var f in FList2)
                s.Write(f);
            if (Version > 16) s.Write(B1);
            if (Version > 17) s.Write(B2);
            // From version 7 the style key follows. From version 10 the chain continues as in
            // Read, with names written as a character count plus two bytes per character.
            if (Version > 6)
            {
                s.WriteTGI(StyleKey);
                if (Version > 9)
                {
                    s.Write(BlueprintInstance);
                    UserId1.Write(stream);
                    UserId2.Write(stream);
                    if (Version > 12)
                    {
                        // The length prefix is half of BList's hex text, that is, its byte count.
                        // An empty BList writes 0 and nothing after it, which Read handles by
                        // skipping.
                        s.Write(BList.Length / 2);
                        s.WriteHex(BList);
                    }

                    s.Write(UserName1.Length);
                    s.Write(WriteString(UserName1));
                    s.Write(UserName2.Length);
                    s.Write(WriteString(UserName2));
                    // UserInfo1 and UserInfo2 are written only above version 18; at lower versions
                    // only the bare names and identifiers go out, which is what Read rebuilds
                    // from.
                    if (Version > 18)
                    {
                        UserInfo1.Write(stream);
                        UserInfo2.Write(stream);
                    }

                    if (Version > 14)
                        s.Write((uint)Items.Count());
                    else if (Items.Count > 1)
                    {
                        //
                        // Some of these contain more than 1 item but this field is not serialized.
                        // Only the first item is written to output in this case, preserving functionality.
                        //
                        var first = Items.First();
                        Items.Clear();
                        Items.Add(first);
                    }
                    else if (Items.Count == 0)
                    {
                        // With no items, a default one is added, because Read at these versions
                        // expects the bytes of exactly one item.
                        Items.Add(new Item());
                    }

                    // The U1 test here matches Read's exactly, so both sides agree on which
                    // versions carry it.
                    foreach (var item in Items)
                    {
                        if (Version > 11 && Version != 13 && Version != 14)
                            s.Write(item.U1);
                        s.Write(item.U2);
                        s.Write(item.B1);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Parses roof blocks whose layout shifts at versions 7, 9, 11 and 13. Before version 11 each
    /// block stores a single point with byte-sized indices; from 11 it stores a wall key and a
    /// counted list of points with 16-bit indices. From version 13 the third corner of each point
    /// is dropped.
    /// </summary>
    public class RoofData : PackedResource, IVersionResource
    {
        public static uint Type = 0xC3D98B48;

        /// <summary>
        /// Most keys default to empty keys typed with the matching BuyBuild resource types;
        /// RoofTrim1Key alone is untyped. A block built in code therefore writes typed keys even
        /// before they are filled in.
        /// </summary>
        public class RoofBlock
        {
            public uint U1 { get; set; }
            public List<RoofBlockPoint> Points { get; set; } = new List<RoofBlockPoint>();

            public IResourceKey RoofKey { get; set; } =
                new ResourceKey(SolneNia.Data.IO.BuyBuild.RoofResource.Type);

            public IResourceKey RoofTrim1Key { get; set; } = new ResourceKey();

            public IResourceKey RoofTrim2Key { get; set; } =
                new ResourceKey(SolneNia.Data.IO.BuyBuild.RoofTrimResource.Type);

            public IResourceKey RoofPatternKey { get; set; } =
                new ResourceKey(SolneNia.Data.IO.BuyBuild.RoofPatternResource.Type);

            public IResourceKey WallKey { get; set; } =
                new ResourceKey(SolneNia.Data.IO.BuyBuild.WallResource.Type);

            public byte B1 { get; set; }
            /// <summary>
            /// Defaults to eight zero bytes, matching the eight bytes Read takes from version 9, so
            /// a block created in code writes the expected size.
            /// </summary>
            public byte[] Bytes { get; set; } = new byte[0x8];
            public float F1 { get; set; }
            public float F2 { get; set; }
            public float F3 { get; set; }
            public float F4 { get; set; }
            public float F5 { get; set; }
            public float F6 { get; set; }
            public float F7 { get; set; }
            public uint U2 { get; set; }
            public byte B2 { get; set; }

            public override string ToString()
            {
                return $"RoofBlock {U1:X8}";
            }
        }

        /// <summary>
        /// From version 11 a point occupies eight bytes for two corners (byte X, byte Y and a
        /// 16-bit index each), plus four more for the third corner below version 13. Before version
        /// 11 only the first two corners are stored, with one-byte indices.
        /// </summary>
        public class RoofBlockPoint
        {
            public byte X1 { get; set; }
            public byte Y1 { get; set; }
            public ushort Index1 { get; set; }
            public byte X2 { get; set; }
            public byte Y2 { get; set; }
            public ushort Index2 { get; set; }
            public byte X3 { get; set; }
            public byte Y3 { get; set; }
            public ushort Index3 { get; set; }

            public override string ToString()
            {
                return
                    $"({X1},{Y1})={Index1:X2}, ({X2},{Y2})={Index2:X2}, ({X3},{Y3})={Index3:X2}";
            }
        }


        /// <summary>
        /// Holds the 16 bytes that follow the version, or that follow the resource-level pattern
        /// key before version 7.
        /// </summary>
        private byte[] blanks;

        private float f1;
        private uint u1;
        private byte b1;
        private List<RoofBlock> blocks = new List<RoofBlock>();
        /// <summary>
        /// Resource-level pattern key, present only before version 7; every version also stores a
        /// pattern key per block.
        /// </summary>
        private IResourceKey roofPatternKey = new ResourceKey(SolneNia.Data.IO.BuyBuild.RoofPatternResource.Type);
        private uint version;

        public RoofData(IResourceKey k) : base(k)
        {
        }

        public RoofData() : this(new ResourceKey(Type))
        {
        }

        const uint kMaxSupportedVersion = 13;

        public IResourceKey RoofPatternKey
        {
            get { return roofPatternKey; }
            set
            {
                if (Equals(roofPatternKey, value)) return;
                roofPatternKey = value;
                IsChanged = true;
                OnPropertyChanged(nameof(RoofPatternKey));
            }
        }

        public byte[] Blanks
        {
            get { return blanks; }
            set
            {
                if (Equals(blanks, value)) return;
                blanks = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Blanks));
            }
        }

        public float F1
        {
            get { return f1; }
            set
            {
                if (f1 == value) return;
                f1 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(F1));
            }
        }

        public uint U1
        {
            get { return u1; }
            set
            {
                if (u1 == value) return;
                u1 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(U1));
            }
        }

        public byte B1
        {
            get { return b1; }
            set
            {
                if (b1 == value) return;
                b1 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(B1));
            }
        }

        public List<RoofBlock> Blocks
        {
            get { return blocks; }
            set
            {
                if (Equals(blocks, value)) return;
                blocks = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Blocks));
            }
        }

        public uint Version
        {
            get { return version; }
            set
            {
                if (version == value) return;
                version = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Version));
            }
        }

        public override void Read(Stream stream)
        {
            var s = new BinaryStreamWrapper(stream);
            Version = s.ReadUInt32();
            this.CheckVersion(kMaxSupportedVersion);
            if (Version < 7)
            {
                s.ReadTGI(RoofPatternKey);
            }

            // The sixteen bytes, F1, U1 and B1 form a fixed 25-byte header before the Int32 block
            // count.
            Blanks = s.ReadBytes(16);
            F1 = s.ReadFloat();
            U1 = s.ReadUInt32();
            B1 = s.ReadByte();
            var count = s.ReadInt32();
            for (var i = 0; i < count; i++)
            {
                var block = new RoofBlock();
                block.U1 = s.ReadUInt32();

                // Before version 11 the single point uses one-byte indices, widened into the
                // ushort Index1 and Index2, and has no third corner.
                if (Version < 11)
                {
                    block.Points.Add(new RoofBlockPoint
                    {
                        X1 = s.ReadByte(),
                        Y1 = s.ReadByte(),
                        Index1 = s.ReadByte(),
                        X2 = s.ReadByte(),
                        Y2 = s.ReadByte(),
                        Index2 = s.ReadByte(),
                    });
                }

                // Four keys in TGI order follow in every version, so records before version 7
                // carry a pattern key per block as well as the resource-level one.
                s.ReadTGI(block.RoofKey);
                s.ReadTGI(block.RoofTrim1Key);
                s.ReadTGI(block.RoofTrim2Key);
                s.ReadTGI(block.RoofPatternKey);

                if (Version > 10)
                {
                    s.ReadTGI(block.WallKey);
                    // Size of the point list: at version 12, two points take 4 + 2 × 12 = 28
                    // bytes; at version 13, 4 + 2 × 8 = 20.
                    var count2 = s.ReadInt32();
                    for (var j = 0; j < count2; j++)
                    {
                        var rb = new RoofBlockPoint();
                        rb.X1 = s.ReadByte();
                        rb.Y1 = s.ReadByte();
                        rb.Index1 = s.ReadUInt16();
                        rb.X2 = s.ReadByte();
                        rb.Y2 = s.ReadByte();
                        rb.Index2 = s.ReadUInt16();

                        if (Version < 13)
                        {
                            rb.X3 = s.ReadByte();
                            rb.Y3 = s.ReadByte();
                            rb.Index3 = s.ReadUInt16();
                        }

                        block.Points.Add(rb);
                    }
                }

                block.B1 = s.ReadByte();
                // The tail differs by version: before 11 it is U2, B2 and F1; from 11 it is three
                // floats, with four more from 13.
                if (Version < 11)
                {
                    block.U2 = s.ReadUInt32();
                    block.B2 = s.ReadByte();
                    block.F1 = s.ReadFloat();
                }
                else
                {
                    block.F1 = s.ReadFloat();
                    block.F2 = s.ReadFloat();
                    block.F3 = s.ReadFloat();
                    // The four extra floats exist only from version 13, so F4 to F7 stay 0 for
                    // versions 11 and 12.
                    if (Version > 12)
                    {
                        block.F4 = s.ReadFloat();
                        block.F5 = s.ReadFloat();
                        block.F6 = s.ReadFloat();
                        block.F7 = s.ReadFloat();
                    }
                }

                // The eight trailing bytes exist from version 9; for earlier records Bytes keeps
                // its eight-zero default.
                if (Version > 8)
                    block.Bytes = s.ReadBytes(8);
                Blocks.Add(block);
            }
        }

        public override void Write(Stream stream)
        {
            var s = new BinaryStreamWrapper(stream);
            this.CheckVersion(kMaxSupportedVersion);
            s.Write(Version);
            if (Version < 7)
            {
                s.WriteTGI(RoofPatternKey);
            }

            s.Write(Blanks);
            s.Write(F1);
            s.Write(U1);
            s.Write(B1);
            // The block count is an Int32 taken from List.Count, matching ReadInt32.
            s.Write(Blocks.Count);
            foreach (var block in Blocks)
            {
                s.Write(block.U1);
                if (Version < 11)
                {
                    // Older versions store exactly one point, so Write adds a default point or
                    // trims the list to its first entry, changing the block's Points in memory.
                    if (block.Points.Count == 0)
                        block.Points.Add(new RoofBlockPoint());

                    if (block.Points.Count > 1)
                    {
                        var first = block.Points.First();
                        block.Points.Clear();
                        block.Points.Add(first);
                    }

                    s.Write(block.Points[0].X1);
                    s.Write(block.Points[0].Y1);
                    // The index is written as one byte, so only values up to 255 are stored
                    // unchanged; 0x0123 comes out as 0x23.
                    s.Write((byte)block.Points[0].Index1);
                    s.Write(block.Points[0].X2);
                    s.Write(block.Points[0].Y2);
                    s.Write((byte)block.Points[0].Index2);
                }

                s.WriteTGI(block.RoofKey);
                s.WriteTGI(block.RoofTrim1Key);
                s.WriteTGI(block.RoofTrim2Key);
                s.WriteTGI(block.RoofPatternKey);

                if (Version > 10)
                {
                    s.WriteTGI(block.WallKey);
                    // The point count is written as an Int32 from Points.Count, and each point's
                    // third corner only below version 13; a version 13 write therefore leaves out
                    // X3, Y3 and Index3.
                    s.Write(block.Points.Count);
                    foreach (var rb in block.Points)
                    {
                        s.Write(rb.X1);
                        s.Write(rb.Y1);
                        s.Write(rb.Index1);
                        s.Write(rb.X2);
                        s.Write(rb.Y2);
                        s.Write(rb.Index2);
                        if (Version < 13)
                        {
                            s.Write(rb.X3);
                            s.Write(rb.Y3);
                            s.Write(rb.Index3);
                        }
                    }
                }

                s.Write(block.B1);
                if (Version < 11)
                {
                    s.Write(block.U2);
                    s.Write(block.B2);
                    s.Write(block.F1);
                }
                else
                {
                    s.Write(block.F1);
                    s.Write(block.F2);
                    s.Write(block.F3);
                    if (Version > 12)
                    {
                        s.Write(block.F4);
                        s.Write(block.F5);
                        s.Write(block.F6);
                        s.Write(block.F7);
                    }
                }

                if (Version > 8)
                    s.Write(block.Bytes);
            }
        }
    }

    /// <summary>
    /// A 16-byte header kept as hex, then an Int32-counted list of floor key entries, each a key in
    /// ITG order and two 32-bit values. There is no version field.
    /// </summary>
    public class FloorKeyList : PackedResource
    {
        public static uint Type = 0xF8B7FD69;

        public class Item
        {
            public IResourceKey Key { get; set; } = new ResourceKey();
            public uint U1 { get; set; }
            public uint U2 { get; set; }

            /// <summary>
            /// The lookup uses FloorResource.Type together with the key's instance, whatever type
            /// the key itself holds.
            /// </summary>
            public string Name => ResourceNameCache.Default.Get<FloorResource>(FloorResource.Type, Key.Instance);

            public override string ToString()
            {
                return $"{Name} ({Key})";
            }
        }

        private List<Item> items = new List<Item>();

        /// <summary>
        /// Field default of sixteen "00" pairs (32 hex characters); the constructor replaces it.
        /// </summary>
        private string u1 = string.Join(
            "", Enumerable.Range(0, 0x10).Select(x => "00")
        );

        /// <summary>
        /// Overwrites U1 through the property setter with the hex of the ascending bytes 0 to 15,
        /// "000102030405060708090A0B0C0D0E0F". A new instance therefore writes those sixteen bytes
        /// as its header until Read replaces them.
        /// </summary>
        public FloorKeyList(IResourceKey k) : base(k)
        {
            U1 = string.Join(
                "", Enumerable.Range(0, 0x10).Select(x => x.ToString("X2"))
            );
        }

        public FloorKeyList() : this(new ResourceKey(Type))
        {
        }

        public List<Item> Items
        {
            get { return items; }
            set
            {
                if (Equals(items, value)) return;
                items = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Items));
            }
        }

        public string U1
        {
            get { return u1; }
            set
            {
                if (string.Equals(u1, value)) return;
                u1 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(U1));
            }
        }

        public override void Read(Stream stream)
        {
            var s = new BinaryStreamWrapper(stream);
            // The header is read as exactly 0x10 bytes. Write emits U1 through WriteHex with no
            // length, so U1 must stay at 32 hex characters for the item count to land where Read
            // expects it.
            U1 = s.ReadHex(0x10);
            for (var i = s.ReadInt32(); i > 0; --i)
            {
                var item = new Item();
                s.ReadITG(item.Key);
                item.U1 = s.ReadUInt32();
                item.U2 = s.ReadUInt32();
                Items.Add(item);
            }
        }

        public override void Write(Stream stream)
        {
            var s = new BinaryStreamWrapper(stream);
            s.WriteHex(U1); //Blanks
            s.Write(Items.Count);
            foreach (var item in Items)
            {
                s.WriteITG(item.Key);
                s.Write(item.U1);
                s.Write(item.U2);
            }
        }
    }

    /// <summary>
    /// Parses a sequence of lists separated by zero-filled gaps, with the later sections optional
    /// and detected from the bytes left in the stream. Read rejects any gap that is not all zeros
    /// with NotSupportedException, and whatever remains after the last list is kept as hex in UB.
    /// Write emits every section and gap regardless, so a record that ended early is written back
    /// longer, with zero counts for the missing lists.
    /// </summary>
    public class X69C99784 : PackedResource
    {
        public static uint Type = 0x69C99784;

        /// <summary>
        /// Eight bytes: four single bytes and two 16-bit values.
        /// </summary>
        public class ItemA
        {
            public byte B1 { get; set; }
            public byte B2 { get; set; }
            public byte B3 { get; set; }
            public byte B4 { get; set; }
            public ushort S1 { get; set; }
            public ushort S2 { get; set; }

            public override string ToString()
            {
                return
                    $"{B1}-{B2}-{B3}-{B4}-{S1}-{S2}";
            }
        }

        /// <summary>
        /// Eight bytes: four single bytes and a 32-bit value; used by both List2 and List4.
        /// </summary>
        public class ItemB
        {
            public byte B1 { get; set; }
            public byte B2 { get; set; }
            public byte B3 { get; set; }
            public byte B4 { get; set; }
            public uint U1 { get; set; }

            public override string ToString()
            {
                return $"{B1}-{B2}-{B3}-{B4}-{U1}";
            }
        }

        /// <summary>
        /// Five single bytes.
        /// </summary>
        public class ItemC
        {
            public byte B1 { get; set; }
            public byte B2 { get; set; }
            public byte B3 { get; set; }
            public byte B4 { get; set; }
            public byte B5 { get; set; }

            public override string ToString()
            {
                return $"{B1}-{B2}-{B3}-{B4}-{B5}";
            }
        }

        private List<ItemA> list1 = new List<ItemA>();

        /// <summary>
        /// BuildItemDefinition entries read and write themselves from the raw stream, between the
        /// counts written here.
        /// </summary>
        private List<BuildItemDefinition> keyList1 = new List<BuildItemDefinition>();

        private List<BuildItemDefinition> keyList2 = new List<BuildItemDefinition>();

        private List<ItemB> list2 = new List<ItemB>();

        private List<ItemC> list3 = new List<ItemC>();

        private List<BuildItemDefinition> keyList3 = new List<BuildItemDefinition>();

        private List<ItemB> list4 = new List<ItemB>();

        /// <summary>
        /// Holds the trailing bytes after List4 as hex; it is empty when the stream ends at a
        /// section boundary.
        /// </summary>
        private string ub = "";

        public X69C99784(IResourceKey k) : base(k)
        {
        }

        public X69C99784() : this(new ResourceKey(Type))
        {
        }

        public List<ItemA> List1
        {
            get { return list1; }
            set
            {
                if (Equals(list1, value)) return;
                list1 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(List1));
            }
        }

        public List<BuildItemDefinition> KeyList1
        {
            get { return keyList1; }
            set
            {
                if (Equals(keyList1, value)) return;
                keyList1 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(KeyList1));
            }
        }

        public List<BuildItemDefinition> KeyList2
        {
            get { return keyList2; }
            set
            {
                if (Equals(keyList2, value)) return;
                keyList2 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(KeyList2));
            }
        }

        public List<ItemB> List2
        {
            get { return list2; }
            set
            {
                if (Equals(list2, value)) return;
                list2 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(List2));
            }
        }

        public List<ItemC> List3
        {
            get { return list3; }
            set
            {
                if (Equals(list3, value)) return;
                list3 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(List3));
            }
        }

        public List<BuildItemDefinition> KeyList3
        {
            get { return keyList3; }
            set
            {
                if (Equals(keyList3, value)) return;
                keyList3 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(KeyList3));
            }
        }

        public List<ItemB> List4
        {
            get { return list4; }
            set
            {
                if (Equals(list4, value)) return;
                list4 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(List4));
            }
        }

        public string UB
        {
            get { return ub; }
            set
            {
                if (string.Equals(ub, value)) return;
                ub = value;
                IsChanged = true;
                OnPropertyChanged(nameof(UB));
            }
        }

        public override void Read(Stream stream)
        {
            var s = new BinaryStreamWrapper(stream);
            int count;
            for (count = s.ReadInt32(); count > 0; --count)
            {
                var item = new ItemA();
                item.B1 = s.ReadByte();
                item.B2 = s.ReadByte();
                item.B3 = s.ReadByte();
                item.B4 = s.ReadByte();
                item.S1 = s.ReadUInt16();
                item.S2 = s.ReadUInt16();
                List1.Add(item);
            }

            // The sixteen-byte gap is checked rather than stored, which is why Write can
            // regenerate it as new byte[0x10]; any non-zero byte aborts Read with
            // NotSupportedException.
            if (!s.ReadBytes(0x10).All(x => x == 0))
                throw new NotSupportedException("Expected blank bytes");

            for (count = s.ReadInt32(); count > 0; --count)
            {
                var item = new BuildItemDefinition();
                item.Read(stream);
                KeyList1.Add(item);
            }

            if (!s.ReadBytes(0x10).All(x => x == 0))
                throw new NotSupportedException("Expected blank bytes");

            for (count = s.ReadInt32(); count > 0; --count)
            {
                var item = new BuildItemDefinition();
                item.Read(stream);
                KeyList2.Add(item);
            }

            for (count = s.ReadInt32(); count > 0; --count)
            {
                var item = new ItemB();
                item.B1 = s.ReadByte();
                item.B2 = s.ReadByte();
                item.B3 = s.ReadByte();
                item.B4 = s.ReadByte();
                item.U1 = s.ReadUInt32();
                List2.Add(item);
            }

            // From here on, each section is read only if bytes remain, which requires a stream
            // with a usable Length and Position.
            if (stream.Position < stream.Length)
            {
                for (count = s.ReadInt32(); count > 0; --count)
                {
                    var item = new ItemC();
                    item.B1 = s.ReadByte();
                    item.B2 = s.ReadByte();
                    item.B3 = s.ReadByte();
                    item.B4 = s.ReadByte();
                    item.B5 = s.ReadByte();
                    List3.Add(item);
                }
            }

            // The 12-byte gap is checked only when at least 12 bytes remain. With fewer left the
            // check is skipped, and the remaining bytes go to the next optional sections or to UB.
            if ((stream.Length - stream.Position) >= 12)
            {
                if (!s.ReadBytes(0xc).All(x => x == 0))
                    throw new NotSupportedException("Expected blank bytes");
            }

            if (stream.Position < stream.Length)
            {
                for (count = s.ReadInt32(); count > 0; --count)
                {
                    var item = new BuildItemDefinition();
                    item.Read(stream);
                    KeyList3.Add(item);
                }
            }

            if (stream.Position < stream.Length)
            {
                for (count = s.ReadInt32(); count > 0; --count)
                {
                    var item = new ItemB();
                    item.B1 = s.ReadByte();
                    item.B2 = s.ReadByte();
                    item.B3 = s.ReadByte();
                    item.B4 = s.ReadByte();
                    item.U1 = s.ReadUInt32();
                    List4.Add(item);
                }
            }

            // Whatever is left, possibly nothing, becomes UB; for example, 6 leftover bytes become
            // a 12-character hex string.
            UB = s.ReadHex((int)(stream.Length - stream.Position));
        }

        /// <summary>
        /// Emits all sections unconditionally. A record that ended right after List2 is written 24
        /// bytes longer: a zero List3 count, the 12-byte gap, and zero counts for KeyList3 and
        /// List4.
        /// </summary>
        public override void Write(Stream stream)
        {
            var s = new BinaryStreamWrapper(stream);
            s.Write(List1.Count);
            foreach (var item in List1)
            {
                s.Write(item.B1);
                s.Write(item.B2);
                s.Write(item.B3);
                s.Write(item.B4);
                s.Write(item.S1);
                s.Write(item.S2);
            }

            s.Write(new byte[0x10]);
            s.Write(KeyList1.Count);
            foreach (var k in KeyList1)
            {
                k.Write(stream);
            }

            s.Write(new byte[0x10]);
            s.Write(KeyList2.Count);
            foreach (var k in KeyList2)
            {
                k.Write(stream);
            }

            s.Write(List2.Count);
            foreach (var i in List2)
            {
                s.Write(i.B1);
                s.Write(i.B2);
                s.Write(i.B3);
                s.Write(i.B4);
                s.Write(i.U1);
            }

            s.Write(List3.Count);
            foreach (var i in List3)
            {
                s.Write(i.B1);
                s.Write(i.B2);
                s.Write(i.B3);
                s.Write(i.B4);
                s.Write(i.B5);
            }

            s.Write(new byte[0xc]);

            s.Write(KeyList3.Count);
            foreach (var k in KeyList3)
            {
                k.Write(stream);
            }

            s.Write(List4.Count);
            foreach (var i in List4)
            {
                s.Write(i.B1);
                s.Write(i.B2);
                s.Write(i.B3);
                s.Write(i.B4);
                s.Write(i.U1);
            }
            s.WriteHex(UB);
        }
    }

    /// <summary>
    /// Treats the whole stream as a flat run of 32-bit floats, with no header, count or size. The
    /// number of values is the stream length divided by four; 1024 bytes give 256 heights.
    /// </summary>
    public class TerrainHeightMap : PackedResource
    {
        public static uint Type = 0xE17A612D;

        private List<float> data = new List<float>();

        public TerrainHeightMap(IResourceKey k) : base(k)
        {
        }

        public TerrainHeightMap() : this(new ResourceKey(Type))
        {
        }

        public List<float> Data
        {
            get { return data; }
            set
            {
                if (Equals(data, value)) return;
                data = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Data));
            }
        }

        public override void Read(Stream stream)
        {
            var s = new BinaryStreamWrapper(stream);
            // Loops until the position reaches the length, so it needs a stream with a known
            // Length whose size is a multiple of four.
            while (s.BaseStream.Position < s.BaseStream.Length)
            {
                Data.Add(s.ReadFloat());
            }
        }

        /// <summary>
        /// Writes the floats back to back, so the output length is exactly four times Data.Count.
        /// </summary>
        public override void Write(Stream stream)
        {
            var s = new BinaryStreamWrapper(stream);
            foreach (var f in Data)
            {
                s.Write(f);
            }
        }
    }

    /// <summary>
    /// Eight-byte record holding a single unsigned 64-bit value, with no version.
    /// </summary>
    public class XA691F240 : PackedResource
    {
        public static uint Type = 0xA691F240;

        private ulong l1;

        public XA691F240(IResourceKey k) : base(k)
        {
        }

        public XA691F240() : this(new ResourceKey(Type))
        {
        }

        public ulong L1
        {
            get { return l1; }
            set
            {
                if (l1 == value) return;
                l1 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(L1));
            }
        }

        public override void Read(Stream stream)
        {
            var s = new BinaryStreamWrapper(stream);
            L1 = s.ReadUInt64();
        }

        public override void Write(Stream stream)
        {
            var s = new BinaryStreamWrapper(stream);
            s.Write(L1);
        }

        /// <summary>
        /// Shows L1 as sixteen zero-padded hex digits after the base text.
        /// </summary>
        public override string ToString()
        {
            return $"{base.ToString()} L1={L1:X16}";
        }
    }

    /// <summary>
    /// Version-checked record made of the version and one 32-bit value, eight bytes in total;
    /// versions up to 3 share this layout.
    /// </summary>
    public class XC9106475 : PackedResource, IVersionResource
    {
        public static uint Type = 0xC9106475;

        private uint version;

        private uint u1;

        public XC9106475(IResourceKey k) : base(k)
        {
        }

        public XC9106475() : this(new ResourceKey(Type))
        {
        }

        const uint kMaxSupportedVersion = 3;

        public uint U1
        {
            get { return u1; }
            set
            {
                if (u1 == value) return;
                u1 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(U1));
            }
        }

        public uint Version
        {
            get { return version; }
            set
            {
                if (version == value) return;
                version = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Version));
            }
        }

        public override void Read(Stream stream)
        {
            var s = new BinaryStreamWrapper(stream);
            Version = s.ReadUInt32();
            this.CheckVersion(kMaxSupportedVersion);
            U1 = s.ReadUInt32();
        }

        public override void Write(Stream stream)
        {
            var s = new BinaryStreamWrapper(stream);
            this.CheckVersion(kMaxSupportedVersion);
            s.Write(Version);
            s.Write(U1);
        }

        /// <summary>
        /// Appends U1 as eight hex digits to the base text.
        /// </summary>
        public override string ToString()
        {
            return $"{base.ToString()} U1={U1:X8}";
        }
    }

    /// <summary>
    /// Version-checked list of entries that each name several building-piece keys. An entry is U1,
    /// five TGI keys, two wall keys from version 5, S1 from version 6, then B1; Write emits them in
    /// the same order.
    /// </summary>
    public class XFAD4C271 : PackedResource, IVersionResource
    {
        public static uint Type = 0xFAD4C271;

        public class Item
        {
            public uint U1 { get; set; }

            public IResourceKey ModularPieceKey { get; set; } = new ResourceKey();

            public IResourceKey FloorKey { get; set; } = new ResourceKey();

            public IResourceKey FenceKey { get; set; } = new ResourceKey();

            public IResourceKey SpandrelKey { get; set; } = new ResourceKey();

            public IResourceKey K5 { get; set; } = new ResourceKey();

            public IResourceKey Wall1Key { get; set; } = new ResourceKey();

            public IResourceKey Wall2Key { get; set; } = new ResourceKey();

            public ushort S1 { get; set; }

            public byte B1 { get; set; }

            public override string ToString()
            {
                return $"Item: {U1:X8}";
            }
        }


        private uint version;
        private List<Item> items = new List<Item>();

        public XFAD4C271(IResourceKey k) : base(k)
        {
        }

        public XFAD4C271() : this(new ResourceKey(Type))
        {
        }

        const uint kMaxSupportedVersion = 6;

        public List<Item> Items
        {
            get { return items; }
            set
            {
                if (Equals(items, value)) return;
                items = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Items));
            }
        }

        public uint Version
        {
            get { return version; }
            set
            {
                if (version == value) return;
                version = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Version));
            }
        }

        public override void Read(Stream stream)
        {
            var s = new BinaryStreamWrapper(stream);
            Version = s.ReadUInt32();
            this.CheckVersion(kMaxSupportedVersion);
            for (var i = s.ReadInt32(); i > 0; --i)
            {
                var item = new Item();
                item.U1 = s.ReadUInt32();
                s.ReadTGI(item.ModularPieceKey);
                s.ReadTGI(item.FloorKey);
                s.ReadTGI(item.FenceKey);
                s.ReadTGI(item.SpandrelKey);
                s.ReadTGI(item.K5);

                // Wall keys are absent before version 5; for such records Wall1Key and Wall2Key
                // keep their empty defaults and are not written back.
                if (Version > 4)
                {
                    s.ReadTGI(item.Wall1Key);
                    s.ReadTGI(item.Wall2Key);
                }

                if (Version > 5)
                {
                    item.S1 = s.ReadUInt16();
                }

                item.B1 = s.ReadByte();
                Items.Add(item);
            }
        }

        /// <summary>
        /// Uses the same version gates as Read, so a version 4 write omits both wall keys and S1
        /// even if they were set.
        /// </summary>
        public override void Write(Stream stream)
        {
            var s = new BinaryStreamWrapper(stream);
            this.CheckVersion(kMaxSupportedVersion);
            s.Write(Version);
            s.Write(Items.Count);
            foreach (var item in Items)
            {
                s.Write(item.U1);
                s.WriteTGI(item.ModularPieceKey);
                s.WriteTGI(item.FloorKey);
                s.WriteTGI(item.FenceKey);
                s.WriteTGI(item.SpandrelKey);
                s.WriteTGI(item.K5);

                if (Version > 4)
                {
                    s.WriteTGI(item.Wall1Key);
                    s.WriteTGI(item.Wall2Key);
                }

                if (Version > 5)
                {
                    s.Write(item.S1);
                }

                s.Write(item.B1);
            }
        }
    }

    /// <summary>
    /// Version-checked venue record: a tuning id and a 16-bit value, then from version 4 a list of
    /// restaurant entries whose configuration is a length-prefixed protocol buffer message, then U1
    /// from version 5 and a household id from version 6.
    /// </summary>
    public class VenueInfoResource : PackedResource, IVersionResource
    {
        public static uint Type = 0xE6BBD7DE;

        /// <summary>
        /// Each entry carries two 64-bit tuning ids followed by the configuration. The
        /// configuration starts as an empty message so that entries created in code can be
        /// serialized.
        /// </summary>
        public class RestaurantInfo
        {
            public ulong VenueTuning1 { get; set; }
            public ulong VenueTuning2 { get; set; }

            public EA.Draneto.Network.RestaurantConfiguration RestaurantConfiguration { get; set; } =
                new EA.Draneto.Network.RestaurantConfiguration();

            public override string ToString()
            {
                return "RestaurantInfo";
            }
        }

        private ulong venueTuning;
        private ushort s1;
        private List<RestaurantInfo> restaurantInfos = new List<RestaurantInfo>();
        private uint u1;
        private ulong householdId;
        private uint version;

        public VenueInfoResource(IResourceKey key) : base(key)
        {
        }

        public VenueInfoResource() : this(new ResourceKey(Type))
        {
        }

        const uint kMaxSupportedVersion = 6;

        public ulong VenueTuning
        {
            get { return venueTuning; }
            set
            {
                if (venueTuning == value) return;
                venueTuning = value;
                IsChanged = true;
                // VenueTuningName is derived from VenueTuning, so a change to the tuning id also
                // raises a change for the name.
                OnPropertyChanged(nameof(VenueTuningName));
                OnPropertyChanged(nameof(VenueTuning));
            }
        }

        public ushort S1
        {
            get { return s1; }
            set
            {
                if (s1 == value) return;
                s1 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(S1));
            }
        }

        public List<RestaurantInfo> RestaurantInfos
        {
            get { return restaurantInfos; }
            set
            {
                if (Equals(restaurantInfos, value)) return;
                restaurantInfos = value;
                IsChanged = true;
                OnPropertyChanged(nameof(RestaurantInfos));
            }
        }

        public uint U1
        {
            get { return u1; }
            set
            {
                if (u1 == value) return;
                u1 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(U1));
            }
        }

        public ulong HouseholdID
        {
            get { return householdId; }
            set
            {
                if (householdId == value) return;
                householdId = value;
                IsChanged = true;
                OnPropertyChanged(nameof(HouseholdID));
            }
        }

        /// <summary>
        /// Computed on every access from the SimData name cache, using the tuning id as the
        /// instance; it holds no state of its own.
        /// </summary>
        public string VenueTuningName => ResourceNameCache.Default.Get<SolneNia.Data.IO.Tuning.SimDataResource>(
            Tuning.SimDataResource.Type, VenueTuning);

        public uint Version
        {
            get { return version; }
            set
            {
                if (version == value) return;
                version = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Version));
            }
        }

        public override void Read(Stream stream)
        {
            var s = new BinaryStreamWrapper(stream);
            Version = s.ReadUInt32();
            this.CheckVersion(kMaxSupportedVersion);
            VenueTuning = s.ReadUInt64();
            S1 = s.ReadUInt16();
            if (Version > 3)
            {
                for (int i = s.ReadInt32(); i > 0; --i)
                {
                    var info = new RestaurantInfo();
                    info.VenueTuning1 = s.ReadUInt64();
                    info.VenueTuning2 = s.ReadUInt64();

                    try
                    {
                        // The length prefix and the payload bytes are consumed before
                        // deserialization starts. Even when ProtoBuf rejects the payload, the
                        // stream is already at the next field and the remaining entries still
                        // parse.
                        using (var ms = new MemoryStream(s.ReadBytes(s.ReadInt32())))
                            info.RestaurantConfiguration =
                                ProtoBuf.Serializer.Deserialize<EA.Draneto.Network.RestaurantConfiguration>(ms);
                    }
                    catch (Exception ex)
                    {
                        // The exception is logged and swallowed, so a configuration that fails to
                        // deserialize becomes an empty one instead of aborting the whole Read.
                        SolneNia.Logging.BRADATOLog.Instance.Log(ex);
                        //
                        // In case the above stream is too small. This 
                        // is useful when other mods add additional data 
                        // to the RestaurantConfiguration field so that 
                        // importing with an unmodded version of the game 
                        // will not break the venue.
                        //
                        info.RestaurantConfiguration = new EA.Draneto.Network.RestaurantConfiguration();
                    }

                    RestaurantInfos.Add(info);
                }
            }

            if (Version > 4)
                U1 = s.ReadUInt32();
            if (Version > 5)
                HouseholdID = s.ReadUInt64();
        }

        /// <summary>
        /// Mirrors Read's version gates, so when Version is 3 or less the entries in
        /// RestaurantInfos are left out of the output.
        /// </summary>
        public override void Write(Stream stream)
        {
            var s = new BinaryStreamWrapper(stream);
            this.CheckVersion(kMaxSupportedVersion);
            s.Write(Version);
            s.Write(VenueTuning);
            s.Write(S1);
            if (Version > 3)
            {
                s.Write(RestaurantInfos.Count);
                foreach (var info in RestaurantInfos)
                {
                    s.Write(info.VenueTuning1);
                    s.Write(info.VenueTuning2);

                    using (var ms = new MemoryStream())
                    {
                        ProtoBuf.Serializer.Serialize(ms, info.RestaurantConfiguration);
                        ms.Position = 0;
                        // The length goes out as a uint and is read back with ReadInt32; both take
                        // four bytes, so payloads shorter than 2^31 bytes read back identically.
                        s.Write((uint)ms.Length);
                        ms.CopyTo(stream);
                    }
                }
            }

            if (Version > 4)
                s.Write(U1);
            if (Version > 5)
                s.Write(HouseholdID);
        }

        public override string ToString()
        {
            return "Venue Info: " + VenueTuningName;
        }
    }

    /// <summary>
    /// Version-checked list of terrain paint layers, each with a per-cell mask of Width × Height
    /// bytes stored as hex. All layer headers come first, then the dimensions, then each layer's
    /// mask in the same order, so masks are tied to layers only by position. From version 4 a
    /// second layer list and a per-layer byte B1 are present.
    /// </summary>
    public class TerrainPaintLayersResource : BasicResource, IVersionResource
    {
        public static uint Type = 0x2D173F89;

        public class Layer
        {
            public IResourceKey TerrainPaint { get; set; } = new ResourceKey();

            public uint U1 { get; set; }
            public byte B1 { get; set; }
            /// <summary>
            /// Hex text of Width × Height bytes, so its length is twice that; ToString reports half
            /// the text length, which is the mask's byte count.
            /// </summary>
            public string MaskInfo { get; set; }

            public override string ToString()
            {
                return
                    $"{BRADATO.Query.Find<TerrainPaintResource>(TerrainPaint)?.DisplayName} {U1:X8} {B1:X2} [{MaskInfo.Length / 2}]";
            }
        }

        private List<Layer> layers1 = new List<Layer>();
        private List<Layer> layers2 = new List<Layer>();

        private int width;
        private int height;
        private uint version;

        public TerrainPaintLayersResource(IResourceKey key) : base(key)
        {
        }

        public TerrainPaintLayersResource() : this(new ResourceKey(Type))
        {
        }

        const uint kMaxSupportedVersion = 4;

        public List<Layer> Layers1
        {
            get { return layers1; }
            set
            {
                if (Equals(layers1, value)) return;
                layers1 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Layers1));
            }
        }

        public List<Layer> Layers2
        {
            get { return layers2; }
            set
            {
                if (Equals(layers2, value)) return;
                layers2 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Layers2));
            }
        }

        public int Width
        {
            get { return width; }
            set
            {
                if (width == value) return;
                width = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Width));
            }
        }

        public int Height
        {
            get { return height; }
            set
            {
                if (height == value) return;
                height = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Height));
            }
        }

        public uint Version
        {
            get { return version; }
            set
            {
                if (version == value) return;
                version = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Version));
            }
        }

        public override void Read(Stream stream)
        {
            var s = new BinaryStreamWrapper(stream);
            Version = s.ReadUInt32();
            this.CheckVersion(kMaxSupportedVersion);
            for (var i = s.ReadInt32(); i > 0; --i)
            {
                var layer = new Layer();
                s.ReadTGI(layer.TerrainPaint);
                layer.U1 = s.ReadUInt32();
                Layers1.Add(layer);
            }

            if (Version >= 4)
            {
                for (var i = s.ReadInt32(); i > 0; --i)
                {
                    var layer = new Layer();
                    s.ReadTGI(layer.TerrainPaint);
                    layer.U1 = s.ReadUInt32();
                    Layers2.Add(layer);
                }
            }
            else
            {
                // Before version 4 this Int32 slot is read and discarded and Layers2 is emptied,
                // so older records only ever have Layers1.
                s.ReadInt32();
                Layers2.Clear();
            }

            Width = s.ReadInt32();
            Height = s.ReadInt32();
            foreach (var layer in Layers1)
            {
                if (Version >= 4)
                    layer.B1 = s.ReadByte();
                // Each mask is Width × Height bytes: a 64 × 64 map reads 4096 bytes per layer, so
                // three layers take 12288 bytes, plus one B1 byte each from version 4.
                layer.MaskInfo = s.ReadHex(Width * Height);
            }

            foreach (var layer in Layers2)
            {
                if (Version >= 4)
                    layer.B1 = s.ReadByte();
                layer.MaskInfo = s.ReadHex(Width * Height);
            }
        }

        /// <summary>
        /// Unlike Read, Write makes no CheckVersion call. Below version 4 it fills the slot that
        /// Read discards with Layers1.Count.
        /// </summary>
        public override void Write(Stream stream)
        {
            var s = new BinaryStreamWrapper(stream);
            s.Write(Version);
            s.Write(Layers1.Count);
            foreach (var layer in Layers1)
            {
                s.WriteTGI(layer.TerrainPaint);
                s.Write(layer.U1);
            }

            if (Version >= 4)
            {
                s.Write(Layers2.Count);
                foreach (var layer in Layers2)
                {
                    s.WriteTGI(layer.TerrainPaint);
                    s.Write(layer.U1);
                }
            }
            else
            {
                s.Write(Layers1.Count);
            }

            s.Write(Width);
            s.Write(Height);
            foreach (var layer in Layers1)
            {
                if (Version >= 4)
                    s.Write(layer.B1);
                s.WriteHex(layer.MaskInfo);
            }

            foreach (var layer in Layers2)
            {
                if (Version >= 4)
                    s.Write(layer.B1);
                s.WriteHex(layer.MaskInfo);
            }
        }
    }

    /// <summary>
    /// Stores a version, a 32-bit value and a 16-bit-counted list of blocks, each a 16-bit id
    /// followed by a WallInfo that reads and writes itself. No version check is made, and the
    /// layout does not vary.
    /// </summary>
    public class WallBlocksResource : PackedResource, IVersionResource
    {
        public static uint Type = 0x908C01C8;

        public class WallBlockItem
        {
            public ushort BlockID { get; set; }
            public WallInfo WallInfo { get; set; } = new WallInfo();

            public override string ToString()
            {
                return WallInfo.ToString();
            }
        }

        private uint u1;
        private List<WallBlockItem> items = new List<WallBlockItem>();
        private uint version;

        public WallBlocksResource(IResourceKey key) : base(key)
        {
        }

        public WallBlocksResource() : this(new ResourceKey(Type))
        {
        }

        public uint U1
        {
            get { return u1; }
            set
            {
                if (u1 == value) return;
                u1 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(U1));
            }
        }

        public List<WallBlockItem> Items
        {
            get { return items; }
            set
            {
                if (Equals(items, value)) return;
                items = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Items));
            }
        }

        public uint Version
        {
            get { return version; }
            set
            {
                if (version == value) return;
                version = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Version));
            }
        }

        public override void Read(Stream stream)
        {
            var s = new BinaryStreamWrapper(stream);
            Version = s.ReadUInt32();
            U1 = s.ReadUInt32();
            // The 16-bit count allows at most 65535 blocks; Write casts Items.Count to ushort to
            // match.
            for (var i = s.ReadUInt16(); i > 0; --i)
            {
                var block = new WallBlockItem()
                {
                    BlockID = s.ReadUInt16(),
                };
                // WallInfo reads straight from the stream right after BlockID, continuing at the
                // position the wrapper's last read left.
                block.WallInfo.Read(stream);
                Items.Add(block);
            }
        }

        public override void Write(Stream stream)
        {
            var s = new BinaryStreamWrapper(stream);
            s.Write(Version);
            s.Write(U1);
            s.Write((ushort)Items.Count);
            foreach (var i in Items)
            {
                s.Write(i.BlockID);
                i.WallInfo.Write(stream);
            }
        }
    }


    /// <summary>
    /// Holds a series of cutout records that run to the end of the stream without a count. Each
    /// record is a 32-bit value followed by a tagged TREV block and a tagged TCES block. The
    /// version is checked and passed down to both blocks, though neither block's layout depends on
    /// it.
    /// </summary>
    public class WallCutoutResource : PackedResource, IVersionResource
    {
        public static uint Type = 0x7B36E0D3;

        /// <summary>
        /// Tagged sub-block contract: Read and Write receive the resource version, and Tag gives
        /// the four-character marker that opens the block on the wire.
        /// </summary>
        public abstract class Block
        {
            public abstract string Tag { get; }

            public abstract void Read(System.IO.Stream stream, uint version);

            public abstract void Write(System.IO.Stream stream, uint version);
        }

        public class TREV : Block
        {
            public override string Tag => "TREV";

            /// <summary>
            /// Seven single bytes per entry, read and written in declaration order.
            /// </summary>
            public class Item
            {
                public byte U1 { get; set; }

                public byte X1 { get; set; }

                public byte X2 { get; set; }

                public byte U2 { get; set; }
                public byte Y1 { get; set; }

                public byte Y2 { get; set; }

                public byte U3 { get; set; }

                public override string ToString()
                {
                    return $"{U1}({X1},{X2}){U2}({Y1},{Y2}){U3}";
                }
            }

            public List<Item> Items { get; set; } = new List<Item>();

            public override string ToString()
            {
                return $"TREV[{Items.Count}]";
            }

            public override void Read(Stream stream, uint version)
            {
                var s = new BinaryStreamWrapper(stream);
                // The block must start with the four characters of its tag; anything else throws
                // InvalidDataException, which also ends the enclosing record loop.
                if (s.ReadChars(4) != Tag) throw new InvalidDataException();
                for (var i = s.ReadInt32(); i > 0; --i)
                {
                    Items.Add(new Item
                    {
                        U1 = s.ReadByte(),
                        X1 = s.ReadByte(),
                        X2 = s.ReadByte(),
                        U2 = s.ReadByte(),
                        Y1 = s.ReadByte(),
                        Y2 = s.ReadByte(),
                        U3 = s.ReadByte(),
                    });
                }
            }

            public override void Write(Stream stream, uint version)
            {
                var s = new BinaryStreamWrapper(stream);
                s.WriteChars(Tag);
                s.Write(Items.Count);
                foreach (var i in Items)
                {
                    s.Write(i.U1);
                    s.Write(i.X1);
                    s.Write(i.X2);
                    s.Write(i.U2);
                    s.Write(i.Y1);
                    s.Write(i.Y2);
                    s.Write(i.U3);
                }
            }
        }

        public class TCES : Block
        {
            public override string Tag => "TCES";

            public List<Item> Items { get; set; } = new List<Item>();

            public class Item
            {
                /// <summary>
                /// Defaults to twelve zero bytes as 24 hex characters, matching ReadHex(12), so
                /// entries added in code write the expected 12 bytes.
                /// </summary>
                public string Data { get; set; } = string.Join(
                    "", Enumerable.Range(0, 12).Select(x => "00")
                );

                public override string ToString()
                {
                    return Data;
                }
            }

            public override string ToString()
            {
                return $"TCES[{Items.Count}]";
            }

            public override void Read(Stream stream, uint version)
            {
                var s = new BinaryStreamWrapper(stream);
                if (s.ReadChars(4) != Tag) throw new InvalidDataException();
                for (var i = s.ReadInt32(); i > 0; --i)
                {
                    Items.Add(new Item
                    {
                        Data = s.ReadHex(12),
                    });
                }
            }

            public override void Write(Stream stream, uint version)
            {
                var s = new BinaryStreamWrapper(stream);
                s.WriteChars(Tag);
                s.Write(Items.Count);
                foreach (var i in Items)
                {
                    s.WriteHex(i.Data);
                }
            }
        }

        /// <summary>
        /// One record: U1, then TREV, then TCES. With two TREV entries and one TCES entry it takes
        /// 4 + (4 + 4 + 14) + (4 + 4 + 12) = 46 bytes.
        /// </summary>
        public class Item
        {
            public uint U1 { get; set; }

            public TREV TREV { get; set; } = new TREV();
            public TCES TCES { get; set; } = new TCES();

            public override string ToString()
            {
                return $"{U1} {TREV}, {TCES}";
            }
        }

        public WallCutoutResource() : base(new ResourceKey(Type))
        {
        }

        public WallCutoutResource(IResourceKey key) : base(key)
        {
        }

        private List<Item> items = new List<Item>();

        public List<Item> Items
        {
            get { return items; }
            set
            {
                if (Equals(items, value)) return;
                items = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Items));
            }
        }

        private uint version;

        const uint kMaxSupportedVersion = 9;

        public uint Version
        {
            get { return version; }
            set
            {
                if (version == value) return;
                version = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Version));
            }
        }

        public override void Read(Stream stream)
        {
            var s = new BinaryStreamWrapper(stream);
            Version = s.ReadUInt32();
            this.CheckVersion(kMaxSupportedVersion);
            // Records are read until the stream position reaches its length, so the number of
            // records comes from the data itself.
            while (stream.Position < stream.Length)
            {
                var blk = new Item();
                blk.U1 = s.ReadUInt32();
                blk.TREV.Read(stream, Version);
                blk.TCES.Read(stream, Version);
                Items.Add(blk);
            }
        }

        /// <summary>
        /// Writes no record count, since Read infers it from the end of the stream; the version
        /// goes first and the records follow back to back.
        /// </summary>
        public override void Write(Stream stream)
        {
            this.CheckVersion(kMaxSupportedVersion);
            var s = new BinaryStreamWrapper(stream);
            s.Write(Version);
            foreach (var blk in Items)
            {
                s.Write(blk.U1);
                blk.TREV.Write(stream, Version);
                blk.TCES.Write(stream, Version);
            }
        }
    }

    /// <summary>
    /// A byte-counted list of bytes, a 32-bit value, a byte-counted list of 64-bit values, then any
    /// remaining bytes kept as hex in UB. No version is stored.
    /// </summary>
    public class X93F3D6EF : PackedResource
    {
        public static uint Type = 0x93F3D6EF;

        public X93F3D6EF(IResourceKey key) : base(key)
        {
        }

        public X93F3D6EF() : this(new ResourceKey(Type))
        {
        }

        private List<byte> items = new List<byte>();

        public List<byte> Items
        {
            get { return items; }
            set
            {
                if (Equals(items, value)) return;
                items = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Items));
            }
        }

        private uint u1;

        public uint U1
        {
            get { return u1; }
            set
            {
                if (u1 == value) return;
                u1 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(U1));
            }
        }

        private List<ulong> items2 = new List<ulong>();

        public List<ulong> Items2
        {
            get { return items2; }
            set
            {
                if (Equals(items2, value)) return;
                items2 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Items2));
            }
        }

        private string ub = "";

        public string UB
        {
            get { return ub; }
            set
            {
                if (string.Equals(ub, value)) return;
                ub = value;
                IsChanged = true;
                OnPropertyChanged(nameof(UB));
            }
        }

        public override void Read(Stream stream)
        {
            var s = new BinaryStreamWrapper(stream);
            int i;
            byte count;
            for (i = s.ReadByte(); i > 0; --i)
                Items.Add(s.ReadByte());
            U1 = s.ReadUInt32();
            // Both counts are single bytes, so each list holds at most 255 entries; Write casts
            // the counts to byte to match.
            for (count = s.ReadByte(); count > 0; --count)
                Items2.Add(s.ReadUInt64());
            // Everything after the second list, possibly nothing, is kept verbatim as hex and
            // written back by WriteHex at the end.
            UB = s.ReadHex((int)(stream.Length - stream.Position));
        }

        public override void Write(Stream stream)
        {
            var s = new BinaryStreamWrapper(stream);
            s.Write((byte)Items.Count);
            foreach (var i in Items)
                s.Write(i);
            s.Write(U1);
            s.Write((byte)Items2.Count);
            foreach (var i in Items2)
                s.Write(i);
            s.WriteHex(UB);
        }
    }

    /// <summary>
    /// Version-checked list of 13-byte entries (three 32-bit values and a byte) that serialize
    /// themselves; versions up to 2 share one layout.
    /// </summary>
    public class X881171F6 : PackedResource, IVersionResource
    {
        public static uint Type = 0x881171F6;

        /// <summary>
        /// Its setters raise property changes but do not touch the resource's IsChanged.
        /// </summary>
        public class Item : Serializable
        {
            private uint u1;
            private uint u2;
            private uint u3;
            private byte b1;

            public uint U1
            {
                get { return u1; }
                set
                {
                    if (u1 == value) return;
                    u1 = value;
                    OnPropertyChanged(nameof(U1));
                }
            }

            public uint U2
            {
                get { return u2; }
                set
                {
                    if (u2 == value) return;
                    u2 = value;
                    OnPropertyChanged(nameof(U2));
                }
            }


            public uint U3
            {
                get { return u3; }
                set
                {
                    if (u3 == value) return;
                    u3 = value;
                    OnPropertyChanged(nameof(U3));
                }
            }


            public byte B1
            {
                get { return b1; }
                set
                {
                    if (b1 == value) return;
                    b1 = value;
                    OnPropertyChanged(nameof(B1));
                }
            }

            public override string ToString()
            {
                return $"{U1:X8}-{U2:X8}-{U3:X8}-{B1:X2}";
            }

            public override void Read(Stream stream)
            {
                var s = new BinaryStreamWrapper(stream);
                U1 = s.ReadUInt32();
                U2 = s.ReadUInt32();
                U3 = s.ReadUInt32();
                B1 = s.ReadByte();
            }

            public override void Write(Stream stream)
            {
                var s = new BinaryStreamWrapper(stream);
                s.Write(U1);
                s.Write(U2);
                s.Write(U3);
                s.Write(B1);
            }
        }

        public X881171F6(IResourceKey key) : base(key)
        {
        }

        public X881171F6() : this(new ResourceKey(Type))
        {
        }

        private List<Item> items = new List<Item>();

        public List<Item> Items
        {
            get { return items; }
            set
            {
                if (Equals(items, value)) return;
                items = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Items));
            }
        }

        private uint version;

        public uint Version
        {
            get { return version; }
            set
            {
                if (version == value) return;
                version = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Version));
            }
        }

        private const uint kMaxSupportedVersion = 2;

        public override void Read(Stream stream)
        {
            var s = new BinaryStreamWrapper(stream);
            Version = s.ReadUInt32();
            this.CheckVersion(kMaxSupportedVersion);
            for (var i = s.ReadInt32(); i > 0; --i)
            {
                var item = new Item();
                item.Read(stream);
                Items.Add(item);
            }
        }

        public override void Write(Stream stream)
        {
            var s = new BinaryStreamWrapper(stream);
            this.CheckVersion(kMaxSupportedVersion);
            s.Write(Version);
            s.Write(Items.Count);
            foreach (var item in Items)
            {
                item.Write(stream);
            }
        }
    }

    /// <summary>
    /// Version-checked record of three one-byte dimensions, present only from version 3. A version
    /// 1 or 2 record is just the four-byte version, and the dimensions stay 0.
    /// </summary>
    public class LotSize : PackedResource, IVersionResource
    {
        public static uint Type = 0x44E749F6;

        public LotSize(IResourceKey key) : base(key)
        {
        }

        public LotSize() : this(new ResourceKey(Type))
        {
        }

        private byte width;

        public byte Width
        {
            get { return width; }
            set
            {
                if (width == value) return;
                width = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Width));
            }
        }

        private byte height;

        public byte Height
        {
            get { return height; }
            set
            {
                if (height == value) return;
                height = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Height));
            }
        }

        private byte depth;

        public byte Depth
        {
            get { return depth; }
            set
            {
                if (depth == value) return;
                depth = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Depth));
            }
        }

        private uint version;

        public uint Version
        {
            get { return version; }
            set
            {
                if (version == value) return;
                version = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Version));
            }
        }

        /// <summary>
        /// Formats the three dimensions; width 20, height 30 and depth 4 give "Lot Size: 20x30x4".
        /// </summary>
        public override string ToString()
        {
            return $"Lot Size: {Width}x{Height}x{Depth}";
        }

        const uint kMaxSupportedVersion = 13;

        public override void Read(Stream stream)
        {
            var s = new BinaryStreamWrapper(stream);
            Version = s.ReadUInt32();
            this.CheckVersion(kMaxSupportedVersion);
            if (Version > 2)
            {
                Width = s.ReadByte();
                Height = s.ReadByte();
                Depth = s.ReadByte();
            }
        }

        public override void Write(Stream stream)
        {
            var s = new BinaryStreamWrapper(stream);
            this.CheckVersion(kMaxSupportedVersion);
            s.Write(Version);
            if (Version > 2)
            {
                s.Write(Width);
                s.Write(Height);
                s.Write(Depth);
            }
        }
    }

    /// <summary>
    /// An Int32-counted list of resource keys in TGI order, with no version; a zero or negative
    /// count reads as empty.
    /// </summary>
    public class ResourceManifest : PackedResource
    {
        public static uint Type = 0x0918E671;

        public ResourceManifest(IResourceKey key) : base(key)
        {
        }

        public ResourceManifest() : this(new ResourceKey(Type))
        {
        }

        private List<ResourceKey> keys = new List<ResourceKey>();

        public List<ResourceKey> Keys
        {
            get { return keys; }
            set
            {
                if (Equals(keys, value)) return;
                keys = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Keys));
            }
        }

        public override void Read(Stream stream)
        {
            var s = new BinaryStreamWrapper(stream);
            for (var i = s.ReadInt32(); i > 0; --i)
            {
                var key = new ResourceKey();
                s.ReadTGI(key);
                Keys.Add(key);
            }
        }

        public override void Write(Stream stream)
        {
            var s = new BinaryStreamWrapper(stream);
            s.Write(Keys.Count);
            foreach (var key in Keys)
            {
                s.WriteTGI(key);
            }
        }

        public override string ToString()
        {
            // Shows only the key count, for example "Resources[3]" for three keys.
            return $"Resources[{Keys.Count}]";
        }
    }

    /// <summary>
    /// Registers one more type id for raw byte data. It has no Read or Write of its own, so its
    /// bytes are handled by the UnknownResource base and described through
    /// ArchitectureByteDataResource.
    /// </summary>
    public class XC59B5293 : ArchitectureByteDataResource
    {
        public static uint Type = 0xC59B5293;

        public XC59B5293(IResourceKey k) : base(k)
        {
        }

        /// <summary>
        /// The parameterless constructor builds a key holding only this class's Type, the same
        /// pattern every resource here uses for instances created in code.
        /// </summary>
        public XC59B5293() : this(new ResourceKey(Type))
        {
        }
    }

    /// <summary>
    /// Same raw-byte handling as the class above, under its own type id; only the Type value and
    /// the constructors differ.
    /// </summary>
    public class X659EFBF4 : ArchitectureByteDataResource
    {
        public static uint Type = 0x659EFBF4;

        public X659EFBF4(IResourceKey k) : base(k)
        {
        }

        public X659EFBF4() : this(new ResourceKey(Type))
        {
        }
    }

    /// <summary>
    /// Another raw-byte type: Size and ToString come from ArchitectureByteDataResource, and the
    /// payload is kept as the inherited Data.
    /// </summary>
    public class XE6405EFA : ArchitectureByteDataResource
    {
        public static uint Type = 0xE6405EFA;

        public XE6405EFA(IResourceKey k) : base(k)
        {
        }

        public XE6405EFA() : this(new ResourceKey(Type))
        {
        }
    }

    /// <summary>
    /// Raw-byte resource registered under its own id; its display string shows the payload length
    /// and this type in hex.
    /// </summary>
    public class XD2AF154F : ArchitectureByteDataResource
    {
        public static uint Type = 0xD2AF154F;

        public XD2AF154F(IResourceKey k) : base(k)
        {
        }

        public XD2AF154F() : this(new ResourceKey(Type))
        {
        }
    }

    /// <summary>
    /// Like the other byte-data classes, it relies on the factory finding its public static Type
    /// field to become reachable by id.
    /// </summary>
    public class X90A9C827 : ArchitectureByteDataResource
    {
        public static uint Type = 0x90A9C827;

        public X90A9C827(IResourceKey k) : base(k)
        {
        }

        public X90A9C827() : this(new ResourceKey(Type))
        {
        }
    }

    /// <summary>
    /// Raw-byte resource; nothing here parses the payload, so its bytes round-trip through the base
    /// class unchanged in structure.
    /// </summary>
    public class XAB53B0C5 : ArchitectureByteDataResource
    {
        public static uint Type = 0xAB53B0C5;

        public XAB53B0C5(IResourceKey k) : base(k)
        {
        }

        public XAB53B0C5() : this(new ResourceKey(Type))
        {
        }
    }

    /// <summary>
    /// Byte-data class whose only distinguishing member is its Type id.
    /// </summary>
    public class XA276970B : ArchitectureByteDataResource
    {
        public static uint Type = 0xA276970B;

        public XA276970B(IResourceKey k) : base(k)
        {
        }

        public XA276970B() : this(new ResourceKey(Type))
        {
        }
    }

    /// <summary>
    /// Raw-byte resource under its own id, handled entirely by its bases.
    /// </summary>
    public class X65859EB2 : ArchitectureByteDataResource
    {
        public static uint Type = 0x65859EB2;

        public X65859EB2(IResourceKey k) : base(k)
        {
        }

        public X65859EB2() : this(new ResourceKey(Type))
        {
        }
    }

    /// <summary>
    /// Byte-data class; the factory builds it through the (IResourceKey) constructor below.
    /// </summary>
    public class X42F8F4BA : ArchitectureByteDataResource
    {
        public static uint Type = 0x42F8F4BA;

        public X42F8F4BA(IResourceKey k) : base(k)
        {
        }

        public X42F8F4BA() : this(new ResourceKey(Type))
        {
        }
    }

    /// <summary>
    /// Raw-byte resource whose Size reports the length of the inherited Data array.
    /// </summary>
    public class X3E0A3111 : ArchitectureByteDataResource
    {
        public static uint Type = 0x3E0A3111;

        public X3E0A3111(IResourceKey k) : base(k)
        {
        }

        public X3E0A3111() : this(new ResourceKey(Type))
        {
        }
    }

    /// <summary>
    /// Byte-data class registered through its static Type field, with no fields of its own.
    /// </summary>
    public class X251D6FDC : ArchitectureByteDataResource
    {
        public static uint Type = 0x251D6FDC;

        public X251D6FDC(IResourceKey k) : base(k)
        {
        }

        public X251D6FDC() : this(new ResourceKey(Type))
        {
        }
    }

    /// <summary>
    /// Last of the raw-byte types; like the others, it adds only a type id and the two
    /// constructors.
    /// </summary>
    public class X1DE7B2AC : ArchitectureByteDataResource
    {
        public static uint Type = 0x1DE7B2AC;

        public X1DE7B2AC(IResourceKey k) : base(k)
        {
        }

        public X1DE7B2AC() : this(new ResourceKey(Type))
        {
        }
    }
}
