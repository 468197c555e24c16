/*
 * Checks protobuf-net round trips of persistence contracts: a message is serialized, read back and
 * serialized again, and the second write is compared byte for byte with the first. Component
 * records travel as extension fields of a PersistableData through generated Get and Set helpers.
 * SaveSlotData keeps a field it has no member for, and a field never set stays absent after the
 * trip.
 */
using DRASANEX.Draneto.Persistence;
using EA.Draneto;
using EA.Draneto.Persistence;
using ProtoBuf;
using Xunit;
using PersistableStereo = DRASANEX.Draneto.Network.PersistableStereo;

namespace SolneNia.Tests.Contracts
{
    public class PersistenceContractTests
    {
        /// <summary>
        /// Hands out both serializations along with the copy that was read, so a test can assert
        /// the bytes survive a read and a rewrite unchanged.
        /// </summary>
        private static T RoundTrip<T>(T message, out byte[] written, out byte[] rewritten)
        {
            var ms = new MemoryStream();
            Serializer.Serialize(ms, message);
            written = ms.ToArray();
            var back = Serializer.Deserialize<T>(new MemoryStream(written));
            var again = new MemoryStream();
            Serializer.Serialize(again, back);
            rewritten = again.ToArray();
            return back;
        }

        [Fact]
        public void PersistableDataCarriesComponentsThroughTheirExtensionHelpers()
        {
            // Two component records, each stored by its helper under its own extension field
            // (21012 lighting, 21010 stereo) of a PersistableData.
            var master = new PersistenceMaster();
            // The record's DATA_TYPE is set apart from the component the helper stores under it;
            // the test checks both after the trip.
            var light = new PersistenceMaster.PersistableData { type = PersistenceMaster.PersistableData.DATA_TYPE.LightingComponent };
            PersistableLightingComponent.Extensions.Setpersistable_data(light, new PersistableLightingComponent { dimmer_setting = 0.5f, color = 0xFF8000 });
            var stereo = new PersistenceMaster.PersistableData { type = PersistenceMaster.PersistableData.DATA_TYPE.Stereo };
            PersistableStereo.Extensions.Setpersistable_data(stereo, new PersistableStereo { channel = 3 });
            master.data.Add(light);
            master.data.Add(stereo);

            var back = RoundTrip(master, out var written, out var rewritten);

            Assert.Equal(new[] { PersistenceMaster.PersistableData.DATA_TYPE.LightingComponent, PersistenceMaster.PersistableData.DATA_TYPE.Stereo },
                back.data.Select(x => x.type));
            var backLight = PersistableLightingComponent.Extensions.Getpersistable_data(back.data[0]);
            Assert.Equal(0.5f, backLight.dimmer_setting);
            // The colour goes in as an int literal and is compared as an unsigned value, so the
            // field reads back as 0xFF8000 unchanged.
            Assert.Equal(0xFF8000u, backLight.color);
            Assert.Equal(3ul, PersistableStereo.Extensions.Getpersistable_data(back.data[1]).channel);
            // A record holds only the component written to it.
            Assert.Null(PersistableStereo.Extensions.Getpersistable_data(back.data[0]));
            // A null record gives null rather than throwing.
            Assert.Null(PersistableStereo.Extensions.Getpersistable_data(null));
            // The extension fields are kept, so the record is written back byte for byte.
            Assert.Equal(written, rewritten);
        }

        [Fact]
        public void SaveSlotKeepsFieldsItDoesNotMapAndLeavesUnsetFieldsOut()
        {
            var slot = new SaveSlotData { slot_id = 0x1122334455667788, slot_name = "Family", households = new IdList { ids = new ulong[] { 5, 6 } } };
            var ms = new MemoryStream();
            Serializer.Serialize(ms, slot);
            // Field 99 (varint 42), which the contract does not name.
            ms.Write(new byte[] { 0x98, 0x06, 42 });

            // The bytes read here hold the appended field 99 after the mapped fields.
            var back = Serializer.Deserialize<SaveSlotData>(new MemoryStream(ms.ToArray()));
            var again = new MemoryStream();
            Serializer.Serialize(again, back);

            Assert.Equal(0x1122334455667788ul, back.slot_id);
            Assert.Equal("Family", back.slot_name);
            Assert.Equal(new ulong[] { 5, 6 }, back.households.ids);
            // Extensible.GetValue reads field 99 from the unknown data protobuf-net kept on the
            // message.
            Assert.Equal(42, Extensible.GetValue<int>(back, 99));
            // Comparing against the whole original stream shows the kept field is written back
            // after the mapped ones, where it was appended.
            Assert.Equal(ms.ToArray(), again.ToArray());
            // Fields never set are absent, not written as their defaults.
            Assert.False(back.ShouldSerializelast_zone());
            // An unset field still reads as 0, so only ShouldSerialize tells an absent value from
            // zero.
            Assert.Equal(0ul, back.last_zone);
        }
    }
}
