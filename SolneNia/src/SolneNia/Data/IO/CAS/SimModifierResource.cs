/*
 * Reads and writes a sim modifier resource in a fixed field order. The order is a version word,
 * age and gender flags, a region, a body subtype, a linked blend geometry block, three resource
 * keys and a counted list of bone entries, each a bone hash with a float multiplier. ReadData and
 * WriteData walk the same order, so a change to one must be mirrored in the other. The resource's
 * setters ignore equal values, set IsChanged and raise change notifications.
 */
namespace SolneNia.Data.IO.CAS;

using SolneNia.Cache;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Images;
using SolneNia.Data.IO.Util;
using System.Collections.ObjectModel;
using System.IO;

public class SimModifierBoneEntry : Serializable
{
	private uint boneNameHash;
	private float multiplier;

	public uint BoneNameHash
	{
		get => boneNameHash;
		set
		{
			if (boneNameHash == value) return;
			boneNameHash = value;
			// BoneName is computed from the hash, so listeners bound to it are told as well.
			OnPropertyChanged(nameof(BoneName));
			OnPropertyChanged(nameof(BoneNameHash));
		}
	}

	public float Multiplier
	{
		get => multiplier;
		set
		{
			if (multiplier == value) return;
			multiplier = value;
			OnPropertyChanged(nameof(Multiplier));
		}
	}

	public string BoneName => BoneNameProvider.LookupBone(BoneNameHash);

	/// <summary>
	/// Reads the hash first and then the multiplier, the same order Write emits them in.
	/// </summary>
	public override void Read(Stream stream)
	{
		var s = new BinaryStreamWrapper(stream);

		BoneNameHash = s.ReadUInt32();
		Multiplier = s.ReadFloat();
	}

	public override void Write(Stream stream)
	{
		var s = new BinaryStreamWrapper(stream);

		s.Write(BoneNameHash);
		s.Write(Multiplier);
	}
}

public class SimModifierResource : LinkedResource, IVersionResource, IDisplayName, ITexturePreview
{
	/// <summary>
	/// Resource type id, which the parameterless constructor uses to build its key.
	/// </summary>
	public static uint Type = 0xC5F6763E;

	private AgeGenderFlags ageGenderFlags;
	private SimRegion region;
	private uint bodySubType;
	private ResourceLink blendGeometry;
	private IResourceKey bonePoseKey;
	private IResourceKey deformerMapShapeKey;
	private IResourceKey deformerMapNormalsKey;
	private ObservableCollection<SimModifierBoneEntry> boneEntries;

	private uint version;

	/// <summary>
	/// Defaults are empty keys, an empty link, zeroed flags, no bone entries and version 144, the
	/// lowest version for which BodySubType is stored.
	/// </summary>
	public SimModifierResource(IResourceKey key) : base(key)
	{
		BoneEntries = [];
		AgeGenderFlags = new AgeGenderFlags(0x00000000);
		BonePoseKey = new ResourceKey();
		DeformerMapShapeKey = new ResourceKey();
		DeformerMapNormalsKey = new ResourceKey();
		BlendGeometry = new ResourceLink();
		Version = 144;
	}
	public SimModifierResource() : this(new ResourceKey(Type)) { }

