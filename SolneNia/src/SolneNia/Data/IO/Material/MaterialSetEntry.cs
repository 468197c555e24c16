/*
 * Represents one entry of a material set: a link to a MaterialDefinition block plus a state id and
 * a variant id, read and written as a block index followed by two unsigned 32-bit values. Read
 * resolves the index through the reference list into a resource link, and Write turns the link
 * back into an index in the list it is given. Each property stores a value and raises a change
 * notification only when the value differs from the current one. A static table of variant names
 * keyed by their FNV.Hash32 values lets ToString show a readable name instead of a raw hex id.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json.Serialization;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
using SolneNia.Data.Util;

namespace SolneNia.Data.IO.Material {
    public partial class MaterialSetEntry : LinkedResourcePart {
        /// <summary>
        /// Starts as an empty link, so an entry made with the parameterless constructor already has
        /// a link object for ToString to query.
        /// </summary>
        private ResourceLink _material = new ResourceLink();
        /// <summary>
        /// Raw state id; ToString turns it into a name through MaterialStateNameProvider.
        /// </summary>
        private uint _stateId;
        /// <summary>
        /// Raw variant id, compared against the keys of EAVariantMap when formatting.
        /// </summary>
        private uint _variantId;

        /// <summary>
        /// Leaves Material as the empty link and both ids at 0 until Read or the setters fill them.
        /// </summary>
        public MaterialSetEntry() {
        }

        /// <summary>
        /// Reads the fields in stream order (block index, state id, variant id); this order must
        /// match Write exactly, or a round trip shifts every value.
        /// </summary>
        public override void Read(Stream stream, IReferenceList resources) {
            BinaryStreamWrapper s = new BinaryStreamWrapper(stream);
            // The reference list must also implement ILinkedResourceProvider, otherwise the cast
            // throws InvalidCastException before anything is stored.
            Material = ((ILinkedResourceProvider) resources).GetBlock<MaterialDefinition>(s.ReadInt32());
            // Assigned through the properties, so reading raises change notifications for each
            // field whose value differs from the current one.
            StateId = s.ReadUInt32();
            VariantId = s.ReadUInt32();
        }

        /// <summary>
        /// Writes the fields in the same order Read consumes them, with the material link converted
        /// back to its block index in the list passed here.
        /// </summary>
        public override void Write(Stream stream, IReferenceList resources) {
            BinaryStreamWrapper s = new BinaryStreamWrapper(stream);
            s.Write(resources.GetBlockIndex(Material));
            s.Write(StateId);
            s.Write(VariantId);
        }

        /// <summary>
        /// Assigning a link that Equals the current one is a no-op; otherwise the new link is
        /// stored and listeners are notified.
        /// </summary>
        public ResourceLink Material {
            get => _material;
            set {
                if (Equals(_material, value))
                    return;
                _material = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Same change-only notification pattern as Material.
        /// </summary>
        public uint StateId {
            get => _stateId;
            set {
                if (_stateId == value)
                    return;
                _stateId = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Changing it also changes GetKey and the name ToString looks up.
        /// </summary>
        public uint VariantId {
            get => _variantId;
            set {
                if (_variantId == value)
                    return;
                _variantId = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Builds a key from variant then state, each as 8 uppercase hex digits: VariantId 0x1A and
        /// StateId 2 give "0000001A-00000002". Entries with the same ids give the same key whatever
        /// material they link to.
        /// </summary>
        public string GetKey() {
            return $"{(uint) VariantId:X8}-{(uint) StateId:X8}";
        }

        #region EAVariants

        /// <summary>
        /// Maps a 32-bit hash to its variant name; the static constructor fills it from EAVariants
        /// and adds hash 0 as "Default".
        /// </summary>
        public static Dictionary<uint, string> EAVariantMap;

        /// <summary>
        /// Only the hashes of these strings are looked up, so a name here matters only if
        /// FNV.Hash32 of the exact string equals a stored VariantId.
        /// </summary>
        public static string[] EAVariants = {
            "ageaway-materialvariant",
            "alabaster-materialvariant",
            "alcron-materialvariant",
            "alien1-materialvariant",
            "alien2-materialvariant",
            "alien3-materialvariant",
            "alienaura-materialvariant",
            "alienfruit-materialvariant",
            "alien-materialvariant",
            "amethyst-materialvariant",
            "angry-materialvariant",
            "baconite-materialvariant",
            "bacon-materialvariant",
            "bananacream-materialvariant",
            "banana-materialvariant",
            "black-materialvariant",
            "blueberry-materialvariant",
            "blue-materialvariant",
            "blutonium-materialvariant",
            "bored-materialvariant",
            "breadpudding-materialvariant",
            "burnmark-materialvariant",
            "camera-materialvariant",
            "carrot-materialvariant",
            "cereal-materialvariant",
            "chalkoutline-materialvariant",
            "cheesy-materialvariant",
            "chocolate-materialvariant",
            "citrine-materialvariant",
            "clearmind-materialvariant",
            "confident-materialvariant",
            "coolgray-materialvariant",
            "country01-materialvariant",
            "country02-materialvariant",
            "country03-materialvariant",
            "cowplant-materialvariant",
            "crandestine-materialvariant",
            "creamfilled-materialvariant",
            "creamtart-materialvariant",
            "cremebrulee-materialvariant",
            "crystal-materialvariant",
            "crytunium-materialvariant",
            "daytime1-materialvariant",
            "daytime2-materialvariant",
            "daytime3-materialvariant",
            "daytime4-materialvariant",
            "daytime5-materialvariant",
            "deathmetal-materialvariant",
            "deodorant-materialvariant",
            "diamond-materialvariant",
            "earth01-materialvariant",
            "earth02-materialvariant",
            "earth03-materialvariant",
            "earth04-materialvariant",
            "earth05-materialvariant",
            "earth06-materialvariant",
            "earth07-materialvariant",
            "earth08-materialvariant",
            "ef02_set1-materialvariant",
            "ef02_set2-materialvariant",
            "ef02_set3-materialvariant",
            "elixerofburning-materialvariant",
            "embarrassed-materialvariant",
            "embiggen-materialvariant",
            "emerald-materialvariant",
            "energized-materialvariant",
            "energizer-materialvariant",
            "everything-materialvariant",
            "exoticfruit-materialvariant",
            "failure-materialvariant",
            "fertility-materialvariant",
            "fireopal-materialvariant",
            "fixersluck-materialvariant",
            "flamingonium-materialvariant",
            "flirty-materialvariant",
            "flower-materialvariant",
            "focused-materialvariant",
            "footprint-materialvariant",
            "fossil-materialvariant",
            "frostedchocolate-materialvariant",
            "fruitcake-materialvariant",
            "fruitexotic-materialvariant",
            "fruit-materialvariant",
            "fruitstandard-materialvariant",
            "furium-materialvariant",
            "game-materialvariant",
            "ghostgoo-materialvariant",
            "glazed-materialvariant",
            "gp01_set1-materialvariant",
            "gp01_set2-materialvariant",
            "gp01_set3-materialvariant",
            "gp01_set4-materialvariant",
            "gp01_set5-materialvariant",
            "gp01_set6-materialvariant",
            "gp01_set7-materialvariant",
            "gp01_set8-materialvariant",
            "graffiti01-materialvariant",
            "graffiti02-materialvariant",
            "graffiti03-materialvariant",
            "gray-materialvariant",
            "green-materialvariant",
            "grey-materialvariant",
            "happy-materialvariant",
            "heavymetal-materialvariant",
            "hematite-materialvariant",
            "herbicide-materialvariant",
            "herb-materialvariant",
            "herbs-materialvariant",
            "human-materialvariant",
            "insect-materialvariant",
            "insectrepellent-materialvariant",
            "inspired-materialvariant",
            "ironyum-materialvariant",
            "jellyfilled-materialvariant",
            "jet-materialvariant",
            "jewel01-materialvariant",
            "jewel02-materialvariant",
            "jewel03-materialvariant",
            "jonquilyst-materialvariant",
            "lavacake-materialvariant",
            "lemonmeringue-materialvariant",
            "life-materialvariant",
            "literalite-materialvariant",
            "mineral-materialvariant",
            "mixedfruit-materialvariant",
            "muffinfruit-materialvariant",
            "muffinplain-materialvariant",
            "needfixer-materialvariant",
            "nitelite-materialvariant",
            "noir01-materialvariant",
            "noir02-materialvariant",
            "noir03-materialvariant",
            "noir04-materialvariant",
            "noir3-materialvariant",
            "normal-materialvariant",
            "obtainium-materialvariant",
            "onion-materialvariant",
            "orange-materialvariant",
            "orangetopaz-materialvariant",
            "organism-materialvariant",
            "oxstrength-materialvariant",
            "ozinold-materialvariant",
            "peach-materialvariant",
            "phozonite-materialvariant",
            "pink-materialvariant",
            "plain-materialvariant",
            "plankton-materialvariant",
            "plant-materialvariant",
            "plathinum-materialvariant",
            "playful-materialvariant",
            "plumbite-materialvariant",
            "potato-materialvariant",
            "powdered-materialvariant",
            "punium-materialvariant",
            "purple-materialvariant",
            "pyrite-materialvariant",
            "quartz-materialvariant",
            "quichemushroom-materialvariant",
            "quicheonion-materialvariant",
            "ragerelief-materialvariant",
            "rainborz-materialvariant",
            "rainbowcake-materialvariant",
            "reapersfriend-materialvariant",
            "redhot-materialvariant",
            "red-materialvariant",
            "regal01-materialvariant",
            "regal02-materialvariant",
            "regal03-materialvariant",
            "regular-materialvariant",
            "romantium-materialvariant",
            "rose-materialvariant",
            "roseperfume-materialvariant",
            "ruby-materialvariant",
            "sad-materialvariant",
            "sadnum-materialvariant",
            "salvage-materialvariant",
            "sapphire-materialvariant",
            "set 1-materialvariant",
            "set 2-materialvariant",
            "set 3-materialvariant",
            "set_1-materialvariant",
            "set_2-materialvariant",
            "set10-materialvariant",
            "set11-materialvariant",
            "set12-materialvariant",
            "set13-materialvariant",
            "set14-materialvariant",
            "set15-materialvariant",
            "set16-materialvariant",
            "set17-materialvariant",
            "set18-materialvariant",
            "set19-materialvariant",
            "set1-materialvariant",
            "set20-materialvariant",
            "set2-materialvariant",
            "set3-materialvariant",
            "set4-materialvariant",
            "set5-materialvariant",
            "set6-materialvariant",
            "set7-materialvariant",
            "set8-materialvariant",
            "set9-materialvariant",
            "setrare1-materialvariant",
            "shinalite-materialvariant",
            "simanite-materialvariant",
            "simtanium-materialvariant",
            "skinbalm-materialvariant",
            "slimify-materialvariant",
            "sloshed-materialvariant",
            "smart-materialvariant",
            "snakeoil-materialvariant",
            "socialite-materialvariant",
            "solarium-materialvariant",
            "sourdough-materialvariant",
            "space1-materialvariant",
            "space2-materialvariant",
            "space3-materialvariant",
            "space4-materialvariant",
            "space5-materialvariant",
            "space6-materialvariant",
            "space7-materialvariant",
            "sparkdrive-materialvariant",
            "speed1-materialvariant",
            "speed2-materialvariant",
            "spritlifter-materialvariant",
            "standardfruit-materialvariant",
            "stressed-materialvariant",
            "stresssoother-materialvariant",
            "stripedred-materialvariant",
            "stripeseven_earth02-materialvariant",
            "stripesmulti_earth02-materialvariant",
            "superfertilizer-materialvariant",
            "sweetpotato-materialvariant",
            "syntheticfood-materialvariant",
            "text-materialvariant",
            "toxic-materialvariant",
            "tummyfixer-materialvariant",
            "turquoise-materialvariant",
            "uncomfortable-materialvariant",
            "utranium-materialvariant",
            "vegetables-materialvariant",
            "vibrant01-materialvariant",
            "vibrant02-materialvariant",
            "vibrant03-materialvariant",
            "voodoo-materialvariant",
            "web-materialvariant",
            "wheat-materialvariant",
            "white-materialvariant",
            "yellow-materialvariant"
        };

        #endregion

        /// <summary>
        /// Runs once before the type is first used; the EAVariants initializer has already run by
        /// then, so the array is filled when it is read here.
        /// </summary>
        static MaterialSetEntry() {
            // ToDictionary throws ArgumentException if two names produce the same hash, which
            // would make the type initializer fail and every later use of MaterialSetEntry throw
            // TypeInitializationException.
            EAVariantMap = EAVariants.ToDictionary(FNV.Hash32, y => y);
            // The indexer is used rather than Add, so a name whose hash is 0 is replaced instead
            // of raising a duplicate-key exception.
            EAVariantMap[0] = "Default";
        }

        /// <summary>
        /// Summarizes the entry for display: the variant name or hex id, the state name, the
        /// diffuse texture instance and the material's MaterialName in hex.
        /// </summary>
        public override string ToString() {
            // Both stay 0 when the link does not hold a MaterialDefinition, and diffuserKey also
            // stays 0 when that material has no diffuse map.
            ulong diffuserKey = 0;
            uint materialName = 0;
            if (Material.Resource is MaterialDefinition material) {
                materialName = material.MaterialName;
                if (material.Material.DiffuseMap != null)
                    diffuserKey = material.Material.DiffuseMap.Texture.Key.Instance;
            }

            // Unknown variant ids fall back to 8 hex digits: VariantId 0 prints "Default", while
            // an id not in the map, say 0x1234, prints "00001234". Diffuse uses 16 digits because
            // diffuserKey is a ulong.
            return
                $"VariantId: {(EAVariantMap.ContainsKey(VariantId) ? EAVariantMap[VariantId] : VariantId.ToString("X8"))}, StateId: {MaterialStateNameProvider.GetName(StateId)}, Diffuse:{diffuserKey:X16}, Name:{materialName:X8}";
        }
    }
}
