/*
 * Reads and writes a sculpt record whose optional fields depend on its version number. It also
 * links to a blend geometry block through the shared reference list. Fields of 0x90 and later add
 * the body subtype, bone pose key and U4, and 0xB0 and later add the specular and normal map keys.
 * Every property setter skips equal values, marks the resource changed and raises notifications.
 * Setters of the values that DisplayName or the preview texture derive from also notify those.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Images;
using SolneNia.Data.IO.Util;
using SolneNia.ViewModels;
using System.IO;
using System.Text.Json.Serialization;

namespace SolneNia.Data.IO.CAS;

public class SculptResource : LinkedResource, IVersionResource, IDisplayName, ITexturePreview
{
    public SculptResource(IResourceKey key) : base(key)
    {
        // New sculpts start at 0xB0, the highest version tested in WriteData, so every optional
        // field is written. The keys and link are created here so ReadData and WriteData have
        // objects to work on.
        Version = 0x000000B0;
        AgeGenderFlags = new AgeGenderFlags();
        BlendGeometry = new ResourceLink();
        DiffuseMapKey = new ResourceKey();
        DeformerMapShapeKey = new ResourceKey();
        DeformerMapNormalsKey = new ResourceKey();
        BonePoseKey = new ResourceKey();
        SpecularMapKey = new ResourceKey();
        NormalMapKey = new ResourceKey();
    }

    public SculptResource() : this(new ResourceKey(Type))
    {
    }

    protected override string Tag => null!;

    public uint Version
    {
        get => jkk;
        set
        {
            if (jkk == value) return;
            jkk = value;
            IsChanged = true;
            OnPropertyChanged(nameof(Version));
        }
    }

    public AgeGenderFlags AgeGenderFlags
    {
        get => jkl;
        set
        {
            if (Equals(jkl, value))
            {
                return;
            }

            jkl = value;
            IsChanged = true;
            // The flags feed the fallback DisplayName, so that name is refreshed as well.
            OnPropertyChanged(nameof(DisplayName));
            OnPropertyChanged(nameof(AgeGenderFlags));
        }
    }

    public SimRegion Region
    {
        get => jkm;
        set
        {
            if (jkm == value)
                return;
            jkm = value;
            IsChanged = true;
            OnPropertyChanged(nameof(DisplayName));
            OnPropertyChanged(nameof(Region));
        }
    }

    public uint BodySubType
    {
        get => jkn;
        set
        {
            if (jkn == value) return;
            jkn = value;
            IsChanged = true;
            OnPropertyChanged(nameof(BodySubType));
        }
    }

    public ResourceLink BlendGeometry
    {
        get => jko;
        set
        {
            if (Equals(jko, value)) return;
            jko = value;
            IsChanged = true;
            OnPropertyChanged(nameof(BlendGeometry));
        }
    }

    public ResourceKey DiffuseMapKey
    {
        get => jkp;
        set
        {
            if (Equals(jkp, value)) return;
            jkp = value;
            IsChanged = true;
            // PreviewTexture returns this key, so bindings to the interface-qualified name are
            // told to refresh.
            OnPropertyChanged("SolneNia.Data.IO.Images.ITexturePreview.PreviewTexture");
            OnPropertyChanged(nameof(DiffuseMapKey));
        }
    }

    public ResourceKey SpecularMapKey
    {
        get => jkq;
        set
        {
            if (Equals(jkq, value)) return;
            jkq = value;
            IsChanged = true;
            OnPropertyChanged(nameof(SpecularMapKey));
        }
    }

    public ResourceKey NormalMapKey
    {
        get => jkr;
        set
        {
            if (Equals(jkr, value)) return;
            jkr = value;
            IsChanged = true;
            // The normal map key's name is the second source for DisplayName.
            OnPropertyChanged(nameof(DisplayName));
            OnPropertyChanged(nameof(NormalMapKey));
        }
    }

    public byte U3
    {
        get => jks;
        set
        {
            if (jks == value)
                return;
            jks = value;
            IsChanged = true;
            OnPropertyChanged(nameof(U3));
        }
    }

    public ResourceKey DeformerMapShapeKey
    {
        get => jkt;
        set
        {
            if (Equals(jkt, value)) return;
            jkt = value;
            IsChanged = true;
            OnPropertyChanged(nameof(DeformerMapShapeKey));
        }
    }

    public ResourceKey DeformerMapNormalsKey
    {
        get => jku;
        set
        {
            if (Equals(jku, value)) return;
            jku = value;
            IsChanged = true;
            OnPropertyChanged(nameof(DeformerMapNormalsKey));
        }
    }

    public ResourceKey BonePoseKey
    {
        get => jkv;
        set
        {
            if (Equals(jkv, value)) return;
            jkv = value;
            IsChanged = true;
            OnPropertyChanged(nameof(BonePoseKey));
        }
    }

    public uint U4
    {
        get => jkw;
        set
        {
            if (jkw == value)
                return;
            jkw = value;
            IsChanged = true;
            OnPropertyChanged(nameof(U4));
        }
    }

    public string DisplayName
    {
        get
        {
            // The name is looked up first by this resource's own key, then by the normal map key
            // with "_Normals" removed. If neither finds one, it falls back to "Region (flags)"
            // using the flags' condensed format.
            var sculptName = CASResourceNameLookup.GetName(Key);
            if (sculptName == null)
            {
                sculptName = CASResourceNameLookup.GetName(NormalMapKey)?.Replace("_Normals", "");
            }
            return sculptName ?? $"{Region} ({AgeGenderFlags.CondensedFormat()})";
        }
    }

    IResourceKey ITexturePreview.PreviewTexture => DiffuseMapKey;

    public override void WriteData(Stream stream, IReferenceList references)
    {
        BinaryStreamWrapper bw = new(stream);
        bw.Write(Version);
        bw.Write(AgeGenderFlags.Value);
        bw.Write((uint)Region);
        // Version gating: at 0xA0 the body subtype, bone pose key and U4 are written but not the
        // specular and normal keys. At 0x80 none of them are.
        if (Version >= 0x00000090)
        {
            bw.Write(BodySubType);
        }

        // The geometry is stored as an index into the reference list's blocks rather than inline.
        bw.Write(references.GetBlockIndex(BlendGeometry));
        // These keys are passed to the ITG helpers and never reassigned, so on read their setters
        // and notifications do not run.
        BinaryStreamWrapperExt.WriteITG(DiffuseMapKey, bw);
        if (Version >= 0x000000B0)
        {
            BinaryStreamWrapperExt.WriteITG(SpecularMapKey, bw);
            BinaryStreamWrapperExt.WriteITG(NormalMapKey, bw);
        }

        bw.Write(U3);
        BinaryStreamWrapperExt.WriteITG(DeformerMapShapeKey, bw);
        BinaryStreamWrapperExt.WriteITG(DeformerMapNormalsKey, bw);

        if (Version >= 0x00000090)
        {
            BinaryStreamWrapperExt.WriteITG(BonePoseKey, bw);
            bw.Write(U4);
        }
    }

    public override void ReadData(Stream stream, IReferenceList references)
    {
        BinaryStreamWrapper br = new(stream);
        Version = br.ReadUInt32();
        // Runs right after the version is read, before any version-dependent field.
        this.CheckVersion(0x000000B0);
        // Set on the existing flags object, so the AgeGenderFlags setter does not run here.
        AgeGenderFlags.Value = br.ReadUInt32();
        Region = (SimRegion)br.ReadUInt32();
        if (Version >= 0x00000090)
        {
            BodySubType = br.ReadUInt32();
        }

        // The 32-bit index is resolved through the reference list to a BlendGeometryResource
        // block, mirroring GetBlockIndex in WriteData.
        BlendGeometry = references.GetBlock<BlendGeometryResource>(br.ReadInt32());
        BinaryStreamWrapperExt.ReadITG(DiffuseMapKey, br);
        if (Version >= 0x000000B0)
        {
            BinaryStreamWrapperExt.ReadITG(SpecularMapKey, br);
            BinaryStreamWrapperExt.ReadITG(NormalMapKey, br);
        }

        U3 = br.ReadByte();
        BinaryStreamWrapperExt.ReadITG(DeformerMapShapeKey, br);
        BinaryStreamWrapperExt.ReadITG(DeformerMapNormalsKey, br);
        // Must use the same thresholds and order as WriteData, or every field after this point
        // shifts.
        if (Version >= 0x00000090)
        {
            BinaryStreamWrapperExt.ReadITG(BonePoseKey, br);
            U4 = br.ReadUInt32();
        }
    }

    /// <summary>
    /// The resource type id used for the key made by the parameterless constructor.
    /// </summary>
    public static uint Type = 0x9D1AB874;
    /// <summary>
    /// Backing fields for the properties above. Writing them directly bypasses IsChanged and
    /// notifications.
    /// </summary>
    uint jkk;
    AgeGenderFlags jkl;
    SimRegion jkm;
    uint jkn;
    ResourceLink jko;
    ResourceKey jkp;
    ResourceKey jkq;
    ResourceKey jkr;
    byte jks;
    ResourceKey jkt;
    ResourceKey jku;
    ResourceKey jkv;
    uint jkw;
}
