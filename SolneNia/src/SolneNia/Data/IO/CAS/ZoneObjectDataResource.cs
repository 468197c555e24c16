/*
 * Holds protobuf-encoded zone object data as a packed resource. Its display name comes from the
 * shared name cache, which the save-data resource fills by zone id.
 */
using EA.Draneto.Persistence;
using SolneNia.Data.IO.Core;
using System.IO;

namespace SolneNia.Data.IO.CAS
{
    public class ZoneObjectDataResource : PackedResource, IDisplayName
    {
        public ZoneObjectDataResource(IResourceKey key) : base(key)
        {
        }

        public ZoneObjectDataResource() : this(new ResourceKey(Type))
        {
        }

        private ZoneObjectData _zoneObjectData;
        public ZoneObjectData ZoneObjectData
        {
            get => _zoneObjectData;
            set
            {
                if (Equals(_zoneObjectData, value)) return;
                _zoneObjectData = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Looks up the name stored under this resource's type and instance. It matches only when
        /// `LoadNames` has cached an entry for a zone id equal to this key's instance.
        /// </summary>
        public string DisplayName => BRADATO.ResourceNameCache.Default.GetCache(Key.Type, Key.Instance);

        public override void Read(Stream stream)
        {
            ZoneObjectData = ProtoBuf.Serializer.Deserialize<ZoneObjectData>(stream);
        }

        public override void Write(Stream stream)
        {
            ProtoBuf.Serializer.Serialize(stream, ZoneObjectData);
        }

        public static uint Type = 0x6;
    }
}
