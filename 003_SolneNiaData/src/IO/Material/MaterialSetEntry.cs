/*
 * Describes one material choice in a set: a link to a MaterialDefinition plus a state id and a
 * variant id, each stored as 32 bits. Read and Write exchange the link for an int index through
 * the reference list, so that list must cover the set's blocks. The static maps turn FNV hashes of
 * known state and variant names back into readable names. ToString uses them for display and falls
 * back to hex for unknown ids.
 */
#region

using System.Collections.Generic;
using System.IO;
using System.Linq;
using SolneNia.Data.IO;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Material;
using SolneNia.Data.Util;
using Xceed.Wpf.Toolkit.PropertyGrid.Attributes;

#endregion

namespace SolneNia.Data.IO.Material
{
    public class MaterialSetEntry : Serializable
    {
        /// <summary>
        /// Starts as an empty ResourceLink and is replaced by Read or by the Material setter.
        /// </summary>
        private ResourceLink material;
        private uint state_id;
        private uint variant_id;

        /// <summary>
        /// Keyed by FNV.Hash32 of each name in EAVariants, plus 0 for "Default"; filled once by the
        /// static constructor.
        /// </summary>
        public static Dictionary<uint, string> EAVariantMap;
        /// <summary>
        /// Built in the static constructor from a fixed list of ten state names, plus 0 for
        /// "Default".
        /// </summary>
        public static Dictionary<uint, string> EAStateMap;

