/*
 * Reads and writes a versioned binary CAS part record (versions 26 to 40) and exposes its fields
 * as properties that raise change notifications for editing. Read consumes the fields in a fixed
 * order, branching on the version wherever a field appears only from some version on or changes
 * width. Each resource reference is a one-byte index resolved through a ResourceKeyList that is
 * opened before the body and closed after it. Write emits the same layout in the same order
 * through a new list. Swatch colours are reordered after reading and reordered back before
 * writing. An instance built with the key constructor must be Read before Write, because Write
 * dereferences lists that only Read or the parameterless constructor create.
 */
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Tags;
using SolneNia.Data.IO.Util;
using SolneNia.Logging;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Media;
using Newtonsoft.Json;

namespace SolneNia.Data.IO.CAS
{
	/// <summary>
	/// BRADATO data type for CAS Parts
	/// </summary>
	public class CASPartResource : PackedResource, ISwatchResource
	{
		/// <summary>
		/// FQH of CAS Part resource, fixed to 0x034AEECB.
		/// </summary>
		public new const uint Type = 0x034AEECB;

		#region Editable Fields
		/// <summary>
		/// Serialized only when the version is 35 or higher; older versions store Unused in the
		/// same four-byte slot.
		/// </summary>
		public int BodySubType
		{
			get => body_sub_type;
			set
			{
				if (value == body_sub_type) return;
				body_sub_type = value;
				OnPropertyChanged("BodySubType");
			}
		}

		/// <summary>
		/// Returns the array itself, so callers can change its elements in place; Write stores only
		/// the low byte of each element.
		/// </summary>
		public int[] PackReserved => pack_reserved;

		/// <summary>
		/// Unlike most setters here, this one has no equality check and raises a notification on
		/// every assignment.
		/// </summary>
		[Xceed.Wpf.Toolkit.PropertyGrid.Attributes.ExpandableObject]
		public PackFlags PackFlags
		{
			get => pack_flags;
			set
			{
				pack_flags = value;
				OnPropertyChanged("PackFlags");
			}
		}

		/// <summary>
		/// The raw 16-bit value behind PackID. It is hidden from the property grid and JSON, and
		/// setting it raises no notification.
		/// </summary>
		[Browsable(false)]
		[JsonIgnore]
		public short PackIDInternal
		{
			get { return pack_id; }
			set { pack_id = value; }
		}

		/// <summary>
		/// A cast of pack_id with no setter; edits go through PackIDInternal.
		/// </summary>
		public PackID PackID
		{
			get { return (PackID)pack_id; }
		}

		/// <summary>
		/// For versions 32 and up, Write forces this to 1 before saving, so any other value is lost
		/// on save.
		/// </summary>
		public uint Reserved
		{
			get => reserved;
			set
			{
				if (value == reserved) return;
				reserved = value;
				OnPropertyChanged("Reserved");
			}
		}

		/// <summary>
		/// The three aural material sets are serialized only from version 30. Read accepts 0 to 3
		/// entries in the order upper body, lower body, shoes, while Write always emits all three.
		/// </summary>
		public uint AuralMaterialSetLowerBody
		{
			get => aural_material_set_lower_body;
			set
			{
				if (value == aural_material_set_lower_body) return;
				aural_material_set_lower_body = value;
				OnPropertyChanged("AuralMaterialSetLowerBody");
			}
		}

		public uint AuralMaterialSetShoes
		{
			get => aural_material_set_shoes;
			set
			{
				if (value == aural_material_set_shoes) return;
				aural_material_set_shoes = value;
				OnPropertyChanged("AuralMaterialSetShoes");
			}
		}

		public uint AuralMaterialSetUpperBody
		{
			get => aural_material_set_upper_body;
			set
			{
				if (value == aural_material_set_upper_body) return;
				aural_material_set_upper_body = value;
				OnPropertyChanged("AuralMaterialSetUpperBody");
			}
		}
		#endregion

		#region Non-editable fields
		/// <summary>
		/// Read-only for the editor; VersionRaw is the writable route, and both read and write
		/// branch on this value.
		/// </summary>
		public uint Version { get => version; }

		/// <summary>
		/// Write does not range-check the version, so a value set here outside 26 to 40 is saved
		/// but fails on the next Read.
		/// </summary>
		[Browsable(false)]
		[JsonIgnore]
		public uint VersionRaw { get => version; set => version = value; }

