/*
 * Reads and writes one binary part-definition record and exposes each of its fields as a
 * change-tracked property. Read parses the fields in a fixed order and skips or narrows many of
 * them depending on the version number it reads first. Write emits the same order after
 * UpdateVersionNumber has raised the version to the lowest one that can hold every populated
 * field. Resource keys are not stored inline: both directions open a ResourceKeyList before the
 * body, store each key as a one-byte index into it, and close it after the last field. Small
 * adapters expose the data to the swatch, tag, display-name and pack interfaces, and
 * GetRigInstance derives a rig hash from species and age.
 */
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Images;
using SolneNia.Data.IO.Locale;
using SolneNia.Data.IO.Tags;
using SolneNia.Data.IO.Util;
using SolneNia.Data.Util;
using SolneNia.Logging;
using SolneNia.ViewModels;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json.Serialization;
using System.Windows;
using Color = System.Windows.Media.Color;
using ResourceKey = SolneNia.Data.IO.Core.ResourceKey;

namespace SolneNia.Data.IO.CAS
{
    /// <summary>
    /// Every setter below follows one pattern: an equal value returns early; otherwise the field is
    /// stored, IsChanged is set and one or more property names are announced. Read assigns through
    /// these same setters, so each loaded value that differs from the current one marks the
    /// resource as changed.
    /// </summary>
    public class CASPartResource : PackedResource, IVersionResource, ISwatchResource, IAgeGenderFlags, ISwatchColors, IDisplayName, ITagList, IPackID, ISpecies
    {
        /// <summary>
        /// Resource type id placed in the key by the parameterless constructor.
        /// </summary>
        public const uint Type = 0x034AEECB;
        /// <summary>
        /// Upper bound passed to CheckVersion on Read and the highest value the Version setter
        /// accepts. It is also the starting value of versionRaw, so a newly built resource is
        /// written at this version unless the version is lowered.
        /// </summary>
        private const uint kMaxVersion = 50;
        /// <summary>
        /// Nine reserved slots stored at version 34 and above. Each is read from one byte and
        /// written back cast to a byte, so only values from 0 to 255 survive a round trip.
        /// BrowsableAttribute(false) hides it from the property grid.
        /// </summary>
        [BrowsableAttribute(false)]
        public int[] PackReserved { get; } = new int[9];
        /// <summary>
        /// Version thresholds at which fields entered the format. Read and Write test VersionRaw
        /// against them, and UpdateVersionNumber raises VersionRaw to them. They are not declared
        /// in ascending order, and other thresholds (27, 28, 32, 34 to 39, 41, 50) appear as
        /// literals in the code below.
        /// </summary>
        public const uint kEmissionMapPatch = 30;
        public const uint kCrystalCreationsPatch = 49;
        public const uint kWeddingVersion = 46;
        public const uint kSpecialMakeupVersion = 44;
        public const uint kKnittingVersion = 43;
        public const uint kToddlerPatch = 42;
        public const uint kGenderPatchVersion = 40;
        public const uint kAlienPatchVersion = 31;
        public const uint kHobbyPatchVersion = 50;
        /// <summary>
        /// Starts at kMaxVersion. Read overwrites it with the stored value before reading any other
        /// field.
        /// </summary>
        private uint versionRaw = kMaxVersion;
        private List<CASPreset> presets = new List<CASPreset>();
        private int bodySubType;
        /// <summary>
        /// Raw pack number, read at version 34 and above. PackID casts it to the PackID enum.
        /// </summary>
        private short packIDInternal;
        private uint auralMaterialSetLowerBody;
        private uint auralMaterialSetShoes;
        private uint auralMaterialSetUpperBody;
        private string name = string.Empty;
        private float displayIndex;
        private ushort secondaryDisplayIndex;
        private uint prototypeId;
        private uint auralMaterialHash;
        /// <summary>
        /// Read mutates these flag objects in place through their Value, so they start as real
        /// instances with all bits clear.
        /// </summary>
        private CASPartFlags partFlags = new CASPartFlags(0);
        private CASPartFlags2 partFlags2 = new CASPartFlags2(0);
        private ulong excludePartFlags;
        private ulong excludeModifierRegionFlags;
        private List<Tag> tags = new List<Tag>();
        private uint simoleonPrice;
        private uint partTitleKey;
        private uint partDescriptionKey;
        private bool uniqueTextureSpace;
        private BodyType bodyType;
        /// <summary>
        /// Holds the four bytes that versions below 35 store where later versions keep BodySubType.
        /// </summary>
        private int unused;
        private AgeGenderFlags ageGender = new AgeGenderFlags(0);
        /// <summary>
        /// Bytes used only by the layout below version 34. unused3 exists in the stream only when
        /// unused2 is greater than zero.
        /// </summary>
        private byte unused2;
        private byte unused3;
        /// <summary>
        /// Key fields start as fresh ResourceKey objects rather than null, so UpdateVersionNumber
        /// can read their Instance without a null check.
        /// </summary>
        private IResourceKey buff = new ResourceKey();
        private IResourceKey variantThumb = new ResourceKey();
        private IResourceKey blendGeometryKey = new ResourceKey();
        private IResourceKey colorShiftMask = new ResourceKey();
        private ulong voice;
        private OccultBitField hideForOccultFlags = new OccultBitField(0);
        private IResourceKey naked = new ResourceKey();
        private IResourceKey parent = new ResourceKey();
        private int sortLayer;
        private List<CASPartLod> lods = new List<CASPartLod>();
        /// <summary>
        /// Raw slot bytes, copied from and to the stream after a one-byte count. They are not
        /// resolved through keyList.
        /// </summary>
        private List<byte> slotKeys = new List<byte>();
        private IResourceKey diffuseMap = new ResourceKey();
        private IResourceKey shadowMap = new ResourceKey();
        private byte compositionMethod;
        private IResourceKey regionMap = new ResourceKey();
        private List<CASPartOverride> overrides = new List<CASPartOverride>();
        private IResourceKey normalMap = new ResourceKey();
        private IResourceKey specularMap = new ResourceKey();
        private IResourceKey emissionMap = new ResourceKey();
        private BodyType additionalTextureSpace;
        private ulong excludePartFlags2;
        private ushort layerID;
        private ulong oppositeGenderPart;
        private ulong fallbackPart;
        private uint gameplayLockedDescriptionKey;
        /// <summary>
        /// Two extra OccultBitField values, present only at version 46 (kWeddingVersion) and above.
        /// </summary>
        private OccultBitField u1 = new OccultBitField(0);
        private OccultBitField u2 = new OccultBitField(0);
        private float sliderOpacityMinimumValue;
        private float sliderOpacityStepValue;
        private float sliderHueMinimumValue;
        private float sliderHueMaximumValue;
        private float sliderHueStepValue;
        private float sliderSaturationMinimumValue;
        private float sliderSaturationMaximumValue;
        private float sliderSaturationStepValue;
        private float sliderBrightnessMinimumValue;
        private float sliderBrightnessMaximumValue;
        private float sliderBrightnessStepValue;
        /// <summary>
        /// Keys read as keyList indices at version 46 and above. Each resolved key is wrapped in a
        /// new ResourceKey.
        /// </summary>
        private List<ResourceKey> linkedParts = new List<ResourceKey>();
        private PackFlags packFlags = new PackFlags(0);
        /// <summary>
        /// Write also substitutes this default for Unknown at version 32 and above. Because of this
        /// default, UpdateVersionNumber raises any older version to 32.
        /// </summary>
        private Species species = Species.Human;
        /// <summary>
        /// Stored with a one-byte count, so the format holds at most 255 colors.
        /// </summary>
        private List<Color> swatchColors = new List<Color>();

        /// <summary>
        /// These explicit interface members forward to the public properties. For that reason the
        /// setters announce them by their fully qualified names.
        /// </summary>
        AgeGenderFlags IAgeGenderFlags.AgeGenderFlags { get => AgeGender; }
        string IDisplayName.DisplayName => Name;

        /// <summary>
        /// Uses the given key unchanged; nothing here checks its type against Type.
        /// </summary>
        public CASPartResource(IResourceKey key) : base(key)
        {
        }

