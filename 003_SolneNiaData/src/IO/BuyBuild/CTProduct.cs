/*
 * Holds the catalog product block that FenceResource and FloorResource embed, reading and writing
 * it through calls on their own stream. Read and Write walk the same binary layout in the same
 * order. The stored version decides two things: what follows the style list, and how wide each tag
 * is. Most setters raise a change notification only when the value actually differs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using SolneNia.Data.IO.Catalog;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Tags;
using SolneNia.Data.IO.Util;
using Xceed.Wpf.Toolkit.PropertyGrid.Attributes;

namespace SolneNia.Data.IO.BuyBuild
{
	[ExpandableObject]
	public class CTProduct : Core.Serializable
	{
		/// <summary>
		/// Picks the layout. Below 10, the byte after the styles is Unused2, Unused3 follows when
		/// Unused2 is nonzero, and tags are 16-bit. From 10, that spot holds the pack id, the pack
		/// flags and 9 reserved bytes, and tags are 32-bit. Only the constructor and Read set it.
		/// </summary>
		private uint version;
		private uint name_hash;
		private uint description_hash;
		private int simoleon_price;
		private uint dev_category_flags;
		private ulong thumbnail_hash;
		private List<PackedResource> styles;
		private short pack_id;
		private PackFlags pack_flags;
		private byte[] pack_reserved;
		private byte unused2;
		private byte unused3;
		private List<TagEntry> tags;
		private List<ObjectTooltipTagItem> object_tooltip_tags;
		private uint gameplay_locked_description_key;
		private uint gameplay_unlocked_description_key;
		private ushort swatch_colors_sort_priority;
		private ulong variant_thumb_image_hash;

		/// <summary>
		/// Defaults to the version-10 layout, with 9 zeroed reserved bytes, so a new product writes
		/// the newer branch. ObjectTooltipTags starts as an empty list.
		/// </summary>
		public CTProduct()
		{
			styles = new List<PackedResource>();
			tags = new List<TagEntry>();
			object_tooltip_tags = new List<ObjectTooltipTagItem>();
			this.version = 10;
			this.pack_flags = new PackFlags(0x80);
			this.pack_reserved = new byte[9];
		}

		public ushort SwatchColorsSortPriority
		{
			get { return swatch_colors_sort_priority; }
			set { swatch_colors_sort_priority = value; }
		}

		public uint GameplayUnlockedDescriptionKey
		{
			get { return gameplay_unlocked_description_key; }
			set { gameplay_unlocked_description_key = value; }
		}

		public uint GameplayLockedDescriptionKey
		{
			get { return gameplay_locked_description_key; }
			set { gameplay_locked_description_key = value; }
		}

		public byte Unused3
		{
			get { return unused3; }
			set { unused3 = value; }
		}

		public byte Unused2
		{
			get { return unused2; }
			set { unused2 = value; }
		}

		/// <summary>
		/// Write emits this array as-is with no length prefix, while Read always takes 9 bytes, so
		/// it must hold exactly 9 bytes for the stream to stay in step.
		/// </summary>
		public byte[] PackReserved
		{
			get { return pack_reserved; }
			set { pack_reserved = value; }
		}

		[ExpandableObject]
		public PackFlags PackFlags
		{
			get { return pack_flags; }
			set { pack_flags = value; }
		}

		public PackID PackID
		{
			// Read-only view of pack_id cast to the PackID enum. Edits go through PackIDInternal,
			// which is hidden from the property grid and from JSON.
			get { return (PackID)pack_id; }
		}

		[Browsable(false), JsonIgnore]
		public short PackIDInternal
		{
			get { return pack_id; }
			set { pack_id = value; }
		}

		public uint Version
		{
			get { return version; }
		}

		public uint NameHash
		{
			get { return name_hash; }
			set
			{
				// Returning on an equal value means the change notification fires only on a real
				// change. The other notifying setters follow the same pattern.
				if (value == name_hash) return;
				name_hash = value;
				OnPropertyChanged();
			}
		}

		public uint DescriptionHash
		{
			get { return description_hash; }
			set
			{
				if (value == description_hash) return;
				description_hash = value;
				OnPropertyChanged();
			}
		}

		public int SimoleonPrice
		{
			get { return simoleon_price; }
			set
			{
				if (value == simoleon_price) return;
				simoleon_price = value;
				OnPropertyChanged();
			}
		}

		public uint DevCategoryFlags
		{
			get { return dev_category_flags; }
			set
			{
				if (value == dev_category_flags) return;
				dev_category_flags = value;
				OnPropertyChanged();
			}
		}

		public ulong ThumbnailHash
		{
			get { return thumbnail_hash; }
			set
			{
				if (value == thumbnail_hash) return;
				thumbnail_hash = value;
				OnPropertyChanged();
			}
		}

		public List<PackedResource> Styles
		{
			get { return styles; }
			set
			{
				if (value == styles) return;
				styles = value;
				OnPropertyChanged();
			}
		}

		public List<TagEntry> Tags
		{
			get { return tags; }
			set {
				if (value == tags) return;
				tags = value;
				OnPropertyChanged();
			}
		}

		public List<ObjectTooltipTagItem> ObjectTooltipTags
		{
			get { return object_tooltip_tags; }
			set
			{
				if (value == object_tooltip_tags) return;
				object_tooltip_tags = value;
				OnPropertyChanged();
			}
		}

		public ulong VariantThumbImageHash
		{
			get { return variant_thumb_image_hash; }
			set {
				if (value == variant_thumb_image_hash) return;
				variant_thumb_image_hash = value;
				OnPropertyChanged();
			}
		}

		public virtual bool HasTag(TagValue tv)
		{
			// True when any entry's Tag equals tv. An empty tag list gives false.
			return Tags.Any(x => x.Tag == tv);
		}

		/// <summary>
		/// Field order must match Write exactly. The thumbnail hash comes before the dev category
		/// flags, which is not the order the properties are declared in.
		/// </summary>
		public override void Read(Stream stream, IReferenceList resources = null)
		{
			BinaryReader reader = new BinaryReader(stream);
			this.version = reader.ReadUInt32();
			this.name_hash = reader.ReadUInt32();
			this.description_hash = reader.ReadUInt32();
			this.simoleon_price = reader.ReadInt32();
			this.thumbnail_hash = reader.ReadUInt64();
			this.dev_category_flags = reader.ReadUInt32();
			this.styles = new List<PackedResource>();
			// The style count is a single byte, so there are at most 255 entries. Each entry is 16
			// bytes: an 8-byte instance, a 4-byte type and a 4-byte group, kept only as a key
			// inside an ExternalResource.
			var styles_count = reader.ReadByte();
			for (int i = 0; i < styles_count; i++)
			{
				var itg = new ResourceKey();
				itg.Instance = reader.ReadUInt64();
				itg.Type = reader.ReadUInt32();
				itg.Group = reader.ReadUInt32();
				styles.Add(new ExternalResource(itg));
			}
			if (this.version < 10)
			{
				// Unused3 is present only when Unused2 is nonzero. Unused2 = 0 uses one byte, and
				// Unused2 = 1 uses two.
				this.unused2 = reader.ReadByte();
				if (this.unused2 > 0)
					this.unused3 = reader.ReadByte();
			}
			else
			{
				pack_id = reader.ReadInt16();
				pack_flags = new PackFlags(reader.ReadByte());
				pack_reserved = reader.ReadBytes(9);
			}


			var tags_count = reader.ReadInt32();
			this.tags = new List<TagEntry>();
			for (int i = 0; i < tags_count; i++)
			{
				// Tag width follows version: 3 tags take 6 bytes below version 10 and 12 bytes
				// from 10 on.
				this.tags.Add(new TagEntry(version < 10 ? reader.ReadUInt16() : reader.ReadUInt32()));
			}

			var c3 = reader.ReadUInt32();
			this.object_tooltip_tags = new List<ObjectTooltipTagItem>();
			for (int i = 0; i < c3; i++)
			{
				var item = new ObjectTooltipTagItem();
				// Each tooltip item reads itself from the same stream and advances its position
				// before the trailing keys are read.
				item.Read(stream);
				this.object_tooltip_tags.Add(item);
			}

			gameplay_locked_description_key = reader.ReadUInt32();
			gameplay_unlocked_description_key = reader.ReadUInt32();

			swatch_colors_sort_priority = reader.ReadUInt16();
			variant_thumb_image_hash = reader.ReadUInt64();
		}

		public override void Write(Stream stream, IReferenceList resources = null)
		{
			BinaryWriter writer = new BinaryWriter(stream);
			writer.Write(version);
			writer.Write(name_hash);
			writer.Write(description_hash);
			writer.Write(simoleon_price);
			writer.Write(thumbnail_hash);
			writer.Write(dev_category_flags);

			// The count is stored in one byte, so the list must stay within 255 styles for Read to
			// see the same number of entries that were written.
			writer.Write((byte)styles.Count);
			foreach (var style in styles)
			{
				writer.Write(style.Key.Instance);
				writer.Write(style.Key.Type);
				writer.Write(style.Key.Group);
			}

			if (this.version < 10)
			{
				writer.Write(this.unused2);
				if (this.unused2 > 0)
					writer.Write(this.unused3);
			}
			else
			{
				writer.Write(pack_id);
				writer.Write(pack_flags.Value);
				writer.Write(pack_reserved);
			}

			writer.Write((Int32)tags.Count);
			foreach (var tagEntry in tags)
			{
				// Below version 10 only the low 16 bits of each tag are kept; for example,
				// 0x00012345 is written as 0x2345.
				if (version >= 10)
					writer.Write((UInt32)tagEntry.Tag);
				else
					writer.Write((UInt16)(UInt32)tagEntry.Tag);
			}

			writer.Write((UInt32)object_tooltip_tags.Count);
			foreach (var item in object_tooltip_tags)
			{
				// Items write themselves to the raw stream between the writer's own writes,
				// matching how Read hands them the stream.
				item.Write(stream);
			}

			writer.Write(this.gameplay_locked_description_key);
			writer.Write(this.gameplay_unlocked_description_key);

			writer.Write(this.swatch_colors_sort_priority);
			writer.Write(this.variant_thumb_image_hash);
		}
	}
}