		/// <summary>
		/// Read throws on a non-zero preset count, and Write throws when this list is non-empty, so
		/// only an empty list round-trips.
		/// </summary>
		public List<CASPartPreset> Presets
		{
			get { return presets; }
			set
			{
				if (Equals(value, presets)) return;
				presets = value;
				OnPropertyChanged("Presets");
			}
		}

		/// <summary>
		/// Also notifies DisplayName, because DisplayName returns Name.
		/// </summary>
		public string Name
		{
			get { return name; }
			set
			{
				if (value == name) return;
				name = value;
				OnPropertyChanged("Name");
				OnPropertyChanged("DisplayName");
			}
		}

		public float DisplayIndex
		{
			get { return display_index; }
			set
			{
				// float.Equals treats NaN as equal to NaN, so assigning NaN twice raises only one
				// notification, whereas == would raise one each time.
				if (value.Equals(display_index)) return;
				display_index = value;
				OnPropertyChanged("DisplayIndex");
			}
		}

		public ushort SecondaryDisplayIndex
		{
			get { return secondary_display_index; }
			set
			{
				if (value == secondary_display_index) return;
				secondary_display_index = value;
				OnPropertyChanged("SecondaryDisplayIndex");
			}
		}

		/// <summary>
		/// Exposed as ulong but backed by a uint and serialized as four bytes; the cast keeps only
		/// the low 32 bits, so 0x1_0000_0005 is stored as 5.
		/// </summary>
		public ulong PrototypeId
		{
			get { return prototype_id; }
			set
			{
				if (value == prototype_id) return;
				prototype_id = (uint)value;
				OnPropertyChanged("PrototypeId");
			}
		}

		/// <summary>
		/// Neither Read nor Write touches this list.
		/// </summary>
		public List<IPackedResource> Materials { get; set; }

		public uint AuralMaterialHash
		{
			get { return aural_material_hash; }
			set
			{
				if (value == aural_material_hash) return;
				aural_material_hash = value;
				OnPropertyChanged("AuralMaterialHash");
			}
		}

		public CASPartFlags PartFlags
		{
			get { return part_flags; }
			set
			{
				if (value.Equals(part_flags)) return;
				part_flags = value;
				OnPropertyChanged("PartFlags");
			}
		}

		/// <summary>
		/// Serialized only from version 39; earlier versions keep the constructor's zero value.
		/// </summary>
		public CASPartFlags2 PartFlags2
		{
			get { return part_flags2; }
			set
			{
				if (value.Equals(part_flags2)) return;
				part_flags2 = value;
				OnPropertyChanged("PartFlags2");
			}
		}

		public ulong ExcludePartFlags
		{
			get { return exclude_part_flags; }
			set
			{
				if (value == exclude_part_flags) return;
				exclude_part_flags = value;
				OnPropertyChanged("ExcludePartFlags");
			}
		}

		/// <summary>
		/// Eight bytes from version 36, four bytes before that. On an older version, Write keeps
		/// only the low 32 bits.
		/// </summary>
		public ulong ExcludeModifierRegionFlags
		{
			get { return exclude_modifier_region_flags; }
			set
			{
				if (value == exclude_modifier_region_flags) return;
				exclude_modifier_region_flags = value;
				OnPropertyChanged("ExcludeModifierRegionFlags");
			}
		}

		/// <summary>
		/// Each tag is a 16-bit category followed by a value that is 32 bits from version 37 and 16
		/// bits before.
		/// </summary>
		public List<Tag> Tags
		{
			get { return tags; }
			set
			{
				if (Equals(value, tags)) return;
				tags = value;
				OnPropertyChanged("Tags");
			}
		}

		public uint SimoleonPrice
		{
			get { return simoleon_price; }
			set
			{
				if (value == simoleon_price) return;
				simoleon_price = value;
				OnPropertyChanged("SimoleonPrice");
			}
		}

		public uint PartTitleKey
		{
			get { return part_title_key; }
			set
			{
				if (value == part_title_key) return;
				part_title_key = value;
				OnPropertyChanged("PartTitleKey");
			}
		}

		public uint PartDescriptionKey
		{
			get { return part_description_key; }
			set
			{
				if (value == part_description_key) return;
				part_description_key = value;
				OnPropertyChanged("PartDescriptionKey");
			}
		}

