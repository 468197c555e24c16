// Species and occult flags: a pet-breed thumbnail cache entry read and written back, and the occult bits a batch fix sets.
using System.IO;
using SolneNia.Data.IO.CAS;
using SolneNia.Data.IO.Images;
using Xunit;

namespace SolneNia.Tests.Geometry
{
    /// <summary>
    /// Reads and rewrites a hand-built pet-breed thumbnail cache entry, and sets and clears bits in
    /// the occult flag word.
    /// </summary>
    public class SpeciesTests
    {
        [Fact]
        public void PetBreedThumbnailEntryKeepsSpecies()
        {
            var ms = new MemoryStream();
            var w = new BinaryWriter(ms);
            // The entry begins with its thumbnail type, two uints, a ulong and one more uint.
            w.Write((uint)ThumbnailType.PET_BREED); w.Write(1u); w.Write(2u); w.Write(0x1122334455667788ul); w.Write(7u);
            w.Write((byte)1);
            // The pet-breed serialization ID is followed by PetU1 = 5 and a species byte of Cat.
            w.Write((uint)SimThumbnailID.PET_BREED_THUMBNAIL_SERIALIZATION_ID); w.Write((byte)5); w.Write((byte)Species.Cat);
            w.Write(0x3C1AF1F2u); w.Write(0u); w.Write(0xABCDul); w.Write((byte)0);
            var bytes = ms.ToArray();

            var entry = new ThumbnailCacheTableEntry();
            entry.Read(new MemoryStream(bytes));
            Assert.Equal(Species.Cat, entry.PetU2);
            Assert.Equal(5, entry.PetU1);

            var back = new MemoryStream();
            entry.Write(back);
            // Writing the entry again must reproduce every byte that was read.
            Assert.Equal(bytes, back.ToArray());
        }

        [Fact]
        public void OccultFlagKeepsUnnamedBits()
        {
            // 0x41 has bit 0 (Human) set, plus bit 0x40.
            var occult = new OccultBitField(0x41);
            Assert.True(occult.Human);
            occult.Werewolf = true;
            // Setting Werewolf raises 0x41 to 0x61, so Werewolf is bit 0x20.
            Assert.Equal(0x61u, occult.Value);
            occult.Human = false;
            // Clearing Human gives 0x60, so bit 0x40 survives every change.
            Assert.Equal(0x60u, occult.Value);
        }
    }
}
