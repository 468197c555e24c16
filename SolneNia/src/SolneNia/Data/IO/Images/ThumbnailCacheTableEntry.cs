/*
 * Parses and writes one entry of a thumbnail cache table on a binary stream. Read takes a fixed
 * header. Only when IsPresent is nonzero does it then take a payload whose layout Type chooses,
 * and it always finishes with a resource key and an Alias byte. Write emits the same fields in the
 * same order, so the two methods have to change together. Sim and pet types carry a sub-identifier
 * that picks their extra fields. Object and model types carry a packed count-and-flags word that
 * gates optional fields, and tattoos carry a key whose kind depends on U2.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Text.Json.Serialization;
using SolneNia.Data.IO.CAS;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
using SolneNia.Logging;

namespace SolneNia.Data.IO.Images;

[DebuggerDisplay("Type: {Type}, Size: {Size}")]
public class ThumbnailCacheTableEntry : Serializable
{
    #region IO

    /// <summary>
    /// Read fills the entry through the property setters, so listeners get one notification per
    /// changed field. Fields of payload branches that are not taken keep whatever values they held
    /// before the call.
    /// </summary>
    public override void Read(System.IO.Stream stream)
    {
        var r = new BinaryStreamWrapper(stream);

        // The header is read in this fixed order for every entry, whatever its type: Type, Size,
        // VersionType, ResourceId, Index and IsPresent.
        Type = (ThumbnailType)r.ReadUInt32(); //ThumbnailType
        Size = (ThumbnailSize)r.ReadUInt32(); //ThumbnailSize
        VersionType = r.ReadUInt32();
        ResourceId = r.ReadUInt64(); //ResourceId
        Index = r.ReadUInt32(); //Index
        IsPresent = r.ReadByte(); //IsPresent
        uint dataIndex = 0;
        // When IsPresent is zero no payload bytes are consumed, and the stream moves straight on
        // to the trailing key.
        if (IsPresent > 0)
        {
            unchecked
            {
                // Type alone decides the payload layout; Write's switch mirrors these cases one
                // for one.
                switch (Type)
                {
                    case ThumbnailType.SIM:
                    case ThumbnailType.SIM_BUST:
                    case ThumbnailType.SIM_CAS_PRESET:
                    case ThumbnailType.SIM_CAS_PART:
                    case ThumbnailType.SIM_COMPLETE_HEAD:
                    case ThumbnailType.SIM_FEATURED_OUTFIT:
                    case ThumbnailType.SIM_FULLBODY:
                    case ThumbnailType.SIM_PORTRAIT_CAS:
                    case ThumbnailType.SIM_HOUSEHOLD:
                    case ThumbnailType.PHOTOBOOTH_FAMILY:
                    case ThumbnailType.SIM_TRAVEL:
                    case ThumbnailType.SIM_GALLERY:
                    case ThumbnailType.SIM_MANNEQUIN_OUTFIT:
                    case ThumbnailType.SIM_PORTRAIT:
                    case ThumbnailType.PETS1:
                    case ThumbnailType.PETS2:
                    case ThumbnailType.PET_BREED:
                    case ThumbnailType.PET_BREED_COAT_PATTERN:
                        // For sim and pet types a 32-bit sub-identifier decides what follows: a
                        // Gender byte, a 64-bit SimID plus a Pose word, a 64-bit FamilyID, or two
                        // pet bytes. Any other sub-identifier has no extra fields.
                        ThumbnailID = (SimThumbnailID)r.ReadUInt32();
                        if (ThumbnailID == SimThumbnailID.CAS_PART_THUMBNAIL_SERIALIZATION_ID)
                        {
                            Gender = r.ReadByte();
                        }
                        else if (ThumbnailID == SimThumbnailID.SIM_THUMBNAIL_SERIALIZATION_ID)
                        {
                            SimID = r.ReadUInt64();
                            Pose = r.ReadUInt32();
                        }
                        else if (ThumbnailID == SimThumbnailID.HOUSEHOLD_THUMBNAIL_SERIALIZATION_ID)
                        {
                            FamilyID = r.ReadUInt64();
                        }
                        else if (ThumbnailID == SimThumbnailID.PET_BREED_THUMBNAIL_SERIALIZATION_ID)
                        {
                            PetU1 = r.ReadByte(); //PetU1
                            PetU2 = (Species)r.ReadByte(); //PetU2
                        }

                        break;
                    case ThumbnailType.OBJECT:
                    case ThumbnailType.MODEL:
                        // The word packs a model count in its low 20 bits and flags in its top 12
                        // bits. For example, 0x80000002 gives two models and Flags 0x80000000, so
                        // a PaintingKey follows the models.
                        dataIndex = r.ReadUInt32();
                        Flags = dataIndex & 0xFFF00000;
                        var c = dataIndex & 0xFFFFF;
                        // Clearing first stops a repeated Read on the same instance from appending
                        // to the models of an earlier entry.
                        Models.Clear();
                        for (var i = 0; i < c; i++)
                        {
                            // Each model is a 64-bit key followed by four floats, stored in
                            // Position[0] to Position[3].
                            var tm = new ThumbnailModel
                            {
                                ModelKey = r.ReadUInt64()
                            };
                            for (var j = 0; j < 4; j++)
                            {
                                tm.Position[j] = r.ReadFloat();
                            }

                            Models.Add(tm);
                        }

                        // Optional fields come in a fixed order: PaintingKey for bit 31,
                        // PaintingGroup for bit 24, GeoState for bit 30, MaterialState for bit 25,
                        // and then a ModelIndex byte. Their place in the stream follows this
                        // order, not the bit values.
                        if ((Flags & 0x80000000) > 0)
                        {
                            PaintingKey = r.ReadUInt64();
                        }

                        if ((Flags & 0x1000000) > 0)
                        {
                            PaintingGroup = r.ReadUInt32();
                        }

                        if ((Flags & 0x40000000) > 0)
                        {
                            GeoState = r.ReadUInt32();
                        }

                        if ((Flags & 0x2000000) > 0)
                        {
                            MaterialState = r.ReadUInt32();
                        }

                        // The mask 0x3C000000 covers bits 26 to 29, so any one of those bits alone
                        // makes the ModelIndex byte present.
                        if ((Flags & 0x3C000000) > 0)
                        {
                            ModelIndex = r.ReadByte();
                        }

                        break;
                    case ThumbnailType.TATTOO:
                        // The tattoo payload starts with three 32-bit words, U1, PartType and U2,
                        // and U2 decides what comes after them.
                        TattooInfo.U1 = r.ReadUInt32();
                        TattooInfo.PartType = (BodyType)r.ReadUInt32();
                        TattooInfo.U2 = r.ReadUInt32();
                        // If U2 is anything other than 1, an image key follows. If U2 is 1, a part
                        // key follows, then a hex field that ReadHex(24) puts into X1. ReadITG
                        // fills the existing ResourceKey objects in place.
                        if (TattooInfo.U2 != 1)
                        {
                            r.ReadITG(TattooInfo.ImageKey);
                        }
                        else
                        {
                            r.ReadITG(TattooInfo.PartKey);
                            TattooInfo.X1 = r.ReadHex(24);
                        }

                        break;
                    // These types, and any value not listed, only log an error and consume no
                    // payload bytes. The trailing key is then read from wherever the stream
                    // stands.
                    case ThumbnailType.FLOOR:
                    case ThumbnailType.WALL:
                    case ThumbnailType.MAGALOG_EXCHANGE:
                    case ThumbnailType.ROOF_PATTERN:
                    case ThumbnailType.CEILING_RAIL:
                    case ThumbnailType.LOT_PAINT:
                    case ThumbnailType.WORLDMAP_LOT:
                    case ThumbnailType.BUNDLE_PREVIEW:
                    default:
                        BRADATOLog.Instance.Log(LogLevel.Error, $"Unknown thumbnail type: {Type}");
                        break;
                }
            }
        }

        // Every entry closes with the trailing key and the Alias byte. Key's parts are assigned on
        // the existing ResourceKey object, so the Key setter and its notification are not
        // involved.
        Key.Type = r.ReadUInt32();
        Key.Group = r.ReadUInt32();
        Key.Instance = r.ReadUInt64();
        Alias = r.ReadByte();
    }

    #endregion
    /// <summary>
    /// Each setter in this class returns early when the new value equals the current one; otherwise
    /// it stores the value and calls OnPropertyChanged with the property's name.
    /// </summary>
    private ThumbnailType type;

    public ThumbnailType Type
    {
        get => type;
        set
        {
            if (type == value)
            {
                return;
            }

            type = value;
            OnPropertyChanged(nameof(Type));
        }
    }

    private ThumbnailSize size;

    public ThumbnailSize Size
    {
        get => size;
        set
        {
            if (size == value)
            {
                return;
            }

            size = value;
            OnPropertyChanged(nameof(Size));
        }
    }

    private uint versionType;

    public uint VersionType
    {
        get => versionType;
        set
        {
            if (versionType == value)
            {
                return;
            }

            versionType = value;
            OnPropertyChanged(nameof(VersionType));
        }
    }

    private ulong resourceId;

    public ulong ResourceId
    {
        get => resourceId;
        set
        {
            if (resourceId == value)
            {
                return;
            }

            resourceId = value;
            OnPropertyChanged(nameof(ResourceId));
        }
    }

    private uint index;

    public uint Index
    {
        get => index;
        set
        {
            if (index == value)
            {
                return;
            }

            index = value;
            OnPropertyChanged(nameof(Index));
        }
    }

    private byte isPresent;

    public byte IsPresent
    {
        get => isPresent;
        set
        {
            if (isPresent == value)
            {
                return;
            }

            isPresent = value;
            OnPropertyChanged(nameof(IsPresent));
        }
    }

    /// <summary>
    /// ThumbnailID is only read and written for sim and pet types, where it selects which of
    /// Gender, SimID and Pose, FamilyID, or PetU1 and PetU2 are present.
    /// </summary>
    private SimThumbnailID thumbnailID;

    public SimThumbnailID ThumbnailID
    {
        get => thumbnailID;
        set
        {
            if (thumbnailID == value)
            {
                return;
            }

            thumbnailID = value;
            OnPropertyChanged(nameof(ThumbnailID));
        }
    }

    private byte gender;

    public byte Gender
    {
        get => gender;
        set
        {
            if (gender == value)
            {
                return;
            }

            gender = value;
            OnPropertyChanged(nameof(Gender));
        }
    }

    private ulong simID;

    public ulong SimID
    {
        get => simID;
        set
        {
            if (simID == value)
            {
                return;
            }

            simID = value;
            OnPropertyChanged(nameof(SimID));
        }
    }

    private uint pose;

    public uint Pose
    {
        get => pose;
        set
        {
            if (pose == value)
            {
                return;
            }

            pose = value;
            OnPropertyChanged(nameof(Pose));
        }
    }

    private ulong familyId;

    public ulong FamilyID
    {
        get => familyId;
        set
        {
            if (familyId == value)
            {
                return;
            }

            familyId = value;
            OnPropertyChanged(nameof(FamilyID));
        }
    }

    /// <summary>
    /// List does not override Equals, so this comparison is by reference. Assigning a different
    /// list with equal contents still notifies, while adding or removing items in the current list
    /// notifies nothing.
    /// </summary>
    private List<ThumbnailModel> models;

    public List<ThumbnailModel> Models
    {
        get => models;
        set
        {
            if (Equals(models, value))
            {
                return;
            }

            models = value;
            OnPropertyChanged(nameof(Models));
        }
    }

    private ulong paintingKey;

    public ulong PaintingKey
    {
        get => paintingKey;
        set
        {
            if (paintingKey == value)
            {
                return;
            }

            paintingKey = value;
            OnPropertyChanged(nameof(PaintingKey));
        }
    }

    private uint paintingGroup;

    public uint PaintingGroup
    {
        get => paintingGroup;
        set
        {
            if (paintingGroup == value)
            {
                return;
            }

            paintingGroup = value;
            OnPropertyChanged(nameof(PaintingGroup));
        }
    }

    private uint geoState;

    public uint GeoState
    {
        get => geoState;
        set
        {
            if (geoState == value)
            {
                return;
            }

            geoState = value;
            OnPropertyChanged(nameof(GeoState));
        }
    }

    private uint materialState;

    public uint MaterialState
    {
        get => materialState;
        set
        {
            if (materialState == value)
            {
                return;
            }

            materialState = value;
            OnPropertyChanged(nameof(MaterialState));
        }
    }

    private byte modelIndex;

    public byte ModelIndex
    {
        get => modelIndex;
        set
        {
            if (modelIndex == value)
            {
                return;
            }

            modelIndex = value;
            OnPropertyChanged(nameof(ModelIndex));
        }
    }

    /// <summary>
    /// After Read, Flags holds only the top 12 bits of the packed word. Write ORs Flags with
    /// Models.Count, so the word reads back the same only while Flags keeps bits 0 to 19 clear and
    /// the count fits in 20 bits.
    /// </summary>
    private uint flags;

    public uint Flags
    {
        get => flags;
        set
        {
            if (flags == value)
            {
                return;
            }

            flags = value;
            OnPropertyChanged(nameof(Flags));
        }
    }

    private ResourceKey key;

    public ResourceKey Key
    {
        get => key;
        set
        {
            if (Equals(key, value))
            {
                return;
            }

            key = value;
            OnPropertyChanged(nameof(Key));
        }
    }

    private byte alias;

    public byte Alias
    {
        get => alias;
        set
        {
            if (alias == value)
            {
                return;
            }

            alias = value;
            OnPropertyChanged(nameof(Alias));
        }
    }

    /// <summary>
    /// petU2 is kept as a raw byte. PetU2 exposes it as Species through a cast, and Write emits the
    /// raw byte. Both setters are private, so only Read changes these values.
    /// </summary>
    private byte petU1, petU2;

    public byte PetU1
    {
        get => petU1;
        private set
        {
            if (petU1 == value)
            {
                return;
            }

            petU1 = value;
            OnPropertyChanged(nameof(PetU1));
        }
    }

    public Species PetU2
    {
        get => (Species)petU2;
        private set
        {
            if (petU2 == (byte)value)
            {
                return;
            }

            petU2 = (byte)value;
            OnPropertyChanged(nameof(PetU2));
        }
    }

    /// <summary>
    /// tattooInfo starts as a new TattooInfoData, so Read can assign its members and fill its keys
    /// without creating anything first.
    /// </summary>
    private TattooInfoData tattooInfo = new TattooInfoData();

    public TattooInfoData TattooInfo
    {
        get => tattooInfo;
        set
        {
            if (Equals(tattooInfo, value))
            {
                return;
            }

            tattooInfo = value;
            OnPropertyChanged(nameof(TattooInfo));
        }
    }

    /// <summary>
    /// TattooInfoData holds the tattoo payload fields. ImageKey and PartKey start as new
    /// ResourceKey instances because ReadITG fills them in place rather than replacing them.
    /// </summary>
    public class TattooInfoData
    {
        public uint U1 { get; set; }

        public BodyType PartType { get; set; }

        public uint U2 { get; set; }

        public string X1 { get; set; }

        public IResourceKey ImageKey { get; set; } = new ResourceKey();

        public IResourceKey PartKey { get; set; } = new ResourceKey();

        /// <summary>
        /// Formats U1 and U2 as eight uppercase hex digits, with PartType and ImageKey between and
        /// after them. PartKey and X1 are left out.
        /// </summary>
        public override string ToString()
        {
            return $"{U1:X8}, {PartType}, {U2:X8}, {ImageKey}";
        }
    }

    /// <summary>
    /// Models and Key are created up front because Read clears Models and assigns Key's parts on
    /// the existing object instead of replacing either one.
    /// </summary>
    public ThumbnailCacheTableEntry()
    {
        Models = new List<ThumbnailModel>();
        Key = new ResourceKey();
    }

    /// <summary>
    /// Writes exactly the layout Read consumes: the header, then a type-specific payload only when
    /// IsPresent is nonzero, then the key and Alias.
    /// </summary>
    public override void Write(System.IO.Stream stream)
    {
        var w = new BinaryStreamWrapper(stream);

        w.Write((uint)Type);
        w.Write((uint)Size);
        w.Write(VersionType);
        w.Write(ResourceId);
        w.Write(Index);
        w.Write(isPresent);
        if (IsPresent > 0)
        {
            switch (Type)
            {
                case ThumbnailType.SIM:
                case ThumbnailType.SIM_BUST:
                case ThumbnailType.SIM_CAS_PRESET:
                case ThumbnailType.SIM_CAS_PART:
                case ThumbnailType.SIM_COMPLETE_HEAD:
                case ThumbnailType.SIM_FEATURED_OUTFIT:
                case ThumbnailType.SIM_FULLBODY:
                case ThumbnailType.SIM_PORTRAIT_CAS:
                case ThumbnailType.SIM_HOUSEHOLD:
                case ThumbnailType.PHOTOBOOTH_FAMILY:
                case ThumbnailType.SIM_TRAVEL:
                case ThumbnailType.SIM_GALLERY:
                case ThumbnailType.SIM_MANNEQUIN_OUTFIT:
                case ThumbnailType.SIM_PORTRAIT:
                case ThumbnailType.PETS1:
                case ThumbnailType.PETS2:
                case ThumbnailType.PET_BREED:
                case ThumbnailType.PET_BREED_COAT_PATTERN:
                    // Uses the same sub-identifier branches as Read; an identifier that matches
                    // none of them writes nothing after itself.
                    w.Write((uint)ThumbnailID);
                    if (ThumbnailID == SimThumbnailID.CAS_PART_THUMBNAIL_SERIALIZATION_ID)
                    {
                        w.Write(Gender);
                    }
                    else if (ThumbnailID == SimThumbnailID.SIM_THUMBNAIL_SERIALIZATION_ID)
                    {
                        w.Write(SimID);
                        w.Write(Pose);
                    }
                    else if (ThumbnailID == SimThumbnailID.HOUSEHOLD_THUMBNAIL_SERIALIZATION_ID)
                    {
                        w.Write(FamilyID);
                    }
                    else if (ThumbnailID == SimThumbnailID.PET_BREED_THUMBNAIL_SERIALIZATION_ID)
                    {
                        w.Write(PetU1);
                        w.Write(petU2);
                    }

                    break;
                case ThumbnailType.OBJECT:
                case ThumbnailType.MODEL:
                    // Rebuilds the packed word from the two parts. For example, 3 models with
                    // Flags 0x40000000 write 0x40000003, and GeoState follows the models.
                    uint dataIndex = (uint)Models.Count;
                    dataIndex |= Flags;
                    w.Write(dataIndex);
                    foreach (var t in Models)
                    {
                        w.Write(t.ModelKey);
                        for (var j = 0; j < 4; j++)
                        {
                            w.Write(t.Position[j]);
                        }
                    }

                    // The optional fields go out in the same order Read expects, each gated by the
                    // same flag bit.
                    if ((Flags & 0x80000000) > 0)
                    {
                        w.Write(PaintingKey);
                    }

                    if ((Flags & 0x1000000) > 0)
                    {
                        w.Write(PaintingGroup);
                    }

                    if ((Flags & 0x40000000) > 0)
                    {
                        w.Write(GeoState);
                    }

                    if ((Flags & 0x2000000) > 0)
                    {
                        w.Write(MaterialState);
                    }

                    if ((Flags & 0x3C000000) > 0)
                    {
                        w.Write(ModelIndex);
                    }

                    break;
                case ThumbnailType.TATTOO:
                    w.Write(TattooInfo.U1);
                    w.Write((uint)TattooInfo.PartType);
                    w.Write(TattooInfo.U2);
                    // As in Read, U2 decides whether ImageKey goes out alone or PartKey goes out
                    // followed by X1.
                    if (TattooInfo.U2 != 1)
                    {
                        w.WriteITG(TattooInfo.ImageKey);
                    }
                    else
                    {
                        w.WriteITG(TattooInfo.PartKey);
                        w.WriteHex(TattooInfo.X1);
                    }

                    break;
                // These types write no payload, matching Read, which consumes none for them. Type
                // values outside every case also fall through the switch and write nothing.
                case ThumbnailType.FLOOR:
                case ThumbnailType.WALL:
                case ThumbnailType.MAGALOG_EXCHANGE:
                case ThumbnailType.ROOF_PATTERN:
                case ThumbnailType.CEILING_RAIL:
                case ThumbnailType.LOT_PAINT:
                case ThumbnailType.WORLDMAP_LOT:
                case ThumbnailType.BUNDLE_PREVIEW:
                    break;
            }
        }

        w.Write(Key.Type);
        w.Write(Key.Group);
        w.Write(Key.Instance);
        w.Write(Alias);
    }

    /// <summary>
    /// Shows the type, the size in parentheses, and any type-specific details.
    /// </summary>
    public override string ToString()
    {
        return $"{Type}: ({Size}) {ThumbDetails()}";
    }

    /// <summary>
    /// Only tattoo entries add details; every other type returns the initial empty string.
    /// </summary>
    private string ThumbDetails()
    {
        string msg = "";
        switch (Type)
        {
            case ThumbnailType.TATTOO:
                msg = TattooInfo.ToString();
                break;
        }

        return msg;
    }
}
