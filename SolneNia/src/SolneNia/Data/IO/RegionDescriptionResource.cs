/*
 * Holds one region description record in memory and converts it to and from a versioned binary
 * layout. Each field is exposed as a property whose setter skips equal values, marks the resource
 * changed and raises change notifications. Read assigns every field through those setters, so
 * loading a stream also flags the resource as changed wherever a value differs. Read and Write
 * walk the same field order: the map flash hash and household list are present only above version
 * 10, and the trailing U1 byte only from version 12.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Locale;
using SolneNia.Data.IO.Util;
using System.Collections.Generic;
using System.IO;

namespace SolneNia.Data.IO;

public class RegionDescriptionResource : PackedResource, IDisplayName, IVersionResource
{
    /// <summary>
    /// Serves both as the version a new resource starts with and as the ceiling passed to
    /// CheckVersion in Read and Write.
    /// </summary>
    const int kMaxVersion = 12;

    /// <summary>
    /// Backing fields, declared in the order Read fills them; gcf backs HouseholdDescriptions, gcg
    /// backs U1 and gch backs Version, which is read first.
    /// </summary>
    private uint gbi;
    private uint gbj;
    private uint gbk;
    private uint gbl;
    private ulong gbm;
    private ulong gbn;
    private float gbo;
    private float gbp;
    private float gbq;
    private byte gbr;
    private byte gbs;
    private ulong gbt;
    private ulong gbu;
    private float gbv;
    private byte gbw;
    private byte gbx;
    private ulong gby;
    private ulong gbz;
    private ulong gca;
    private ulong gcb;
    private ulong gcc;
    private ulong gcd;
    private ulong gce;
    private List<ulong> gcf;
    private byte gcg;
    private uint gch;

    /// <summary>
    /// Builds a key from the static Type id, so a resource created without a key still carries this
    /// resource type.
    /// </summary>
    public RegionDescriptionResource() : this(new ResourceKey(Type))
    {
    }

    /// <summary>
    /// Starts new resources at the newest layout with an empty household list; because Version goes
    /// from 0 to 12 through its setter, a freshly built instance already has IsChanged set.
    /// </summary>
    public RegionDescriptionResource(IResourceKey key) : base(key)
    {
        Version = kMaxVersion;
        HouseholdDescriptions = [];
    }

    public uint RegionNameKey
    {
        get => gbi;
        // Besides its own name, this setter notifies RegionName and the explicitly implemented
        // DisplayName, since both are looked up from this key; the DisplayName notification uses
        // the fully qualified name string of the interface member.
        set
        {
            if (gbi == value) return;
            gbi = value;
            IsChanged = true;
            OnPropertyChanged(nameof(RegionName));
            OnPropertyChanged("SolneNia.Data.IO.Core.IDisplayName.DisplayName");
            OnPropertyChanged(nameof(RegionNameKey));
        }
    }

    /// <summary>
    /// Looked up in the shared string table cache on every read rather than stored, so it follows
    /// RegionNameKey without an extra field.
    /// </summary>
    public string RegionName => StringTableCache.Default.GetValue(RegionNameKey);

    public uint RegionDescriptionKey
    {
        get => gbj;
        set
        {
            if (gbj == value) return;
            gbj = value;
            IsChanged = true;
            // RegionDescription is derived from this key, so its listeners are notified too.
            OnPropertyChanged(nameof(RegionDescription));
            OnPropertyChanged(nameof(RegionDescriptionKey));
        }
    }

    public string RegionDescription => StringTableCache.Default.GetValue(RegionDescriptionKey);

    public uint SimoleonPrice
    {
        get => gbk;
        set
        {
            if (gbk == value) return;
            gbk = value;
            IsChanged = true;
            OnPropertyChanged(nameof(SimoleonPrice));
        }
    }

    public uint DevCategoryFlags
    {
        get => gbl;
        set
        {
            if (gbl == value) return;
            gbl = value;
            IsChanged = true;
            OnPropertyChanged(nameof(DevCategoryFlags));
        }
    }

    public ulong RegionImageFileNameHash
    {
        get => gbm;
        set
        {
            if (gbm == value) return;
            gbm = value;
            IsChanged = true;
            OnPropertyChanged(nameof(RegionImageFileNameHash));
        }
    }

    public ulong AmbienceFileInstanceId
    {
        get => gbn;
        set
        {
            if (gbn == value) return;
            gbn = value;
            IsChanged = true;
            OnPropertyChanged(nameof(AmbienceFileInstanceId));
        }
    }

    public float ThumbnailCameraPitch
    {
        get => gbo;
        set
        {
            if (gbo == value) return;
            gbo = value;
            IsChanged = true;
            OnPropertyChanged(nameof(ThumbnailCameraPitch));
        }
    }

    public float ThumbnailCameraYaw
    {
        get => gbp;
        set
        {
            if (gbp == value) return;
            gbp = value;
            IsChanged = true;
            OnPropertyChanged(nameof(ThumbnailCameraYaw));
        }
    }

    public float ThumbnailCameraWidth
    {
        get => gbq;
        set
        {
            if (gbq == value) return;
            gbq = value;
            IsChanged = true;
            OnPropertyChanged(nameof(ThumbnailCameraWidth));
        }
    }

    public byte ThumbnailTimeOfDayHour
    {
        get => gbr;
        set
        {
            if (gbr == value) return;
            gbr = value;
            IsChanged = true;
            OnPropertyChanged(nameof(ThumbnailTimeOfDayHour));
        }
    }

    public byte ThumbnailTimeOfDayMinute
    {
        get => gbs;
        set
        {
            if (gbs == value) return;
            gbs = value;
            IsChanged = true;
            OnPropertyChanged(nameof(ThumbnailTimeOfDayMinute));
        }
    }

    public ulong RegionThumbnailFileNameHash
    {
        get => gbt;
        set
        {
            if (gbt == value) return;
            gbt = value;
            IsChanged = true;
            OnPropertyChanged(nameof(RegionThumbnailFileNameHash));
        }
    }

    public ulong MapBackgroundFileNameHash
    {
        get => gbu;
        set
        {
            if (gbu == value) return;
            gbu = value;
            IsChanged = true;
            OnPropertyChanged(nameof(MapBackgroundFileNameHash));
        }
    }

    public float LightRotationOffset
    {
        get => gbv;
        set
        {
            if (gbv == value) return;
            gbv = value;
            IsChanged = true;
            OnPropertyChanged(nameof(LightRotationOffset));
        }
    }

    /// <summary>
    /// Kept as a raw byte exactly as stored, so values other than 0 and 1 survive a read and write
    /// round trip unchanged.
    /// </summary>
    public byte IsDestinationWorld
    {
        get => gbw;
        set
        {
            if (gbw == value) return;
            gbw = value;
            IsChanged = true;
            OnPropertyChanged(nameof(IsDestinationWorld));
        }
    }

    public byte IsPlayerFacing
    {
        get => gbx;
        set
        {
            if (gbx == value) return;
            gbx = value;
            IsChanged = true;
            OnPropertyChanged(nameof(IsPlayerFacing));
        }
    }

    public ulong ParallaxLayerImageFileNameHash1
    {
        get => gby;
        set
        {
            if (gby == value) return;
            gby = value;
            IsChanged = true;
            OnPropertyChanged(nameof(ParallaxLayerImageFileNameHash1));
        }
    }

    public ulong ParallaxLayerImageFileNameHash2
    {
        get => gbz;
        set
        {
            if (gbz == value) return;
            gbz = value;
            IsChanged = true;
            OnPropertyChanged(nameof(ParallaxLayerImageFileNameHash2));
        }
    }

    public ulong ParallaxLayerImageFileNameHash3
    {
        get => gca;
        set
        {
            if (gca == value) return;
            gca = value;
            IsChanged = true;
            OnPropertyChanged(nameof(ParallaxLayerImageFileNameHash3));
        }
    }

    public ulong ParallaxLayerImageFileNameHash4
    {
        get => gcb;
        set
        {
            if (gcb == value) return;
            gcb = value;
            IsChanged = true;
            OnPropertyChanged(nameof(ParallaxLayerImageFileNameHash4));
        }
    }

    public ulong ParallaxLayerImageFileNameHash5
    {
        get => gcc;
        set
        {
            if (gcc == value) return;
            gcc = value;
            IsChanged = true;
            OnPropertyChanged(nameof(ParallaxLayerImageFileNameHash5));
        }
    }

    public ulong OverlayImageFileNameHash
    {
        get => gcd;
        set
        {
            if (gcd == value) return;
            gcd = value;
            IsChanged = true;
            OnPropertyChanged(nameof(OverlayImageFileNameHash));
        }
    }

    public ulong MapFlashFileNameHash
    {
        get => gce;
        set
        {
            if (gce == value) return;
            gce = value;
            IsChanged = true;
            OnPropertyChanged(nameof(MapFlashFileNameHash));
        }
    }

    public List<ulong> HouseholdDescriptions
    {
        get => gcf;
        set
        {
            // Equals on two lists compares references, so assigning a different list with the same
            // contents still counts as a change, while Add or Clear on the current list raises no
            // notification and leaves IsChanged alone.
            if (Equals(gcf, value)) return;
            gcf = value;
            IsChanged = true;
            OnPropertyChanged(nameof(HouseholdDescriptions));
        }
    }

    public byte U1
    {
        get => gcg;
        set
        {
            if (gcg == value) return;
            gcg = value;
            IsChanged = true;
            OnPropertyChanged(nameof(U1));
        }
    }

    /// <summary>
    /// The display name is the localized region name, so it changes whenever RegionNameKey does.
    /// </summary>
    string IDisplayName.DisplayName => RegionName;

    public uint Version
    {
        get => gch;
        set
        {
            if (gch == value) return;
            gch = value;
            IsChanged = true;
            OnPropertyChanged(nameof(Version));
        }
    }

    /// <summary>
    /// Fields are read in a fixed order: a version 10 record takes 120 bytes (4 for the version,
    /// four 4-byte keys, two 8-byte hashes, three 4-byte floats, two bytes, two 8-byte hashes, one
    /// float, two bytes, six 8-byte hashes), version 11 adds 9 bytes plus 8 per household, and
    /// version 12 adds one more byte.
    /// </summary>
    public override void Read(Stream stream)
    {
        var reader = new BinaryStreamWrapper(stream);
        Version = reader.ReadUInt32();
        // The version is checked against kMaxVersion as soon as it is known, before the rest of
        // the body is read with it.
        this.CheckVersion(kMaxVersion);
        RegionNameKey = reader.ReadUInt32();
        RegionDescriptionKey = reader.ReadUInt32();
        SimoleonPrice = reader.ReadUInt32();
        DevCategoryFlags = reader.ReadUInt32();
        RegionImageFileNameHash = reader.ReadUInt64();
        AmbienceFileInstanceId = reader.ReadUInt64();
        ThumbnailCameraPitch = reader.ReadFloat();
        ThumbnailCameraYaw = reader.ReadFloat();
        ThumbnailCameraWidth = reader.ReadFloat();
        ThumbnailTimeOfDayHour = reader.ReadByte();
        ThumbnailTimeOfDayMinute = reader.ReadByte();
        RegionThumbnailFileNameHash = reader.ReadUInt64();
        MapBackgroundFileNameHash = reader.ReadUInt64();
        LightRotationOffset = reader.ReadFloat();
        IsDestinationWorld = reader.ReadByte();
        IsPlayerFacing = reader.ReadByte();
        ParallaxLayerImageFileNameHash1 = reader.ReadUInt64();
        ParallaxLayerImageFileNameHash2 = reader.ReadUInt64();
        ParallaxLayerImageFileNameHash3 = reader.ReadUInt64();
        ParallaxLayerImageFileNameHash4 = reader.ReadUInt64();
        ParallaxLayerImageFileNameHash5 = reader.ReadUInt64();
        OverlayImageFileNameHash = reader.ReadUInt64();
        // Versions 11 and 12 carry the map flash hash and household list; for version 10 or lower
        // the record ends after the overlay hash and these properties keep their previous values.
        if (Version > 10)
        {
            MapFlashFileNameHash = reader.ReadUInt64();
            // The count is a single byte, so at most 255 household ids can be read.
            var householdCount = reader.ReadByte();
            // Cleared first because the list object persists across reads and would otherwise keep
            // entries from an earlier load.
            HouseholdDescriptions.Clear();
            for (var i = 0; i < householdCount; i++)
            {
                HouseholdDescriptions.Add(reader.ReadUInt64());
            }
        }

        // Only version 12 and later end with the U1 byte; for example a version 11 record with two
        // households ends at byte 145.
        if (Version >= 12)
        {
            U1 = reader.ReadByte();
        }
    }

    /// <summary>
    /// Mirrors Read field for field, using the current Version to decide which trailing blocks to
    /// emit, so a resource read at version 10 is written back without the map flash hash,
    /// households or U1.
    /// </summary>
    public override void Write(Stream stream)
    {
        var writer = new BinaryStreamWrapper(stream);
        // The check runs before any byte is written.
        this.CheckVersion(kMaxVersion);
        writer.Write(Version);
        writer.Write(RegionNameKey);
        writer.Write(RegionDescriptionKey);
        writer.Write(SimoleonPrice);
        writer.Write(DevCategoryFlags);
        writer.Write(RegionImageFileNameHash);
        writer.Write(AmbienceFileInstanceId);
        writer.Write(ThumbnailCameraPitch);
        writer.Write(ThumbnailCameraYaw);
        writer.Write(ThumbnailCameraWidth);
        writer.Write(ThumbnailTimeOfDayHour);
        writer.Write(ThumbnailTimeOfDayMinute);
        writer.Write(RegionThumbnailFileNameHash);
        writer.Write(MapBackgroundFileNameHash);
        writer.Write(LightRotationOffset);
        writer.Write(IsDestinationWorld);
        writer.Write(IsPlayerFacing);
        writer.Write(ParallaxLayerImageFileNameHash1);
        writer.Write(ParallaxLayerImageFileNameHash2);
        writer.Write(ParallaxLayerImageFileNameHash3);
        writer.Write(ParallaxLayerImageFileNameHash4);
        writer.Write(ParallaxLayerImageFileNameHash5);
        writer.Write(OverlayImageFileNameHash);
        if (Version > 10)
        {
            writer.Write(MapFlashFileNameHash);
            // The count goes out as one byte, so the list must hold no more than 255 entries for
            // Read to get the same list back.
            writer.Write((byte)HouseholdDescriptions.Count);
            foreach (var householdDescription in HouseholdDescriptions)
            {
                writer.Write(householdDescription);
            }
        }

        if (Version >= 12)
        {
            writer.Write(U1);
        }
    }

    /// <summary>
    /// Resource type id used by the parameterless constructor to build its key.
    /// </summary>
    public static uint Type = 3596464121;
}
