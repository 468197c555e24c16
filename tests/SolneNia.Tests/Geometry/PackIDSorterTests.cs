// The packs in the order the pack pickers list them: base game first, then expansion, game, stuff
// and free packs, the newer stuff packs right after the last older one.
using SolneNia.Data.IO.BuyBuild;
using Xunit;

namespace SolneNia.Tests.Geometry
{
    public class PackIDSorterTests
    {
        [Fact]
        public void PacksAreListedByKindAfterTheBaseGame()
        {
            Assert.Equal(new[]
            {
                PackID.BaseGame, PackID.EP01_GetToWork, PackID.EP02_GetTogether,
                PackID.GP01_OutdoorRetreat, PackID.GP02_SpaDay, PackID.GP03_DineOut,
                PackID.SP01_LuxuryParty, PackID.SP02_PerfectPatio, PackID.SP03_CoolKitchen, PackID.SP04_Spooky,
                PackID.SP05_MovieHangout, PackID.SP06_RomanticGarden, PackID.SP07_KidsRoom, PackID.SP08_Backyard,
                PackID.SP18_Paranormal, PackID.SP46_HomeChefHustle, PackID.SP49_CrystalCreations,
                PackID.FP01_HolidayCelebration,
            }, PackIDSorter.GetPackIDsSorted());
        }
    }
}