		/// <summary>
		/// Read maps only byte 0x01 to true; any other byte becomes false.
		/// </summary>
		public bool UniqueTextureSpace
		{
			get { return unique_texture_space; }
			set
			{
				if (value.Equals(unique_texture_space)) return;
				unique_texture_space = value;
				OnPropertyChanged("UniqueTextureSpace");
			}
		}

		public BodyType BodyType
		{
			get { return body_type; }
			set
			{
				if (value == body_type) return;
				body_type = value;
				OnPropertyChanged("BodyType");
			}
		}

		/// <summary>
		/// Shares the four-byte slot used by BodySubType, and is serialized only below version 35.
		/// </summary>
		public int Unused
		{
			get { return unused; }
			set
			{
				if (value == unused) return;
				unused = value;
				OnPropertyChanged("Unused");
			}
		}

		[Xceed.Wpf.Toolkit.PropertyGrid.Attributes.ExpandableObject]
		public AgeGenderFlags AgeGender
		{
			get { return age_gender; }
			set
			{
				if (Equals(value, age_gender)) return;
				age_gender = value;
				OnPropertyChanged("AgeGender");
			}
		}

		/// <summary>
		/// Used only below version 34, where Unused3 is present in the stream only when this byte
		/// is greater than zero.
		/// </summary>
		public byte Unused2
		{
			get { return unused2; }
			set
			{
				if (value == unused2) return;
				unused2 = value;
				OnPropertyChanged("Unused2");
			}
		}

		public byte Unused3
		{
			get { return unused3; }
			set
			{
				if (value == unused3) return;
				unused3 = value;
				OnPropertyChanged("Unused3");
			}
		}

		/// <summary>
		/// Holds colours in reordered in-memory order rather than file order; the setter has no
		/// equality check.
		/// </summary>
		public List<Color> SwatchColors
		{
			get { return colors; }
			set
			{
				colors = value;
				OnPropertyChanged("SwatchColors");
			}
		}

		/// <summary>
		/// This and the other PackedResource properties are stored in the stream as a one-byte
		/// index into the resource key list.
		/// </summary>
		public PackedResource Buff
		{
			get { return buff; }
			set
			{
				if (Equals(value, buff)) return;
				buff = value;
				OnPropertyChanged("Buff");
			}
		}

		public PackedResource VariantThumb
		{
			get { return variant_thumb; }
			set
			{
				if (Equals(value, variant_thumb)) return;
				variant_thumb = value;
				OnPropertyChanged("VariantThumb");
			}
		}

		// Version >= 28
		public ulong Voice
		{
			// Eight bytes, present only from version 28.
			get { return voice; }
			set
			{
				if (value == voice) return;
				voice = value;
				OnPropertyChanged("Voice");
			}
		}

		// Version >= 31
		[Xceed.Wpf.Toolkit.PropertyGrid.Attributes.ExpandableObject]
		public OccultBitField HideForOccultFlags
		{
			// Present only from version 31; the key constructor leaves it unset until Read fills
			// it.
			get { return hide_for_occult_flags; }
			set
			{
				if (Equals(value, hide_for_occult_flags)) return;
				hide_for_occult_flags = value;
				OnPropertyChanged("HideForOccultFlags");
			}
		}

		public PackedResource Naked
		{
			get { return naked; }
			set
			{
				if (Equals(value, naked)) return;
				naked = value;
				OnPropertyChanged("Naked");
			}
		}

		public PackedResource Parent
		{
			get { return parent; }
			set
			{
				if (Equals(value, parent)) return;
				parent = value;
				OnPropertyChanged("Parent");
			}
		}

		public int SortLayer
		{
			get { return sort_layer; }
			set
			{
				if (value == sort_layer) return;
				sort_layer = value;
				OnPropertyChanged("SortLayer");
			}
		}

		/// <summary>
		/// Each LOD reads and writes its own data through the shared resource key list; the count
		/// is stored in one byte.
		/// </summary>
		public List<CASPartLod> Lods
		{
			get { return lods; }
			set
			{
				if (Equals(value, lods)) return;
				lods = value;
				OnPropertyChanged("Lods");
			}
		}

		/// <summary>
		/// The count is stored in one byte, followed by one byte per key.
		/// </summary>
		public List<byte> SlotKeys
		{
			get { return slot_keys; }
			set
			{
				if (Equals(value, slot_keys)) return;
				slot_keys = value;
				OnPropertyChanged("SlotKeys");
			}
		}
		
