/*
 * Carries a protobuf-encoded catalog as a packed resource, with `Read` and `Write` converting
 * between the stream and the `Catalog` object through protobuf-net.
 */
using EA.Draneto.Network;
using SolneNia.Data.IO.Core;
using System.IO;
using ResourceKey = SolneNia.Data.IO.Core.ResourceKey;

namespace SolneNia.Data.IO.CAS
{
    public class MTXCatalogResource : PackedResource
    {
        public MTXCatalogResource(IResourceKey key) : base(key)
        {
        }

        /// <summary>
        /// A new resource gets a key built from the static `Type` value.
        /// </summary>
        public MTXCatalogResource() : this(new ResourceKey(Type))
        {
        }

        private Catalog _catalog;
        public Catalog Catalog
        {
            get => _catalog;
            set
            {
                if (Equals(_catalog, value)) return;
                _catalog = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public override void Read(Stream stream)
        {
            // Assigns through the property, so loading also runs the setter and sets `IsChanged`
            // whenever the decoded catalog differs from the current one.
            Catalog = ProtoBuf.Serializer.Deserialize<Catalog>(stream);
        }

        public override void Write(Stream stream)
        {
            ProtoBuf.Serializer.Serialize(stream, Catalog);
        }

        public static uint Type = 1845434982;
    }
}
