/*
 * Models a floor catalog resource: a version, an embedded CTProduct block, four 32-bit values, a
 * list of material keys, swatch colors and two trailing fields. Read and Write follow the same
 * byte order, and CTProduct handles its own block on the shared stream. The catalog name and the
 * thumbnails both come from the embedded product.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Windows.Media;
using Newtonsoft.Json;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Locale;
using SolneNia.Data.IO.Tags;
using SolneNia.Data.IO.Util;
using Xceed.Wpf.Toolkit.PropertyGrid.Attributes;

namespace SolneNia.Data.IO.BuyBuild
{
	public class FloorResource : PackedResource, IBuyBuildCatalogResource, ISwatchResource, IMaterialListResource, IDisplayName
	{
		public static uint Type = 0xB4F762C9;

		private uint version;
		private CTProduct common;
		private uint hash_indicator;
		private uint hash1;
		private uint hash2;
		private uint hash3;
		private List<IPackedResource> materials;
		private List<Color> colors;
		private uint unknown;
		private ulong prototype_id;

		public FloorResource(IResourceKey key) : base(key)
		{
			common = new CTProduct();
			materials = new List<IPackedResource>();
			colors = new List<Color>();
		}

		public FloorResource() : this(new ResourceKey(Type))
		{
			
		}

		public uint Version
		{
			get { return version; }
			set
			{
				if (value == version) return;
				version = value;
				OnPropertyChanged();
			}
		}

		/// <summary>
		/// The localized catalog name, looked up as the build swatch resources look theirs up; a
		/// failed lookup gives null.
		/// </summary>
		[Browsable(false)]
		[JsonIgnore]
		public string DisplayName
		{
			get
			{
				try { return StringTableCache.Default.GetValue(Common.NameHash); }
				catch (Exception) { }
				return null;
			}
		}

		public CTProduct Common
		{
			get { return common; }
			set
			{
				if (Equals(value, common)) return;
				common = value;
				OnPropertyChanged();
			}
		}

		public uint HashIndicator
		{
			get { return hash_indicator; }
			set
			{
				if (value == hash_indicator) return;
				hash_indicator = value;
				OnPropertyChanged();
			}
		}

		public uint Hash1
		{
			get { return hash1; }
			set
			{
				if (value == hash1) return;
				hash1 = value;
				OnPropertyChanged();
			}
		}

		public uint Hash2
		{
			get { return hash2; }
			set
			{
				if (value == hash2) return;
				hash2 = value;
				OnPropertyChanged();
			}
		}

		public uint Hash3
		{
			get { return hash3; }
			set
			{
				if (value == hash3) return;
				hash3 = value;
				OnPropertyChanged();
			}
		}

		public ulong VariantThumbnailInstance
		{
			get { return common.VariantThumbImageHash; }
			set { common.VariantThumbImageHash = value; }
		}

		public List<IPackedResource> Materials
		{
			get { return materials; }
			set
			{
				if (Equals(value, materials)) return;
				materials = value;
				OnPropertyChanged();
			}
		}

		public List<Color> SwatchColors
		{
			get { return colors; }
			set
			{
				if (Equals(value, colors)) return;
				colors = value;
				OnPropertyChanged();
			}
		}

		public uint Unknown
		{
			get { return unknown; }
			set
			{
				if (value == unknown) return;
				unknown = value;
				OnPropertyChanged();
			}
		}

		public ulong PrototypeId
		{
			get { return prototype_id; }
			set
			{
				if (value == prototype_id) return;
				prototype_id = value;
				OnPropertyChanged();
			}
		}

		/// <summary>
		/// Unlike FenceResource, Read builds fresh material and color lists rather than clearing
		/// the old ones. List references taken before Read no longer belong to the resource
		/// afterwards.
		/// </summary>
		public override void Read(Stream stream, IReferenceList resources = null)
		{
			var s = new BinaryStreamWrapper(stream);
			version = s.ReadUInt32();
			// The product gets the same stream and resources list, so its bytes follow the version
			// directly.
			common.Read(stream, resources);
			hash_indicator = s.ReadUInt32();
			hash1 = s.ReadUInt32();
			hash2 = s.ReadUInt32();
			hash3 = s.ReadUInt32();

			// A 32-bit count, then one 16-byte key per material (instance, type, group). Each key
			// is wrapped in an ExternalResource, so only the keys are kept, not the material
			// content.
			var materialsCount = s.ReadInt32();
			materials = new List<IPackedResource>();
			for (int i = 0; i < materialsCount; i++)
			{
				var mkey = new ResourceKey();
				mkey.Instance = s.ReadUInt64();
				mkey.Type = s.ReadUInt32();
				mkey.Group = s.ReadUInt32();

				materials.Add(new ExternalResource(mkey));
			}

			if (materials.Count > 1)
			{
				Debug.WriteLine("WTF?");
			}

			colors = new List<Color>();
			// The count variable is reused for the colors, whose count is a single byte.
			materialsCount = s.ReadByte();
			for (int i = 0; i < materialsCount; i++)
			{
				colors.Add(s.ReadColor());
			}

			unknown = s.ReadUInt32();
			prototype_id = s.ReadUInt64();
		}

		/// <summary>
		/// Same order as Read. Materials are written back from their keys only, and the count is
		/// passed as an int to pair with ReadInt32.
		/// </summary>
		public override void Write(Stream stream, IReferenceList resources = null)
		{
			var s = new BinaryStreamWrapper(stream);
			s.Write(version);
			common.Write(stream);
			s.Write(hash_indicator);
			s.Write(hash1);
			s.Write(hash2);
			s.Write(hash3);

			s.Write(materials.Count);
			foreach (var material in materials)
			{
				s.Write(material.Key.Instance);
				s.Write(material.Key.Type);
				s.Write(material.Key.Group);
			}

			// The color count is narrowed to one byte, so at most 255 colors round-trip.
			s.Write((byte)colors.Count);
			foreach (var color in colors)
			{
				s.Write(color);
			}

			s.Write(unknown);
			s.Write(prototype_id);
		}

		[JsonIgnore]
		[Browsable(false)]
		public ulong ThumbnailInstance
		{
			// Reads and writes Common's ThumbnailHash directly; hidden from the property grid and
			// from JSON.
			get { return common.ThumbnailHash; }
			set { common.ThumbnailHash = value; }
		}
	}
}