		public PackedResource DiffuseMap
		{
			get { return diffuse_map; }
			set
			{
				if (Equals(value, diffuse_map)) return;
				diffuse_map = value;
				OnPropertyChanged("DiffuseMap");
			}
		}

		public PackedResource ShadowMap
		{
			get { return shadow_map; }
			set
			{
				if (Equals(value, shadow_map)) return;
				shadow_map = value;
				OnPropertyChanged("ShadowMap");
			}
		}

		/// <summary>
		/// A single raw byte, stored between the shadow map and region map references.
		/// </summary>
		public byte CompositionMethod
		{
			get { return composition_method; }
			set
			{
				if (value == composition_method) return;
				composition_method = value;
				OnPropertyChanged("CompositionMethod");
			}
		}

		public PackedResource RegionMap
		{
			get { return region_map; }
			set
			{
				if (Equals(value, region_map)) return;
				region_map = value;
				OnPropertyChanged("RegionMap");
			}
		}

		/// <summary>
		/// Each override reads and writes through the shared resource key list; the count is one
		/// byte.
		/// </summary>
		public List<CASPartOverride> Overrides
		{
			get { return overrides; }
			set
			{
				if (Equals(value, overrides)) return;
				overrides = value;
				OnPropertyChanged("Overrides");
			}
		}

		public PackedResource NormalMap
		{
			get { return normal_map; }
			set
			{
				if (Equals(value, normal_map)) return;
				normal_map = value;
				OnPropertyChanged("NormalMap");
			}
		}

		public PackedResource SpecularMap
		{
			get { return specular_map; }
			set
			{
				if (Equals(value, specular_map)) return;
				specular_map = value;
				OnPropertyChanged("SpecularMap");
			}
		}
		
		/// <summary>
		/// Its reference byte is present only from version 29.
		/// </summary>
		public PackedResource EmissionMap
		{
			get { return emission_map; }
			set
			{
				if (Equals(value, emission_map)) return;
				emission_map = value;
				OnPropertyChanged("EmissionMap");
			}
		}
		
		// Version >= 27
		public BodyType AdditionalTextureSpace
		{
			// A four-byte value present only from version 27, though it is typed as BodyType.
			get { return additional_texture_space; }
			set
			{
				if (value == additional_texture_space) return;
				additional_texture_space = value;
				OnPropertyChanged("AdditionalTextureSpace");
			}
		}
		#endregion

		#region Private fields
		/// <summary>
		/// The per-field version comments mark where each field's presence or width depends on the
		/// version.
		/// </summary>
		private uint version; // v 26-40
		private List<CASPartPreset> presets;
		private string name;
		private float display_index;
		private ushort secondary_display_index;
		private uint prototype_id;
		private uint aural_material_hash;
		private CASPartFlags part_flags;
		private CASPartFlags2 part_flags2;
		private ulong exclude_part_flags;
		private ulong exclude_modifier_region_flags; // v 36
		private List<Tag> tags;
		private uint simoleon_price;
		private uint part_title_key;
		private uint part_description_key;
		private bool unique_texture_space;
		private BodyType body_type;
		private int body_sub_type;
		private int unused;
		private AgeGenderFlags age_gender;
		private uint reserved; // v 32
		private byte unused2;
		private byte unused3;
		private List<Color> colors;
		private PackedResource buff;
		private PackedResource variant_thumb;
		private ulong voice; // v 28
		private OccultBitField hide_for_occult_flags; // v 31
		/// <summary>
		/// This and fallback_part have only plain properties at the end of the class, which raise
		/// no change notifications.
		/// </summary>
		private ulong opposite_gender_part; // v 38
		private ulong fallback_part; // v 39
		private PackedResource naked;
		private PackedResource parent;
		private int sort_layer;
		private List<CASPartLod> lods;
		private List<byte> slot_keys;
		private PackedResource diffuse_map;
		private PackedResource shadow_map;
		private byte composition_method;
		private PackedResource region_map;
		private List<CASPartOverride> overrides;
		private PackedResource normal_map;
		private PackedResource specular_map;
		private PackedResource emission_map; // v 29-40
		private BodyType additional_texture_space; // v 27
		private uint aural_material_set_upper_body; // v 30-40
		private uint aural_material_set_lower_body; // v 30-40
		private uint aural_material_set_shoes; // v 30-40
		private short pack_id; // v 34-40
		private PackFlags pack_flags; // v 34-40
		/// <summary>
		/// Nine elements, set by both constructors; the length fixes how many bytes Read consumes
		/// and Write emits.
		/// </summary>
		private int[] pack_reserved; // v 34-40
		#endregion

