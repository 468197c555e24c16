/*
 * Reads and writes a buy/build swatch record that ends with a reference to another resource. Read
 * and Write use the same field order: version, common block, prototype id, a byte-counted colour
 * list, then the key as instance, type and group. The MagalogResource setter marks the object
 * changed and raises a notification only when the new key differs.
 */
using System;
using System.IO;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO.BuyBuild
{
    // BuyBuildSwatch
    // adding an objectcatalogset to buybuildswatch
    // ver 0x1       buyBuild-common  
    // u64           buydefinitionid  
    // u8            numswatches      
    // pColourT      swatches         
    // u64           magalog instance 
    // u32           magalog type     
    // u32           magalog group    

    public class ObjectCatalogSetResource : BuyBuildSwatchResource
    {
        public static uint Type = 0xff56010c;

        private ResourceKey _magalogResource;

        public ObjectCatalogSetResource() : this(new ResourceKey(Type))
        {
        }

        public ObjectCatalogSetResource(IResourceKey key) : base(key)
        {
            MagalogResource = new ResourceKey();
        }

        public ResourceKey MagalogResource
        {
            get => _magalogResource;
            set
            {
                // An equal key is ignored, so reassigning it leaves IsChanged and listeners
                // untouched.
                if (Equals(_magalogResource, value))
                {
                    return;
                }

                _magalogResource = value;
                IsChanged = true;
                OnPropertyChanged(nameof(MagalogResource));
            }
        }

        public override void Read(Stream stream)
        {
            var reader = new BinaryStreamWrapper(stream);
            Version = reader.ReadUInt32();
            this.CheckVersion(1);

            // Common reads straight from the stream that reader also wraps, so its bytes sit
            // between the version and the prototype id.
            Common.Read(stream);
            PrototypeId = reader.ReadUInt64();

            // The count is one byte (at most 255), and the list is cleared first so a read
            // replaces any earlier colours.
            var numSwatches = reader.ReadByte();
            SwatchColors.Clear();
            for (var i = 0; i < numSwatches; i++)
            {
                SwatchColors.Add(reader.ReadColor());
            }

            // These fields are set on the existing key object, so the setter is bypassed and
            // IsChanged is not raised.
            MagalogResource.Instance = reader.ReadUInt64();
            MagalogResource.Type = reader.ReadUInt32();
            MagalogResource.Group = reader.ReadUInt32();
        }

        public override void Write(Stream stream)
        {
            var writer = new BinaryStreamWrapper(stream);
            writer.Write(Version);
            Common.Write(stream);
            writer.Write(PrototypeId);
            // Only the low byte of the count is kept, so 256 colours would be written as 0 and
            // fail to round-trip.
            writer.Write((byte) SwatchColors.Count);
            foreach (var color in SwatchColors)
            {
                writer.Write(color);
            }

            writer.Write(MagalogResource.Instance);
            writer.Write(MagalogResource.Type);
            writer.Write(MagalogResource.Group);
        }
    }
}