        /// <summary>
        /// Builds a new resource whose key carries this class's Type, with the other key parts
        /// taken from that ResourceKey constructor.
        /// </summary>
        public CASPartResource() : this(new ResourceKey(Type))
        {

        }

        /// <summary>
        /// Occupies the four bytes that Unused occupies below version 35; Read and Write pick one
        /// of the two by version.
        /// </summary>
        public int BodySubType
        {
            get => this.bodySubType;
            set
            {
                if (this.bodySubType == value)
                {
                    return;
                }

                this.bodySubType = value;
                IsChanged = true;
                OnPropertyChanged("BodySubType");
            }
        }

        /// <summary>
        /// Also announces PackID, because PackID is computed from this value. JsonIgnore keeps the
        /// raw number out of JSON output.
        /// </summary>
        [BrowsableAttribute(false)]
        [JsonIgnore]
        public short PackIDInternal
        {
            get => this.packIDInternal;
            set
            {
                if (this.packIDInternal == value)
                {
                    return;
                }

                this.packIDInternal = value;
                IsChanged = true;
                OnPropertyChanged("PackID");
                OnPropertyChanged("PackIDInternal");
            }
        }

        public uint AuralMaterialSetLowerBody
        {
            get => this.auralMaterialSetLowerBody;
            set
            {
                if (this.auralMaterialSetLowerBody == value)
                {
                    return;
                }

                this.auralMaterialSetLowerBody = value;
                IsChanged = true;
                OnPropertyChanged("AuralMaterialSetLowerBody");
            }
        }

        public uint AuralMaterialSetShoes
        {
            get => this.auralMaterialSetShoes;
            set
            {
                if (this.auralMaterialSetShoes == value)
                {
                    return;
                }

                this.auralMaterialSetShoes = value;
                IsChanged = true;
                OnPropertyChanged("AuralMaterialSetShoes");
            }
        }

        public uint AuralMaterialSetUpperBody
        {
            get => this.auralMaterialSetUpperBody;
            set
            {
                if (this.auralMaterialSetUpperBody == value)
                {
                    return;
                }

                this.auralMaterialSetUpperBody = value;
                IsChanged = true;
                OnPropertyChanged("AuralMaterialSetUpperBody");
            }
        }

        /// <summary>
        /// Sets the version without the range check and migration that the Version setter applies,
        /// so Read and UpdateVersionNumber can keep any stored or required value. It also announces
        /// Version, since Version only wraps this field.
        /// </summary>
        [BrowsableAttribute(false)]
        [JsonIgnore]
        public uint VersionRaw
        {
            get => this.versionRaw;
            set
            {
                if (this.versionRaw == value)
                {
                    return;
                }

                this.versionRaw = value;
                IsChanged = true;
                OnPropertyChanged("Version");
                OnPropertyChanged("VersionRaw");
            }
        }

        /// <summary>
        /// Static Equals on lists compares references. Assigning a different list with the same
        /// items therefore still counts as a change, while editing the current list in place raises
        /// nothing. The same holds for Tags, Lods, SlotKeys, Overrides, LinkedParts and
        /// SwatchColors.
        /// </summary>
        public List<CASPreset> Presets
        {
            get => this.presets;
            set
            {
                if (Equals(this.presets, value))
                {
                    return;
                }

                this.presets = value;
                IsChanged = true;
                OnPropertyChanged("Presets");
            }
        }