	public AgeGenderFlags AgeGenderFlags
	{
		get => ageGenderFlags;
		set
		{
			if (Equals(ageGenderFlags, value)) return;
			ageGenderFlags = value;
			IsChanged = true;
			OnPropertyChanged(nameof(AgeGenderFlags));
		}
	}
	public SimRegion Region
	{
		get => region;
		set
		{
			if (region == value) return;
			region = value;
			IsChanged = true;
			// DisplayName falls back to the region's name, so it is refreshed whenever the region
			// changes.
			OnPropertyChanged(nameof(DisplayName));
			OnPropertyChanged(nameof(Region));
		}
	}
	public uint BodySubType
	{
		get => bodySubType;
		set
		{
			if (bodySubType == value) return;
			bodySubType = value;
			IsChanged = true;
			OnPropertyChanged(nameof(BodySubType));
		}
	}
	public ResourceLink BlendGeometry
	{
		get => blendGeometry;
		set
		{
			if (Equals(blendGeometry, value)) return;
			blendGeometry = value;
			IsChanged = true;
			OnPropertyChanged(nameof(BlendGeometry));
		}
	}
	public IResourceKey BonePoseKey
	{
		get => bonePoseKey;
		set
		{
			if (Equals(bonePoseKey, value)) return;
			bonePoseKey = value;
			IsChanged = true;
			OnPropertyChanged(nameof(BonePoseKey));
		}
	}
	public IResourceKey DeformerMapShapeKey
	{
		get => deformerMapShapeKey;
		set
		{
			if (Equals(deformerMapShapeKey, value)) return;
			deformerMapShapeKey = value;
			IsChanged = true;
			// PreviewTexture is implemented explicitly and returns this key, so the notification
			// uses the interface member's fully qualified name.
			OnPropertyChanged("SolneNia.Data.IO.Images.ITexturePreview.PreviewTexture");
			OnPropertyChanged(nameof(DeformerMapShapeKey));
		}
	}
	public IResourceKey DeformerMapNormalsKey
	{
		get => deformerMapNormalsKey;
		set
		{
			if (Equals(deformerMapNormalsKey, value)) return;
			deformerMapNormalsKey = value;
			IsChanged = true;
			OnPropertyChanged(nameof(DeformerMapNormalsKey));
		}
	}
	public ObservableCollection<SimModifierBoneEntry> BoneEntries
	{
		get => boneEntries;
		set
		{
			if (Equals(boneEntries, value)) return;
			boneEntries = value;
			IsChanged = true;
			OnPropertyChanged(nameof(BoneEntries));
		}
	}

	protected override string Tag => "";

	public string DisplayName
	{
		get
		{
			// When the lookup has no name for the key, for example a null result, the region's
			// enum name is used instead.
			string label = CASResourceNameLookup.GetName(Key);
			if (label == null)
			{
				label = Region.ToString();
			}
			return label;
		}
	}

	IResourceKey ITexturePreview.PreviewTexture => DeformerMapShapeKey;

	public uint Version
	{
		get => version;
		set
		{
			if (version == value) return;
			version = value;
			IsChanged = true;
			OnPropertyChanged(nameof(Version));
		}
	}

	#region Loading

	public override void ReadData(Stream stream, IReferenceList references)
	{
		var s = new BinaryStreamWrapper(stream);
		Version = s.ReadUInt32();
		this.CheckVersion(144, 0);
		// The value is assigned on the existing flags object, so the AgeGenderFlags setter and its
		// notification do not run.
		AgeGenderFlags.Value = s.ReadUInt32();
		Region = (SimRegion)s.ReadUInt32();
		// Below version 144 no body subtype is stored, so BodySubType keeps whatever value it
		// already had.
		if (Version >= 144)
		{
			BodySubType = s.ReadUInt32();
		}
		// The stream holds an index into the reference list, which is resolved to a block of the
		// expected BlendGeometryResource type.
		BlendGeometry = ((ILinkedResourceProvider)references).GetBlock(s.ReadInt32(), new[] { typeof(BlendGeometryResource) });
		BonePoseKey.ReadITG(s);
		DeformerMapShapeKey.ReadITG(s);
		DeformerMapNormalsKey.ReadITG(s);
		int num_bones = s.ReadInt32();
		// Clearing first means that loading again replaces the entries instead of appending to
		// them.
		BoneEntries.Clear();
		for (int i = 0; i < num_bones; i++)
		{
			var boneEntry = new SimModifierBoneEntry();
			boneEntry.Read(stream);
			BoneEntries.Add(boneEntry);
		}
	}

	public override void WriteData(Stream stream, IReferenceList references)
	{
		var s = new BinaryStreamWrapper(stream);
		s.Write(Version);
		s.Write(AgeGenderFlags.Value);
		s.Write((uint)Region);
		if (Version >= 144)
		{
			s.Write(BodySubType);
		}
		// The link is written back as the index that the reference list gives it, the reverse of
		// the lookup done in ReadData.
		s.Write(references.GetBlockIndex(BlendGeometry));
		BonePoseKey.WriteITG(s);
		DeformerMapShapeKey.WriteITG(s);
		DeformerMapNormalsKey.WriteITG(s);
		// The count is written as a 32-bit int to match the ReadInt32 that ReadData uses.
		s.Write(BoneEntries.Count);
		foreach (var entry in BoneEntries)
		{
			entry.Write(stream);
		}
	}
	#endregion
}
