/*
 * Holds an object's catalog definition and converts it to and from a versioned binary layout. Read
 * lets Common and AuralProperties read their own blocks, wraps raw flag words in flag objects,
 * reads a shared slot-decoration byte, the prototype id and a byte-counted color list, then adds
 * the fallback key from version 25 and the proxy key from version 26. Write emits the same
 * sequence under the same version gates. Every setter ignores an unchanged value and otherwise
 * sets IsChanged and raises a notification, and SlottingBehavior and SlotDecoSize are two names
 * for one field.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO.BuyBuild
{
    public class ObjectCatalogResource : BuyBuildSwatchResource, IBuyBuildCatalogDefinitonResource
    {
        /// <summary>
        /// Type id given to the key by the parameterless constructor and, in the other constructor,
        /// to the fallback key.
        /// </summary>
        public static uint Type = 0x319E4F1D;

        /// <summary>
        /// These start non-null because Read fills the keys and AuralProperties in place rather
        /// than replacing them.
        /// </summary>
        private ResourceKey _proxyObjectKey = new ResourceKey();
        private AuralProperties _auralProperties = new AuralProperties();
        private uint _u1;
        private ObjectFunctionFlags _u2 = new ObjectFunctionFlags();
        private uint _u3;
        private PlacementFlagsHigh _placementFlagsHigh = new PlacementFlagsHigh();
        private PlacementFlags _placementFlagsLow = new PlacementFlags();
        private ulong _slotTypeSet;
        /// <summary>
        /// Backing field shared by SlottingBehavior and SlotDecoSize.
        /// </summary>
        private byte _slotDecoSize;
        private byte _stateUsage;
        private uint _fenceHeight;
        private byte _isStackable;
        private byte _canItemDepreciate;
        private ResourceKey _fallbackObject = new ResourceKey();

        public ObjectCatalogResource(IResourceKey key) : base(key)
        {
            // The fallback starts as a key carrying this resource's type id; for data older than
            // version 25, Read leaves it as it is.
            FallbackObject = new ResourceKey(Type);
            ProxyObjectKey = new ResourceKey();
            AuralProperties = new AuralProperties();
        }

        public ObjectCatalogResource() : this(new ResourceKey(Type))
        {
        }

        public ResourceKey ProxyObjectKey
        {
            get => _proxyObjectKey;
            set
            {
                if (Equals(_proxyObjectKey, value)) return;
                _proxyObjectKey = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public AuralProperties AuralProperties
        {
            get => _auralProperties;
            set
            {
                if (Equals(_auralProperties, value)) return;
                _auralProperties = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public uint Unused1
        {
            get => _u1;
            set
            {
                if (_u1 == value) return;
                _u1 = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public ObjectFunctionFlags Unused2
        {
            get => _u2;
            set
            {
                if (Equals(_u2, value)) return;
                _u2 = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public uint Unused3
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

        public PlacementFlagsHigh PlacementFlagsHigh
        {
            get => _placementFlagsHigh;
            set
            {
                if (Equals(_placementFlagsHigh, value)) return;
                _placementFlagsHigh = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public PlacementFlags PlacementFlagsLow
        {
            get => _placementFlagsLow;
            set
            {
                if (Equals(_placementFlagsLow, value)) return;
                _placementFlagsLow = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public ulong SlotTypeSet
        {
            get => _slotTypeSet;
            set
            {
                if (_slotTypeSet == value) return;
                _slotTypeSet = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Is now 'SlotDecoSize'
        /// </summary>
        [Description("Is now 'SlotDecoSize'")]
        public byte SlottingBehavior
        {
            get => _slotDecoSize;
            set
            {
                // Both names share _slotDecoSize, so a change raises notifications for
                // SlotDecoSize and for this name, and views bound to either name stay in step.
                if (value == _slotDecoSize) return;

                _slotDecoSize = value;
                IsChanged = true;
                OnPropertyChanged(nameof(SlotDecoSize));
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Was SlottingBehavior.
        /// </summary>
        [Description("Was SlottingBehavior.")]
        public byte SlotDecoSize
        {
            get => _slotDecoSize;
            set
            {
                // Same guard and double notification as SlottingBehavior, raised in the opposite
                // order.
                if (value == _slotDecoSize) return;

                _slotDecoSize = value;
                IsChanged = true;
                OnPropertyChanged();
                OnPropertyChanged(nameof(SlottingBehavior));
            }
        }

        public byte StateUsage
        {
            get => _stateUsage;
            set
            {
                if (_stateUsage == value) return;
                _stateUsage = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public uint FenceHeight
        {
            get => _fenceHeight;
            set
            {
                if (_fenceHeight == value) return;
                _fenceHeight = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public byte IsStackable
        {
            get => _isStackable;
            set
            {
                if (_isStackable == value) return;
                _isStackable = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public byte CanItemDepreciate
        {
            get => _canItemDepreciate;
            set
            {
                if (_canItemDepreciate == value) return;
                _canItemDepreciate = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public ResourceKey FallbackObject
        {
            get => _fallbackObject;
            set
            {
                if (Equals(_fallbackObject, value)) return;
                _fallbackObject = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public override void Read(Stream stream)
        {
            var reader = new BinaryStreamWrapper(stream);

            Version = reader.ReadUInt32();
            this.CheckVersion(26);

            // Common and AuralProperties each read their own block from the same stream before the
            // flag words.
            Common.Read(stream);

            AuralProperties.Read(stream);
            Unused1 = reader.ReadUInt32();
            Unused2 = new ObjectFunctionFlags(reader.ReadUInt32());
            Unused3 = reader.ReadUInt32();
            // Flag words are read as raw uints and wrapped in new objects; the setters mark the
            // resource changed whenever the new wrapper is not Equal to the old one.
            PlacementFlagsHigh = new PlacementFlagsHigh(reader.ReadUInt32());
            PlacementFlagsLow = new PlacementFlags(reader.ReadUInt32());
            SlotTypeSet = reader.ReadUInt64();
            // Written to the field directly, so unlike the other reads this one sets no IsChanged
            // and raises no notification for either name.
            _slotDecoSize = reader.ReadByte();
            PrototypeId = reader.ReadUInt64();
            StateUsage = reader.ReadByte();

            // Cleared so that a repeated Read replaces the colors rather than appending to them;
            // the count is one byte, 0 to 255.
            SwatchColors.Clear();
            var numCompatiblePalettes = reader.ReadByte();
            for (var i = 0; i < numCompatiblePalettes; i++)
                SwatchColors.Add(reader.ReadColor());

            FenceHeight = reader.ReadUInt32();
            IsStackable = reader.ReadByte();
            CanItemDepreciate = reader.ReadByte();
            // Version-gated tail: from version 25 the fallback key follows as instance, type,
            // group, and from version 26 the proxy key follows in the same order. Below 25 neither
            // is read, so both keep their current values.
            if (Version >= 25)
            {
                // The parts are written onto the existing key object, so the FallbackObject setter
                // does not run here.
                FallbackObject.Instance = reader.ReadUInt64();
                FallbackObject.Type = reader.ReadUInt32();
                FallbackObject.Group = reader.ReadUInt32();
            }

            if (Version >= 26)
            {
                ProxyObjectKey.Instance = reader.ReadUInt64();
                ProxyObjectKey.Type = reader.ReadUInt32();
                ProxyObjectKey.Group = reader.ReadUInt32();
            }
        }

        public override void Write(Stream stream)
        {
            var writer = new BinaryStreamWrapper(stream);
            writer.Write(Version);

            Common.Write(stream);

            AuralProperties.Write(stream);
            writer.Write(Unused1);
            writer.Write(Unused2.Value);
            writer.Write(Unused3);
            writer.Write(PlacementFlagsHigh.Value);
            writer.Write(PlacementFlagsLow.Value);
            writer.Write(SlotTypeSet);
            // Written straight from the shared field, at the same position Read took it from.
            writer.Write(_slotDecoSize);
            writer.Write(PrototypeId);
            writer.Write(StateUsage);

            // The count is cast to one byte to match Read, and the cast keeps only the low 8 bits;
            // for example, 256 colors would write 0.
            writer.Write((byte) SwatchColors.Count);
            foreach (var color in SwatchColors)
                writer.Write(color);

            writer.Write(FenceHeight);
            writer.Write(IsStackable);
            writer.Write(CanItemDepreciate);

            // Write gates on the stored Version exactly as Read does, so the output layout follows
            // whichever version the object holds.
            if (Version >= 25)
            {
                writer.Write(FallbackObject.Instance);
                writer.Write(FallbackObject.Type);
                writer.Write(FallbackObject.Group);
            }

            if (Version >= 26)
            {
                writer.Write(ProxyObjectKey.Instance);
                writer.Write(ProxyObjectKey.Type);
                writer.Write(ProxyObjectKey.Group);
            }
        }
    }
}
