/*
 * Orders every PackID value for display: BaseGame first, then groups by the leading letter of the
 * name, with the NewSPs packs moved to sit after LastOldSP.
 */
using System;
using System.Linq;

namespace SolneNia.Data.IO.BuyBuild {
    public static class PackIDSorter {
        private static readonly PackID[] NewSPs = {
            PackID.SP46_HomeChefHustle,
            PackID.SP49_CrystalCreations
        };

        private static readonly PackID LastOldSP = PackID.SP18_Paranormal;

        public static PackID[] GetPackIDsSorted() {
            var sort = new[] {"E", "G", "S", "F"}.ToList();
            // Letters outside E, G, S, F give index -1 and sort ahead of the E group; ThenBy is
            // stable, so enum order holds within a group.
            var collection = Enum.GetValues(typeof(PackID)).OfType<PackID>()
                .OrderByDescending(x => x == PackID.BaseGame)
                .ThenBy(x => sort.IndexOf(x.ToString().Substring(0, 1))).ToList();
            int sortPos = collection.IndexOf(LastOldSP) + 1;
            foreach (var newSP in NewSPs) {
                collection.Remove(newSP);
                // The post-increment keeps NewSPs in their array order.
                collection.Insert(sortPos++, newSP);
            }

            return collection.ToArray();
        }
    }
}
