/*
 * Models a fence catalog resource as a fixed binary record. The record holds its own version, an
 * embedded CTProduct block, model lists, model keys, numeric fields, a slot key, uint lists and
 * swatch colors. Read and Write walk that record in the same order through a BinaryStreamWrapper,
 * with helpers for the byte-counted model lists and the ushort-counted uint lists. The constructor
 * creates the lists and keys, and Read reuses them by clearing or filling them rather than
 * replacing them. Thumbnail properties forward into the embedded product.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Media;
using SolneNia.Data.IO.BuyBuild.Geometry;
using SolneNia.Data.IO.BuyBuild.Slots;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
using Xceed.Wpf.Toolkit.PropertyGrid.Attributes;

namespace SolneNia.Data.IO.BuyBuild
{
	public class FenceResource : PackedResource, IBuyBuildCatalogResource, ISwatchResource, IMaterialListResource, IBuyBuildCatalogVariantResource, IBuyBuildSlotResource
	{
		/// <summary>
		/// Resource type id; the parameterless constructor builds the resource key from it.
		/// </summary>
		public static uint Type = 0x0418FE2Au;

		private uint version;
		/// <summary>
		/// Embedded catalog product with its own version, separate from this resource's version. It
		/// is read and written right after this resource's version.
		/// </summary>
		private CTProduct common;
		private List<BuildModelEntry> model_list_1;
		private List<BuildModelEntry> model_list_2;
		private List<BuildModelEntry> model_list_3;
		private List<BuildModelEntry> model_list_4;
		private IResourceKey model_key_1;
		private IResourceKey model_key_2;
		private IResourceKey model_key_3;
		private IResourceKey model_key_4;
		private IResourceKey model_key_5;
		private IResourceKey model_key_6;
		private IResourceKey model_key_7;
		private uint u1;
		private byte b1;
		private uint material_variant;
		private ulong prototype_id;
		private IResourceKey slot_key;
		private List<ValueItem<uint>> ulist_1;
		private List<ValueItem<uint>> ulist_2;
		private List<ValueItem<uint>> ulist_3;
		private List<Color> swatch_colors;
		private uint u2;

		public FenceResource(IResourceKey key) : base(key)
		{
			common = new CTProduct();
			swatch_colors = new List<Color>();

			// Keys start with their type already set to the SlotResource or Model type, so a newly
			// built resource writes those types.
			slot_key = new ResourceKey(SlotResource.Type);
			model_key_1 = new ResourceKey(Model.Type);
			model_key_2 = new ResourceKey(Model.Type);
			model_key_3 = new ResourceKey(Model.Type);
			model_key_4 = new ResourceKey(Model.Type);
			model_key_5 = new ResourceKey(Model.Type);
			model_key_6 = new ResourceKey(Model.Type);
			model_key_7 = new ResourceKey(Model.Type);
			// These lists are filled in place by Read, which clears them instead of replacing
			// them, so they must not be null when Read runs.
			ulist_1 = new List<ValueItem<uint>>();
			ulist_2 = new List<ValueItem<uint>>();
			ulist_3 = new List<ValueItem<uint>>();
			model_list_1 = new List<BuildModelEntry>();
			model_list_2 = new List<BuildModelEntry>();
			model_list_3 = new List<BuildModelEntry>();
			model_list_4 = new List<BuildModelEntry>();
		}

		public FenceResource() : this(new ResourceKey(Type))
		{

		}

		public uint U2
		{
			get { return u2; }
			set
			{
				if (value == u2) return;
				u2 = value;
				OnPropertyChanged();
			}
		}

		public List<ValueItem<uint>> Ulist3
		{
			get { return ulist_3; }
			set
			{
				if (Equals(value, ulist_3)) return;
				ulist_3 = value;
				OnPropertyChanged();
			}
		}

		public List<ValueItem<uint>> Ulist2
		{
			get { return ulist_2; }
			set
			{
				if (Equals(value, ulist_2)) return;
				ulist_2 = value;
				OnPropertyChanged();
			}
		}

		public List<ValueItem<uint>> Ulist1
		{
			get { return ulist_1; }
			set
			{
				if (Equals(value, ulist_1)) return;
				ulist_1 = value;
				OnPropertyChanged();
			}
		}

		public IResourceKey SlotKey
		{
			get { return slot_key; }
			set
			{
				if (Equals(value, slot_key)) return;
				slot_key = value;
				OnPropertyChanged();
			}
		}

		/// <summary>
		/// Single-element sequence holding the current SlotKey.
		/// </summary>
		public IEnumerable<IResourceKey> AllSlots() => new[] { SlotKey };

		public uint MaterialVariant
		{
			get { return material_variant; }
			set
			{
				if (value == material_variant) return;
				material_variant = value;
				OnPropertyChanged();
			}
		}

		public byte B1
		{
			get { return b1; }
			set
			{
				if (value == b1) return;
				b1 = value;
				OnPropertyChanged();
			}
		}

		public uint U1
		{
			get { return u1; }
			set
			{
				if (value == u1) return;
				u1 = value;
				OnPropertyChanged();
			}
		}

		public IResourceKey ModelKey7
		{
			get { return model_key_7; }
			set
			{
				if (Equals(value, model_key_7)) return;
				model_key_7 = value;
				OnPropertyChanged();
			}
		}

		public IResourceKey ModelKey6
		{
			get { return model_key_6; }
			set
			{
				if (Equals(value, model_key_6)) return;
				model_key_6 = value;
				OnPropertyChanged();
			}
		}

		public IResourceKey ModelKey5
		{
			get { return model_key_5; }
			set
			{
				if (Equals(value, model_key_5)) return;
				model_key_5 = value;
				OnPropertyChanged();
			}
		}

		public IResourceKey ModelKey4
		{
			get { return model_key_4; }
			set
			{
				if (Equals(value, model_key_4)) return;
				model_key_4 = value;
				OnPropertyChanged();
			}
		}

		public IResourceKey ModelKey3
		{
			get { return model_key_3; }
			set
			{
				if (Equals(value, model_key_3)) return;
				model_key_3 = value;
				OnPropertyChanged();
			}
		}

		public IResourceKey ModelKey2
		{
			get { return model_key_2; }
			set
			{
				if (Equals(value, model_key_2)) return;
				model_key_2 = value;
				OnPropertyChanged();
			}
		}

		public IResourceKey ModelKey1
		{
			get { return model_key_1; }
			set
			{
				if (Equals(value, model_key_1)) return;
				model_key_1 = value;
				OnPropertyChanged();
			}
		}

		public List<BuildModelEntry> ModelList4
		{
			get { return model_list_4; }
			set
			{
				if (Equals(value, model_list_4)) return;
				model_list_4 = value;
				OnPropertyChanged();
			}
		}

		public List<BuildModelEntry> ModelList3
		{
			get { return model_list_3; }
			set
			{
				if (Equals(value, model_list_3)) return;
				model_list_3 = value;
				OnPropertyChanged();
			}
		}

		public List<BuildModelEntry> ModelList2
		{
			get { return model_list_2; }
			set
			{
				if (Equals(value, model_list_2)) return;
				model_list_2 = value;
				OnPropertyChanged();
			}
		}

		public List<BuildModelEntry> ModelList1
		{
			get { return model_list_1; }
			set
			{
				if (Equals(value, model_list_1)) return;
				model_list_1 = value;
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

		private void ReadModelList(BinaryStreamWrapper s, List<BuildModelEntry> l)
		{
			// Reads a byte count, then that many entries, each reading itself from the base
			// stream. Clearing first keeps a repeated Read from appending to old entries.
			var l_c = s.ReadByte();
			l.Clear();
			for (var i = 0; i < l_c; i++)
			{
				var key = new BuildModelEntry();
				key.Read(s.BaseStream);
				l.Add(key);
			}
		}

		private void WriteModelList(BinaryStreamWrapper s, List<BuildModelEntry> l)
		{
			// The count is one byte, so a list must keep to 255 entries to read back the same.
			s.Write((byte) l.Count);
			foreach (var key in l)
			{
				key.Write(s.BaseStream);
			}
		}

		private void ReadUList(BinaryStreamWrapper s, List<ValueItem<uint>> l)
		{
			// A 16-bit count followed by 32-bit values, so two values take 2 + 8 = 10 bytes.
			var l_c = s.ReadUInt16();
			l.Clear();
			for (var i = 0; i < l_c; i++)
			{
				l.Add(new ValueItem<uint>() {Value = s.ReadUInt32()});
			}
		}

		private void WriteUList(BinaryStreamWrapper s, List<ValueItem<uint>> l)
		{
			s.Write((ushort)l.Count);
			foreach (var key in l)
			{
				s.Write(key.Value);
			}
		}

		/// <summary>
		/// Order: version, common product, four model lists, seven model keys, U1, B1, material
		/// variant, prototype id, slot key, three uint lists, colors, U2. Write must keep the same
		/// order and widths.
		/// </summary>
		public override void Read(Stream stream, IReferenceList resources = null)
		{
			var s = new BinaryStreamWrapper(stream);
			version = s.ReadUInt32();
			// The product reads straight from the stream between the wrapper's reads, so its bytes
			// must sit directly after this resource's version.
			common.Read(stream);
			ReadModelList(s, model_list_1);
			ReadModelList(s, model_list_2);
			ReadModelList(s, model_list_3);
			ReadModelList(s, model_list_4);
			// ReadITG is given the existing key objects and nothing is assigned back, so these
			// fields keep the same instances across Read.
			s.ReadITG(model_key_1);
			s.ReadITG(model_key_2);
			s.ReadITG(model_key_3);
			s.ReadITG(model_key_4);
			s.ReadITG(model_key_5);
			s.ReadITG(model_key_6);
			s.ReadITG(model_key_7);
			u1 = s.ReadUInt32();
			b1 = s.ReadByte();
			material_variant = s.ReadUInt32();
			prototype_id = s.ReadUInt64();
			s.ReadITG(slot_key);
			ReadUList(s, ulist_1);
			ReadUList(s, ulist_2);
			ReadUList(s, ulist_3);
			// The color count is one byte. Colors are refilled in place after a Clear.
			var col_count = s.ReadByte();
			swatch_colors.Clear();
			for (var i = 0; i < col_count; i++)
			{
				swatch_colors.Add(s.ReadColor());
			}
			u2 = s.ReadUInt32();
		}

		/// <summary>
		/// Mirrors Read step for step. As in Read, common writes to the raw stream between the
		/// wrapper's writes.
		/// </summary>
		public override void Write(Stream stream, IReferenceList resources = null)
		{
			var s = new BinaryStreamWrapper(stream);
			s.Write(version);
			common.Write(stream);
			WriteModelList(s, model_list_1);
			WriteModelList(s, model_list_2);
			WriteModelList(s, model_list_3);
			WriteModelList(s, model_list_4);
			s.WriteITG(model_key_1);
			s.WriteITG(model_key_2);
			s.WriteITG(model_key_3);
			s.WriteITG(model_key_4);
			s.WriteITG(model_key_5);
			s.WriteITG(model_key_6);
			s.WriteITG(model_key_7);
			s.Write(u1);
			s.Write(b1);
			s.Write(material_variant);
			s.Write(prototype_id);
			s.WriteITG(slot_key);
			WriteUList(s, ulist_1);
			WriteUList(s, ulist_2);
			WriteUList(s, ulist_3);
			// The color count is narrowed to a byte, so at most 255 colors round-trip.
			s.Write((byte)swatch_colors.Count);
			foreach (var color in swatch_colors)
			{
				s.Write(color);
			}
			s.Write(u2);
		}

		public List<Color> SwatchColors
		{
			get
			{
				return swatch_colors;
			}
			// Unlike the other setters, this one raises no change notification.
			set
			{
				swatch_colors = value;
			}
		}

		/// <summary>
		/// The value is stored on Common. This setter notifies on the fence even when the value is
		/// unchanged, while Common's own setter notifies only on a real change.
		/// </summary>
		public ulong VariantThumbnailInstance
		{
			get { return Common.VariantThumbImageHash; }
			set
			{
				Common.VariantThumbImageHash = value;
				OnPropertyChanged();
			}
		}

		public List<IPackedResource> Materials
		{
			get { return null; }
			set { }
		}

		public CTProduct Common
		{
			get { return common; }
			set { common = value; }
		}

		public ulong ThumbnailInstance
		{
			// Forwards to the embedded product's ThumbnailHash with no fence-level notification.
			get { return common.ThumbnailHash; }
			set { common.ThumbnailHash = value; }
		}
	}
}
