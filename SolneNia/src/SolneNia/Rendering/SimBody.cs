using System.Collections.Generic;
using SolneNia.Data.IO.CAS;
using SolneNia.Data.IO.Tags;

namespace SolneNia.Rendering {
    /// <summary>
    /// The game's base body parts (head, body, feet) of one age and species, as the normal retainer
    /// takes its basis meshes from and the CAS export builds its mannequin from. The instances of
    /// the game's body parts are not known here: each stays 0 until they are, so a lookup of one
    /// finds nothing in the game files (the retainer then logs the part as not found).
    /// </summary>
    public class SimBody {
        public static readonly SimBody YF = new SimBody(); // young adult female
        public static readonly SimBody YM = new SimBody(); // young adult male
        public static readonly SimBody CU = new SimBody(); // child
        public static readonly SimBody PU = new SimBody(); // toddler
        public static readonly SimBody IU = new SimBody(); // infant
        public static readonly SimBody AD = new SimBody(); // adult large dog
        public static readonly SimBody CD = new SimBody(); // child large dog
        public static readonly SimBody AL = new SimBody(); // adult small dog
        public static readonly SimBody AC = new SimBody(); // adult cat
        public static readonly SimBody CC = new SimBody(); // child cat
        public static readonly SimBody AX = new SimBody(); // fox

        public ulong Head { get; }
        public ulong Body { get; }
        public ulong Feet { get; }

        /// <summary>
        /// The body of a part's species and age, chosen as the normal retainer chooses its basis:
        /// a child flag picks the child body, any species without a body of its own takes the
        /// human ones. Occult and body type choose no other body here (no such bodies are known).
        /// </summary>
        public static SimBody FromAgeGender(AgeGenderFlags age_gender, Species species, IEnumerable<TagValue> occult_tags, BodyType body_type) {
            switch (species) {
                case Species.LargeDog:
                    return age_gender.Child ? CD : AD;
                case Species.SmallDog:
                    return AL;
                case Species.Fox:
                    return AX;
                case Species.Cat:
                    return age_gender.Child ? CC : AC;
                default:
                    if (age_gender.Child) return CU;
                    if (age_gender.Toddler) return PU;
                    if (age_gender.Infant) return IU;
                    return age_gender.Female ? YF : YM;
            }
        }
    }
}
