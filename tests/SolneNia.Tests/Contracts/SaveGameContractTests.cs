// Save-game, tray and lot object contracts written with protobuf-net and read back (a save file
// written with the program's own DBPFPackage, read as the save query reads it): fields the
// contracts do not map are kept, a save names its zones, and a lot object's attributes read as
// its persistence record.
using System.IO;
using System.Linq;
using EA.Draneto.Network;
using EA.Draneto.Persistence;
using ProtoBuf;
using SolneNia.Data;
using SolneNia.Data.IO.CAS;
using SolneNia.Data.IO.Package;
using SolneNia.Tests.Packages;
using Xunit;
using ResourceKey = SolneNia.Data.IO.Core.ResourceKey;
using NeighborhoodData = DRASANEX.Draneto.Persistence.NeighborhoodData;
using PersistenceMaster = EA.Draneto.Network.PersistenceMaster;
using PersistableOwnableComponent = EA.Draneto.Network.PersistableOwnableComponent;

namespace SolneNia.Tests.Contracts
{
    public class SaveGameContractTests
    {
        /// <summary>
        /// Comparing Write(a) with Write(b) compares the full protobuf-net encodings, extension and
        /// unknown fields included.
        /// </summary>
        private static byte[] Write<T>(T message)
        {
            var ms = new MemoryStream();
            Serializer.Serialize(ms, message);
            return ms.ToArray();
        }

        [Fact]
        public void ASaveFilesGameDataIsReadBackWithFieldsItDoesNotMapAndNamesItsZones()
        {
            var data = new SaveGameData { guid = 7 };
            data.neighborhoods.Add(new NeighborhoodData { neighborhood_id = 1, name = "Oak" });
            data.zones.Add(new ZoneData { zone_id = 0x10, neighborhood_id = 1, name = "Lot 1" });
            data.households.Add(new HouseholdData { household_id = 3, name = "Family" });
            data.sims.Add(new SimData { sim_id = 5, household_id = 3, first_name = "Ann" });
            // Field 13, which SaveGameData does not map.
            Extensible.AppendValue(data, 13, 42);
            // The zone object record is keyed by instance 0x10, the zone_id of "Lot 1", whose
            // neighborhood 1 is named Oak.
            var file = TestPackages.Write(Path.Combine(TestPackages.NewFolder(), "saves", "Slot_00000001.save"),
                new SaveGameDataResource(new ResourceKey(SaveGameDataResource.Type, 0, 1)) { SaveGameData = data },
                new ZoneObjectDataResource(new ResourceKey(ZoneObjectDataResource.Type, 0, 0x10)) { ZoneObjectData = new ZoneObjectData { zone_id = 0x10 } });

            // Read as the save query reads a save file.
            var save = new PackageResourceProvider(new DBPFPackage(file));
            // Single also asserts that the file holds exactly one resource of each type.
            var resource = save.FindAllByType(SaveGameDataResource.Type).Single().Data<SaveGameDataResource>();
            var zoneObjects = save.FindAllByType(ZoneObjectDataResource.Type).Single().Data<ZoneObjectDataResource>();

            var back = resource.SaveGameData;
            Assert.Equal(7u, back.guid);
            var zone = back.zones.Single();
            Assert.Equal((0x10ul, 1ul, "Lot 1"), (zone.zone_id, zone.neighborhood_id, zone.name));
            Assert.Equal("Family", back.households.Single().name);
            var sim = back.sims.Single();
            Assert.Equal((5ul, 3ul, "Ann"), (sim.sim_id, sim.household_id, sim.first_name));
            Assert.Equal(42, Extensible.GetValue<int>(back, 13));
            // Equal encodings show field 13 is written again just as it was added before saving.
            Assert.Equal(Write(data), Write(back));
            // The zone object was written with only zone_id, yet architecture_bundle reads back as
            // an object with an empty Records list, not null.
            Assert.Empty(zoneObjects.ZoneObjectData.architecture_bundle.Records);
            resource.LoadNames();
            // After the save resource's LoadNames, the zone object shows the neighborhood name and
            // the zone name joined with a colon and a space.
            Assert.Equal("Oak: Lot 1", zoneObjects.DisplayName);
        }