		/// <summary>
		/// Deserialize resource from stream.
		/// </summary>
		/// <param name="stream"></param>
		/// <param name="resources"></param>
		public override void Read(Stream stream, IReferenceList resources = null)
		{
			// Fields are consumed strictly in stream order, so any version branch added here needs
			// a matching branch at the same position in Write.
			var reader = new BinaryReader(stream);

			version = reader.ReadUInt32();

			// Accepted range is 26 to 40 inclusive; 25 or 41 throws before anything else is read.
			if (version < 26 || version > 40) throw new NotSupportedException();

			// The list is opened before the body so that each later reference byte can be resolved
			// with GetResource.
			var rkl = new ResourceKeyList("igt", 0x08); // igt
			rkl.BeginRead(stream);

			presets = new List<CASPartPreset>();
			// Presets is replaced with an empty list before the count check, so a non-zero count
			// throws after the old list is gone.
			var num_presets = reader.ReadUInt32();
			if (num_presets != 0) throw new InvalidDataException("Presets not supported in The Sims 4");

			// A length-prefixed string decoded as big-endian UTF-16.
			name = reader.Read7BitString(System.Text.Encoding.BigEndianUnicode);
			display_index = reader.ReadSingle();
			secondary_display_index = reader.ReadUInt16();
			prototype_id = reader.ReadUInt32();

			aural_material_hash = reader.ReadUInt32();
			// Flag structs are filled through their Value, which keeps the instances created by
			// the constructors.
			part_flags.Value = reader.ReadByte();
			if (version >= 39)
				part_flags2.Value = reader.ReadByte();
			exclude_part_flags = reader.ReadUInt64();
			// Widening a four-byte value into the ulong field keeps it unchanged for older
			// versions.
			if (version >= 36)
				exclude_modifier_region_flags = reader.ReadUInt64();
			else
				exclude_modifier_region_flags = reader.ReadUInt32();

			tags = new List<Tag>();
			var tagCount = reader.ReadUInt32();
			for (var i = 0u; i < tagCount; i++)
			{
				var tag = new Tag();
				tag.Category = (TagCategory)reader.ReadUInt16();

				if (version >= 37)
					tag.TagValue = (TagValue)reader.ReadUInt32();
				else
					tag.TagValue = (TagValue)reader.ReadUInt16();

				tags.Add(tag);
			}

			simoleon_price = reader.ReadUInt32();
			part_title_key = reader.ReadUInt32();
			part_description_key = reader.ReadUInt32();
			// Only byte 0x01 maps to true; 0x02 becomes false.
			unique_texture_space = reader.ReadByte() == 0x01;
			body_type = (BodyType)reader.ReadInt32();
			if (version >= 35)
				body_sub_type = reader.ReadInt32();
			else
				unused = reader.ReadInt32();

			age_gender = new AgeGenderFlags(reader.ReadUInt32());

			// The existing value is kept unchanged for versions below 32, because nothing is read
			// here.
			if (version >= 32) // seems to be always set to 1
			{
				reserved = reader.ReadUInt32();
			}

			// The pack block is read into the fixed-size pack_reserved array, one byte per
			// element. That array is created by both constructors.
			if (version >= 34) // probably part of pack info?
			{
				pack_id = reader.ReadInt16();
				pack_flags.Value = reader.ReadByte();
				// With nine elements, this reads exactly nine bytes after the pack id and pack
				// flags.
				for (var i = 0; i < pack_reserved.Length; i++)
				{
					pack_reserved[i] = reader.ReadByte();
				}
			}
			else
			{
				unused2 = reader.ReadByte(); // is always 4?
				// unused3 is read only when unused2 is non-zero, matching the same condition in
				// Write.
				if (unused2 > 0)
					unused3 = reader.ReadByte(); // is always 0?
			}

			// Swatch Colors
			colors = new List<Color>();
			// A one-byte count, so at most 255 colours.
			var swatch_color_count = reader.ReadByte();
			for (var i = 0; i < swatch_color_count; i++)
			{
				colors.Add(reader.ReadColor());
			}

			// Each swatch list is reordered right after reading; with three colours the second and
			// third swap places, so stored [A,B,C] becomes [A,C,B]. Other counts keep file order.
			// Write applies the same swap to restore file order.
			UnswizzleSwatchColors();

			// A byte index resolves to a resource in the list opened above.
			buff = rkl.GetResource(reader.ReadByte());
			variant_thumb = rkl.GetResource(reader.ReadByte());

			if (version >= 28)
			{
				voice = reader.ReadUInt64();
			}

			if (version >= 30) // aural material has moved to v30 as of S4
			{
				// A count of 2 sets upper and lower body and leaves the shoes value as it was; a
				// count of 4 throws when i reaches 3.
				var count = reader.ReadByte();
				for (var i = 0; i < count; i++)
				{
					switch (i)
					{
						case 0:
							aural_material_set_upper_body = reader.ReadUInt32();
							break;
						case 1:
							aural_material_set_lower_body = reader.ReadUInt32();
							break;
						case 2:
							aural_material_set_shoes = reader.ReadUInt32();
							break;
						default:
							throw new Exception("Unexpected Aural Material Set");
					}
				}
			}

			if (version >= 31)
			{
				hide_for_occult_flags = new OccultBitField(reader.ReadUInt32());
			}

			if (version >= 38)
			{
				// Both part ids are read from version 38 and 39 on, even though no earlier field
				// depends on them.
				opposite_gender_part = reader.ReadUInt64();
			}

			if (version >= 39)
			{
				fallback_part = reader.ReadUInt64();
			}

			// From here on, fields are read for every supported version.
			naked = rkl.GetResource(reader.ReadByte());
			parent = rkl.GetResource(reader.ReadByte());

			sort_layer = reader.ReadInt32();

			lods = new List<CASPartLod>();
			// Each LOD continues reading from the same stream position and shares rkl for its
			// references.
			var lodCount = reader.ReadByte();
			for (var i = 0; i < lodCount; i++)
			{
				var lod = new CASPartLod();
				lod.Read(stream, rkl);
				lods.Add(lod);
			}

			slot_keys = new List<byte>();
			var slotKeyCount = reader.ReadByte();
			for (var i = 0; i < slotKeyCount; i++)
			{
				slot_keys.Add(reader.ReadByte());
			}

			diffuse_map = rkl.GetResource(reader.ReadByte());
			shadow_map = rkl.GetResource(reader.ReadByte());

			composition_method = reader.ReadByte();

			region_map = rkl.GetResource(reader.ReadByte());

			overrides = new List<CASPartOverride>();
			var override_count = reader.ReadByte();
			for (var i = 0; i < override_count; i++)
			{
				var part_override = new CASPartOverride();
				part_override.Read(stream, rkl);
				overrides.Add(part_override);
			}

			normal_map = rkl.GetResource(reader.ReadByte());
			specular_map = rkl.GetResource(reader.ReadByte());

			// Read as four bytes and cast to BodyType.
			if (version >= 27)
			{
				additional_texture_space = (BodyType)reader.ReadUInt32();
			}

			if (version >= 29)
			{
				emission_map = rkl.GetResource(reader.ReadByte());
			}

			// Failures in EndRead are logged and swallowed, so a body that parsed completely is
			// kept.
			try
			{
				rkl.EndRead(stream);
			}
			catch (Exception ex)
			{
				BRADATOLog.Instance.Log(ex);
			}
		}