        /// <summary>
        /// Names are hashed exactly as written, so spelling and case decide which variant ids get a
        /// readable name; an id that matches no hash here is shown as hex.
        /// </summary>
        public static string[] EAVariants = new string[] { "ageaway-materialvariant", "alabaster-materialvariant", "alcron-materialvariant", "alien1-materialvariant", "alien2-materialvariant", "alien3-materialvariant", "alienaura-materialvariant", "alienfruit-materialvariant", "alien-materialvariant", "amethyst-materialvariant", "angry-materialvariant", "baconite-materialvariant", "bacon-materialvariant", "bananacream-materialvariant", "banana-materialvariant", "black-materialvariant", "blueberry-materialvariant", "blue-materialvariant", "blutonium-materialvariant", "bored-materialvariant", "breadpudding-materialvariant", "burnmark-materialvariant", "camera-materialvariant", "carrot-materialvariant", "cereal-materialvariant", "chalkoutline-materialvariant", "cheesy-materialvariant", "chocolate-materialvariant", "citrine-materialvariant", "clearmind-materialvariant", "confident-materialvariant", "coolgray-materialvariant", "country01-materialvariant", "country02-materialvariant", "country03-materialvariant", "cowplant-materialvariant", "crandestine-materialvariant", "creamfilled-materialvariant", "creamtart-materialvariant", "cremebrulee-materialvariant", "crystal-materialvariant", "crytunium-materialvariant", "daytime1-materialvariant", "daytime2-materialvariant", "daytime3-materialvariant", "daytime4-materialvariant", "daytime5-materialvariant", "deathmetal-materialvariant", "deodorant-materialvariant", "diamond-materialvariant", "earth01-materialvariant", "earth02-materialvariant", "earth03-materialvariant", "earth04-materialvariant", "earth05-materialvariant", "earth06-materialvariant", "earth07-materialvariant", "earth08-materialvariant", "ef02_set1-materialvariant", "ef02_set2-materialvariant", "ef02_set3-materialvariant", "elixerofburning-materialvariant", "embarrassed-materialvariant", "embiggen-materialvariant", "emerald-materialvariant", "energized-materialvariant", "energizer-materialvariant", "everything-materialvariant", "exoticfruit-materialvariant", "failure-materialvariant", "fertility-materialvariant", "fireopal-materialvariant", "fixersluck-materialvariant", "flamingonium-materialvariant", "flirty-materialvariant", "flower-materialvariant", "focused-materialvariant", "footprint-materialvariant", "fossil-materialvariant", "frostedchocolate-materialvariant", "fruitcake-materialvariant", "fruitexotic-materialvariant", "fruit-materialvariant", "fruitstandard-materialvariant", "furium-materialvariant", "game-materialvariant", "ghostgoo-materialvariant", "glazed-materialvariant", "gp01_set1-materialvariant", "gp01_set2-materialvariant", "gp01_set3-materialvariant", "gp01_set4-materialvariant", "gp01_set5-materialvariant", "gp01_set6-materialvariant", "gp01_set7-materialvariant", "gp01_set8-materialvariant", "graffiti01-materialvariant", "graffiti02-materialvariant", "graffiti03-materialvariant", "gray-materialvariant", "green-materialvariant", "grey-materialvariant", "happy-materialvariant", "heavymetal-materialvariant", "hematite-materialvariant", "herbicide-materialvariant", "herb-materialvariant", "herbs-materialvariant", "human-materialvariant", "insect-materialvariant", "insectrepellent-materialvariant", "inspired-materialvariant", "ironyum-materialvariant", "jellyfilled-materialvariant", "jet-materialvariant", "jewel01-materialvariant", "jewel02-materialvariant", "jewel03-materialvariant", "jonquilyst-materialvariant", "lavacake-materialvariant", "lemonmeringue-materialvariant", "life-materialvariant", "literalite-materialvariant", "mineral-materialvariant", "mixedfruit-materialvariant", "muffinfruit-materialvariant", "muffinplain-materialvariant", "needfixer-materialvariant", "nitelite-materialvariant", "noir01-materialvariant", "noir02-materialvariant", "noir03-materialvariant", "noir04-materialvariant", "noir3-materialvariant", "normal-materialvariant", "obtainium-materialvariant", "onion-materialvariant", "orange-materialvariant", "orangetopaz-materialvariant", "organism-materialvariant", "oxstrength-materialvariant", "ozinold-materialvariant", "peach-materialvariant", "phozonite-materialvariant", "pink-materialvariant", "plain-materialvariant", "plankton-materialvariant", "plant-materialvariant", "plathinum-materialvariant", "playful-materialvariant", "plumbite-materialvariant", "potato-materialvariant", "powdered-materialvariant", "punium-materialvariant", "purple-materialvariant", "pyrite-materialvariant", "quartz-materialvariant", "quichemushroom-materialvariant", "quicheonion-materialvariant", "ragerelief-materialvariant", "rainborz-materialvariant", "rainbowcake-materialvariant", "reapersfriend-materialvariant", "redhot-materialvariant", "red-materialvariant", "regal01-materialvariant", "regal02-materialvariant", "regal03-materialvariant", "regular-materialvariant", "romantium-materialvariant", "rose-materialvariant", "roseperfume-materialvariant", "ruby-materialvariant", "sad-materialvariant", "sadnum-materialvariant", "salvage-materialvariant", "sapphire-materialvariant", "set 1-materialvariant", "set 2-materialvariant", "set 3-materialvariant", "set_1-materialvariant", "set_2-materialvariant", "set10-materialvariant", "set11-materialvariant", "set12-materialvariant", "set13-materialvariant", "set14-materialvariant", "set15-materialvariant", "set16-materialvariant", "set17-materialvariant", "set18-materialvariant", "set19-materialvariant", "set1-materialvariant", "set20-materialvariant", "set2-materialvariant", "set3-materialvariant", "set4-materialvariant", "set5-materialvariant", "set6-materialvariant", "set7-materialvariant", "set8-materialvariant", "set9-materialvariant", "setrare1-materialvariant", "shinalite-materialvariant", "simanite-materialvariant", "simtanium-materialvariant", "skinbalm-materialvariant", "slimify-materialvariant", "sloshed-materialvariant", "smart-materialvariant", "snakeoil-materialvariant", "socialite-materialvariant", "solarium-materialvariant", "sourdough-materialvariant", "space1-materialvariant", "space2-materialvariant", "space3-materialvariant", "space4-materialvariant", "space5-materialvariant", "space6-materialvariant", "space7-materialvariant", "sparkdrive-materialvariant", "speed1-materialvariant", "speed2-materialvariant", "spritlifter-materialvariant", "standardfruit-materialvariant", "stressed-materialvariant", "stresssoother-materialvariant", "stripedred-materialvariant", "stripeseven_earth02-materialvariant", "stripesmulti_earth02-materialvariant", "superfertilizer-materialvariant", "sweetpotato-materialvariant", "syntheticfood-materialvariant", "text-materialvariant", "toxic-materialvariant", "tummyfixer-materialvariant", "turquoise-materialvariant", "uncomfortable-materialvariant", "utranium-materialvariant", "vegetables-materialvariant", "vibrant01-materialvariant", "vibrant02-materialvariant", "vibrant03-materialvariant", "voodoo-materialvariant", "web-materialvariant", "wheat-materialvariant", "white-materialvariant", "yellow-materialvariant" };