        [Fact]
        public void AnOptionalFieldReadAsAnExplicitZeroIsWrittenBack()
        {
            // Field 1 (guid) present with the value 0, which reads the same as an absent guid.
            var written = new byte[] { 0x08, 0x00 };

            var back = Serializer.Deserialize<SaveGameData>(new MemoryStream(written));

            // protobuf-net tracks presence apart from value here: an explicit 0 read from the
            // stream counts as set.
            Assert.True(back.ShouldSerializeguid());
            // So the zero is written back, and the two bytes come out as they went in.
            Assert.Equal(written, Write(back));
        }

        [Fact]
        public void TrayHouseholdMetadataIsWrittenBackByteForByte()
        {
            var household = new TrayHouseholdMetadata { family_size = 2 };
            household.sim_data.Add(new TraySimMetadata { first_name = "Ann" });
            household.sim_data.Add(new TraySimMetadata { first_name = "Bob" });
            var tray = new TrayMetadata { id = 0x0123456789ABCDEF, name = "Family", creator_name = "me",
                metadata = new TrayMetadata.SpecificData { hh_metadata = household } };
            // Field 99 (varint 42), which TrayMetadata does not map.
            var written = Write(tray).Concat(new byte[] { 0x98, 0x06, 42 }).ToArray();

            var back = Serializer.Deserialize<TrayMetadata>(new MemoryStream(written));

            Assert.Equal((0x0123456789ABCDEFul, "Family", "me"), (back.id, back.name, back.creator_name));
            Assert.Equal(2u, back.metadata.hh_metadata.family_size);
            Assert.Equal(new[] { "Ann", "Bob" }, back.metadata.hh_metadata.sim_data.Select(x => x.first_name));
            // The SpecificData holds only hh_metadata; bp_metadata was never set and reads as
            // null.
            Assert.Null(back.metadata.bp_metadata);
            // The whole stream, the unmapped field 99 included, is written back unchanged.
            Assert.Equal(written, Write(back));
        }

        [Fact]
        public void ALotObjectsAttributesReadAsItsPersistenceRecordUntilTheyAreReplaced()
        {
            // Builds a PersistenceMaster with one ownable component record for the given household
            // and returns its bytes, the form LotObject.attributes holds.
            byte[] Owned(ulong household)
            {
                var record = new PersistenceMaster.PersistableData { type = PersistenceMaster.PersistableData.DATA_TYPE.OwnableComponent };
                PersistableOwnableComponent.Extensions.Setpersistable_data(record, new PersistableOwnableComponent { owner_household_id = household });
                var master = new PersistenceMaster();
                master.data.Add(record);
                return Write(master);
            }
            // Object 1 carries attributes; object 2 has none, to show the empty case.
            var list = new LotObjectList { lot_id = 9 };
            list.lot_objects.Add(new LotObject { id = 1, attributes = Owned(3) });
            list.lot_objects.Add(new LotObject { id = 2 });

            var back = Serializer.Deserialize<LotObjectList>(new MemoryStream(Write(list)));

            var owned = back.lot_objects[0];
            // obj parses the attributes bytes as a PersistenceMaster.
            Assert.Equal(3ul, PersistableOwnableComponent.Extensions.Getpersistable_data(owned.obj.data.Single()).owner_household_id);
            // Repeated reads of obj return the same instance.
            Assert.Same(owned.obj, owned.obj);
            // Assigning new attributes replaces what obj returns: the next read shows household 4.
            owned.attributes = Owned(4);
            Assert.Equal(4ul, PersistableOwnableComponent.Extensions.Getpersistable_data(owned.obj.data.Single()).owner_household_id);
            // An object without attributes has a null obj.
            Assert.Null(back.lot_objects[1].obj);
        }
    }
}