		/// <summary>
		/// Rebuilds SwatchColors in place from a snapshot taken first, so the list can be cleared
		/// and refilled. With more than three colours file order is kept.
		/// </summary>
		private void UnswizzleSwatchColors()
		{
			// The copy must be taken before Clear, because SwatchColors returns the live colours
			// list.
			var swatchColors = SwatchColors.ToArray();
			SwatchColors.Clear();
			if (swatchColors.Length == 0) return;

			SwatchColors.Add(swatchColors[0]);
			if (swatchColors.Length == 2) SwatchColors.Add(swatchColors[1]);
			else if (swatchColors.Length == 3)
			{
				// For three colours, stored [A,B,C] becomes [A,C,B]; one colour stays [A].
				SwatchColors.Add(swatchColors[2]);
				SwatchColors.Add(swatchColors[1]);
			}
			else if (swatchColors.Length > 3) SwatchColors.AddRange(swatchColors.Skip(1));
		}

		/// <summary>
		/// Builds a new list in file order without changing SwatchColors. The three-colour swap is
		/// its own inverse, so [A,C,B] maps back to [A,B,C].
		/// </summary>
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
				else if (SwatchColors.Count > 3)
				{
					list.AddRange(SwatchColors.Skip(1));
				}
			}

			return list;
		}

		/// <summary>
		/// Serialize resource to stream.
		/// </summary>
		/// <param name="stream"></param>
		/// <param name="resources"></param>
		public override void Write(Stream stream, IReferenceList resources = null)
		{
			// Writes go through this wrapper, while the nested LOD and override writers receive
			// the raw stream.
			var writer = new BinaryStreamWrapper(stream);

			writer.Write(version);

			// The list collects references as they are written and is closed by EndWrite at the
			// end.
			var rkl = new ResourceKeyList("igt", 0x08); // igt
			rkl.BeginWrite(stream, true);

			// A null list is replaced so the count can be written.
			if (presets == null) presets = new List<CASPartPreset>();
			writer.Write(presets.Count);
			// The count has already been written when this check runs.
			if (presets.Count > 0) throw new InvalidDataException("Presets not supported in The Sims 4");

			writer.Write7BitString(name, System.Text.Encoding.BigEndianUnicode);
			writer.Write(display_index);
			writer.Write(secondary_display_index);
			writer.Write(prototype_id);
			writer.Write(aural_material_hash);
			writer.Write(part_flags.Value);
			if (version >= 39)
				writer.Write(part_flags2.Value);
			writer.Write(exclude_part_flags);
			// On an older version, the cast keeps the low 32 bits, so 0x1_0000_0002 is saved as 2.
			if (version >= 36)
				writer.Write(exclude_modifier_region_flags);
			else
				writer.Write((uint)exclude_modifier_region_flags);

			writer.Write(tags.Count);
			foreach (var tag in tags)
			{
				writer.Write((ushort)tag.Category);
				if (version >= 37)
					writer.Write((uint)tag.TagValue);
				else
					writer.Write((ushort)tag.TagValue);
			}

			writer.Write(simoleon_price);
			writer.Write(part_title_key);
			writer.Write(part_description_key);
			// Booleans are saved as 0x01 or 0x00, which Read maps back exactly.
			writer.Write(unique_texture_space ? (byte)0x01 : (byte)0x00);
			writer.Write((int)body_type);
			if (version >= 35)
				writer.Write(body_sub_type);
			else
				writer.Write(unused);

			writer.Write(age_gender.Value);

			if (version >= 32)
			{
				// Any other value is logged with the part name and overwritten in the object
				// before it is saved.
				if (reserved != 1)
				{
					BRADATOLog.Instance.Log(LogLevel.Info, $"Setting CAS Part reserved to 1: {name}");
					reserved = 1;
				}

				writer.Write(reserved);
			}

			if (version >= 34)
			{
				writer.Write(pack_id);
				writer.Write(pack_flags.Value);
				// Each element is cast to byte, so only its low eight bits are stored.
				foreach (var data in pack_reserved)
				{
					writer.Write((byte)data);
				}
			}
			else
			{
				writer.Write(unused2);
				if (unused2 > 0) writer.Write(unused3);
			}

			// Swatch Colors
			var tempSwatchColors = SwizzleSwatchColors().ToArray();
			// The reordered colours are written in file order; a count above 255 does not fit the
			// one-byte count.
			writer.Write((byte)tempSwatchColors.Length);
			foreach (var color in tempSwatchColors)
			{
				writer.Write(color);
			}

			// Each reference is written as the byte index the list assigns to it.
			writer.Write((byte)rkl.GetResourceIndex(buff));
			writer.Write((byte)rkl.GetResourceIndex(variant_thumb));
			if (version >= 28)
			{
				writer.Write(voice);
			}

			if (version >= 30) // aural material has moved to v30 as of S4
			{
				// Always writes all three aural sets, even if Read found fewer.
				writer.Write((byte)3);
				writer.Write(aural_material_set_upper_body);
				writer.Write(aural_material_set_lower_body);
				writer.Write(aural_material_set_shoes);
			}

			if (version >= 31)
			{
				writer.Write(hide_for_occult_flags.Value);
			}

			if (version >= 38)
			{
				writer.Write(opposite_gender_part);
			}

			if (version >= 39)
			{
				writer.Write(fallback_part);
			}

			writer.Write((byte)rkl.GetResourceIndex(naked));
			writer.Write((byte)rkl.GetResourceIndex(parent));

			writer.Write(sort_layer);

			// Write dereferences lods, slot_keys, overrides and tags without null checks, so they
			// must have been created by Read or the parameterless constructor.
			writer.Write((byte)lods.Count);
			foreach (var lod in lods)
			{
				lod.Write(stream, rkl);
			}
			writer.Write((byte)slot_keys.Count);
			foreach (var key in slot_keys)
			{
				writer.Write(key);
			}

			writer.Write((byte)rkl.GetResourceIndex(diffuse_map));
			writer.Write((byte)rkl.GetResourceIndex(shadow_map));

			writer.Write(composition_method);

			writer.Write((byte)rkl.GetResourceIndex(region_map));

			writer.Write((byte)overrides.Count);
			foreach (var part_override in overrides)
			{
				part_override.Write(stream, rkl);
			}

			writer.Write((byte)rkl.GetResourceIndex(normal_map));
			writer.Write((byte)rkl.GetResourceIndex(specular_map));

			if (version >= 27)
			{
				writer.Write((uint)additional_texture_space);
			}

			if (version >= 29)
			{
				writer.Write((byte)rkl.GetResourceIndex(emission_map));
			}

			// Closing the list after the body completes the reference data that the index bytes
			// point into.
			rkl.EndWrite(stream, true);
		}

		/// <summary>
		/// Create empty CAS Part.
		/// </summary>
		/// <param name="key"></param>
		public CASPartResource(IResourceKey key)
			: base(key)
		{
			// Creates only the flags and pack_reserved; the lists, references and occult flags
			// stay null until Read sets them.
			part_flags = new CASPartFlags(0x0);
			part_flags2 = new CASPartFlags2(0x0);
			pack_flags = new PackFlags(0x80);
			pack_reserved = new int[9];
		}

		/// <summary>
		/// Create empty CAS Part.
		/// </summary>
		public CASPartResource()
			: base(Type)
		{
			// Fills every list and reference with empty values so a new part can be written
			// without reading; reserved starts at 1, matching what Write enforces.
			presets = new List<CASPartPreset>();
			part_flags = new CASPartFlags(0x0);
			part_flags2 = new CASPartFlags2(0x0);
			pack_flags = new PackFlags(0x80);
			tags = new List<Tag>();
			colors = new List<Color>();
			buff = new ExternalResource();
			variant_thumb = new ExternalResource();
			naked = new ExternalResource();
			parent = new ExternalResource();
			lods = new List<CASPartLod>();
			slot_keys = new List<byte>();
			diffuse_map = new ExternalResource();
			shadow_map = new ExternalResource();
			region_map = new ExternalResource();
			overrides = new List<CASPartOverride>();
			normal_map = new ExternalResource();
			specular_map = new ExternalResource();
			emission_map = new ExternalResource();
			hide_for_occult_flags = new OccultBitField(0x00);
			pack_reserved = new int[9];
			reserved = 1;
		}

		/// <summary>
		/// Reads and writes the key instance of variant_thumb directly, so it needs variant_thumb
		/// to be set and raises no notification.
		/// </summary>
		public ulong VariantThumbnailInstance
		{
			get { return variant_thumb.Key.Instance; }
			set { variant_thumb.Key.Instance = value; }
		}

		/// <summary>
		/// Appends the part name to the base text.
		/// </summary>
		public override string ToString()
		{
			return base.ToString() + " " + name;
		}

		/// <summary>
		/// Mirrors Name; the Name setter raises its notification.
		/// </summary>
		[JsonIgnore]
		[Browsable(false)]
		public string DisplayName => Name;

		/// <summary>
		/// Always reads 0 and discards assignments.
		/// </summary>
		[JsonIgnore]
		[Browsable(false)]
		public ulong ThumbnailInstance { get => 0; set { } }

		/// <summary>
		/// Serialized only from version 38 and raises no change notification.
		/// </summary>
		public ulong OppositeGenderPart
		{
			get { return opposite_gender_part; }
			set { opposite_gender_part = value; }
		}

		/// <summary>
		/// Serialized only from version 39 and raises no change notification.
		/// </summary>
		public ulong FallbackPart { get => fallback_part; set => fallback_part = value; }
	}
}
