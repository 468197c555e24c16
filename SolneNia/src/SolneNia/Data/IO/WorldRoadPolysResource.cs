/*
 * Reads and writes a binary record with this layout: the 4-byte ASCII tag "WRPR", a uint version,
 * a bounding box, and an Int32-counted list of Items, where each Item is an Int32-counted list of
 * Vector3. Only when the version is above 1 does a further section follow: two uint counts, then
 * that many Vector2 values and Item2 records. Read clears every list before filling it, so one
 * instance can be loaded again. Write emits the same order and uses the current Version to decide
 * whether the trailing section is written. The constructor sets Version to 1, so a new resource
 * writes no trailing section unless Version is raised.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Core.Geometry;
using SolneNia.Data.IO.Package;
using SolneNia.Data.IO.Util;
using System;
using System.Collections.Generic;
using System.IO;
using System.Numerics;
using System.Text;

namespace SolneNia.Data.IO
{
    public class WorldRoadPolysResource : PackedResource, IVersionResource
    {
        public static uint Type = 0x6F40796A;

        /// <summary>
        /// One entry of the Items list: a 32-bit count followed by that many Vector3 values. Its
        /// setter raises notifications but does not touch the owning resource's IsChanged.
        /// </summary>
        public class Item : Core.Serializable
        {
            List<Vector3> vectors;

            public Item()
            {
                Vectors = new List<Vector3>();
            }

            public List<Vector3> Vectors
            {
                get => vectors;
                set
                {
                    if (Equals(vectors, value))
                        return;

                    vectors = value;
                    OnPropertyChanged(nameof(Vectors));
                }
            }
            public override void Read(Stream stream)
            {
                var br = new BinaryStreamWrapper(stream);

                // The list is cleared first so that reading into a reused Item replaces its points
                // instead of appending to them.
                Vectors.Clear();

                // The count is signed; zero or a negative value leaves the list empty because the
                // loop body never runs.
                var n = br.ReadInt32();
                for (int i = 0; i < n; i++)
                {
                    Vector3 item = br.DeserializeVector3();
                    Vectors.Add(item);
                }
            }

            public override void Write(Stream stream)
            {
                var wr = new BinaryStreamWrapper(stream);

                // Vectors.Count is an int, which matches the Int32 that Read expects.
                wr.Write(Vectors.Count);
                foreach (var v in Vectors)
                    wr.SerializeVector3(v);
            }
        }
        /// <summary>
        /// A fixed record of seven 32-bit fields: four floats followed by three uints, in the order
        /// F1 to F4 and then U1 to U3.
        /// </summary>
        public class Item2 : Core.Serializable
        {
            float f1, f2, f3, f4;
            uint u1, u2, u3;

            public float F1
            {
                get => f1;
                set
                {
                    if (f1 == value)
                        return;

                    f1 = value;
                    OnPropertyChanged(nameof(F1));
                }
            }
            public float F2
            {
                get => f2;
                set
                {
                    if (f2 == value)
                        return;

                    f2 = value;
                    OnPropertyChanged(nameof(F2));
                }
            }
            public float F3
            {
                get => f3;
                set
                {
                    if (f3 == value)
                        return;

                    f3 = value;
                    OnPropertyChanged(nameof(F3));
                }
            }
            public float F4
            {
                get => f4;
                set
                {
                    if (f4 == value)
                        return;

                    f4 = value;
                    OnPropertyChanged(nameof(F4));
                }
            }
            public uint U1
            {
                get => u1;
                set
                {
                    if (u1 == value)
                        return;

                    u1 = value;
                    OnPropertyChanged(nameof(U1));
                }
            }
            public uint U2
            {
                get => u2;
                set
                {
                    if (u2 == value)
                        return;

                    u2 = value;
                    OnPropertyChanged(nameof(U2));
                }
            }
            public uint U3
            {
                get => u3;
                set
                {
                    if (u3 == value)
                        return;

                    u3 = value;
                    OnPropertyChanged(nameof(U3));
                }
            }

            /// <summary>
            /// The field order here has to match Write exactly, because the record has no count or
            /// tag that would allow recovering from a mismatch.
            /// </summary>
            public override void Read(Stream stream)
            {
                var br = new BinaryStreamWrapper(stream);

                F1 = br.ReadFloat();
                F2 = br.ReadFloat();
                F3 = br.ReadFloat();
                F4 = br.ReadFloat();

                U1 = br.ReadUInt32();
                U2 = br.ReadUInt32();
                U3 = br.ReadUInt32();
            }

            public override void Write(Stream stream)
            {
                var wr = new BinaryStreamWrapper(stream);

                wr.Write(F1);
                wr.Write(F2);
                wr.Write(F3);
                wr.Write(F4);

                wr.Write(U1);
                wr.Write(U2);
                wr.Write(U3);
            }
        }

        /// <summary>
        /// The four ASCII characters that must open every stream this resource reads.
        /// </summary>
        public const string Tag = "WRPR";

        private BoundingBox bounds;
        private List<Item> items;
        private List<Vector2> list2;
        private List<Item2> list3;
        private uint version;

        public WorldRoadPolysResource(IResourceKey key)
            : base(key)
        {
            // Read calls Bounds.Read on this object rather than creating a new one, so it must
            // exist before loading.
            Bounds = new BoundingBox();
            Items = new List<Item>();
            List2 = new List<Vector2>();
            List3 = new List<Item2>();
            // With Version 1, Write leaves out List2 and List3 completely, even when they hold
            // elements.
            Version = 1;
        }

        public WorldRoadPolysResource()
            : this(new ResourceKey(Type))
        {

        }

        public BoundingBox Bounds
        {
            get => bounds;
            set
            {
                if (Equals(bounds, value))
                    return;

                bounds = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Bounds));
            }
        }

        public List<Item> Items
        {
            get => items;
            set
            {
                if (Equals(items, value))
                    return;

                items = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Items));
            }
        }

        public List<Vector2> List2
        {
            get => list2;
            set
            {
                if (Equals(list2, value))
                    return;

                list2 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(List2));
            }
        }

        public List<Item2> List3
        {
            get => list3;
            set
            {
                if (Equals(list3, value))
                    return;

                list3 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(List3));
            }
        }
        public uint Version
        {
            get => version;
            set
            {
                if (version == value)
                    return;

                version = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Version));
            }
        }
        public override void Read(Stream stream)
        {
            var br = new BinaryStreamWrapper(stream);

            // A wrong tag throws before the version or any list has been touched.
            var tag = Encoding.ASCII.GetString(br.ReadBytes(4));
            if (tag != Tag)
                throw new Exception("Bad tag value. expected WRPR");

            // Only the check Version > 1 below depends on this value, so any version above 1 reads
            // the extended section.
            Version = br.ReadUInt32();

            // Bounds reads its own layout from the stream at the current position, which is
            // straight after the tag and version.
            Bounds.Read(stream);

            Items.Clear();

            var n = br.ReadInt32();
            for(int i = 0; i < n; i++)
            {
                var item = new Item();
                item.Read(stream);

                Items.Add(item);
            }

            // Both lists are cleared even for version 1 streams, so data from an earlier, newer
            // load does not stay behind.
            List2.Clear();
            List3.Clear();

            if (Version > 1)
            {
                // Both counts come before any element, so the layout is n2, n3, then n2 Vector2
                // values, then n3 Item2 records. For example, n2 = 2 and n3 = 1 gives two vectors
                // followed by one seven-field record.
                var n2 = br.ReadUInt32();
                var n3 = br.ReadUInt32();

                for(int i = 0; i < n2; i++)
                {
                    Vector2 item = br.DeserializeVector2();
                    List2.Add(item);
                }

                for (int i = 0; i < n3; i++)
                {
                    var item = new Item2();
                    item.Read(stream);

                    List3.Add(item);
                }
            }
        }

        public override void Write(Stream stream)
        {
            var wr = new BinaryStreamWrapper(stream);

            // The tag is written as its four ASCII bytes so that Read's tag check accepts the
            // output.
            wr.Write(Encoding.ASCII.GetBytes(Tag));
            wr.Write(Version);

            // Bounds writes itself directly to the stream, in the same position Read expects it.
            Bounds.Write(stream);

            wr.Write(Items.Count);
            foreach (var item in Items)
                item.Write(stream);

            // The same Version test as in Read. If Version is 1 or lower, List2 and List3 are
            // silently left out of the output.
            if (Version > 1)
            {
                // Both counts are written before the elements, mirroring Read. Read treats them as
                // unsigned, but List.Count is never negative.
                wr.Write(List2.Count);
                wr.Write(List3.Count);

                foreach (var item in List2)
                    wr.SerializeVector2(item);

                foreach (var item in List3)
                    item.Write(stream);
            }
        }
    }
}
