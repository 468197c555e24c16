/*
 * Reads and writes a versioned CAS preset resource: age and gender flags, species, region,
 * archetype, string-table keys, sculpt and modifier instance lists, an optional physique block, an
 * optional CAS part reference, a random chance and a tag list. Read and Write walk the same field
 * order and test Version at the same points, so a field added to one must be added to the other at
 * the same place and under the same condition. Setters mark the resource changed and raise
 * notifications, also for DisplayName where the label uses the value.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Locale;
using SolneNia.Data.IO.Tags;
using SolneNia.Data.IO.Util;
using SolneNia.ViewModels;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace SolneNia.Data.IO.CAS
{
    public class CASPreset : PackedResource, IVersionResource, IDisplayName, ISpecies, IAgeGenderFlags, ITagList
    {
        /// <summary>
        /// Resource type id for presets; it is declared new, so it hides the inherited Type member,
        /// and the parameterless constructor uses it to build the key.
        /// </summary>
        public static new uint Type = 3936561885u;

        /// <summary>
        /// A sculpt reference is a 64-bit instance of a sim modifier resource, plus a region that
        /// appears in the stream only for versions below 9.
        /// </summary>
        public class Sculpt : DataObject
        {
            private ulong instance;
            private SimRegion region;

            /// <summary>
            /// Setting Instance also raises a change for Name, because Name is looked up from
            /// Instance.
            /// </summary>
            public ulong Instance { get => instance; set { if (instance != value) { instance = value; OnPropertyChanged("Name"); OnPropertyChanged(); } } }
            public SimRegion Region { get => region; set { if (region != value) { region = value; OnPropertyChanged(); } } }

            /// <summary>
            /// The name is looked up by the SimModifierResource type and this instance. When the
            /// lookup returns null, ToString shows the instance as 16 hex digits, for example
            /// 00000000000000AB for 0xAB.
            /// </summary>
            public string Name => CASResourceNameLookup.GetName(SimModifierResource.Type, Instance);

            public override string ToString()
            {
                var first = Name ?? Instance.ToString("X16");
                return $"{first}";
            }
        }

        /// <summary>
        /// In the stream, a modifier's float weight follows its instance and comes before the
        /// old-version region.
        /// </summary>
        public class Modifier : Sculpt
        {
            private float weight;

            public float Weight { get => weight; set { if (weight != value) { weight = value; OnPropertyChanged(); } } }

            public override string ToString()
            {
                return $"{Weight}: {base.ToString()}";
            }
        }

        /// <summary>
        /// The constructor starts at version 12, the highest version that Read and Write branch on,
        /// so a new preset writes every optional field. The flags object and the lists are created
        /// here because Read fills them in place.
        /// </summary>
        public CASPreset(IResourceKey key) : base(key)
        {
            Version = 12;
            AgeGenderFlags = new AgeGenderFlags(0);
            Modifiers = new List<Modifier>();
            Sculpts = new List<Sculpt>();
        }

        public CASPreset() : this(new ResourceKey(CASPreset.Type))
        {
        }

        private SimRegion region;
        private ArchetypeFlags archetype;
        private float displayIndex;
        private uint presetNameKey;
        private uint bodyFrameGender;
        private uint bodySubType;
        private uint presetDescKey;
        private List<Sculpt> sculpts;
        private List<Modifier> modifiers;

        private byte isPhisyiqueSet;
        private float chanceForRandom;
        private float heavyValue;
        private float fitValue;
        private float leanValue;
        private float bonyValue;

        private byte isPartSet;
        private ulong casPartInstance;
        private BodyType partBodyType;

        public SimRegion Region { get => region; set { if (region != value) { region = value; IsChanged = true; OnPropertyChanged("DisplayName"); OnPropertyChanged(); } } }
        public ArchetypeFlags Archetype { get => archetype; set { if (archetype != value) { archetype = value; IsChanged = true; OnPropertyChanged("DisplayName"); OnPropertyChanged(); } } }
        public float DisplayIndex { get => displayIndex; set { if (displayIndex != value) { displayIndex = value; IsChanged = true; OnPropertyChanged(); } } }
        public uint PresetNameKey { get => presetNameKey; set { if (presetNameKey != value) { presetNameKey = value; IsChanged = true; OnPropertyChanged("DisplayName"); OnPropertyChanged(); } } }
        public uint BodyFrameGender { get => bodyFrameGender; set { if (bodyFrameGender != value) { bodyFrameGender = value; IsChanged = true; OnPropertyChanged(); } } }
        public uint BodySubType { get => bodySubType; set { if (bodySubType != value) { bodySubType = value; IsChanged = true; OnPropertyChanged(); } } }
        public uint PresetDescKey { get => presetDescKey; set { if (presetDescKey != value) { presetDescKey = value; IsChanged = true; OnPropertyChanged(); } } }
        public List<Sculpt> Sculpts { get => sculpts; set { if (sculpts != value) { sculpts = value; IsChanged = true; OnPropertyChanged(); } } }
        public List<Modifier> Modifiers { get => modifiers; set { if (modifiers != value) { modifiers = value; IsChanged = true; OnPropertyChanged(); } } }

        public byte IsPhisyiqueSet { get => isPhisyiqueSet; set { if (isPhisyiqueSet != value) { isPhisyiqueSet = value; IsChanged = true; OnPropertyChanged(); } } }
        public float ChanceForRandom { get => chanceForRandom; set { if (chanceForRandom != value) { chanceForRandom = value; IsChanged = true; OnPropertyChanged(); } } }
        public float HeavyValue { get => heavyValue; set { if (heavyValue != value) { heavyValue = value; IsChanged = true; OnPropertyChanged(); } } }
        public float FitValue { get => fitValue; set { if (fitValue != value) { fitValue = value; IsChanged = true; OnPropertyChanged(); } } }
        public float LeanValue { get => leanValue; set { if (leanValue != value) { leanValue = value; IsChanged = true; OnPropertyChanged(); } } }
        public float BonyValue { get => bonyValue; set { if (bonyValue != value) { bonyValue = value; IsChanged = true; OnPropertyChanged(); } } }

        private List<Tag> tags = new List<Tag>();

        /// <summary>
        /// Besides Tags itself, the setter raises DisplayName, which depends on the occult tags,
        /// and the explicit ITagList.Tags name, so bindings through the interface update too.
        /// </summary>
        public List<Tag> Tags { get => tags; set { if (tags != value) { tags = value; IsChanged = true; OnPropertyChanged("DisplayName"); OnPropertyChanged("SolneNia.Data.IO.Tags.ITagList.Tags"); OnPropertyChanged(); } } }

        public byte IsPartSet { get => isPartSet; set { if (isPartSet != value) { isPartSet = value; IsChanged = true; OnPropertyChanged(); } } }
        public ulong CASPartInstance { get => casPartInstance; set { if (casPartInstance != value) { casPartInstance = value; IsChanged = true; OnPropertyChanged(); } } }
        public BodyType PartBodyType { get => partBodyType; set { if (partBodyType != value) { partBodyType = value; IsChanged = true; OnPropertyChanged(); } } }

        public AgeGenderFlags AgeGenderFlags { get => ageGenderFlags; set { if (ageGenderFlags != value) { ageGenderFlags = value; IsChanged = true; OnPropertyChanged("DisplayName"); OnPropertyChanged(); } } }

        public string DisplayName
        {
            get
            {
                // A string-table value for PresetNameKey wins; everything below runs only when it
                // is null or empty.
                var display = StringTableCache.Default.GetValue(PresetNameKey);

                if (string.IsNullOrEmpty(display))
                {
                    var species = Species.ToString().ToUpper();

                    // Occult tags refine only the human species word. Exactly one occult tag gives
                    // its value without the Occult_ prefix. Otherwise the word becomes OCCULT
                    // unless an Occult_Human tag is present.
                    var occults = Tags.Where(x => x.Category == TagCategory.Occult);

                    if (species == nameof(Species.Human).ToUpper())
                    {
                        // For example, with no occult tags at all a human preset is labeled
                        // OCCULT, while the single tag Occult_Human gives HUMAN.
                        if (occults.Count() == 1)
                        {
                            species = occults.First().TagValue.ToString().Replace("Occult_", "").ToUpper();
                        }
                        else if (!occults.Any(x => x.TagValue == TagValue.Occult_Human))
                        {
                            species = "OCCULT";
                        }
                    }

                    // A name found for the key overrides the generated label. That label is
                    // species, region, archetype (left blank for ALL or 0) and the condensed age
                    // and gender flags in parentheses.
                    display = CASResourceNameLookup.GetName(Key) ?? $"{species} {Region} {(Archetype != ArchetypeFlags.ALL && Archetype != 0 ? Archetype.ToString() : "")} ({AgeGenderFlags.CondensedFormat()})";
                }
                
                return display;
            }
        }

        public Species Species { get => species; set { if (species != value) { species = value; IsChanged = true; OnPropertyChanged("DisplayName"); OnPropertyChanged(); } } }
        IEnumerable<ITagItem> ITagList.Tags => Tags;

        /// <summary>
        /// A null category is passed on as the default TagCategory value.
        /// </summary>
        public bool AddTag(TagValue tag, TagCategory? category = default)
            => TagExtensions.AddTag(Tags, category.GetValueOrDefault(), tag);

        public bool HasTag(params TagValue[] tag)
            => TagExtensions.HasTag(Tags, tag);

        public bool RemoveTags(params TagValue[] tag)
            => TagExtensions.RemoveTags(Tags, tag);

        private uint version;
        private AgeGenderFlags ageGenderFlags;
        private Species species;

        public uint Version { get => version; set { if (version != value) { version = value; IsChanged = true; OnPropertyChanged(); } } }

        /// <summary>
        /// Read fills the existing lists and flags object in place. Version comes first because
        /// every branch below depends on it.
        /// </summary>
        public override void Read(Stream stream)
        {
            var br = new BinaryStreamWrapper(stream);
            Version = br.ReadUInt32();

            this.CheckVersion(12, 0);

            // The flags object from the constructor is updated through its Value, so the
            // AgeGenderFlags property setter is not called here.
            AgeGenderFlags.Value = br.ReadUInt32();

            // Fields are optional by version: BodyFrameGender from 11, Species from 8 and
            // BodySubType from 9. For older data these fields keep their current values.
            if (Version >= 11)
            {
                BodyFrameGender = br.ReadUInt32();
            }

            if (Version >= 8)
            {
                Species = (Species)br.ReadUInt32();
            }

            Region = (SimRegion)br.ReadUInt32();

            if (Version >= 9)
            {
                BodySubType = br.ReadUInt32();
            }

            Archetype = (ArchetypeFlags)br.ReadUInt32();
            DisplayIndex = br.ReadFloat();

            PresetNameKey = br.ReadUInt32();
            PresetDescKey = br.ReadUInt32();

            var sculptCount = br.ReadUInt32();

            Sculpts.Clear();

            for (var i = 0; i < sculptCount; i++)
            {
                var sculpt = new Sculpt();

                sculpt.Instance = br.ReadUInt64();

                // Before version 9 each sculpt carries its own region after the instance. From
                // version 9 the region is absent, and Region keeps the default value of a new
                // Sculpt.
                if (Version < 9)
                    sculpt.Region = (SimRegion)br.ReadUInt32();

                Sculpts.Add(sculpt);
            }

            var modifierCount = br.ReadUInt32();

            Modifiers.Clear();

            for (var i = 0; i < modifierCount; i++)
            {
                var modifier = new Modifier();

                modifier.Instance = br.ReadUInt64();
                modifier.Weight = br.ReadFloat();

                // Each modifier takes 12 bytes from version 9 (instance and weight) and 16 bytes
                // before that.
                if (Version < 9)
                    modifier.Region = (SimRegion)br.ReadUInt32();

                Modifiers.Add(modifier);
            }

            // The four physique floats follow only when this byte is nonzero. When it is zero,
            // they are neither read nor reset.
            IsPhisyiqueSet = br.ReadByte();

            if (IsPhisyiqueSet > 0)
            {
                HeavyValue = br.ReadFloat();
                FitValue = br.ReadFloat();
                LeanValue = br.ReadFloat();
                BonyValue = br.ReadFloat();
            }

            // The part block exists only from version 12, and within it the instance and body type
            // follow only when IsPartSet is nonzero.
            if (Version >= 12)
            {
                IsPartSet = br.ReadByte();

                if (IsPartSet > 0)
                {
                    CASPartInstance = br.ReadUInt64();
                    PartBodyType = (BodyType)br.ReadUInt32();
                }
            }

            ChanceForRandom = br.ReadFloat();

            var tagCount = br.ReadUInt32();

            Tags.Clear();

            for (var i = 0; i < tagCount; i++)
            {
                var tag = new Tag();

                tag.Category = (TagCategory)br.ReadUInt16();

                // The category is always 16-bit, and tag values are 16-bit before version 11 and
                // 32-bit after it, so each tag takes 4 or 6 bytes.
                if (Version < 11)
                {
                    tag.TagValue = (TagValue)br.ReadUInt16();
                }                
                else
                {
                    tag.TagValue = (TagValue)br.ReadUInt32();
                }

                Tags.Add(tag);
            }
        }

        /// <summary>
        /// Write mirrors Read field for field under the same version checks. A preset read at some
        /// version and written back at that Version keeps the same layout.
        /// </summary>
        public override void Write(Stream stream)
        {
            var bw = new BinaryStreamWrapper(stream);
            bw.Write(Version);
            bw.Write(AgeGenderFlags.Value);

            if (Version >= 11)
            {
                bw.Write(BodyFrameGender);
            }

            if (Version >= 8)
            {
                bw.Write((uint)Species);
            }

            bw.Write((uint)Region);

            if (Version >= 9)
            {
                bw.Write(BodySubType);
            }

            bw.Write((uint)Archetype);
            bw.Write(DisplayIndex);

            bw.Write(PresetNameKey);
            bw.Write(PresetDescKey);

            // Counts are written as int while Read takes a uint; both are four bytes wide. From
            // version 9 only the 8-byte instance is written, so per-sculpt Region is dropped.
            bw.Write(Sculpts.Count);

            foreach (var sculpt in Sculpts)
            {
                bw.Write(sculpt.Instance);

                if (Version < 9)
                    bw.Write((uint)sculpt.Region);
            }

            bw.Write(Modifiers.Count);

            foreach (var modifier in Modifiers)
            {
                bw.Write(modifier.Instance);
                bw.Write(modifier.Weight);

                if (Version < 9)
                    bw.Write((uint)modifier.Region);
            }

            // Physique values are written only when the flag is nonzero, so with a zero flag any
            // values set on those properties are not saved.
            bw.Write(IsPhisyiqueSet);

            if (IsPhisyiqueSet > 0)
            {
                bw.Write(HeavyValue);
                bw.Write(FitValue);
                bw.Write(LeanValue);
                bw.Write(BonyValue);
            }

            // Below version 12 the part fields are not written at all, whatever IsPartSet holds.
            if (Version >= 12)
            {
                bw.Write(IsPartSet);

                if (IsPartSet > 0)
                {
                    bw.Write(CASPartInstance);
                    bw.Write((uint)PartBodyType);
                }
            }

            bw.Write(ChanceForRandom);

            bw.Write(Tags.Count);

            foreach (var tag in Tags)
            {
                bw.Write((ushort)tag.Category);

                if (Version < 11)
                {
                    // Below version 11 tag values are cut to 16 bits to match the older layout.
                    bw.Write((ushort)tag.TagValue);
                }
                else
                {
                    bw.Write((uint)tag.TagValue);
                }
            }
        }
    }
}