        /// <summary>
        /// Compared ordinally, so a change of case alone counts as a change. DisplayName is
        /// announced by its qualified interface name because IDisplayName forwards to Name.
        /// </summary>
        public string Name
        {
            get => this.name;
            set
            {
                if (string.Equals(this.name, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.name = value;
                IsChanged = true;
                OnPropertyChanged("SolneNia.Data.IO.Core.IDisplayName.DisplayName");
                OnPropertyChanged("Name");
            }
        }

        public float DisplayIndex
        {
            get => this.displayIndex;
            set
            {
                if (this.displayIndex == value)
                {
                    return;
                }

                this.displayIndex = value;
                IsChanged = true;
                OnPropertyChanged("DisplayIndex");
            }
        }

        /// <summary>
        /// Also backs ISwatchResource.SortField, hence the second notification.
        /// </summary>
        public ushort SecondaryDisplayIndex
        {
            get => this.secondaryDisplayIndex;
            set
            {
                if (this.secondaryDisplayIndex == value)
                {
                    return;
                }

                this.secondaryDisplayIndex = value;
                IsChanged = true;
                OnPropertyChanged("SolneNia.Data.IO.BuyBuild.ISwatchResource.SortField");
                OnPropertyChanged("SecondaryDisplayIndex");
            }
        }

        /// <summary>
        /// Stored as 32 bits. The ISwatchResource view of it is 64 bits wide and narrows on
        /// assignment.
        /// </summary>
        public uint PrototypeId
        {
            get => this.prototypeId;
            set
            {
                if (this.prototypeId == value)
                {
                    return;
                }

                this.prototypeId = value;
                IsChanged = true;
                OnPropertyChanged("SolneNia.Data.IO.BuyBuild.ISwatchResource.PrototypeId");
                OnPropertyChanged("PrototypeId");
            }
        }

        public uint AuralMaterialHash
        {
            get => this.auralMaterialHash;
            set
            {
                if (this.auralMaterialHash == value)
                {
                    return;
                }

                this.auralMaterialHash = value;
                IsChanged = true;
                OnPropertyChanged("AuralMaterialHash");
            }
        }

        public CASPartFlags PartFlags
        {
            get => this.partFlags;
            set
            {
                if (Equals(this.partFlags, value))
                {
                    return;
                }

                this.partFlags = value;
                IsChanged = true;
                OnPropertyChanged("PartFlags");
            }
        }

        public CASPartFlags2 PartFlags2
        {
            get => this.partFlags2;
            set
            {
                if (Equals(this.partFlags2, value))
                {
                    return;
                }

                this.partFlags2 = value;
                IsChanged = true;
                OnPropertyChanged("PartFlags2");
            }
        }

        public ulong ExcludePartFlags
        {
            get => this.excludePartFlags;
            set
            {
                if (this.excludePartFlags == value)
                {
                    return;
                }

                this.excludePartFlags = value;
                IsChanged = true;
                OnPropertyChanged("ExcludePartFlags");
            }
        }

        public ulong ExcludeModifierRegionFlags
        {
            get => this.excludeModifierRegionFlags;
            set
            {
                if (this.excludeModifierRegionFlags == value)
                {
                    return;
                }

                this.excludeModifierRegionFlags = value;
                IsChanged = true;
                OnPropertyChanged("ExcludeModifierRegionFlags");
            }
        }

        /// <summary>
        /// Also announced under the ITagList name, since ITagList.Tags returns this same list.
        /// </summary>
        public List<Tag> Tags
        {
            get => this.tags;
            set
            {
                if (Equals(this.tags, value))
                {
                    return;
                }

                this.tags = value;
                IsChanged = true;
                OnPropertyChanged("SolneNia.Data.IO.Tags.ITagList.Tags");
                OnPropertyChanged("Tags");
            }
        }

        public uint SimoleonPrice
        {
            get => this.simoleonPrice;
            set
            {
                if (this.simoleonPrice == value)
                {
                    return;
                }

                this.simoleonPrice = value;
                IsChanged = true;
                OnPropertyChanged("SimoleonPrice");
            }
        }

        public uint PartTitleKey
        {
            get => this.partTitleKey;
            set
            {
                if (this.partTitleKey == value)
                {
                    return;
                }

                this.partTitleKey = value;
                IsChanged = true;
                OnPropertyChanged("PartTitleKey");
            }
        }

        public uint PartDescriptionKey
        {
            get => this.partDescriptionKey;
            set
            {
                if (this.partDescriptionKey == value)
                {
                    return;
                }

                this.partDescriptionKey = value;
                IsChanged = true;
                OnPropertyChanged("PartDescriptionKey");
            }
        }

        public bool UniqueTextureSpace
        {
            get => this.uniqueTextureSpace;
            set
            {
                if (this.uniqueTextureSpace == value)
                {
                    return;
                }

                this.uniqueTextureSpace = value;
                IsChanged = true;
                OnPropertyChanged("UniqueTextureSpace");
            }
        }

        public BodyType BodyType
        {
            get => this.bodyType;
            set
            {
                if (this.bodyType == value)
                {
                    return;
                }

                this.bodyType = value;
                IsChanged = true;
                OnPropertyChanged("BodyType");
            }
        }

        /// <summary>
        /// Written only when VersionRaw is below 35; from 35 on, BodySubType takes its place.
        /// </summary>
        public int Unused
        {
            get => this.unused;
            set
            {
                if (this.unused == value)
                {
                    return;
                }

                this.unused = value;
                IsChanged = true;
                OnPropertyChanged("Unused");
            }
        }

        /// <summary>
        /// Read replaces the whole AgeGenderFlags object from a 32-bit value. The Version setter
        /// and GetRigInstance read its age and gender bits.
        /// </summary>
        public AgeGenderFlags AgeGender
        {
            get => this.ageGender;
            set
            {
                if (Equals(this.ageGender, value))
                {
                    return;
                }

                this.ageGender = value;
                IsChanged = true;
                OnPropertyChanged("SolneNia.ViewModels.IAgeGenderFlags.AgeGenderFlags");
                OnPropertyChanged("AgeGender");
            }
        }

        public byte Unused2
        {
            get => this.unused2;
            set
            {
                if (this.unused2 == value)
                {
                    return;
                }

                this.unused2 = value;
                IsChanged = true;
                OnPropertyChanged("Unused2");
            }
        }

        public byte Unused3
        {
            get => this.unused3;
            set
            {
                if (this.unused3 == value)
                {
                    return;
                }

                this.unused3 = value;
                IsChanged = true;
                OnPropertyChanged("Unused3");
            }
        }

        /// <summary>
        /// Key fields like this one are stored in the stream as one-byte keyList indices, not
        /// inline.
        /// </summary>
        public IResourceKey Buff
        {
            get => this.buff;
            set
            {
                if (Equals(this.buff, value))
                {
                    return;
                }

                this.buff = value;
                IsChanged = true;
                OnPropertyChanged("Buff");
            }
        }

        /// <summary>
        /// Assigning ISwatchResource.VariantThumbnailInstance replaces this key entirely, hence the
        /// extra notification.
        /// </summary>
        public IResourceKey VariantThumb
        {
            get => this.variantThumb;
            set
            {
                if (Equals(this.variantThumb, value))
                {
                    return;
                }

                this.variantThumb = value;
                IsChanged = true;
                OnPropertyChanged("SolneNia.Data.IO.BuyBuild.ISwatchResource.VariantThumbnailInstance");
                OnPropertyChanged("VariantThumb");
            }
        }

        public IResourceKey BlendGeometryKey
        {
            get => this.blendGeometryKey;
            set
            {
                if (Equals(this.blendGeometryKey, value))
                {
                    return;
                }

                this.blendGeometryKey = value;
                IsChanged = true;
                OnPropertyChanged("BlendGeometryKey");
            }
        }

        public IResourceKey ColorShiftMask
        {
            get => this.colorShiftMask;
            set
            {
                if (Equals(this.colorShiftMask, value))
                {
                    return;
                }

                this.colorShiftMask = value;
                IsChanged = true;
                OnPropertyChanged("ColorShiftMask");
            }
        }

        public ulong Voice
        {
            get => this.voice;
            set
            {
                if (this.voice == value)
                {
                    return;
                }

                this.voice = value;
                IsChanged = true;
                OnPropertyChanged("Voice");
            }
        }

        /// <summary>
        /// Stored as 32 bits at version 31 (kAlienPatchVersion) and above.
        /// </summary>
        public OccultBitField HideForOccultFlags
        {
            get => this.hideForOccultFlags;
            set
            {
                if (Equals(this.hideForOccultFlags, value))
                {
                    return;
                }

                this.hideForOccultFlags = value;
                IsChanged = true;
                OnPropertyChanged("HideForOccultFlags");
            }
        }

        public IResourceKey Naked
        {
            get => this.naked;
            set
            {
                if (Equals(this.naked, value))
                {
                    return;
                }

                this.naked = value;
                IsChanged = true;
                OnPropertyChanged("Naked");
            }
        }

        public IResourceKey Parent
        {
            get => this.parent;
            set
            {
                if (Equals(this.parent, value))
                {
                    return;
                }

                this.parent = value;
                IsChanged = true;
                OnPropertyChanged("Parent");
            }
        }

        public int SortLayer
        {
            get => this.sortLayer;
            set
            {
                if (this.sortLayer == value)
                {
                    return;
                }

                this.sortLayer = value;
                IsChanged = true;
                OnPropertyChanged("SortLayer");
            }
        }

        /// <summary>
        /// Each entry reads and writes its own bytes through the shared keyList. The count is
        /// stored in one byte.
        /// </summary>
        public List<CASPartLod> Lods
        {
            get => this.lods;
            set
            {
                if (Equals(this.lods, value))
                {
                    return;
                }

                this.lods = value;
                IsChanged = true;
                OnPropertyChanged("Lods");
            }
        }

        public List<byte> SlotKeys
        {
            get => this.slotKeys;
            set
            {
                if (Equals(this.slotKeys, value))
                {
                    return;
                }

                this.slotKeys = value;
                IsChanged = true;
                OnPropertyChanged("SlotKeys");
            }
        }

        public IResourceKey DiffuseMap
        {
            get => this.diffuseMap;
            set
            {
                if (Equals(this.diffuseMap, value))
                {
                    return;
                }

                this.diffuseMap = value;
                IsChanged = true;
                OnPropertyChanged("DiffuseMap");
            }
        }

        public IResourceKey ShadowMap
        {
            get => this.shadowMap;
            set
            {
                if (Equals(this.shadowMap, value))
                {
                    return;
                }

                this.shadowMap = value;
                IsChanged = true;
                OnPropertyChanged("ShadowMap");
            }
        }

        /// <summary>
        /// Stored and copied as a raw byte, with no interpretation here.
        /// </summary>
        public byte CompositionMethod
        {
            get => this.compositionMethod;
            set
            {
                if (this.compositionMethod == value)
                {
                    return;
                }

                this.compositionMethod = value;
                IsChanged = true;
                OnPropertyChanged("CompositionMethod");
            }
        }

        public IResourceKey RegionMap
        {
            get => this.regionMap;
            set
            {
                if (Equals(this.regionMap, value))
                {
                    return;
                }

                this.regionMap = value;
                IsChanged = true;
                OnPropertyChanged("RegionMap");
            }
        }

        public List<CASPartOverride> Overrides
        {
            get => this.overrides;
            set
            {
                if (Equals(this.overrides, value))
                {
                    return;
                }

                this.overrides = value;
                IsChanged = true;
                OnPropertyChanged("Overrides");
            }
        }

        public IResourceKey NormalMap
        {
            get => this.normalMap;
            set
            {
                if (Equals(this.normalMap, value))
                {
                    return;
                }

                this.normalMap = value;
                IsChanged = true;
                OnPropertyChanged("NormalMap");
            }
        }

        public IResourceKey SpecularMap
        {
            get => this.specularMap;
            set
            {
                if (Equals(this.specularMap, value))
                {
                    return;
                }

                this.specularMap = value;
                IsChanged = true;
                OnPropertyChanged("SpecularMap");
            }
        }

        public IResourceKey EmissionMap
        {
            get => this.emissionMap;
            set
            {
                if (Equals(this.emissionMap, value))
                {
                    return;
                }

                this.emissionMap = value;
                IsChanged = true;
                OnPropertyChanged("EmissionMap");
            }
        }

        public BodyType AdditionalTextureSpace
        {
            get => this.additionalTextureSpace;
            set
            {
                if (this.additionalTextureSpace == value)
                {
                    return;
                }

                this.additionalTextureSpace = value;
                IsChanged = true;
                OnPropertyChanged("AdditionalTextureSpace");
            }
        }

        public ulong ExcludePartFlags2
        {
            get => this.excludePartFlags2;
            set
            {
                if (this.excludePartFlags2 == value)
                {
                    return;
                }

                this.excludePartFlags2 = value;
                IsChanged = true;
                OnPropertyChanged("ExcludePartFlags2");
            }
        }

        public ulong OppositeGenderPart
        {
            get => this.oppositeGenderPart;
            set
            {
                if (this.oppositeGenderPart == value)
                {
                    return;
                }

                this.oppositeGenderPart = value;
                IsChanged = true;
                OnPropertyChanged("OppositeGenderPart");
            }
        }

        public ulong FallbackPart
        {
            get => this.fallbackPart;
            set
            {
                if (this.fallbackPart == value)
                {
                    return;
                }

                this.fallbackPart = value;
                IsChanged = true;
                OnPropertyChanged("FallbackPart");
            }
        }

        /// <summary>
        /// Also announces GamePlayLockedDescription, because that text is looked up from this key.
        /// </summary>
        public uint GameplayLockedDescriptionKey
        {
            get => this.gameplayLockedDescriptionKey;
            set
            {
                if (this.gameplayLockedDescriptionKey == value)
                {
                    return;
                }

                this.gameplayLockedDescriptionKey = value;
                IsChanged = true;
                OnPropertyChanged("GamePlayLockedDescription");
                OnPropertyChanged("GameplayLockedDescriptionKey");
            }
        }

        /// <summary>
        /// Looked up in StringTableCache.Default on every get; this object caches nothing.
        /// </summary>
        public string GamePlayLockedDescription => StringTableCache.Default.GetValue(GameplayLockedDescriptionKey);

        /// <summary>
        /// Written only at version 46 and above. A nonzero value makes UpdateVersionNumber raise
        /// the version to 46.
        /// </summary>
        public OccultBitField U1
        {
            get => this.u1;
            set
            {
                if (Equals(this.u1, value))
                {
                    return;
                }

                this.u1 = value;
                IsChanged = true;
                OnPropertyChanged("U1");
            }
        }

        public OccultBitField U2
        {
            get => this.u2;
            set
            {
                if (Equals(this.u2, value))
                {
                    return;
                }

                this.u2 = value;
                IsChanged = true;
                OnPropertyChanged("U2");
            }
        }

        /// <summary>
        /// The eleven slider values from here on are stored together, in declaration order, at
        /// version 44 (kSpecialMakeupVersion) and above; any nonzero one raises the version to 44
        /// on write. These setters compare with ==, so assigning NaN always counts as a change,
        /// because NaN never equals itself.
        /// </summary>
        public float SliderOpacityMinimumValue
        {
            get => sliderOpacityMinimumValue;
            set
            {
                if (this.sliderOpacityMinimumValue == value)
                {
                    return;
                }

                this.sliderOpacityMinimumValue = value;
                IsChanged = true;
                OnPropertyChanged("SliderOpacityMinimumValue");
            }
        }

        public float SliderOpacityStepValue
        {
            get => sliderOpacityStepValue;
            set
            {
                if (this.sliderOpacityStepValue == value)
                {
                    return;
                }

                this.sliderOpacityStepValue = value;
                IsChanged = true;
                OnPropertyChanged("SliderOpacityStepValue");
            }
        }

        public float SliderHueMinimumValue
        {
            get => sliderHueMinimumValue;
            set
            {
                if (this.sliderHueMinimumValue == value)
                {
                    return;
                }

                this.sliderHueMinimumValue = value;
                IsChanged = true;
                OnPropertyChanged("SliderHueMinimumValue");
            }
        }

        public float SliderHueMaximumValue
        {
            get => sliderHueMaximumValue;
            set
            {
                if (this.sliderHueMaximumValue == value)
                {
                    return;
                }

                this.sliderHueMaximumValue = value;
                IsChanged = true;
                OnPropertyChanged("SliderHueMaximumValue");
            }
        }

        public float SliderHueStepValue
        {
            get => sliderHueStepValue;
            set
            {
                if (this.sliderHueStepValue == value)
                {
                    return;
                }

                this.sliderHueStepValue = value;
                IsChanged = true;
                OnPropertyChanged("SliderHueStepValue");
            }
        }

        public float SliderSaturationMinimumValue
        {
            get => sliderSaturationMinimumValue;
            set
            {
                if (this.sliderSaturationMinimumValue == value)
                {
                    return;
                }

                this.sliderSaturationMinimumValue = value;
                IsChanged = true;
                OnPropertyChanged("SliderSaturationMinimumValue");
            }
        }

        public float SliderSaturationMaximumValue
        {
            get => sliderSaturationMaximumValue;
            set
            {
                if (this.sliderSaturationMaximumValue == value)
                {
                    return;
                }

                this.sliderSaturationMaximumValue = value;
                IsChanged = true;
                OnPropertyChanged("SliderSaturationMaximumValue");
            }
        }

        public float SliderSaturationStepValue
        {
            get => sliderSaturationStepValue;
            set
            {
                if (this.sliderSaturationStepValue == value)
                {
                    return;
                }

                this.sliderSaturationStepValue = value;
                IsChanged = true;
                OnPropertyChanged("SliderSaturationStepValue");
            }
        }

        public float SliderBrightnessMinimumValue
        {
            get => sliderBrightnessMinimumValue;
            set
            {
                if (this.sliderBrightnessMinimumValue == value)
                {
                    return;
                }

                this.sliderBrightnessMinimumValue = value;
                IsChanged = true;
                OnPropertyChanged("SliderBrightnessMinimumValue");
            }
        }

        public float SliderBrightnessMaximumValue
        {
            get => sliderBrightnessMaximumValue;
            set
            {
                if (this.sliderBrightnessMaximumValue == value)
                {
                    return;
                }

                this.sliderBrightnessMaximumValue = value;
                IsChanged = true;
                OnPropertyChanged("SliderBrightnessMaximumValue");
            }
        }

        public float SliderBrightnessStepValue
        {
            get => sliderBrightnessStepValue;
            set
            {
                if (this.sliderBrightnessStepValue == value)
                {
                    return;
                }

                this.sliderBrightnessStepValue = value;
                IsChanged = true;
                OnPropertyChanged("SliderBrightnessStepValue");
            }
        }

        /// <summary>
        /// Holds concrete ResourceKey values. Read clears and refills this same list instead of
        /// assigning a new one, so a load raises no LinkedParts notification.
        /// </summary>
        public List<ResourceKey> LinkedParts
        {
            get => linkedParts;
            set
            {
                if (Equals(this.linkedParts, value))
                {
                    return;
                }

                this.linkedParts = value;
                IsChanged = true;
                OnPropertyChanged("LinkedParts");
            }
        }

        /// <summary>
        /// Read mutates it through Value; it is stored as one byte at version 34 and above.
        /// </summary>
        public PackFlags PackFlags
        {
            get => this.packFlags;
            set
            {
                if (Equals(this.packFlags, value))
                {
                    return;
                }

                this.packFlags = value;
                IsChanged = true;
                OnPropertyChanged("PackFlags");
            }
        }

        /// <summary>
        /// Casts the raw short. A value with no matching PackID member still casts without error.
        /// </summary>
        public PackID PackID => (PackID)PackIDInternal;

        /// <summary>
        /// Read stores the 32-bit value cast to Species at version 32 and above. Older streams keep
        /// whatever Species already holds, which is Human on a new object.
        /// </summary>
        public Species Species
        {
            get => this.species;
            set
            {
                if (this.species == value)
                {
                    return;
                }

                this.species = value;
                IsChanged = true;
                OnPropertyChanged("Species");
            }
        }

        /// <summary>
        /// Narrows the 64-bit interface value to 32 bits and drops the high half, so assigning
        /// 0x100000005 stores 5. The comparison runs before narrowing, so such a value sets
        /// IsChanged even when its low half already matches.
        /// </summary>
        ulong ISwatchResource.PrototypeId
        {
            get => PrototypeId;
            set
            {
                if (PrototypeId == value)
                {
                    return;
                }

                PrototypeId = (uint)value;
                IsChanged = true;
                OnPropertyChanged("SolneNia.Data.IO.BuyBuild.ISwatchResource.PrototypeId");
            }
        }

        /// <summary>
        /// Read rebuilds this list from the stream; Write snapshots it with ToArray before writing.
        /// </summary>
        public List<Color> SwatchColors
        {
            get => this.swatchColors;
            set
            {
                if (Equals(this.swatchColors, value))
                {
                    return;
                }

                this.swatchColors = value;
                IsChanged = true;
                OnPropertyChanged("SwatchColors");
            }
        }

        /// <summary>
        /// Parses the record in the exact order Write emits it. VersionRaw is read first. Every
        /// later field that was added or widened in some version is read only when VersionRaw
        /// reaches that threshold, so fields absent from an older stream keep their current values.
        /// Counts come before their lists, and every resource key arrives as a byte index into
        /// keyList.
        /// </summary>
        public override void Read(Stream stream)
        {
            var reader = new Util.BinaryStreamWrapper(stream);
            // Must come first, because every version test below uses the value read here.
            VersionRaw = reader.ReadUInt32();
            // Passes kMaxVersion to CheckVersion before any version-dependent field is parsed.
            this.CheckVersion(kMaxVersion);
            // Opened before the first index is resolved and closed by EndRead after the last
            // field. Every key index in this record, including those read by CASPartLod, refers to
            // it.
            var keyList = new ResourceKeyList("igt", 8, false, false);
            keyList.BeginRead(stream);

            // Presets are reset, and only a zero count is accepted; any other count throws
            // InvalidDataException before Name is read.
            Presets = new List<CASPreset>();
            var num2 = reader.ReadUInt32();
            if (num2 > 0)
            {
                throw new InvalidDataException("Presets not supported in The Sims 4");
            }

            // Uses big-endian UTF-16; Write encodes Name the same way.
            Name = reader.Read7BitString(Encoding.BigEndianUnicode);
            DisplayIndex = reader.ReadSingle();
            SecondaryDisplayIndex = reader.ReadUInt16();
            PrototypeId = reader.ReadUInt32();
            AuralMaterialHash = reader.ReadUInt32();
            // Stored into the existing flags object through Value rather than through the
            // PartFlags setter.
            PartFlags.Value = reader.ReadByte();

            // One extra flags byte at version 39 and above.
            if (this.VersionRaw >= 39)
            {
                PartFlags2.Value = reader.ReadByte();
            }

            // Two-byte LayerID, at version 50 and above.
            if (Version >= 50)
            {
                LayerID = reader.ReadUInt16();
            }

            ExcludePartFlags = reader.ReadUInt64();

            // Second 64-bit exclusion mask, at version 41 and above.
            if (this.VersionRaw >= 41)
            {
                ExcludePartFlags2 = reader.ReadUInt64();
            }

            // Version 36 widened this mask from 32 to 64 bits. The older 32-bit value is
            // zero-extended into the ulong.
            if (this.VersionRaw >= 36)
            {
                ExcludeModifierRegionFlags = reader.ReadUInt64();
            }
            else
            {
                ExcludeModifierRegionFlags = reader.ReadUInt32();
            }

            Tags = new List<Tag>();
            // The tag count is a 32-bit value. Each tag is a 16-bit category followed by its
            // value.
            var tagCount = reader.ReadUInt32();
            for (var index = 0; index < tagCount; index++)
            {
                var tag = new Tag();
                tag.Category = (TagCategory)reader.ReadUInt16();
                // Tag values are 32 bits from version 37 on and 16 bits before it.
                if (this.VersionRaw >= 37)
                {
                    tag.TagValue = (TagValue)reader.ReadUInt32();
                }
                else
                {
                    tag.TagValue = (TagValue)reader.ReadUInt16();
                }

                Tags.Add(tag);
            }

            SimoleonPrice = reader.ReadUInt32();
            PartTitleKey = reader.ReadUInt32();
            PartDescriptionKey = reader.ReadUInt32();

            // Four-byte key, present at version 43 (kKnittingVersion) and above.
            if (Version >= kKnittingVersion)
            {
                GameplayLockedDescriptionKey = reader.ReadUInt32();
            }

            // Only a byte equal to 1 means true; 0, 2 or any other byte reads as false.
            UniqueTextureSpace = reader.ReadByte() == 1;
            BodyType = (BodyType)reader.ReadInt32();
            // The same four bytes go to BodySubType at version 35 and above, and to Unused before
            // that.
            if (this.VersionRaw >= 35)
            {
                BodySubType = reader.ReadInt32();
            }
            else
            {
                Unused = reader.ReadInt32();
            }

            AgeGender = new AgeGenderFlags(reader.ReadUInt32());

            // Present at version 32 and above; older streams leave Species as it was.
            if (this.VersionRaw >= 32)
            {
                Species = (Species)(int)reader.ReadUInt32();
            }

            // Versions 34 and above store a 16-bit pack number, one PackFlags byte and nine
            // reserved bytes, 12 bytes in all.
            if (this.VersionRaw >= 34)
            {
                PackIDInternal = reader.ReadInt16();
                PackFlags.Value = reader.ReadByte();
                for (int i = 0; i < PackReserved.Length; i++)
                {
                    PackReserved[i] = reader.ReadByte();
                }
            }
            else
            {
                // Before version 34, this area holds one byte and, only when that byte is nonzero,
                // a second byte.
                Unused2 = reader.ReadByte();
                if (Unused2 > 0)
                {
                    Unused3 = reader.ReadByte();
                }
            }

            SwatchColors = new List<Color>();
            // One-byte color count, followed by that many colors.
            var num11 = reader.ReadByte();
            for (var index = 0; index < num11; index++)
            {
                SwatchColors.Add(reader.ReadColor());
            }

            // Each key here is a one-byte index resolved through keyList.
            Buff = keyList.GetResourceKey(reader.ReadByte());
            VariantThumb = keyList.GetResourceKey(reader.ReadByte());

            // Eight-byte voice value, at version 28 and above.
            if (this.VersionRaw >= 28)
            {
                Voice = reader.ReadUInt64();
            }

            // From version 30 (kEmissionMapPatch), a one-byte count precedes up to three 32-bit
            // sets in the order upper body, lower body, shoes. A count below three leaves the
            // remaining sets unchanged; a fourth entry throws.
            if (this.VersionRaw >= kEmissionMapPatch)
            {
                var count = reader.ReadByte();
                for (var index = 0; index < count; index++)
                {
                    switch (index)
                    {
                        case 0:
                            AuralMaterialSetUpperBody = reader.ReadUInt32();
                            break;
                        case 1:
                            AuralMaterialSetLowerBody = reader.ReadUInt32();
                            break;
                        case 2:
                            AuralMaterialSetShoes = reader.ReadUInt32();
                            break;
                        default:
                            throw new Exception("Unexpected Aural Material Set");
                    }
                }
            }

            // 32-bit occult mask, at version 31 (kAlienPatchVersion) and above.
            if (this.VersionRaw >= kAlienPatchVersion /*31*/)
            {
                HideForOccultFlags = new OccultBitField(reader.ReadUInt32());
            }

            // U1 then U2, 32 bits each, at version 46 and above.
            if (Version >= kWeddingVersion)
            {
                U1 = new OccultBitField(reader.ReadUInt32());
                U2 = new OccultBitField(reader.ReadUInt32());
            }

            // OppositeGenderPart from version 38 and FallbackPart from version 39, eight bytes
            // each.
            if (this.VersionRaw >= 38)
            {
                OppositeGenderPart = reader.ReadUInt64();
            }

            if (this.VersionRaw >= 39)
            {
                FallbackPart = reader.ReadUInt64();
            }

            // Eleven 32-bit floats at version 44 and above, in the same order Write uses.
            if (Version >= kSpecialMakeupVersion)
            {
                SliderOpacityMinimumValue = reader.ReadSingle();
                SliderOpacityStepValue = reader.ReadSingle();
                SliderHueMinimumValue = reader.ReadSingle();
                SliderHueMaximumValue = reader.ReadSingle();
                SliderHueStepValue = reader.ReadSingle();
                SliderSaturationMinimumValue = reader.ReadSingle();
                SliderSaturationMaximumValue = reader.ReadSingle();
                SliderSaturationStepValue = reader.ReadSingle();
                SliderBrightnessMinimumValue = reader.ReadSingle();
                SliderBrightnessMaximumValue = reader.ReadSingle();
                SliderBrightnessStepValue = reader.ReadSingle();
            }

            // At version 46 and above: a one-byte count, then one key index per linked part.
            if (Version >= kWeddingVersion)
            {
                var linkedPartsCount = reader.ReadByte();
                LinkedParts.Clear();
                for (var linkedPartsIndex = 0; linkedPartsIndex < linkedPartsCount; linkedPartsIndex++)
                {
                    LinkedParts.Add(new ResourceKey(keyList.GetResourceKey(reader.ReadByte())));
                }
            }

            // Naked and Parent key indices, then a signed 32-bit sort layer.
            Naked = keyList.GetResourceKey(reader.ReadByte());
            Parent = keyList.GetResourceKey(reader.ReadByte());
            SortLayer = reader.ReadInt32();
            Lods = new List<CASPartLod>();
            // One-byte LOD count; each CASPartLod parses its own bytes.
            var lodCount = reader.ReadByte();
            for (var index = 0; index < lodCount; index++)
            {
                var lod = new CASPartLod();
                // The LOD receives keyList so its key indices share this record's table.
                lod.Read(stream, keyList);
                Lods.Add(lod);
            }

            SlotKeys = new List<byte>();
            // One-byte count of raw slot bytes.
            var slotKeyIndices = reader.ReadByte();
            for (var slotKeyIndex = 0; slotKeyIndex < slotKeyIndices; slotKeyIndex++)
            {
                SlotKeys.Add(reader.ReadByte());
            }

            DiffuseMap = keyList.GetResourceKey(reader.ReadByte());
            ShadowMap = keyList.GetResourceKey(reader.ReadByte());
            // The composition method byte sits between the shadow map and region map indices.
            CompositionMethod = reader.ReadByte();
            RegionMap = keyList.GetResourceKey(reader.ReadByte());
            Overrides = new List<CASPartOverride>();

            // One-byte override count. Each CASPartOverride reads itself from the stream without
            // keyList.
            var overrideCount = reader.ReadByte();
            for (var overrideIndex = 0; overrideIndex < overrideCount; overrideIndex++)
            {
                var item = new CASPartOverride();
                item.Read(stream);
                Overrides.Add(item);
            }

            NormalMap = keyList.GetResourceKey(reader.ReadByte());
            SpecularMap = keyList.GetResourceKey(reader.ReadByte());

            // Four-byte additional texture space, from version 27.
            if (this.VersionRaw >= 27)
            {
                AdditionalTextureSpace = (BodyType)(int)reader.ReadUInt32();
            }

            // Emission map index, from version 30.
            if (this.VersionRaw >= kEmissionMapPatch)
            {
                EmissionMap = keyList.GetResourceKey(reader.ReadByte());
            }

            // Blend geometry index, from version 42 (kToddlerPatch).
            if (this.VersionRaw >= kToddlerPatch /*42*/)
            {
                BlendGeometryKey = keyList.GetResourceKey((reader.ReadByte()));
            }

            // Color shift mask index, from version 49 (kCrystalCreationsPatch). It is the last
            // field in the body.
            if (this.VersionRaw >= kCrystalCreationsPatch /*49*/)
            {
                ColorShiftMask = keyList.GetResourceKey((reader.ReadByte()));
            }
            // A failure while closing keyList is logged and swallowed. The fields already parsed
            // stay on the object, and Read returns normally.
            try
            {
                keyList.EndRead(stream);
            }
            catch (Exception e)
            {
                BRADATOLog.Instance.Log(e);
            }
        }

        /// <summary>
        /// Two-byte value stored at version 50 and above. A nonzero LayerID makes
        /// UpdateVersionNumber raise the version to 50.
        /// </summary>
        public ushort LayerID
        {
            get => this.layerID;
            set
            {
                if (this.layerID == value)
                {
                    return;
                }

                this.layerID = value;
                IsChanged = true;
                OnPropertyChanged("LayerID");
            }
        }

        /// <summary>
        /// Writes the record in Read's order. UpdateVersionNumber runs before anything is emitted,
        /// so the version number at the front matches the optional fields that follow, and each
        /// block is then gated on that final version. Key fields are written as byte indices
        /// obtained from keyList, which is opened before the body and closed after it.
        /// </summary>
        public override void Write(Stream stream)
        {
            var writer = new Util.BinaryStreamWrapper(stream);
            // Can only raise VersionRaw. It must run before the version is written, because every
            // later gate and the reader rely on the stored number.
            UpdateVersionNumber();
            writer.Write(VersionRaw);
            var keyList = new ResourceKeyList("igt", 8, false, false);
            // Opened before any index is requested. EndWrite at the end closes it with the same
            // true argument.
            keyList.BeginWrite(stream, true);

            // A null Presets list is replaced by an empty one so that the count below can be
            // written.
            if (Presets == null)
            {
                Presets = new List<CASPreset>();
            }

            // A nonzero count throws InvalidDataException, mirroring Read.
            writer.Write(Presets.Count);
            if (this.Presets.Count > 0)
            {
                throw new InvalidDataException("Presets not supported in The Sims 4");
            }

            // Same encoding as Read.
            writer.Write7BitString(Name, Encoding.BigEndianUnicode);
            writer.Write(DisplayIndex);
            writer.Write(SecondaryDisplayIndex);
            writer.Write(PrototypeId);
            writer.Write(AuralMaterialHash);
            writer.Write(PartFlags.Value);
            // PartFlags2 byte, at version 39 and above.
            if (this.VersionRaw >= 39)
            {
                writer.Write(PartFlags2.Value);
            }

            if (Version >= 50)
            {
                writer.Write(this.LayerID);
            }

            writer.Write(ExcludePartFlags);

            if (this.VersionRaw >= 41)
            {
                writer.Write(ExcludePartFlags2);
            }

            // Below version 36 only the low 32 bits are written. UpdateVersionNumber has already
            // raised the version to 36 if any higher bit is set, so no set bit is lost.
            if (this.VersionRaw >= 36)
            {
                writer.Write(ExcludeModifierRegionFlags);
            }
            else
            {
                writer.Write((uint)ExcludeModifierRegionFlags);
            }

            // Tag count as a four-byte int, matching Read's 32-bit count.
            writer.Write(Tags.Count);
            foreach (var tag in Tags)
            {
                writer.Write((ushort)tag.Category);
                // UpdateVersionNumber raises the version to 37 when any TagValueNumber exceeds
                // 65535, so the 16-bit form is used only for lists it judged small enough.
                if (this.VersionRaw >= 37)
                {
                    writer.Write((uint)tag.TagValue);
                }
                else
                {
                    writer.Write((ushort)tag.TagValue);
                }
            }

            writer.Write(SimoleonPrice);
            writer.Write(PartTitleKey);
            writer.Write(PartDescriptionKey);

            // Written at version 43 and above. A nonzero key has already raised the version to 43.
            if (Version >= kKnittingVersion)
            {
                writer.Write(GameplayLockedDescriptionKey);
            }


            // Stored as exactly 1 or 0, the values Read checks for.
            writer.Write(UniqueTextureSpace ? (byte)1 : (byte)0);
            writer.Write((int)BodyType);

            if (this.VersionRaw >= 35)
            {
                writer.Write(BodySubType);
            }
            else
            {
                writer.Write(Unused);
            }

            writer.Write(AgeGender.Value);
            // Unknown is replaced by Human before writing, through the setter, so the object
            // itself changes.
            if (this.VersionRaw >= 32)
            {
                if (Species == Species.Unknown)
                {
                    Species = Species.Human;
                }

                writer.Write((int)Species);
            }

            // Layout for version 34 and above: 16-bit pack number, PackFlags byte, then the nine
            // reserved values cast to bytes.
            if (this.VersionRaw >= 34)
            {
                writer.Write(PackIDInternal);
                writer.Write(PackFlags.Value);
                foreach (var reserved in PackReserved)
                {
                    writer.Write((byte)reserved);
                }
            }
            else
            {
                // Layout below version 34: the second byte is written only when the first is
                // nonzero, as Read expects.
                writer.Write(Unused2);
                if (Unused2 > 0)
                {
                    writer.Write(Unused3);
                }
            }

            // Snapshot of the colors. The count is written as one byte, so only its low eight bits
            // are kept.
            var swatchColors = SwatchColors.ToArray();
            writer.Write((byte)swatchColors.Length);
            foreach (var color in swatchColors)
            {
                writer.Write(color);
            }

            // Keys are written as one-byte indices from keyList.GetResourceIndex; Read turns them
            // back into keys with GetResourceKey.
            writer.Write((byte)keyList.GetResourceIndex(Buff));
            writer.Write((byte)keyList.GetResourceIndex(VariantThumb));

            if (this.VersionRaw >= 28)
            {
                writer.Write(Voice);
            }

            // Always writes a count of three and all three sets, so Read fills every set on the
            // next load.
            if (this.VersionRaw >= kEmissionMapPatch)
            {
                writer.Write((byte)3);
                writer.Write(AuralMaterialSetUpperBody);
                writer.Write(AuralMaterialSetLowerBody);
                writer.Write(AuralMaterialSetShoes);
            }

            if (this.VersionRaw >= kAlienPatchVersion /*31*/)
            {
                writer.Write(HideForOccultFlags.Value);
            }

            // U1 and U2, at version 46 and above.
            if (Version >= kWeddingVersion)
            {
                writer.Write(U1.Value);
                writer.Write(U2.Value);
            }

            if (this.VersionRaw >= 38)
            {
                writer.Write(OppositeGenderPart);
            }

            if (this.VersionRaw >= 39)
            {
                writer.Write(FallbackPart);
            }

            // The same eleven slider floats, in Read's order.
            if (this.VersionRaw >= kSpecialMakeupVersion /*44*/)
            {
                writer.Write(SliderOpacityMinimumValue);
                writer.Write(SliderOpacityStepValue);
                writer.Write(SliderHueMinimumValue);
                writer.Write(SliderHueMaximumValue);
                writer.Write(SliderHueStepValue);
                writer.Write(SliderSaturationMinimumValue);
                writer.Write(SliderSaturationMaximumValue);
                writer.Write(SliderSaturationStepValue);
                writer.Write(SliderBrightnessMinimumValue);
                writer.Write(SliderBrightnessMaximumValue);
                writer.Write(SliderBrightnessStepValue);
            }

            // Linked part count as one byte, then one key index per part.
            if (Version >= kWeddingVersion)
            {
                writer.Write((byte)LinkedParts.Count);
                foreach (var linkedPartKey in LinkedParts)
                {
                    writer.Write((byte)keyList.GetResourceIndex(linkedPartKey));
                }
            }

            // Naked and Parent indices, then the sort layer and the LOD count byte.
            writer.Write((byte)keyList.GetResourceIndex(Naked));
            writer.Write((byte)keyList.GetResourceIndex(Parent));
            writer.Write(SortLayer);
            writer.Write((byte)Lods.Count);

            foreach (var lod in Lods)
            {
                // Each LOD writes its own bytes and passes its keys through the shared keyList.
                lod.Write(stream, keyList);
            }

            // Slot bytes are written raw after their one-byte count.
            writer.Write((byte)SlotKeys.Count);

            foreach (var slotKey in SlotKeys)
            {
                writer.Write(slotKey);
            }

            writer.Write((byte)keyList.GetResourceIndex(DiffuseMap));
            writer.Write((byte)keyList.GetResourceIndex(ShadowMap));
            writer.Write(CompositionMethod);
            writer.Write((byte)keyList.GetResourceIndex(RegionMap));
            // Override count byte; then each override writes itself.
            writer.Write((byte)Overrides.Count);

            foreach (var cASPartOverride in Overrides)
            {
                cASPartOverride.Write(stream);
            }

            writer.Write((byte)keyList.GetResourceIndex(NormalMap));
            writer.Write((byte)keyList.GetResourceIndex(SpecularMap));

            // The enum is written as uint, matching Read's 32-bit value.
            if (this.VersionRaw >= 27)
            {
                writer.Write((uint)AdditionalTextureSpace);
            }

            if (this.VersionRaw >= 29)
            {
                writer.Write((byte)keyList.GetResourceIndex(EmissionMap));
            }

            // Blend geometry index, at version 42. A nonzero instance has already raised the
            // version to 42.
            if (this.VersionRaw >= kToddlerPatch /*42*/)
            {
                writer.Write((byte)keyList.GetResourceIndex(BlendGeometryKey));
            }

            // Color shift mask index, at version 49, matching Read's last field.
            if (this.VersionRaw >= kCrystalCreationsPatch /*49*/)
            {
                writer.Write((byte)keyList.GetResourceIndex(ColorShiftMask));
            }
            // Closes keyList after the final field, with the same flag passed to BeginWrite.
            keyList.EndWrite(stream, true);
        }
        /// <summary>
        /// The interface exposes only the instance. Setting it builds a new key from
        /// DSTImageResource.Type, 0 and the given instance, discarding whatever type the old key
        /// had.
        /// </summary>
        ulong ISwatchResource.VariantThumbnailInstance { get => VariantThumb.Instance; set => VariantThumb = new ResourceKey(DSTImageResource.Type, 0, value); }

        /// <summary>
        /// Always 0 for this resource.
        /// </summary>
        ulong ISwatchResource.ThumbnailInstance => 0;

        /// <summary>
        /// Maps to SecondaryDisplayIndex. The int is narrowed to 16 bits, so 70000 becomes 4464.
        /// </summary>
        int ISwatchResource.SortField { get => SecondaryDisplayIndex; set => SecondaryDisplayIndex = (ushort)value; }

        /// <summary>
        /// Exposes the same Tag list as ITagItem values.
        /// </summary>
        IEnumerable<ITagItem> ITagList.Tags => Tags;

        /// <summary>
        /// A null category falls back to the default TagCategory value. The list extension decides
        /// whether the tag is added and what is returned.
        /// </summary>
        public bool AddTag(TagValue tag, TagCategory? category = null)
        {
            return Tags.AddTag(category.GetValueOrDefault(), tag);
        }

        public bool HasTag(params TagValue[] tag)
        {
            return Tags.HasTag(tag);
        }

        public bool RemoveTags(params TagValue[] tag)
        {
            return Tags.RemoveTags(tag);
        }

        /// <summary>
        /// Checked setter for the version. Only values from 34 to kMaxVersion are stored. Values
        /// outside that range leave VersionRaw unchanged, but IsChanged is still set and Version is
        /// still announced.
        /// </summary>
        public uint Version
        {
            get => VersionRaw;
            set
            {
                if (Version == value)
                {
                    return;
                }

                if (value >= 34 && value <= kMaxVersion)
                {
                    // Moving from below 39 to 39 or above derives the newer split flags. For
                    // example, with DefaultForBodyType set and AgeGender female only,
                    // DefaultForBodyTypeFemale becomes true and DefaultForBodyTypeMale false.
                    // Lowering the version does no reverse conversion.
                    if (value >= 39 && this.VersionRaw < 39)
                    {
                        PartFlags2.DefaultForBodyTypeFemale = PartFlags.DefaultForBodyType &&
                                                              AgeGender.Female;

                        PartFlags2.DefaultForBodyTypeMale = PartFlags.DefaultForBodyType &&
                                                            AgeGender.Male;
                    }

                    // Tested before the assignment below, so Version still returns the old raw
                    // value here; Unknown becomes Human only when the current version is already
                    // 32 or more.
                    if (Species == Species.Unknown && Version >= 32)
                    {
                        Species = Species.Human;
                    }

                    // Stored last, so the migrations above see the old number.
                    VersionRaw = value;
                }

                IsChanged = true;
                OnPropertyChanged("Version");
            }
        }

        /// <summary>
        /// Raises VersionRaw to the lowest version that can store every populated optional field.
        /// Each step only increases the value and compares against what earlier steps left, so the
        /// result is the highest threshold any field needs, or the starting version if that is
        /// higher. Example: starting at 35 with a tag value of 70000 and a nonzero
        /// ExcludePartFlags2, the steps lift it to 37 and then to 41; higher steps depend on the
        /// other fields.
        /// </summary>
        private void UpdateVersionNumber()
        {
            // Below 31, any nonzero emission map instance or aural material set raises the version
            // to 31. That covers both the aural block (30) and the occult mask (31).
            if (this.VersionRaw < kAlienPatchVersion /*31*/)
            {
                if (this.EmissionMap.Instance != 0 ||
                    AuralMaterialSetLowerBody != 0 ||
                    AuralMaterialSetShoes != 0 ||
                    AuralMaterialSetUpperBody != 0)
                {
                    VersionRaw = kAlienPatchVersion;
                }
            }

            // Species defaults to Human, so unless it is Unknown, any version below 32 is raised
            // to 32 here.
            if (this.VersionRaw < 32 &&
                Species != Species.Unknown)
            {
                VersionRaw = 32;
            }

            // Example: at 35 with ExcludeModifierRegionFlags set to 0x100000000, the value exceeds
            // uint.MaxValue, so the version becomes 36 and the mask is written with all 64 bits.
            if (this.VersionRaw < 36 &&
                ExcludeModifierRegionFlags > uint.MaxValue)
            {
                VersionRaw = 36;
            }

            if (this.VersionRaw < 37)
            {
                if (Tags.Any(x => x.TagValueNumber > ushort.MaxValue))
                {
                    VersionRaw = 37;
                }
            }

            // Any set bit in PartFlags2 needs the flags byte that exists from version 39.
            if (this.VersionRaw < 39 &&
                PartFlags2.Value > 0)
            {
                VersionRaw = 39;
            }

            // The second exclusion mask exists only from version 41.
            if (this.VersionRaw < 41 &&
                ExcludePartFlags2 > 0)
            {
                VersionRaw = 41;
            }

            // A blend geometry key with a nonzero instance needs its index slot, which exists from
            // version 42.
            if (this.VersionRaw < kToddlerPatch /*42*/ &&
                this.BlendGeometryKey.Instance != 0)
            {
                VersionRaw = kToddlerPatch;
            }

            // A nonzero locked-description key needs version 43.
            if (this.VersionRaw < kKnittingVersion /*43*/ &&
                GameplayLockedDescriptionKey > 0)
            {
                VersionRaw = kKnittingVersion;
            }

            // Any nonzero slider value needs the slider block, which exists from version 44. When
            // all are zero the version is left alone, and below 44 Write then emits no sliders.
            if (this.VersionRaw < kSpecialMakeupVersion /*44*/ &&
                (SliderOpacityMinimumValue != 0 ||
                 SliderOpacityStepValue != 0 ||
                 SliderHueMinimumValue != 0 ||
                 SliderHueMaximumValue != 0 ||
                 SliderHueStepValue != 0 ||
                 SliderSaturationMinimumValue != 0 ||
                 SliderSaturationMaximumValue != 0 ||
                 SliderSaturationStepValue != 0 ||
                 SliderBrightnessMinimumValue != 0 ||
                 SliderBrightnessMaximumValue != 0 ||
                 SliderBrightnessStepValue != 0))
            {
                VersionRaw = kSpecialMakeupVersion;
            }

            // U1, U2 or any linked part needs version 46. LinkedParts is null-checked here.
            if (this.VersionRaw < kWeddingVersion /*46*/ &&
                (U1.Value != 0 ||
                 U2.Value != 0 ||
                 (LinkedParts != null && LinkedParts.Count > 0)))
            {
                VersionRaw = kWeddingVersion;
            }

            if (this.VersionRaw < kEmissionMapPatch &&
                this.EmissionMap.Instance != 0)
            {
                VersionRaw = kEmissionMapPatch;
            }

            // A color shift mask with a nonzero instance needs version 49.
            if (this.VersionRaw < kCrystalCreationsPatch &&
                this.ColorShiftMask.Instance != 0)
            {
                VersionRaw = kCrystalCreationsPatch;
            }

            // A nonzero LayerID or the Layerable flag in PartFlags2 needs version 50, the first
            // version that stores LayerID.
            if (this.VersionRaw < 50 && 
                (this.LayerID > 0
                || this.PartFlags2.Layerable))
            {
                this.VersionRaw = 50;
            }
        }

        private void UnswizzleSwatchColors()
        {
            var colors = SwatchColors.ToArray();
            SwatchColors.Clear();

            if (colors.Length > 0)
            {
                SwatchColors.Add(colors[0]);

                if (colors.Length == 2)
                {
                    SwatchColors.Add(colors[1]);
                }
                else if (colors.Length == 3)
                {
                    SwatchColors.Add(colors[2]);
                    SwatchColors.Add(colors[1]);
                }
            }
        }

        private IEnumerable<Color> SwizzleSwatchColors()
        {
            var list = new List<Color>();

            if (SwatchColors.Count > 0)
            {
                list.Add(SwatchColors[0]);

                if (SwatchColors.Count == 2)
                {
                    list.Add(SwatchColors[1]);
                }
                else if (SwatchColors.Count == 3)
                {
                    list.Add(SwatchColors[2]);
                    list.Add(SwatchColors[1]);
                }
            }

            return list;
        }

        /// <summary>
        /// Appends Name to the base text, separated by one space.
        /// </summary>
        public override string ToString()
        {
            return base.ToString() + " " + this.Name;
        }

        /// <summary>
        /// True when BRADATO.Query.Find returns a CASPartResource for this resource's Key; any
        /// entry found counts.
        /// </summary>
        public bool IsEAInstance()
        {
            return BRADATO.Query.Find<CASPartResource>(Key) != null;
        }

        /// <summary>
        /// Chooses a rig name from Species and the age bits of AgeGender, and returns its 64-bit
        /// FNV hash. For any species without a case below, the result stays 0.
        /// </summary>
        public ulong GetRigInstance()
        {
            var resource = this;
            var mRigInstance = 0ul;

            switch (Species)
            {
                case Species.Human:
                    // Age bits are tested in the order Child, Toddler, Infant, so an AgeGender
                    // with several of them set takes the first match. With none of them set, the
                    // last rig name is used.
                    if (resource.AgeGender.Child)
                    {
                        mRigInstance = FNV.Hash64("cuRig");
                    }
                    else if (resource.AgeGender.Toddler)
                    {
                        mRigInstance = FNV.Hash64("puRig");
                    }
                    else if (resource.AgeGender.Infant)
                    {
                        mRigInstance = FNV.Hash64("iuRig");
                    }
                    else
                    {
                        mRigInstance = FNV.Hash64("auRig");
                    }

                    break;
                case Species.Cat:
                    if (resource.AgeGender.Child)
                    {
                        mRigInstance = FNV.Hash64("ccRig");
                    }
                    else
                    {
                        mRigInstance = FNV.Hash64("acRig");
                    }

                    break;
                // Fox ignores age and always uses one rig name.
                case Species.Fox:
                    mRigInstance = FNV.Hash64("axRig");
                    break;
                case Species.LargeDog:
                    if (resource.AgeGender.Child)
                    {
                        mRigInstance = FNV.Hash64("cdRig");
                    }
                    else
                    {
                        mRigInstance = FNV.Hash64("adRig");
                    }

                    break;
                // A SmallDog with Child set gets the same rig name as a LargeDog with Child set;
                // only the adult names differ.
                case Species.SmallDog:
                    if (resource.AgeGender.Child)
                    {
                        mRigInstance = FNV.Hash64("cdRig");
                    }
                    else
                    {
                        mRigInstance = FNV.Hash64("alRig");
                    }

                    break;
                case Species.Horse:
                    if (resource.AgeGender.Child)
                    {
                        mRigInstance = FNV.Hash64("chRig");
                    }
                    else
                    {
                        mRigInstance = FNV.Hash64("ahRig");
                    }

                    break;
            }

            return mRigInstance;
        }

        /// <summary>
        /// True when the diffuse map key's type equals DSTImageResource.Type; no other field is
        /// consulted.
        /// </summary>
        internal bool IsAccessory()
        {
            return this.DiffuseMap.Type == DSTImageResource.Type;
        }
    }
}
