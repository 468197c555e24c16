/*
 * Reads and writes a binary resource made of a fixed header (version, age/gender flags, species,
 * optional occult bits, four unnamed integers and an atlas key) followed by a byte-counted list of
 * fixed-size items. Read and Write walk the fields in the same order through BinaryStreamWrapper,
 * so a change to one must be mirrored in the other. The occult value exists in the stream only
 * when Version is above 14. The resource's setters skip equal values and otherwise set IsChanged
 * and raise a property notification, while Item setters only raise the notification.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
using System.Collections.Generic;
using System.IO;

namespace SolneNia.Data.IO.CAS
{
    public class SimHotspotControlResource : PackedResource, IVersionResource, IDisplayName
    {
        /// <summary>
        /// The parameterless constructor builds its key from this value.
        /// </summary>
        public static uint Type = 2333671278u;
        private AgeGenderFlags age;
        private List<Item> items;
        /// <summary>
        /// Initialised here rather than in the constructor, so it already exists when Read assigns
        /// its Value.
        /// </summary>
        private OccultBitField occult = new OccultBitField(0);
        private Species species;
        private uint _u2;
        private uint _u3;
        private uint _u4;
        private ulong _hotSpotAtlasKey;
        private uint _u5;
        private uint _version;

        /// <summary>
        /// Assigning through the properties runs their setters, so Items going from null to a new
        /// list and Version going from 0 to 15 each set IsChanged and raise a notification.
        /// </summary>
        public SimHotspotControlResource(IResourceKey key) : base(key)
        {
            Items = new List<Item>();
            AgeGenderFlags = new AgeGenderFlags(0);
            Version = 15;
        }

        public SimHotspotControlResource() : this(new ResourceKey(Type))
        {
        }

        public List<Item> Items
        {
            get => items;
            set
            {
                // The static Equals compares list references, so assigning a different list with
                // equal contents still counts as a change, while mutating the current list in
                // place never reaches this setter.
                if (Equals(items, value)) return;
                items = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public AgeGenderFlags AgeGenderFlags
        {
            get => age;
            set
            {
                if (Equals(age, value)) return;
                age = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public OccultBitField OccultTypes
        {
            get => occult;
            set
            {
                if (Equals(occult, value)) return;
                occult = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public Species Species
        {
            get => species;
            set
            {
                if (species == value) return;
                species = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public uint U2
        {
            get => _u2;
            set
            {
                if (_u2 == value) return;
                _u2 = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public uint U3
        {
            get => _u3;
            set
            {
                if (_u3 == value) return;
                _u3 = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public uint U4
        {
            get => _u4;
            set
            {
                if (_u4 == value) return;
                _u4 = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public ulong CASHotSpotAtlasKey
        {
            get => _hotSpotAtlasKey;
            set
            {
                if (_hotSpotAtlasKey == value) return;
                _hotSpotAtlasKey = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public uint U5
        {
            get => _u5;
            set
            {
                if (_u5 == value) return;
                _u5 = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Falls back to an empty string when the lookup returns null.
        /// </summary>
        public string DisplayName => CASResourceNameLookup.GetName(Key) ?? "";

        public uint Version
        {
            get => _version;
            set
            {
                if (_version == value) return;
                _version = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public override void Read(Stream stream)
        {
            var s4Reader = new BinaryStreamWrapper(stream);
            // Version is stored before the check and before the occult branch so both see the
            // value just read from the stream.
            Version = s4Reader.ReadUInt32();
            this.CheckVersion(15);
            // This mutates the existing flags object's Value rather than calling the
            // AgeGenderFlags setter, so this line raises no notification from the resource.
            AgeGenderFlags.Value = s4Reader.ReadUInt32();
            Species = (Species) s4Reader.ReadUInt32();
            // For a stream with Version 14 or lower nothing is read here, and OccultTypes keeps
            // whatever value it held before Read was called.
            if (Version > 14) OccultTypes.Value = s4Reader.ReadUInt32();
            U2 = s4Reader.ReadUInt32();
            U3 = s4Reader.ReadUInt32();
            U4 = s4Reader.ReadUInt32();
            // With the occult field present the header is 4+4+4+4 bytes, then 3×4 for U2 to U4,
            // then 8 for this key, then 4 for U5 and 1 for the count: 41 bytes in all, or 37
            // without the occult field.
            CASHotSpotAtlasKey = s4Reader.ReadUInt64();
            U5 = s4Reader.ReadUInt32();
            // A single byte, so the list read here holds between 0 and 255 items.
            var count = s4Reader.ReadByte();
            // Cleared in place so that calling Read again replaces the items instead of appending
            // to them.
            Items.Clear();
            for (var i = 0; i < count; i++)
            {
                var item = new Item();
                // The item reads from the underlying stream itself, continuing from the position
                // the header reads left off.
                item.Read(stream);
                Items.Add(item);
            }
        }

        public override void Write(Stream stream)
        {
            var s4Writer = new BinaryStreamWrapper(stream);
            s4Writer.Write(Version);
            s4Writer.Write(AgeGenderFlags.Value);
            s4Writer.Write((uint) Species);
            // Mirrors the read condition; writing occult bits for a version-14 resource would
            // shift every later field for a reader.
            if (Version > 14) s4Writer.Write(OccultTypes.Value);
            s4Writer.Write(U2);
            s4Writer.Write(U3);
            s4Writer.Write(U4);
            s4Writer.Write(CASHotSpotAtlasKey);
            s4Writer.Write(U5);
            // The count is written as one byte to match Read, e.g. three items produce 0x03
            // followed by three item records.
            s4Writer.Write((byte) Items.Count);
            foreach (var item in Items) item.Write(stream);
        }

        /// <summary>
        /// One list entry of fixed layout: two bytes, two 32-bit floats and four 64-bit ids, 2+8+32
        /// = 42 bytes per item.
        /// </summary>
        public class Item : Serializable
        {
            private byte _u1;
            private byte _u2;
            private float _f1;
            private float _f2;
            private ulong _modifierInstanceId1;
            private ulong _modifierInstanceId2;
            private ulong _modifierInstanceId3;
            private ulong _modifierInstanceId4;

            public byte U1
            {
                get => _u1;
                set
                {
                    if (_u1 == value) return;
                    _u1 = value;
                    // Unlike the resource's setters, this does not set IsChanged, so editing an
                    // item does not by itself mark the owning resource as changed.
                    OnPropertyChanged();
                }
            }

            public byte U2
            {
                get => _u2;
                set
                {
                    if (_u2 == value) return;
                    _u2 = value;
                    OnPropertyChanged();
                }
            }

            public float F1
            {
                get => _f1;
                set
                {
                    // Floats are compared with ==, so assigning NaN always counts as a change
                    // because NaN never equals itself.
                    if (_f1 == value) return;
                    _f1 = value;
                    OnPropertyChanged();
                }
            }

            public float F2
            {
                get => _f2;
                set
                {
                    if (_f2 == value) return;
                    _f2 = value;
                    OnPropertyChanged();
                }
            }

            public ulong ModifierInstanceId1
            {
                get => _modifierInstanceId1;
                set
                {
                    if (_modifierInstanceId1 == value) return;
                    _modifierInstanceId1 = value;
                    OnPropertyChanged();
                }
            }

            public ulong ModifierInstanceId2
            {
                get => _modifierInstanceId2;
                set
                {
                    if (_modifierInstanceId2 == value) return;
                    _modifierInstanceId2 = value;
                    OnPropertyChanged();
                }
            }

            public ulong ModifierInstanceId3
            {
                get => _modifierInstanceId3;
                set
                {
                    if (_modifierInstanceId3 == value) return;
                    _modifierInstanceId3 = value;
                    OnPropertyChanged();
                }
            }

            public ulong ModifierInstanceId4
            {
                get => _modifierInstanceId4;
                set
                {
                    if (_modifierInstanceId4 == value) return;
                    _modifierInstanceId4 = value;
                    OnPropertyChanged();
                }
            }

            public override void Read(Stream stream)
            {
                // Each item makes its own wrapper over the shared stream, so items must be read
                // one after another in list order.
                var s4Reader = new BinaryStreamWrapper(stream);
                U1 = s4Reader.ReadByte();
                U2 = s4Reader.ReadByte();
                F1 = s4Reader.ReadFloat();
                F2 = s4Reader.ReadFloat();
                ModifierInstanceId1 = s4Reader.ReadUInt64();
                ModifierInstanceId2 = s4Reader.ReadUInt64();
                ModifierInstanceId3 = s4Reader.ReadUInt64();
                ModifierInstanceId4 = s4Reader.ReadUInt64();
            }

            public override void Write(Stream stream)
            {
                // Field order here must match Read exactly, since the format carries no per-field
                // tags or lengths.
                var s4Writer = new BinaryStreamWrapper(stream);
                s4Writer.Write(U1);
                s4Writer.Write(U2);
                s4Writer.Write(F1);
                s4Writer.Write(F2);
                s4Writer.Write(ModifierInstanceId1);
                s4Writer.Write(ModifierInstanceId2);
                s4Writer.Write(ModifierInstanceId3);
                s4Writer.Write(ModifierInstanceId4);
            }
        }
    }
}
