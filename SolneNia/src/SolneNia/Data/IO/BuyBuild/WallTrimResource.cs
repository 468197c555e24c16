/*
 * Reads and writes a versioned wall trim resource. After the version and Common block come the
 * trim key, a material variant index, a model key, a prototype ID, the swatch colors, an unnamed
 * value, an aural materials block, a catalog key and a fence key. The constructor creates every
 * key and the aural block so that Read can fill them in place. Write emits the same fields in the
 * same order, and AllModels exposes the model key.
 */
using Serilog;
using SolneNia.Core;
using SolneNia.Data.IO;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using static SolneNia.Core.S4Const;
using static SolneNia.Core.S4Const.Resources.Object.BuyBuild;

namespace SolneNia.Data.IO.BuyBuild
{
    [DebuggerDisplay("Name = {" + nameof(DisplayName) + "}, ResourceType = {" + nameof(WallTrimResource.Type) +
                     "}, Key = {" + nameof(Key) + "}")]
    public class WallTrimResource
        : BuyBuildSwatchVariantResource, IBuildTrim
    {
        public static uint Type = 4264756878;

        IResourceKey _ModelKey;

        uint _U1;

        AuralMaterials _AuralMaterials;

        ResourceKey _ObjectCatalogKey1;

        ResourceKey _FenceKey;

        IResourceKey _TrimKey;

        uint _MaterialVariant;

        public WallTrimResource() : this(new ResourceKey(Type))
        {
        }

        /// <summary>
        /// Read calls ReadITG and AuralMaterials.Read on these existing objects rather than
        /// assigning new ones, so all of them must exist before Read runs.
        /// </summary>
        public WallTrimResource(IResourceKey key) : base(key)
        {
            TrimKey = new ResourceKey();
            ModelKey = new ResourceKey();
            AuralMaterials = new AuralMaterials();
            ObjectCatalogKey1 = new ResourceKey();
            FenceKey = new ResourceKey();
        }

        public IResourceKey ModelKey
        {
            get => _ModelKey;
            set
            {
                if (Equals(_ModelKey, value))
                    return;
                _ModelKey = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public uint U1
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

        public AuralMaterials AuralMaterials
        {
            get => _AuralMaterials;
            set
            {
                if (Equals(_AuralMaterials, value))
                    return;
                _AuralMaterials = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Catalog menu item enabled, where the object can be buyed
        /// </summary>
        public ResourceKey ObjectCatalogKey1
        {
            get => _ObjectCatalogKey1;
            set
            {
                if (Equals(_ObjectCatalogKey1, value))
                    return;
                _ObjectCatalogKey1 = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public ResourceKey FenceKey
        {
            get => _FenceKey;
            set
            {
                if (Equals(_FenceKey, value))
                    return;
                _FenceKey = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Trim resource
        /// </summary>
        public IResourceKey TrimKey
        {
            get => _TrimKey;
            set
            {
                if (Equals(_TrimKey, value))
                    return;
                _TrimKey = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Variant index
        /// </summary>
        public override uint MaterialVariant
        {
            get => _MaterialVariant;
            set
            {
                if (_MaterialVariant == value)
                    return;
                _MaterialVariant = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }


        public override void Read(Stream stream)
        {
            var r = new BinaryStreamWrapper(stream);

            Version = r.ReadUInt32();
            this.CheckVersion(7);
            Common.Read(stream);

            // Keys are filled in place, so their property setters do not run and do not set
            // IsChanged.
            TrimKey.ReadITG(r);

            MaterialVariant = r.ReadUInt32();

            ModelKey.ReadITG(r);

            PrototypeId = r.ReadUInt64();

            // A one-byte count allows up to 255 colors. The existing list is cleared and refilled
            // rather than replaced.
            var colorCount = r.ReadByte();
            SwatchColors.Clear();
            for (int i = 0; i < colorCount; i++)
                SwatchColors.Add(r.ReadColor());

            U1 = r.ReadUInt32();

            this.AuralMaterials.Read(stream);

            ObjectCatalogKey1.ReadITG(r);
            FenceKey.ReadITG(r);
        }

        public override void Write(Stream stream)
        {
            var w = new BinaryStreamWrapper(stream);

            // The order must mirror Read field for field, with the color count narrowed to one
            // byte.
            w.Write(Version);
            Common.Write(stream);

            TrimKey.WriteITG(w);

            w.Write(MaterialVariant);

            ModelKey.WriteITG(w);

            w.Write(PrototypeId);

            w.Write((byte)SwatchColors.Count);
            foreach (var c in SwatchColors)
                w.Write(c);

            w.Write(U1);

            this.AuralMaterials.Write(stream);

            ObjectCatalogKey1.WriteITG(w);
            FenceKey.WriteITG(w);
        }

        /// <summary>
        /// Returns a one-element array holding the current ModelKey, whatever its value.
        /// </summary>
        public IEnumerable<IResourceKey> AllModels() => new[] { ModelKey };
    }
}
