/*
 * Reads and writes a versioned binary record for a buy/build resource. The record holds the
 * version, the shared Common block, an aural properties block, a run of unnamed numeric fields,
 * the I1 ID and seven X values. Two groups of extra fields are present only when the version is 26
 * or later. Read and Write walk the fields in the same order with the same version tests, so a
 * record read at a given version is written back in the same layout. Each property setter ignores
 * an unchanged value; otherwise it flags the resource as changed and raises a change notification.
 * DisplayName derives a label from the first tag, or from a related object definition.
 */
using SolneNia.Core;
using SolneNia.Data.IO;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows;
using static SolneNia.Core.S4Const;
using ResourceKey = SolneNia.Data.IO.Core.ResourceKey;

namespace SolneNia.Data.IO.BuyBuild
{
    /// <summary>
    /// Defines an object that sell something, like apple tree, fisher pier, hunger area, etc.
    /// </summary>
    [DebuggerDisplay("Name = {" + nameof(DisplayName) + "}, ResourceType = {" + nameof(SpawnerResource.Type) +
                     "}, Key = {" + nameof(Key) + "}")]
    public class SpawnerResource : BuyBuildSwatchResource,
        IBuyBuildCatalogDefinitonResource
    {
        /// <summary>
        /// Resource type id used to build the default key in the parameterless constructor and
        /// shown in DebuggerDisplay.
        /// </summary>
        public static uint Type = 1220708729;

        public SpawnerResource() : this(new ResourceKey(Type))
        {
        }

        /// <summary>
        /// AuralProperties must exist before Read runs, because Read calls AuralProperties.Read on
        /// this instance rather than assigning a new one.
        /// </summary>
        public SpawnerResource(IResourceKey key) : base(key)
        {
            AuralProperties = new AuralProperties();
        }

        #region Properties

        public override string DisplayName
        {
            get
            {
                // Takes the first tag's text and removes every "Spawn_" occurrence, so a tag text
                // Spawn_Fish gives Fish. With no tags, FirstOrDefault yields null and the base
                // DisplayName is used instead.
                var name = Common.Tags.Select(x => x.Tag.ToString().Replace("Spawn_", "")).FirstOrDefault() ??
                           base.DisplayName;
                // When NameHash is zero or equals this specific hash, the tag-based name is
                // dropped. The name of the related ObjectDefinitionResource found through
                // BRADATO.Query is used instead, and the result is null if no such resource is
                // found.
                if (Common.NameHash == 0xACCC0AD7 || Common.NameHash == 0)
                    name = BRADATO.Query.FindRelated<ObjectDefinitionResource>(this)?.Name;

                return name;
            }
        }

        AuralProperties _AuralProperties;

        public AuralProperties AuralProperties
        {
            get => _AuralProperties;
            set
            {
                // An equal value returns early, so IsChanged and the notification fire only on a
                // real change. Every property below follows the same pattern, and the numeric ones
                // compare with ==.
                if (Equals(_AuralProperties, value))
                    return;
                _AuralProperties = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        ulong _U1;

        public ulong U1
        {
            get => _U1;
            set
            {
                if (_U1 == value)
                    return;
                _U1 = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        ulong _U2;

        public ulong U2
        {
            get => _U2;
            set
            {
                if (_U2 == value)
                    return;
                _U2 = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        ulong _U3;

        public ulong U3
        {
            get => _U3;
            set
            {
                if (_U3 == value)
                    return;
                _U3 = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        uint _U4;

        public uint U4
        {
            get => _U4;
            set
            {
                if (_U4 == value)
                    return;
                _U4 = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        byte _U5;

        public byte U5
        {
            get => _U5;
            set
            {
                if (_U5 == value)
                    return;
                _U5 = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        ulong _I1;

        /// <summary>
        /// Global ID of ObjectEdit
        /// </summary>
        public ulong I1
        {
            get => _I1;
            set
            {
                if (_I1 == value)
                    return;
                _I1 = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        byte _U6;

        public byte U6
        {
            get => _U6;
            set
            {
                if (_U6 == value)
                    return;
                _U6 = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        byte _U7;

        public byte U7
        {
            get => _U7;
            set
            {
                if (_U7 == value)
                    return;
                _U7 = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        uint _U8;

        public uint U8
        {
            get => _U8;
            set
            {
                if (_U8 == value)
                    return;
                _U8 = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        uint _U9;

        public uint U9
        {
            get => _U9;
            set
            {
                if (_U9 == value)
                    return;
                _U9 = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Position left and right. 0 = center
        /// </summary>
        uint _X1;

        public uint X1
        {
            get => _X1;
            set
            {
                if (_X1 == value)
                    return;
                _X1 = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Position front and back. 0 = center
        /// </summary>
        uint _X2;

        public uint X2
        {
            get => _X2;
            set
            {
                if (_X2 == value)
                    return;
                _X2 = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        uint _X3;

        public uint X3
        {
            get => _X3;
            set
            {
                if (_X3 == value)
                    return;
                _X3 = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Rotation from 0 to 359.
        /// </summary>
        uint _X4;

        public uint X4
        {
            get => _X4;
            set
            {
                if (_X4 == value)
                    return;
                _X4 = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        uint _X5;

        public uint X5
        {
            get => _X5;
            set
            {
                if (_X5 == value)
                    return;
                _X5 = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        uint _X6;

        public uint X6
        {
            get => _X6;
            set
            {
                if (_X6 == value)
                    return;
                _X6 = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        uint _X7;

        public uint X7
        {
            get => _X7;
            set
            {
                if (_X7 == value)
                    return;
                _X7 = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        byte _U10;

        public byte U10
        {
            get => _U10;
            set
            {
                if (_U10 == value)
                    return;
                _U10 = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        byte _U11;

        public byte U11
        {
            get => _U11;
            set
            {
                if (_U11 == value)
                    return;
                _U11 = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        uint _U12;

        public uint U12
        {
            get => _U12;
            set
            {
                if (_U12 == value)
                    return;
                _U12 = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        #endregion

        /// <summary>
        /// The field order here is the on-disk layout and must match Write exactly: version,
        /// Common, aural block, U1 to U3 (8 bytes each), U4 (4 bytes), U5 (1 byte), I1 (8 bytes),
        /// then the X group.
        /// </summary>
        public override void Read(Stream stream)
        {
            var r = new BinaryStreamWrapper(stream);

            Version = r.ReadUInt32();
            this.CheckVersion(26);
            Common.Read(stream);

            AuralProperties.Read(stream);

            U1 = r.ReadUInt64();
            U2 = r.ReadUInt64();
            U3 = r.ReadUInt64();
            U4 = r.ReadUInt32();
            U5 = r.ReadByte();

            I1 = r.ReadUInt64();

            // Version 26 and later insert U6 and U7 (1 byte each) and U8 and U9 (4 bytes each)
            // before the X group. For older records these reads are skipped and the properties
            // keep whatever values they already held.
            if (Version >= 26)
            {
                U6 = r.ReadByte();
                U7 = r.ReadByte();
                U8 = r.ReadUInt32();
                U9 = r.ReadUInt32();
            }

            // X1 to X7 are seven consecutive 4-byte values present in every version, 28 bytes in
            // all.
            X1 = r.ReadUInt32();
            X2 = r.ReadUInt32();
            X3 = r.ReadUInt32();
            X4 = r.ReadUInt32();
            X5 = r.ReadUInt32();
            X6 = r.ReadUInt32();
            X7 = r.ReadUInt32();

            // Version 26 and later end with six more bytes: U10, U11 and the 4-byte U12.
            if (Version >= 26)
            {
                U10 = r.ReadByte();
                U11 = r.ReadByte();
                U12 = r.ReadUInt32();
            }
        }

        /// <summary>
        /// Writes the Version currently held, so the version tests below reproduce the layout that
        /// Read accepted. Changing Version before saving adds or drops both optional groups.
        /// </summary>
        public override void Write(Stream stream)
        {
            var w = new BinaryStreamWrapper(stream);

            w.Write(Version);
            Common.Write(stream);

            AuralProperties.Write(stream);

            w.Write(U1);
            w.Write(U2);
            w.Write(U3);
            w.Write(U4);
            w.Write(U5);

            w.Write(I1);

            if (Version >= 26)
            {
                w.Write(U6);
                w.Write(U7);
                w.Write(U8);
                w.Write(U9);
            }

            w.Write(X1);
            w.Write(X2);
            w.Write(X3);
            w.Write(X4);
            w.Write(X5);
            w.Write(X6);
            w.Write(X7);

            if (Version >= 26)
            {
                w.Write(U10);
                w.Write(U11);
                w.Write(U12);
            }
        }
    }
}
