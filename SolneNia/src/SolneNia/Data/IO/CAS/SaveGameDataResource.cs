/*
 * Holds protobuf-encoded save data as a packed resource. `LoadNames` uses the decoded
 * neighborhoods and zones to fill the shared resource-name cache, so that zone object resources
 * can show readable names.
 */
using EA.Draneto.Persistence;
using SolneNia.Data.IO.Core;
using System.IO;
using System.Linq;

namespace SolneNia.Data.IO.CAS
{
    public class SaveGameDataResource : PackedResource, IContributeResourceNames
    {
        public SaveGameDataResource(IResourceKey key) : base(key)
        {
        }

        public SaveGameDataResource() : this(new ResourceKey(Type))
        {
        }

        private SaveGameData _saveGameData;
        public SaveGameData SaveGameData
        {
            get => _saveGameData;
            set
            {
                if (Equals(_saveGameData, value)) return;
                _saveGameData = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Needs `SaveGameData` to be loaded first, since it reads neighborhoods and zones directly
        /// from it.
        /// </summary>
        public void LoadNames()
        {
            // Neighborhoods with blank or whitespace names are skipped. Two named neighborhoods
            // with the same id would make `ToDictionary` throw.
            var neighborhoodNames = SaveGameData.neighborhoods
                .Where(x => !string.IsNullOrWhiteSpace(x.name))
                .ToDictionary(x => x.neighborhood_id, x => x.name);

            foreach (var zone in SaveGameData.zones)
            {
                // A zone whose neighborhood has no usable name gets the localized "Unknown" text.
                // For example, zone "Lot A" in named neighborhood "Oak" is cached as "Oak: Lot A".
                if (!neighborhoodNames.TryGetValue(zone.neighborhood_id, out var neighborhoodName))
                    neighborhoodName = Localization.Get("Unknown");
                BRADATO.ResourceNameCache.Default.Set(ZoneObjectDataResource.Type, zone.zone_id, $"{neighborhoodName}: {zone.name}");
            }
        }

        public override void Read(Stream stream)
        {
            SaveGameData = ProtoBuf.Serializer.Deserialize<SaveGameData>(stream);
        }

        public override void Write(Stream stream)
        {
            ProtoBuf.Serializer.Serialize(stream, SaveGameData);
        }

        public static uint Type = 0xD;
    }
}
