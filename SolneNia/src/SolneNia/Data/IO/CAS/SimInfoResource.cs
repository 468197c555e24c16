/*
 * Reads and writes a versioned binary record of a sim's body shape, age, gender, species,
 * pronouns, skin, pelt layers, sculpts, modifiers, voice, outfits, genetics, flags, aspiration and
 * traits, and builds such a record from a SimData record whose facial blobs are protobuf-encoded.
 * Read and Write walk the same field sequence. The version comes first and decides which optional
 * fields follow. Resource keys are stored as one-byte indices into a ResourceKeyList block that
 * opens right after the version and closes after the last field. The private list helpers encode
 * the nested lists, and several of them test the Version property, so Version must be set before
 * they run. FromSavedSim creates a new resource from a saved sim, ApplyOccultForm overwrites its
 * appearance from an occult form and rehashes the instance, and each property setter marks the
 * resource changed and raises a notification only when the value differs.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using EA.Draneto.CAS;
using EA.Draneto.Persistence;
using ProtoBuf;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
using SolneNia.Data.Util;

namespace SolneNia.Data.IO.CAS;

/// <summary>
/// Read refills the existing lists in place by clearing them and adding to them, so a list
/// reference taken before a Read shows the newly read contents afterwards.
/// </summary>
public class SimInfoResource : PackedResource, IDisplayName, IVersionResource
{
    /// <summary>
    /// Equals the version that the constructor and FromSavedSim assign, and the literal that Read
    /// passes to CheckVersion.
    /// </summary>
    public const uint kMaxVersion = 37;

    public const uint HobbyVersion = 37;

    public const uint PreHobbyVersion = 33;

    /// <summary>
    /// The eight physique floats are written in declaration order, from heavy through waist narrow,
    /// directly after the key block opens.
    /// </summary>
    private float physiqueHeavy;

    private float physiqueFit;

    private float physiqueLean;

    private float physiqueBony;

    private float physiqueHipsWide;

    private float physiqueHipsNarrow;

    private float physiqueWaistWide;

    private float physiqueWaistNarrow;

    /// <summary>
    /// Both are AgeGenderFlags objects whose Value is a uint in the stream, age first and then
    /// gender.
    /// </summary>
    private AgeGenderFlags age;

    private AgeGenderFlags gender;

    private ulong skinTone;

    private List<PeltLayerData> peltLayers;

    private List<ResourceKey> sculpts;

    private List<ModifierData> faceModifiers;

    private List<ModifierData> bodyModifiers;

    /// <summary>
    /// Unlike the other lists, these two are created here because the constructor does not assign
    /// them. Read fills them only from version 37, so older records leave them as they were.
    /// </summary>
    private List<ModifierData> agedFaceModifiers = new List<ModifierData>();

    private List<ModifierData> agedBodyModifiers = new List<ModifierData>();

    private uint voiceActor;

    private float voicePitch;

    private ulong voiceEffect;

    private uint u5;

    private uint u6;

    private List<OutfitEntry> outfits;

    private GeneticData genetics;

    private byte flags;

    private ulong primaryAspiration;

    private List<ulong> traits;

    private Species species;

    private uint u2;

    private float skinToneValShift;

    private byte b1;

    private byte b2;

    private byte b3;

    private List<PronounItem> pronouns;

    /// <summary>
    /// Every version gate in Read, Write and the list helpers tests this value, so it must hold the
    /// intended layout before either call.
    /// </summary>
    private uint version;

    /// <summary>
    /// Resource type id given to the key that the parameterless constructor builds.
    /// </summary>
    public static uint Type = 39769844u;

    /// <summary>
    /// DisplayName matches the key instance against the FNV.Hash64 value of each name here. Some
    /// names appear more than once.
    /// </summary>
    public static string[] InstanceNames = new string[]
    {
        "afClaraBjergsen", "afEverydayBear", "afEverydayCostumes", "afEverydayKnight", "afMilaMunch", "afMoiraFyres", "afPatriciaHu", "afPatriciaPowers", "afRitaRiviera", "amDominicFyres",
        "amEverydayBear", "amEverydayCostumes", "amEverydayKnight", "amJimmyPond", "amMemphisWaters", "amRandyPowers", "amVictorHu", "cfAlainaPond", "cfBillieJang", "cfElsaBjergsen",
        "cfEverydayBear", "cfEverydayCostumes", "cfKennedyPowers", "cfMannequinRealistic", "cfMannequinRealisticBlack", "cfMannequinRealisticBlue", "cfMannequinRealisticCoolGray", "cfMannequinRealisticEP02", "cfMannequinRealisticGray", "cfMannequinRealisticGreen",
        "cfMannequinRealisticPink", "cfMannequinRealisticPremade", "cfMannequinRealisticPurple", "cfMannequinRealisticRed", "cfMannequinRealisticYellow", "cfMannequinSimple", "cfMannequinSimpleBlack", "cfMannequinSimpleBlue", "cfMannequinSimpleCoolGray", "cfMannequinSimpleGray",
        "cfMannequinSimpleGreen", "cfMannequinSimplePink", "cfMannequinSimplePurple", "cfMannequinSimpleRed", "cfMannequinSimpleYellow", "cmEverydayBear", "cmEverydayCostumes", "cmLucasMunch", "cmMannequinRealistic", "cmMannequinRealisticBlack",
        "cmMannequinRealisticBlue", "cmMannequinRealisticCoolGray", "cmMannequinRealisticEP02", "cmMannequinRealisticGray", "cmMannequinRealisticGreen", "cmMannequinRealisticPink", "cmMannequinRealisticPremade", "cmMannequinRealisticPurple", "cmMannequinRealisticRed", "cmMannequinRealisticYellow",
        "cmMannequinSimple", "cmMannequinSimpleBlack", "cmMannequinSimpleBlue", "cmMannequinSimpleCoolGray", "cmMannequinSimpleGray", "cmMannequinSimpleGreen", "cmMannequinSimplePink", "cmMannequinSimplePurple", "cmMannequinSimpleRed", "cmMannequinSimpleYellow",
        "cmMaxVillareal", "efGeetaRayosa", "emJaquesVillareal", "tfDarlingWalsh", "tfLunaVillareal", "tfSofiaBjergsen", "tfYukiBehr", "tmHugoVillareal", "yfAnayaJang", "yfCandyBehr",
        "yfEdith", "yfEvaCapricciosa", "yfGhostOutfit01", "yfIkoYono", "yfJadeRosa", "yfJesminderBheeda", "yfMaaikeHaas", "yfMannequinCareer", "yfMannequinRealistic", "yfMannequinRealisticBlack",
        "yfMannequinRealisticBlue", "yfMannequinRealisticCoolGray", "yfMannequinRealisticEP02", "yfMannequinRealisticGray", "yfMannequinRealisticGreen", "yfMannequinRealisticPink", "yfMannequinRealisticPremade", "yfMannequinRealisticPurple", "yfMannequinRealisticRed", "yfMannequinRealisticYellow",
        "yfMannequinSimple", "yfMannequinSimpleBlack", "yfMannequinSimpleBlue", "yfMannequinSimpleCoolGray", "yfMannequinSimpleGray", "yfMannequinSimpleGreen", "yfMannequinSimplePink", "yfMannequinSimplePurple", "yfMannequinSimpleRed", "yfMannequinSimpleYellow",
        "yfMikoOjo", "yfMorganFyres", "yfPennyPizzazz", "yfSiobanFyres", "yfUlrikeFaust", "yfUniform_GP03_Chef", "yfUniform_GP03_Chef", "yfUniform_GP03_Host", "yfUniform_GP03_Host", "yfUniform_GP03_Waiter",
        "ymAkiraKibo", "ymAndyCampbells", "ymArunBheeda", "ymBaakoJang", "ymBjornBjergsen", "ymDiegoLobo", "ymGhostOutfit01", "ymGrimReaper", "ymGuntherMunch", "ymJoaquinLeChien",
        "ymJoelMeadows", "ymMannequinCareer", "ymMannequinRealistic", "ymMannequinRealisticBlack", "ymMannequinRealisticBlue", "ymMannequinRealisticCoolGray", "ymMannequinRealisticEP02", "ymMannequinRealisticGray", "ymMannequinRealisticGreen", "ymMannequinRealisticPink",
        "ymMannequinRealisticPremade", "ymMannequinRealisticPurple", "ymMannequinRealisticRed", "ymMannequinRealisticYellow", "ymMannequinSimple", "ymMannequinSimpleBlack", "ymMannequinSimpleBlue", "ymMannequinSimpleCoolGray", "ymMannequinSimpleGray", "ymMannequinSimpleGreen",
        "ymMannequinSimplePink", "ymMannequinSimplePurple", "ymMannequinSimpleRed", "ymMannequinSimpleYellow", "ymMarcusFlex", "ymPaoloRocher", "ymRajRayosa", "ymSalimBenali", "ymSergioRomeo", "ymUniform_GP03_Chef",
        "ymUniform_GP03_Chef", "ymUniform_GP03_Host", "ymUniform_GP03_Host", "ymUniform_GP03_Waiter", "ymUniform_GP03_Waiter", "ymWolfgangMunch"
    };

    /// <summary>
    /// Distinct drops the repeated names first, because ToDictionary throws on a duplicate key. Two
    /// different names with equal hashes would still throw here, during type initialization.
    /// </summary>
    public static Dictionary<ulong, string> InstanceLookup = InstanceNames.Distinct().ToDictionary((string x) => FNV.Hash64(x), (string x) => x);

    /// <summary>
    /// Like the other list properties, the setter compares with object.Equals, and List&lt;T&gt;
    /// does not override Equals, so the check is by reference. Assigning a new list marks the
    /// resource changed even when its contents match, while editing the current list in place
    /// raises nothing.
    /// </summary>
    public List<ModifierData> FaceModifiers
    {
        get
        {
            return faceModifiers;
        }
        set
        {
            if (!object.Equals(faceModifiers, value))
            {
                faceModifiers = value;
                // IsChanged is set before the notification, so handlers already see the resource
                // as changed.
                base.IsChanged = true;
                OnPropertyChanged("FaceModifiers");
            }
        }
    }

    public List<ModifierData> BodyModifiers
    {
        get
        {
            return bodyModifiers;
        }
        set
        {
            if (!object.Equals(bodyModifiers, value))
            {
                bodyModifiers = value;
                base.IsChanged = true;
                OnPropertyChanged("BodyModifiers");
            }
        }
    }

    public List<ModifierData> AgedFaceModifiers
    {
        get
        {
            return agedFaceModifiers;
        }
        set
        {
            if (!object.Equals(agedFaceModifiers, value))
            {
                agedFaceModifiers = value;
                base.IsChanged = true;
                OnPropertyChanged("AgedFaceModifiers");
            }
        }
    }

    public List<ModifierData> AgedBodyModifiers
    {
        get
        {
            return agedBodyModifiers;
        }
        set
        {
            if (!object.Equals(agedBodyModifiers, value))
            {
                agedBodyModifiers = value;
                base.IsChanged = true;
                OnPropertyChanged("AgedBodyModifiers");
            }
        }
    }

    public Species Species
    {
        get
        {
            return species;
        }
        set
        {
            if (species != value)
            {
                species = value;
                base.IsChanged = true;
                OnPropertyChanged("Species");
            }
        }
    }

    /// <summary>
    /// Stored only from version 19, next to Species. FromSavedSim sets it to 1.
    /// </summary>
    public uint U2
    {
        get
        {
            return u2;
        }
        set
        {
            if (u2 != value)
            {
                u2 = value;
                base.IsChanged = true;
                OnPropertyChanged("U2");
            }
        }
    }

    /// <summary>
    /// Present in the stream only from version 28. Older records keep the current value.
    /// </summary>
    public float SkinToneValShift
    {
        get
        {
            return skinToneValShift;
        }
        set
        {
            if (skinToneValShift != value)
            {
                skinToneValShift = value;
                base.IsChanged = true;
                OnPropertyChanged("SkinToneValShift");
            }
        }
    }

    /// <summary>
    /// B1, B2 and B3 have private setters, so only Read fills them. FromSavedSim leaves them at
    /// zero, and from version 32 they follow Flags as three bytes.
    /// </summary>
    public byte B1
    {
        get
        {
            return b1;
        }
        private set
        {
            if (b1 != value)
            {
                b1 = value;
                base.IsChanged = true;
                OnPropertyChanged("B1");
            }
        }
    }

    public byte B2
    {
        get
        {
            return b2;
        }
        private set
        {
            if (b2 != value)
            {
                b2 = value;
                base.IsChanged = true;
                OnPropertyChanged("B2");
            }
        }
    }

    public byte B3
    {
        get
        {
            return b3;
        }
        private set
        {
            if (b3 != value)
            {
                b3 = value;
                base.IsChanged = true;
                OnPropertyChanged("B3");
            }
        }
    }

    /// <summary>
    /// The private setter means callers edit this list in place. From version 32, Write emits an
    /// int32 count followed by one Pascal32 string per item.
    /// </summary>
    public List<PronounItem> Pronouns
    {
        get
        {
            return pronouns;
        }
        private set
        {
            if (!object.Equals(pronouns, value))
            {
                pronouns = value;
                base.IsChanged = true;
                OnPropertyChanged("Pronouns");
            }
        }
    }

    public string DisplayName
    {
        get
        {
            // Dictionary.TryGetValue sets the out value to null on a miss, which replaces this
            // empty string, so an instance missing from the table yields null.
            string value = string.Empty;
            InstanceLookup.TryGetValue(base.Key.Instance, out value);
            return value;
        }
    }

    /// <summary>
    /// Changing Version after a Read changes which optional fields Write emits. Lowering it drops
    /// fields such as the aged modifiers; raising it emits fields that may still hold only their
    /// defaults.
    /// </summary>
    public uint Version
    {
        get
        {
            return version;
        }
        set
        {
            if (version != value)
            {
                version = value;
                base.IsChanged = true;
                OnPropertyChanged("Version");
            }
        }
    }

    public float PhysiqueHeavy
    {
        get
        {
            return physiqueHeavy;
        }
        set
        {
            if (physiqueHeavy != value)
            {
                physiqueHeavy = value;
                base.IsChanged = true;
                OnPropertyChanged("PhysiqueHeavy");
            }
        }
    }

    public float PhysiqueFit
    {
        get
        {
            return physiqueFit;
        }
        set
        {
            if (physiqueFit != value)
            {
                physiqueFit = value;
                base.IsChanged = true;
                OnPropertyChanged("PhysiqueFit");
            }
        }
    }

    public float PhysiqueLean
    {
        get
        {
            return physiqueLean;
        }
        set
        {
            if (physiqueLean != value)
            {
                physiqueLean = value;
                base.IsChanged = true;
                OnPropertyChanged("PhysiqueLean");
            }
        }
    }

    public float PhysiqueBony
    {
        get
        {
            return physiqueBony;
        }
        set
        {
            if (physiqueBony != value)
            {
                physiqueBony = value;
                base.IsChanged = true;
                OnPropertyChanged("PhysiqueBony");
            }
        }
    }

    public float PhysiqueHipsWide
    {
        get
        {
            return physiqueHipsWide;
        }
        set
        {
            if (physiqueHipsWide != value)
            {
                physiqueHipsWide = value;
                base.IsChanged = true;
                OnPropertyChanged("PhysiqueHipsWide");
            }
        }
    }

    public float PhysiqueHipsNarrow
    {
        get
        {
            return physiqueHipsNarrow;
        }
        set
        {
            if (physiqueHipsNarrow != value)
            {
                physiqueHipsNarrow = value;
                base.IsChanged = true;
                OnPropertyChanged("PhysiqueHipsNarrow");
            }
        }
    }

    public float PhysiqueWaistWide
    {
        get
        {
            return physiqueWaistWide;
        }
        set
        {
            if (physiqueWaistWide != value)
            {
                physiqueWaistWide = value;
                base.IsChanged = true;
                OnPropertyChanged("PhysiqueWaistWide");
            }
        }
    }

    public float PhysiqueWaistNarrow
    {
        get
        {
            return physiqueWaistNarrow;
        }
        set
        {
            if (physiqueWaistNarrow != value)
            {
                physiqueWaistNarrow = value;
                base.IsChanged = true;
                OnPropertyChanged("PhysiqueWaistNarrow");
            }
        }
    }

    /// <summary>
    /// Read assigns Age.Value and Gender.Value on the existing objects, which bypasses these
    /// setters, so reading raises no Age or Gender notification.
    /// </summary>
    public AgeGenderFlags Age
    {
        get
        {
            return age;
        }
        set
        {
            if (!object.Equals(age, value))
            {
                age = value;
                base.IsChanged = true;
                OnPropertyChanged("Age");
            }
        }
    }

    public AgeGenderFlags Gender
    {
        get
        {
            return gender;
        }
        set
        {
            if (!object.Equals(gender, value))
            {
                gender = value;
                base.IsChanged = true;
                OnPropertyChanged("Gender");
            }
        }
    }

    public ulong SkinTone
    {
        get
        {
            return skinTone;
        }
        set
        {
            if (skinTone != value)
            {
                skinTone = value;
                base.IsChanged = true;
                OnPropertyChanged("SkinTone");
            }
        }
    }

    public List<PeltLayerData> PeltLayers
    {
        get
        {
            return peltLayers;
        }
        set
        {
            if (!object.Equals(peltLayers, value))
            {
                peltLayers = value;
                base.IsChanged = true;
                OnPropertyChanged("PeltLayers");
            }
        }
    }

    public List<ResourceKey> Sculpts
    {
        get
        {
            return sculpts;
        }
        set
        {
            if (!object.Equals(sculpts, value))
            {
                sculpts = value;
                base.IsChanged = true;
                OnPropertyChanged("Sculpts");
            }
        }
    }

    public uint VoiceActor
    {
        get
        {
            return voiceActor;
        }
        set
        {
            if (voiceActor != value)
            {
                voiceActor = value;
                base.IsChanged = true;
                OnPropertyChanged("VoiceActor");
            }
        }
    }

    public float VoicePitch
    {
        get
        {
            return voicePitch;
        }
        set
        {
            if (voicePitch != value)
            {
                voicePitch = value;
                base.IsChanged = true;
                OnPropertyChanged("VoicePitch");
            }
        }
    }

    public ulong VoiceEffect
    {
        get
        {
            return voiceEffect;
        }
        set
        {
            if (voiceEffect != value)
            {
                voiceEffect = value;
                base.IsChanged = true;
                OnPropertyChanged("VoiceEffect");
            }
        }
    }

    /// <summary>
    /// U5 and U6 are written after the voice fields at every version. FromSavedSim fixes them at
    /// uint.MaxValue and 1.
    /// </summary>
    public uint U5
    {
        get
        {
            return u5;
        }
        set
        {
            if (u5 != value)
            {
                u5 = value;
                base.IsChanged = true;
                OnPropertyChanged("U5");
            }
        }
    }

    public uint U6
    {
        get
        {
            return u6;
        }
        set
        {
            if (u6 != value)
            {
                u6 = value;
                base.IsChanged = true;
                OnPropertyChanged("U6");
            }
        }
    }

    public List<OutfitEntry> Outfits
    {
        get
        {
            return outfits;
        }
        set
        {
            if (!object.Equals(outfits, value))
            {
                outfits = value;
                base.IsChanged = true;
                OnPropertyChanged("Outfits");
            }
        }
    }

    /// <summary>
    /// Read and Write fill and emit this object's own lists in place, so it must be non-null before
    /// either call. The constructor and both import methods ensure that.
    /// </summary>
    public GeneticData GeneticData
    {
        get
        {
            return genetics;
        }
        set
        {
            if (!object.Equals(genetics, value))
            {
                genetics = value;
                base.IsChanged = true;
                OnPropertyChanged("GeneticData");
            }
        }
    }

    /// <summary>
    /// A single byte. Both import methods cast the saved flags to byte, which keeps only the low
    /// eight bits.
    /// </summary>
    public byte Flags
    {
        get
        {
            return flags;
        }
        set
        {
            if (flags != value)
            {
                flags = value;
                base.IsChanged = true;
                OnPropertyChanged("Flags");
            }
        }
    }

    public ulong PrimaryAspiration
    {
        get
        {
            return primaryAspiration;
        }
        set
        {
            if (primaryAspiration != value)
            {
                primaryAspiration = value;
                base.IsChanged = true;
                OnPropertyChanged("PrimaryAspiration");
            }
        }
    }

    /// <summary>
    /// Stored as raw 64-bit ids with a one-byte count, so at most 255 traits round-trip.
    /// </summary>
    public List<ulong> Traits
    {
        get
        {
            return traits;
        }
        set
        {
            if (!object.Equals(traits, value))
            {
                traits = value;
                base.IsChanged = true;
                OnPropertyChanged("Traits");
            }
        }
    }

    /// <summary>
    /// Assigns each list through its property so each starts empty and non-null, apart from
    /// Pronouns, which starts with five entries.
    /// </summary>
    public SimInfoResource(IResourceKey key)
        : base(key)
    {
        Age = new AgeGenderFlags(0u);
        Gender = new AgeGenderFlags(0u);
        Sculpts = new List<ResourceKey>();
        FaceModifiers = new List<ModifierData>();
        BodyModifiers = new List<ModifierData>();
        Outfits = new List<OutfitEntry>();
        GeneticData = new GeneticData();
        Traits = new List<ulong>();
        PeltLayers = new List<PeltLayerData>();
        // Five items, each with a null Pronoun. FromSavedSim uses the same fallback when the saved
        // sim has no pronouns.
        Pronouns = Enumerable.Range(0, 5).Select((int i) => new PronounItem()).ToList();
        // FromSavedSim sets the same value, so new resources write the full layout, including aged
        // modifiers, growth parts and outfit layer ids.
        Version = 37u;
    }

    /// <summary>
    /// Builds the key from Type alone. The group and instance come from ResourceKey's one-argument
    /// constructor.
    /// </summary>
    public SimInfoResource()
        : this(new ResourceKey(Type))
    {
    }

    public override void Read(Stream stream)
    {
        BinaryStreamWrapper binaryStreamWrapper = new BinaryStreamWrapper(stream);
        // The version is read first because every later gate, including those inside the list
        // helpers, tests the Version property.
        Version = binaryStreamWrapper.ReadUInt32();
        this.CheckVersion(37u, 0u);
        // The key block begins right after the version, and each later part, sculpt and modifier
        // is a one-byte index into it. BeginRead must therefore precede the first ReadList call,
        // and EndRead must follow the last one.
        ResourceKeyList resourceKeyList = new ResourceKeyList("igt", 8);
        resourceKeyList.BeginRead(stream);
        PhysiqueHeavy = binaryStreamWrapper.ReadFloat();
        PhysiqueFit = binaryStreamWrapper.ReadFloat();
        PhysiqueLean = binaryStreamWrapper.ReadFloat();
        PhysiqueBony = binaryStreamWrapper.ReadFloat();
        PhysiqueHipsWide = binaryStreamWrapper.ReadFloat();
        PhysiqueHipsNarrow = binaryStreamWrapper.ReadFloat();
        PhysiqueWaistWide = binaryStreamWrapper.ReadFloat();
        PhysiqueWaistNarrow = binaryStreamWrapper.ReadFloat();
        Age.Value = binaryStreamWrapper.ReadUInt32();
        Gender.Value = binaryStreamWrapper.ReadUInt32();
        // Version 19 and later carry Species and U2. Earlier records leave both at their current
        // values.
        if (Version > 18)
        {
            Species = (Species)binaryStreamWrapper.ReadUInt32();
            U2 = binaryStreamWrapper.ReadUInt32();
        }
        // Clears the five default items and reads an int32 count followed by that many Pascal32
        // strings. Records older than 32 keep the existing pronoun list untouched.
        if (Version >= 32)
        {
            int num = binaryStreamWrapper.ReadInt32();
            Pronouns.Clear();
            for (int i = 0; i < num; i++)
            {
                Pronouns.Add(new PronounItem
                {
                    Pronoun = binaryStreamWrapper.ReadString(StringType.Pascal32) 
                });
            }
        }
        SkinTone = binaryStreamWrapper.ReadUInt64();
        if (Version >= 28)
        {
            SkinToneValShift = binaryStreamWrapper.ReadFloat();
        }
        // From version 20 the pelt layers follow, with a one-byte count. PeltLayerData.Read reads
        // each layer from the same stream.
        if (Version > 19)
        {
            byte b = binaryStreamWrapper.ReadByte();
            PeltLayers.Clear();
            for (int j = 0; j < b; j++)
            {
                PeltLayerData peltLayerData = new PeltLayerData();
                peltLayerData.Read(stream);
                PeltLayers.Add(peltLayerData);
            }
        }
        // The field order from here to the end must match Write exactly. A change on one side only
        // misaligns every later field.
        ReadListKeys(binaryStreamWrapper, Sculpts, resourceKeyList);
        ReadListI1(binaryStreamWrapper, FaceModifiers, resourceKeyList);
        ReadListI1(binaryStreamWrapper, BodyModifiers, resourceKeyList);
        // Aged modifier lists exist only from version 37. For older records the lists keep
        // whatever they held before.
        if (Version >= 37)
        {
            ReadListI1(binaryStreamWrapper, AgedFaceModifiers, resourceKeyList);
            ReadListI1(binaryStreamWrapper, AgedBodyModifiers, resourceKeyList);
        }
        VoiceActor = binaryStreamWrapper.ReadUInt32();
        VoicePitch = binaryStreamWrapper.ReadFloat();
        VoiceEffect = binaryStreamWrapper.ReadUInt64();
        U5 = binaryStreamWrapper.ReadUInt32();
        U6 = binaryStreamWrapper.ReadUInt32();
        ReadListI2(binaryStreamWrapper, Outfits, resourceKeyList);
        // The genetic sculpts and modifiers are read into the lists of the current GeneticData
        // object rather than into new lists.
        ReadListKeys(binaryStreamWrapper, GeneticData.Sculpts, resourceKeyList);
        ReadListI1(binaryStreamWrapper, GeneticData.FaceModifiers, resourceKeyList);
        ReadListI1(binaryStreamWrapper, GeneticData.BodyModifiers, resourceKeyList);
        GeneticData.PhsyiqueHeavy = binaryStreamWrapper.ReadFloat();
        GeneticData.PhysiqueFit = binaryStreamWrapper.ReadFloat();
        GeneticData.PhysiqueLean = binaryStreamWrapper.ReadFloat();
        GeneticData.PhysiqueBony = binaryStreamWrapper.ReadFloat();
        // From version 37 each part carries a color shift mask and B1. Growth parts are present
        // from version 32 and never carry those two fields, because growth: true skips them.
        ReadPartDataList(binaryStreamWrapper, GeneticData.Parts, resourceKeyList, byte_count: true, genetics: true);
        if (Version >= 32)
        {
            ReadPartDataList(binaryStreamWrapper, GeneticData.GrowthParts, resourceKeyList, byte_count: true, genetics: true, growth: true);
        }
        GeneticData.VoiceActor = binaryStreamWrapper.ReadUInt32();
        GeneticData.VoicePitch = binaryStreamWrapper.ReadFloat();
        Flags = binaryStreamWrapper.ReadByte();
        if (Version >= 32)
        {
            B1 = binaryStreamWrapper.ReadByte();
            B2 = binaryStreamWrapper.ReadByte();
            B3 = binaryStreamWrapper.ReadByte();
        }
        PrimaryAspiration = binaryStreamWrapper.ReadUInt64();
        ReadListInstances(binaryStreamWrapper, Traits);
        // Traits, the last field, uses raw ids rather than key indices. The key block is then
        // checked and closed.
        resourceKeyList.EnsureAllBlocksRead();
        resourceKeyList.EndRead(stream);
    }

    public override void Write(Stream stream)
    {
        BinaryStreamWrapper binaryStreamWrapper = new BinaryStreamWrapper(stream);
        binaryStreamWrapper.Write(Version);
        ResourceKeyList resourceKeyList = new ResourceKeyList("igt", 8);
        // Opens the key block at the same position where Read calls BeginRead. GetResourceIndex
        // then supplies the index written for each key as the lists are emitted.
        resourceKeyList.BeginWrite(stream, fixedBlockSize: true);
        binaryStreamWrapper.Write(PhysiqueHeavy);
        binaryStreamWrapper.Write(PhysiqueFit);
        binaryStreamWrapper.Write(PhysiqueLean);
        binaryStreamWrapper.Write(PhysiqueBony);
        binaryStreamWrapper.Write(PhysiqueHipsWide);
        binaryStreamWrapper.Write(PhysiqueHipsNarrow);
        binaryStreamWrapper.Write(PhysiqueWaistWide);
        binaryStreamWrapper.Write(PhysiqueWaistNarrow);
        binaryStreamWrapper.Write(Age.Value);
        binaryStreamWrapper.Write(Gender.Value);
        // Each gate here mirrors the matching one in Read. A field written under a different
        // condition would shift every later field for readers.
        if (Version > 18)
        {
            binaryStreamWrapper.Write((uint)Species);
            binaryStreamWrapper.Write(U2);
        }
        if (Version >= 32)
        {
            // Written as int32, which matches ReadInt32 in Read.
            binaryStreamWrapper.Write(Pronouns.Count);
            foreach (PronounItem pronoun in Pronouns)
            {
                binaryStreamWrapper.WriteString(pronoun.Pronoun, StringType.Pascal32);
            }
        }
        binaryStreamWrapper.Write(SkinTone);
        if (Version >= 28)
        {
            binaryStreamWrapper.Write(SkinToneValShift);
        }
        if (Version > 19)
        {
            // The count is a single byte, so there must be 255 layers or fewer for Read to find
            // the same number.
            binaryStreamWrapper.Write((byte)PeltLayers.Count);
            foreach (PeltLayerData peltLayer in PeltLayers)
            {
                peltLayer.Write(stream);
            }
        }
        WriteListKeys(binaryStreamWrapper, Sculpts, resourceKeyList);
        WriteListI1(binaryStreamWrapper, FaceModifiers, resourceKeyList);
        WriteListI1(binaryStreamWrapper, BodyModifiers, resourceKeyList);
        if (Version >= 37)
        {
            WriteListI1(binaryStreamWrapper, AgedFaceModifiers, resourceKeyList);
            WriteListI1(binaryStreamWrapper, AgedBodyModifiers, resourceKeyList);
        }
        binaryStreamWrapper.Write(VoiceActor);
        binaryStreamWrapper.Write(VoicePitch);
        binaryStreamWrapper.Write(VoiceEffect);
        binaryStreamWrapper.Write(U5);
        binaryStreamWrapper.Write(U6);
        WriteListI2(binaryStreamWrapper, Outfits, resourceKeyList);
        WriteListKeys(binaryStreamWrapper, GeneticData.Sculpts, resourceKeyList);
        WriteListI1(binaryStreamWrapper, GeneticData.FaceModifiers, resourceKeyList);
        WriteListI1(binaryStreamWrapper, GeneticData.BodyModifiers, resourceKeyList);
        binaryStreamWrapper.Write(GeneticData.PhsyiqueHeavy);
        binaryStreamWrapper.Write(GeneticData.PhysiqueFit);
        binaryStreamWrapper.Write(GeneticData.PhysiqueLean);
        binaryStreamWrapper.Write(GeneticData.PhysiqueBony);
        // growth: false makes version 37 records include the color shift mask and B1 for each
        // genetic part, matching Read.
        WritePartDataList(binaryStreamWrapper, GeneticData.Parts, resourceKeyList, growth: false);
        if (Version >= 32)
        {
            WritePartDataList(binaryStreamWrapper, GeneticData.GrowthParts, resourceKeyList, growth: true);
        }
        binaryStreamWrapper.Write(GeneticData.VoiceActor);
        binaryStreamWrapper.Write(GeneticData.VoicePitch);
        binaryStreamWrapper.Write(Flags);
        if (Version >= 32)
        {
            binaryStreamWrapper.Write(B1);
            binaryStreamWrapper.Write(B2);
            binaryStreamWrapper.Write(B3);
        }
        binaryStreamWrapper.Write(PrimaryAspiration);
        WriteListInstances(binaryStreamWrapper, Traits);
        // Traits were the last field, so the key block is completed here.
        resourceKeyList.EndWrite(stream, appendZeroToEmptyList: true);
    }

    /// <summary>
    /// Writes a byte count followed by raw 64-bit ids. No key-list index is involved.
    /// </summary>
    private static void WriteListInstances(BinaryStreamWrapper s, List<ulong> l)
    {
        s.Write((byte)l.Count);
        for (int i = 0; i < l.Count; i++)
        {
            s.Write(l[i]);
        }
    }

    /// <summary>
    /// Clears the target first, so reading into an existing list replaces its contents.
    /// </summary>
    private static void ReadListInstances(BinaryStreamWrapper s, List<ulong> l)
    {
        byte b = s.ReadByte();
        l.Clear();
        for (int i = 0; i < b; i++)
        {
            l.Add(s.ReadUInt64());
        }
    }

    /// <summary>
    /// Each key is written as the byte index that GetResourceIndex returns, so indices must stay
    /// below 256 to round-trip.
    /// </summary>
    private static void WriteListKeys(BinaryStreamWrapper s, List<ResourceKey> l, ResourceKeyList keys)
    {
        s.Write((byte)l.Count);
        foreach (ResourceKey item in l)
        {
            s.Write((byte)keys.GetResourceIndex(item));
        }
    }

    /// <summary>
    /// Wraps each resolved key in a new ResourceKey, so the list never holds the key list's own key
    /// objects.
    /// </summary>
    private static void ReadListKeys(BinaryStreamWrapper s, List<ResourceKey> l, ResourceKeyList keys)
    {
        byte b = s.ReadByte();
        l.Clear();
        for (int i = 0; i < b; i++)
        {
            l.Add(new ResourceKey(keys.GetResource(s.ReadByte()).Key));
        }
    }

    /// <summary>
    /// Each modifier is a byte key index followed by its float. For example, two modifiers take 1
    /// count byte plus 2 × (1 + 4) = 11 bytes.
    /// </summary>
    private static void WriteListI1(BinaryStreamWrapper s, List<ModifierData> l, ResourceKeyList keys)
    {
        s.Write((byte)l.Count);
        foreach (ModifierData item in l)
        {
            s.Write((byte)keys.GetResourceIndex(item.ModifierKey));
            s.Write(item.ModifierValue);
        }
    }

    /// <summary>
    /// Object initializer members are assigned in written order, so the index byte is read before
    /// the float, matching the order WriteListI1 writes them.
    /// </summary>
    private static void ReadListI1(BinaryStreamWrapper s, List<ModifierData> l, ResourceKeyList keys)
    {
        byte b = s.ReadByte();
        l.Clear();
        for (int i = 0; i < b; i++)
        {
            ModifierData item = new ModifierData
            {
                ModifierKey = new ResourceKey(keys.GetResource(s.ReadByte()).Key),
                ModifierValue = s.ReadFloat()
            };
            l.Add(item);
        }
    }

    /// <summary>
    /// Outfit entries use a uint32 count. Each entry is a category byte, U as a uint32, and then
    /// its nested outfit list.
    /// </summary>
    private void WriteListI2(BinaryStreamWrapper s, List<OutfitEntry> l, ResourceKeyList keys)
    {
        s.Write((uint)l.Count);
        for (int i = 0; i < l.Count; i++)
        {
            OutfitEntry outfitEntry = l[i];
            s.Write((byte)outfitEntry.Category);
            s.Write(outfitEntry.U);
            WriteListI3(s, outfitEntry.Outfits, keys);
        }
    }

    /// <summary>
    /// The category is read as a single byte and cast to OutfitCategory, so category values above
    /// 255 do not round-trip.
    /// </summary>
    private void ReadListI2(BinaryStreamWrapper s, List<OutfitEntry> l, ResourceKeyList keys)
    {
        uint num = s.ReadUInt32();
        l.Clear();
        for (int i = 0; i < num; i++)
        {
            OutfitEntry outfitEntry = new OutfitEntry();
            outfitEntry.Category = (OutfitCategory)s.ReadByte();
            outfitEntry.U = s.ReadUInt32();
            ReadListI3(s, outfitEntry.Outfits, keys);
            l.Add(outfitEntry);
        }
    }

    /// <summary>
    /// For version 23 and later each outfit is written as id, flags, Created, the hair-style byte
    /// and then its parts. Before 23, Created is omitted.
    /// </summary>
    private void WriteListI3(BinaryStreamWrapper s, List<OutfitData> l, ResourceKeyList keys)
    {
        s.Write((uint)l.Count);
        foreach (OutfitData item in l)
        {
            s.Write(item.OutfitID);
            s.Write(item.OutfitFlags);
            if (Version >= 23)
            {
                s.Write(item.Created);
            }
            s.Write(item.MatchHairStyle);
            WriteOutfitPartDataList(s, item.PartDataList, keys);
        }
    }

    /// <summary>
    /// Created stays at its default for records older than 23.
    /// </summary>
    private void ReadListI3(BinaryStreamWrapper s, List<OutfitData> l, ResourceKeyList keys)
    {
        uint num = s.ReadUInt32();
        l.Clear();
        for (int i = 0; i < num; i++)
        {
            OutfitData outfitData = new OutfitData();
            outfitData.OutfitID = s.ReadUInt64();
            outfitData.OutfitFlags = s.ReadUInt64();
            if (Version >= 23)
            {
                outfitData.Created = s.ReadUInt64();
            }
            outfitData.MatchHairStyle = s.ReadByte();
            ReadOutfitPartDataList(s, outfitData.PartDataList, keys);
            l.Add(outfitData);
        }
    }

    /// <summary>
    /// At version 37 a normal part takes 1 + 4 + 8 + 1 = 14 bytes, while a growth part takes only
    /// the 5 bytes of key index and body type.
    /// </summary>
    private void WritePartDataList(BinaryStreamWrapper s, List<PartData> l, ResourceKeyList keys, bool growth = false)
    {
        s.Write((byte)l.Count);
        foreach (PartData item in l)
        {
            s.Write((byte)keys.GetResourceIndex(item.PartKey));
            s.Write((uint)item.BodyType);
            if (Version >= 37 && !growth)
            {
                s.Write(item.ColorShiftMask);
                s.Write(item.B1);
            }
        }
    }

    /// <summary>
    /// The count is a single byte here, matching WritePartDataList.
    /// </summary>
    private void ReadPartDataList(BinaryStreamWrapper s, List<PartData> l, ResourceKeyList keys, bool byte_count = false, bool genetics = false, bool growth = false)
    {
        uint num = s.ReadByte();
        l.Clear();
        for (int i = 0; i < num; i++)
        {
            PartData partData = new PartData();
            partData.PartKey = new ResourceKey(keys.GetResource(s.ReadByte()).Key);
            partData.BodyType = (BodyType)s.ReadUInt32();
            if (Version >= 37 && !growth)
            {
                partData.ColorShiftMask = s.ReadUInt64();
                partData.B1 = s.ReadByte();
            }
            l.Add(partData);
        }
    }

    /// <summary>
    /// Both callers use the defaults, so outfit part lists carry a uint32 count and a 64-bit color
    /// shift per part from version 28. Version 33 adds ObjectId and version 37 a LayerId byte, so
    /// one part at 37 takes 1 + 4 + 8 + 8 + 1 = 22 bytes.
    /// </summary>
    private void WriteOutfitPartDataList(BinaryStreamWrapper s, List<OutfitPartData> l, ResourceKeyList keys, bool byte_count = false, bool genetics = false)
    {
        if (byte_count)
        {
            s.Write((byte)l.Count);
        }
        else
        {
            s.Write((uint)l.Count);
        }
        foreach (OutfitPartData item in l)
        {
            s.Write((byte)keys.GetResourceIndex(item.PartKey));
            s.Write((uint)item.BodyType);
            if (Version >= 28 && !genetics)
            {
                s.Write(item.ColorShift);
            }
            if (Version >= 33)
            {
                s.Write(item.ObjectId);
            }
            if (Version >= 37)
            {
                s.Write(item.LayerId);
            }
        }
    }

    private void ReadOutfitPartDataList(BinaryStreamWrapper s, List<OutfitPartData> l, ResourceKeyList keys, bool byte_count = false, bool genetics = false)
    {
        uint num = 0u;
        // A byte count is widened to uint so that both branches fill the same variable.
        num = ((!byte_count) ? s.ReadUInt32() : s.ReadByte());
        l.Clear();
        for (int i = 0; i < num; i++)
        {
            OutfitPartData outfitPartData = new OutfitPartData();
            outfitPartData.PartKey = new ResourceKey(keys.GetResource(s.ReadByte()).Key);
            outfitPartData.BodyType = (BodyType)s.ReadUInt32();
            if (Version >= 28 && !genetics)
            {
                outfitPartData.ColorShift = s.ReadUInt64();
            }
            if (Version >= 33)
            {
                outfitPartData.ObjectId = s.ReadUInt64();
            }
            if (Version >= 37)
            {
                outfitPartData.LayerId = s.ReadByte();
            }
            l.Add(outfitPartData);
        }
    }

    /// <summary>
    /// Builds a new version 37 resource from a saved sim. At the end the instance is replaced with
    /// a hash built from age, gender and names.
    /// </summary>
    public static SimInfoResource FromSavedSim(SimData source_sim)
    {
        EA.Draneto.Persistence.BlobSimFacialCustomizationData blobSimFacialCustomizationData = null;
        // facial_attr supplies the sim's own sculpts and modifiers, and
        // genetic_data.sculpts_and_mods_attr supplies the genetic ones. protobuf-net decodes both
        // into the same message type.
        using (MemoryStream source = new MemoryStream(source_sim.facial_attr))
        {
            blobSimFacialCustomizationData = Serializer.Deserialize<EA.Draneto.Persistence.BlobSimFacialCustomizationData>((Stream)source);
        }
        EA.Draneto.Persistence.BlobSimFacialCustomizationData blobSimFacialCustomizationData2 = null;
        using (MemoryStream source2 = new MemoryStream(source_sim.genetic_data.sculpts_and_mods_attr))
        {
            blobSimFacialCustomizationData2 = Serializer.Deserialize<EA.Draneto.Persistence.BlobSimFacialCustomizationData>((Stream)source2);
        }
        // Physique strings are comma-separated floats parsed with the invariant culture, so a
        // decimal point works under any locale. TrimEnd drops trailing commas so that no empty
        // entry is parsed. For example, "0.5,0,0.25,0,0,0,0,0," gives eight values. The sim's
        // string needs at least eight values and the genetic one four, or the indexing below
        // throws.
        float[] array = source_sim.physique.TrimEnd(',').Split(',').Select((string p) => Convert.ToSingle(p, CultureInfo.InvariantCulture))
            .ToArray();
        float[] physiqueParams = source_sim.genetic_data.physique.TrimEnd(',').Split(',').Select((string p) => Convert.ToSingle(p, CultureInfo.InvariantCulture))
                                .ToArray();
        // The initializer runs the property setters in the order listed. Pronouns can be assigned
        // despite its private setter because this code is inside the class.
        SimInfoResource simInfoResource = new SimInfoResource
        {
            Age = new AgeGenderFlags(source_sim.age),
            Gender = new AgeGenderFlags(source_sim.gender),
            Flags = (byte)source_sim.flags,
            VoiceActor = source_sim.voice_actor,
            VoiceEffect = source_sim.voice_effect,
            VoicePitch = source_sim.voice_pitch,
            Version = 37u,
            Species = (Species)source_sim.extended_species,
            PhysiqueHeavy = array[0],
            PhysiqueFit = array[1],
            PhysiqueLean = array[2],
            PhysiqueBony = array[3],
            PhysiqueHipsWide = array[4],
            PhysiqueHipsNarrow = array[5],
            PhysiqueWaistWide = array[6],
            PhysiqueWaistNarrow = array[7],
            SkinTone = source_sim.skin_tone,
            SkinToneValShift = source_sim.skin_tone_val_shift,
            PrimaryAspiration = source_sim.primary_aspiration,
            Traits = source_sim.attributes.trait_tracker.trait_ids.ToList(),
            BodyModifiers = (from b in blobSimFacialCustomizationData.body_modifiers
                select new ModifierData
                {
                    // Each modifier key is rebuilt with the SimModifierResource type, group 0 and
                    // the saved key as instance. Sculpts use SculptResource.Type in the same way
                    // and fall back to an empty list when absent.
                    ModifierKey = new ResourceKey(type: SimModifierResource.Type, @group: 0u, instance: b.key),
                    ModifierValue = b.amount
                }).ToList(),
            AgedBodyModifiers = (from b in blobSimFacialCustomizationData.aged_body_modifiers
                select new ModifierData
                {
                    ModifierKey = new ResourceKey(type: SimModifierResource.Type, @group: 0u, instance: b.key),
                    ModifierValue = b.amount
                }).ToList(),
            AgedFaceModifiers = (from b in blobSimFacialCustomizationData.aged_face_modifiers
                select new ModifierData
                {
                    ModifierKey = new ResourceKey(type: SimModifierResource.Type, @group: 0u, instance: b.key),
                    ModifierValue = b.amount
                }).ToList(),
            Sculpts = blobSimFacialCustomizationData.sculpts?.Select((ulong s) => new ResourceKey(type: SculptResource.Type, group: 0u, instance: s)).ToList() ?? new List<ResourceKey>(),
            FaceModifiers = (from f in blobSimFacialCustomizationData.face_modifiers
                select new ModifierData
                {
                    ModifierKey = new ResourceKey(type: SimModifierResource.Type, @group: 0u, instance: f.key),
                    ModifierValue = f.amount
                }).ToList(),
            Pronouns = source_sim.pronouns?.pronouns?.Select((EA.Draneto.SimPronoun x) => new PronounItem
            {
                Pronoun = x.pronoun
            })?.ToList() ?? Enumerable.Range(0, 5).Select((int x) => new PronounItem()).ToList(),
            Outfits = (from oc in source_sim.outfits.outfits.GroupBy((EA.Draneto.Persistence.OutfitData ou) => ou.category)
                select new OutfitEntry
                {
                    // GroupBy keeps categories in the order they first appear, giving one
                    // OutfitEntry per category that holds its outfits in saved order.
                    Category = (OutfitCategory)oc.Key,
                    Outfits = (from o in oc
                        let body_types = o.body_types_list.body_types
                        let parts = o.parts.ids
                        let shifts = o.part_shifts?.color_shift ?? new ulong[parts.Length]
                        let objs = o.object_ids?.object_id ?? new ulong[parts.Length]
                        let layers = o.layer_ids?.layer_id ?? new uint[parts.Length]
                        let subs = body_types.Zip(parts, (uint b, ulong p) => new
                            {
                                b,
                                p
                            }).Zip(shifts, (z, s) => new
                            {
                                b = z.b,
                                p = z.p,
                                s
                            }).Zip(layers, (z, l) => new
                            {
                                b = z.b,
                                p = z.p,
                                s = z.s,
                                l
                            }).Zip(objs, (z, obj) => new
                            {
                                b = z.b,
                                p = z.p,
                                s = z.s,
                                l = z.l,
                                o = obj
                            })
                        select new OutfitData
                        {
                            // subs pairs the parallel per-outfit arrays by position. Missing
                            // shift, object and layer arrays become zero-filled arrays of the part
                            // count. Zip stops at the shortest input, so three body types with
                            // four part ids yield three parts.
                            OutfitID = o.outfit_id,
                            MatchHairStyle = (byte)(o.match_hair_style ? 1 : 0),
                            Created = o.created,
                            OutfitFlags = o.outfit_flags,
                            PartDataList = (from sub in subs
                                select new OutfitPartData
                                {
                                    // Each part key's group is looked up through GetCASPartGroup,
                                    // one query per part. The cast to byte keeps only the low
                                    // eight bits of the saved layer id.
                                    BodyType = (BodyType)sub.b,
                                    PartKey = new ResourceKey(CASPartResource.Type, GetCASPartGroup(CASPartResource.Type, sub.p), sub.p),
                                    ColorShift = sub.s,
                                    ObjectId = sub.o,
                                    LayerId = (byte)sub.l
                                }).ToList()
                        }).ToList()
                }).ToList()
        };
        // Assigned after the initializer, replacing the GeneticData the constructor created.
        // GrowthParts falls back to an empty list when the saved sim has none.
        simInfoResource.GeneticData = new GeneticData
        {
            VoiceActor = source_sim.genetic_data.voice_actor,
            VoicePitch = source_sim.genetic_data.voice_pitch,
            Parts = (from p in source_sim.genetic_data.parts_list.parts
                select new PartData
                {
                    PartKey = new ResourceKey(CASPartResource.Type, GetCASPartGroup(CASPartResource.Type, p.id), p.id),
                    BodyType = (BodyType)p.body_type
                }).ToList(),
            Sculpts = blobSimFacialCustomizationData2.sculpts?.Select((ulong s) => new ResourceKey(type: SculptResource.Type, group: 0u, instance: s)).ToList() ?? new List<ResourceKey>(),
            BodyModifiers = (from b in blobSimFacialCustomizationData2.body_modifiers
                select new ModifierData
                {
                    ModifierValue = b.amount,
                    ModifierKey = new ResourceKey(type: SimModifierResource.Type, @group: 0u, instance: b.key)
                }).ToList(),
            FaceModifiers = (from b in blobSimFacialCustomizationData2.face_modifiers
                select new ModifierData
                {
                    ModifierValue = b.amount,
                    ModifierKey = new ResourceKey(type: SimModifierResource.Type, @group: 0u, instance: b.key)
                }).ToList(),
            PhsyiqueHeavy = physiqueParams[0],
            PhysiqueFit = physiqueParams[1],
            PhysiqueLean = physiqueParams[2],
            PhysiqueBony = physiqueParams[3],
            GrowthParts = source_sim.genetic_data.growth_parts_list?.parts.Select((EA.Draneto.Persistence.PartData p) => new PartData
            {
                PartKey = new ResourceKey(CASPartResource.Type, GetCASPartGroup(CASPartResource.Type, p.id), p.id),
                BodyType = (BodyType)p.body_type
            }).ToList() ?? new List<PartData>()
        };
        // Fixed values for U2, U5 and U6, which this method does not take from the saved sim.
        simInfoResource.U2 = 1u;
        simInfoResource.U5 = uint.MaxValue;
        simInfoResource.U6 = 1u;
        // Refers to the same object, not a copy.
        SimInfoResource simInfoResource2 = simInfoResource;
        // Without saved pelt layers, the empty list from the constructor stays. Each saved color
        // becomes a Color through FromArgb on its value cast to int.
        if (source_sim.pelt_layers != null)
        {
            simInfoResource2.PeltLayers = source_sim.pelt_layers.layers.Select((EA.Draneto.Persistence.PeltLayerData l) => new PeltLayerData
            {
                Color = System.Drawing.Color.FromArgb((int)l.color),
                LayerID = (uint)l.layer_id
            }).ToList();
        }
        // The instance name is an age letter, a gender letter, then the first and last names. Ages
        // are tested in the order young adult, adult, child, toddler ("p"), teen; an age matching
        // none of these adds no letter.
        string text = "";
        if (simInfoResource2.Age.YoungAdult)
        {
            text += "y";
        }
        else if (simInfoResource2.Age.Adult)
        {
            text += "a";
        }
        else if (simInfoResource2.Age.Child)
        {
            text += "c";
        }
        else if (simInfoResource2.Age.Toddler)
        {
            text += "p";
        }
        else if (simInfoResource2.Age.Teen)
        {
            text += "t";
        }
        // Gender gives m or f only when exactly one of Male and Female is set; both or neither
        // give u. For example, a young adult female named A B yields "yfAB".
        if (simInfoResource2.Gender.Male && !simInfoResource2.Gender.Female)
        {
            text += "m";
        }
        else if (simInfoResource2.Gender.Female && !simInfoResource2.Gender.Male)
        {
            text += "f";
        }
        else
        {
            text += "u";
        }
        text += source_sim.first_name;
        text += source_sim.last_name;
        // DisplayName finds a name for this hash only when the built string equals an
        // InstanceNames entry. Saved sims with the same age, gender and names get the same
        // instance.
        simInfoResource2.Key.Instance = FNV.Hash64(text);
        return simInfoResource2;
    }

    /// <summary>
    /// FromSavedSim and ApplyOccultForm call this for every part key they build, so each part costs
    /// one Find call.
    /// </summary>
    internal static uint GetCASPartGroup(uint type, ulong instance)
    {
        // The group comes from a CAS part with the same instance found through BRADATO.Query. When
        // none is found, a fixed fallback group is used.
        CASPartResource cASPartResource = (BRADATO.Query.Find<CASPartResource>(instance));
        if (cASPartResource != null)
        {
            return cASPartResource.Key.Group;
        }

        return 2147483648u;
    }

    /// <summary>
    /// Overwrites physique, skin, flags, voice, sculpts, face and body modifiers, outfits and
    /// genetics of an existing resource. Age, Gender, Species, Traits, Pronouns, PrimaryAspiration,
    /// aged modifiers and pelt layers keep their values.
    /// </summary>
    internal void ApplyOccultForm(PersistableOccultTracker.OccultSimData source_sim)
    {
        EA.Draneto.Persistence.BlobSimFacialCustomizationData blobSimFacialCustomizationData = null;
        using (MemoryStream source = new MemoryStream(source_sim.facial_attributes))
        {
            blobSimFacialCustomizationData = Serializer.Deserialize<EA.Draneto.Persistence.BlobSimFacialCustomizationData>((Stream)source);
        }
        EA.Draneto.Persistence.BlobSimFacialCustomizationData blobSimFacialCustomizationData2 = null;
        using (MemoryStream source2 = new MemoryStream(source_sim.genetic_data.sculpts_and_mods_attr))
        {
            blobSimFacialCustomizationData2 = Serializer.Deserialize<EA.Draneto.Persistence.BlobSimFacialCustomizationData>((Stream)source2);
        }
        // Parsed as in FromSavedSim: at least eight values for the sim and four genetic ones are
        // needed.
        float[] array = source_sim.physique.TrimEnd(',').Split(',').Select((string p) => Convert.ToSingle(p, CultureInfo.InvariantCulture))
            .ToArray();
        float[] physiqueParams = source_sim.genetic_data.physique.TrimEnd(',').Split(',').Select((string p) => Convert.ToSingle(p, CultureInfo.InvariantCulture))
                                .ToArray();
        SkinTone = source_sim.skin_tone;
        SkinToneValShift = source_sim.skin_tone_val_shift;
        Flags = (byte)source_sim.flags;
        VoiceActor = source_sim.voice_actor;
        VoiceEffect = source_sim.voice_effect;
        VoicePitch = source_sim.voice_pitch;
        PhysiqueHeavy = array[0];
        PhysiqueFit = array[1];
        PhysiqueLean = array[2];
        PhysiqueBony = array[3];
        PhysiqueHipsWide = array[4];
        PhysiqueHipsNarrow = array[5];
        PhysiqueWaistWide = array[6];
        PhysiqueWaistNarrow = array[7];
        SkinTone = source_sim.skin_tone;
        SkinToneValShift = source_sim.skin_tone_val_shift;
        BodyModifiers = (from b in blobSimFacialCustomizationData.body_modifiers
            select new ModifierData
            {
                ModifierKey = new ResourceKey(type: SimModifierResource.Type, @group: 0u, instance: b.key),
                ModifierValue = b.amount
            }).ToList();
        Sculpts = blobSimFacialCustomizationData.sculpts?.Select((ulong s) => new ResourceKey(type: SculptResource.Type, group: 0u, instance: s)).ToList() ?? new List<ResourceKey>();
        FaceModifiers = (from f in blobSimFacialCustomizationData.face_modifiers
            select new ModifierData
            {
                ModifierKey = new ResourceKey(type: SimModifierResource.Type, @group: 0u, instance: f.key),
                ModifierValue = f.amount
            }).ToList();
        // Rebuilt as in FromSavedSim, but only body type, part and color shift are zipped.
        // ObjectId and LayerId keep their defaults, which Write still emits at versions 33 and 37.
        Outfits = (from oc in source_sim.outfits.outfits.GroupBy((EA.Draneto.Persistence.OutfitData ou) => ou.category)
            select new OutfitEntry
            {
                Category = (OutfitCategory)oc.Key,
                Outfits = (from o in oc
                    let body_types = o.body_types_list.body_types
                    let parts = o.parts.ids
                    let shifts = o.part_shifts?.color_shift ?? new ulong[parts.Length]
                    let subs = body_types.Zip(parts, (uint b, ulong p) => new
                        {
                            b,
                            p
                        })
                        .Zip(shifts, (z, s) => new
                        {
                            b = z.b,
                            p = z.p,
                            s
                        })
                    select new OutfitData
                    {
                        OutfitID = o.outfit_id,
                        MatchHairStyle = (byte)(o.match_hair_style ? 1 : 0),
                        Created = o.created,
                        OutfitFlags = o.outfit_flags,
                        PartDataList = (from sub in subs
                            select new OutfitPartData
                            {
                                BodyType = (BodyType)sub.b,
                                PartKey = new ResourceKey(CASPartResource.Type, GetCASPartGroup(CASPartResource.Type, sub.p), sub.p),
                                ColorShift = sub.s
                            }).ToList()
                    }).ToList()
            }).ToList();
        // A new GeneticData replaces the old one. GrowthParts is not assigned here, so it holds
        // whatever GeneticData's constructor gives it.
        GeneticData = new GeneticData
        {
            VoiceActor = source_sim.genetic_data.voice_actor,
            VoicePitch = source_sim.genetic_data.voice_pitch,
            Parts = (from p in source_sim.genetic_data.parts_list.parts
                select new PartData
                {
                    PartKey = new ResourceKey(CASPartResource.Type, GetCASPartGroup(CASPartResource.Type, p.id), p.id),
                    BodyType = (BodyType)p.body_type
                }).ToList(),
            Sculpts = blobSimFacialCustomizationData2.sculpts?.Select((ulong s) => new ResourceKey(type: SculptResource.Type, group: 0u, instance: s)).ToList() ?? new List<ResourceKey>(),
            BodyModifiers = (from b in blobSimFacialCustomizationData2.body_modifiers
                select new ModifierData
                {
                    ModifierValue = b.amount,
                    ModifierKey = new ResourceKey(type: SimModifierResource.Type, @group: 0u, instance: b.key)
                }).ToList(),
            FaceModifiers = (from b in blobSimFacialCustomizationData2.face_modifiers
                select new ModifierData
                {
                    ModifierValue = b.amount,
                    ModifierKey = new ResourceKey(type: SimModifierResource.Type, @group: 0u, instance: b.key)
                }).ToList(),
            PhsyiqueHeavy = physiqueParams[0],
            PhysiqueFit = physiqueParams[1],
            PhysiqueLean = physiqueParams[2],
            PhysiqueBony = physiqueParams[3]
        };
        OccultBitField.Flag flag = (OccultBitField.Flag)source_sim.occult_type;
        // The new instance is derived from the current instance and "_" plus the flag's enum
        // string form, so the result depends on the instance at call time. Calling this twice
        // chains two hashes.
        base.Key.Instance = FNV.Hash64(base.Key.Instance, "_" + flag);
    }

    /// <summary>
    /// Wraps one pronoun string so the list holds editable items. ToString returns that string,
    /// which is null for default items.
    /// </summary>
    public class PronounItem
    {
        public string Pronoun { get; set; }

        public override string ToString()
        {
            return Pronoun;
        }
    }
}