        /// <summary>
        /// ToDictionary throws if two names hash to the same value, which would fail type
        /// initialization. The 0 entries are set afterwards with the indexer, so they overwrite any
        /// entry rather than collide with it.
        /// </summary>
        static MaterialSetEntry()
        {
            EAVariantMap = EAVariants.ToDictionary(FNV.Hash32, y => y);
            EAVariantMap[0] = "Default";

            EAStateMap = new[] { "Dirty", "Charred", "Burnt", "On", "Off", "Lit", "Unlit", "Upgraded", "LightsOn", "LightsOff" }.ToDictionary(FNV.Hash32, y => y);
            EAStateMap[0] = "Default";
        }

        public MaterialSetEntry()
        {
            //set default
            material = new ResourceLink();
        }
        
        public override void Read(Stream stream, IReferenceList resources = null)
        {
            var s = new Util.BinaryStreamWrapper(stream);
            // The reference list must be a non-null ILinkedResourceProvider, because the cast
            // fails for any other type. The 4-byte index is resolved to a link to a
            // MaterialDefinition block.
            material = ((ILinkedResourceProvider) resources).GetBlock<MaterialDefinition>(s.ReadInt32());
            state_id = s.ReadUInt32();
            variant_id = s.ReadUInt32();
        }

        public override void Write(Stream stream, IReferenceList resources = null)
        {
            var s = new Util.BinaryStreamWrapper(stream);
            // Needs only GetBlockIndex on the plain list, so the link must be one that this list
            // can index.
            s.Write(resources.GetBlockIndex(material));
            s.Write(state_id);
            s.Write(variant_id);
        }

        [ExpandableObject]
        public ResourceLink Material
        {
            get { return material; }
            set
            {
                if (Equals(value, material)) return;
                material = value;
                OnPropertyChanged("Material");
            }
        }

        public uint StateId
        {
            get { return state_id; }
            set
            {
                if (value == state_id) return;
                state_id = value;
                OnPropertyChanged("StateId");
            }
        }

        public uint VariantId
        {
            get { return variant_id; }
            set
            {
                if (value == variant_id) return;
                variant_id = value;
                OnPropertyChanged("VariantId");
            }
        }

        /// <summary>
        /// Example: variant 0 and an unknown state 0x12 give "VariantId: Default, StateId:
        /// 00000012, ...". Diffuse and Name stay 0 when the link's resource is not a
        /// MaterialDefinition. Diffuse also stays 0 when the definition has no DiffuseMap.
        /// </summary>
        public override string ToString()
        {
            uint name = 0;
            ulong diffuse = 0;
            var d = material.Resource as MaterialDefinition;
            if (d != null)
            {
                name = d.MaterialName;
                if (d.Material.DiffuseMap != null)
                {
                    // Only the texture key's Instance is shown, formatted as 16 hex digits.
                    diffuse = d.Material.DiffuseMap.Texture.Key.Instance;    
                }
            }
            
            return $"VariantId: {(EAVariantMap.ContainsKey(variant_id) ? EAVariantMap[variant_id] : VariantId.ToString("X8"))}, StateId: {(EAStateMap.ContainsKey(state_id) ? EAStateMap[state_id] : StateId.ToString("X8"))}, Diffuse:{diffuse:X16}, Name:{name:X8}";
        }
    }
}
