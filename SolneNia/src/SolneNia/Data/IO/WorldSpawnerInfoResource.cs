/*
 * Holds a list of spawner entries, stored as an Int32 count followed by that many entries. Each
 * Item serializes a fixed sequence of fields and adds one trailing uint only when its object
 * definition id is listed in IDS. Read and Write apply the same test, so both sides agree on each
 * entry's length. Setting an Item property to a new value raises a notification, while replacing
 * the whole Items list also sets IsChanged. An entry's display name is looked up from the default
 * resource name cache by its definition id.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Core.Geometry;
using SolneNia.Data.IO.Util;
using BRADATO;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Numerics;

namespace SolneNia.Data.IO
{
    public class WorldSpawnerInfoResource : PackedResource
    {
        public new static uint Type = 0xE0ED7129;

        /// <summary>
        /// Created empty by the key constructor, and Read appends to it without clearing it.
        /// </summary>
        private List<Item> _items;

        public class Item : Serializable
        {
            private ulong _l1;
            private uint _u1;
            private uint _objectDefinitionId;
            private float _f1;
            private Quaternion _orientation;
            private Vector3 _position;
            private float _scale;
            private uint _u2;

            public ulong L1
            {
                get => _l1;
                set
                {
                    if (_l1 == value)
                        return;
                    _l1 = value;
                    OnPropertyChanged(nameof(L1));
                }
            }

            public uint U1
            {
                get => _u1;
                set
                {
                    if (_u1 == value)
                        return;
                    _u1 = value;
                    OnPropertyChanged(nameof(U1));
                }
            }

            public uint ObjectDefinitionId
            {
                get => _objectDefinitionId;
                set
                {
                    if (_objectDefinitionId == value)
                        return;
                    _objectDefinitionId = value;
                    // SpawnerName is computed from this id, so listeners are told that it changed
                    // too.
                    OnPropertyChanged(nameof(SpawnerName));
                    OnPropertyChanged(nameof(ObjectDefinitionId));
                }
            }

            public float F1
            {
                get => _f1;
                set
                {
                    if (_f1 == value)
                        return;
                    _f1 = value;
                    OnPropertyChanged(nameof(F1));
                }
            }

            public Quaternion Orientation
            {
                get => _orientation;
                set
                {
                    if (_orientation == value)
                        return;
                    _orientation = value;
                    OnPropertyChanged(nameof(Orientation));
                }
            }

            public Vector3 Position
            {
                get => _position;
                set
                {
                    if (_position == value)
                        return;
                    _position = value;
                    OnPropertyChanged(nameof(Position));
                }
            }

            public float Scale
            {
                get => _scale;
                set
                {
                    if (_scale == value)
                        return;
                    _scale = value;
                    OnPropertyChanged(nameof(Scale));
                }
            }

            /// <summary>
            /// Computed on every access by a cache lookup, so nothing here stores the name.
            /// </summary>
            public string SpawnerName => ResourceNameCache.Default.GetObject(ObjectDefinitionId);

            public uint U2
            {
                get => _u2;
                // The setter is private, so only Read assigns it, and Write emits it only for ids
                // listed in IDS.
                private set
                {
                    if (_u2 == value)
                        return;
                    _u2 = value;
                    OnPropertyChanged(nameof(U2));
                }
            }

            public override string ToString()
            {
                return SpawnerName;
            }

            /// <summary>
            /// Order: L1, U1, definition id, F1, orientation, position, scale, then the optional
            /// U2, which must match Write exactly.
            /// </summary>
            public override void Read(Stream stream)
            {
                var reader = new BinaryStreamWrapper(stream);
                L1 = reader.ReadUInt64();
                U1 = reader.ReadUInt32();
                ObjectDefinitionId = reader.ReadUInt32();

                F1 = reader.ReadFloat();
                Orientation = reader.DeserializeQuaternion();
                Position = reader.DeserializeVector3();
                Scale = reader.ReadFloat();
                // For example, id 0x00038896 is in IDS, so one more uint is read. For any other
                // id, U2 keeps its previous value, which is 0 on a fresh Item.
                if (Array.IndexOf(IDS, ObjectDefinitionId) >= 0)
                    U2 = reader.ReadUInt32();
            }

            public override void Write(Stream stream)
            {
                var writer = new BinaryStreamWrapper(stream);
                writer.Write(L1);
                writer.Write(U1);
                writer.Write(ObjectDefinitionId);

                writer.Write(F1);
                writer.SerializeQuaternion(Orientation);
                writer.SerializeVector3(Position);
                writer.Write(Scale);
                // This repeats the test in Read. If the two differ, the entry length changes and
                // every later entry is read out of step.
                if (Array.IndexOf(IDS, ObjectDefinitionId) >= 0)
                    writer.Write(U2);
            }

            /// <summary>
            /// Definition ids whose entries carry the trailing U2 field. Only one id is listed.
            /// </summary>
            private static readonly uint[] IDS = new uint[] { 0x00038896 };
        }

        public WorldSpawnerInfoResource(IResourceKey key)
            : base(key)
        {
            // Starting with an empty list lets Read call Items.Add without a null check.
            Items = new List<Item>();
        }

        public WorldSpawnerInfoResource()
            : this(new ResourceKey(Type))
        {
        }

        public List<Item> Items
        {
            get => _items;
            set
            {
                if (Equals(_items, value))
                    return;
                _items = value;
                // Only replacing the whole list marks the resource changed. Adding, removing or
                // editing items in place does not set IsChanged here.
                IsChanged = true;
                OnPropertyChanged(nameof(Items));
            }
        }

        public override void Read(Stream stream)
        {
            var reader = new BinaryStreamWrapper(stream);
            // A count of zero or less reads no entries. Entries already in Items are kept, so
            // reading twice into one instance accumulates both sets.
            var count = reader.ReadInt32();
            for (var i = 0; i < count; i++)
            {
                var item = new Item();
                item.Read(stream);
                Items.Add(item);
            }
        }

        public override void Write(Stream stream)
        {
            var writer = new BinaryStreamWrapper(stream);
            // Items.Count is an int, so the count is written in the same form that ReadInt32
            // expects in Read.
            writer.Write(Items.Count);
            foreach (var item in Items)
                item.Write(stream);
        }
    }
}
