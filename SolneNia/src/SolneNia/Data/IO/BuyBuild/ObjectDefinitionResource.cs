using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Tags;
using SolneNia.Data.Util;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;

namespace SolneNia.Data.IO.BuyBuild
{
	/// <summary>
	/// Exposes the property table through typed accessors; DisplayName returns Name so UI code can
	/// show the object by name.
	/// </summary>
	public class ObjectDefinitionResource : PackedResource, IDisplayName
	{
		/// <summary>
		/// Resource type used by the parameterless constructor to build its key.
		/// </summary>
		public static uint Type = 0xC0DB5AE7;

		/// <summary>
		/// Lazily built caches; each stays null until its property getter first runs, and Write
		/// only flushes caches that are not null.
		/// </summary>
		private List<ObjectComponent> components;
		private List<TagEntry> environment_score_emotion_tags;
		private List<ValueItem<float>> environment_scores;
		private List<ResourceKey> footprint;
		private List<ResourceKey> icon;
		private List<ResourceKey> model;
		/// <summary>
		/// Every decoded property entry, in file order; all typed readers and writers search this
		/// list by typed key.
		/// </summary>
		private List<PropertyPointer> pointers;
		private List<ResourceKey> rig;
		private List<ResourceKey> slot;
		private List<ValueItem<byte>> u5;
		private ushort version;

		#region Properties

		public ushort Version
		{
			get { return version; }
			// Setting the same version again raises no change event.
			set { if (value == version) return; version = value; OnPropertyChanged("Version"); }
		}

		public string Name
		{
			get { return ReadString8("Name"); }
			// DisplayName is computed from Name, so both change notifications are raised.
			set { WriteString8("Name", value); OnPropertyChanged("DisplayName"); OnPropertyChanged("Name"); }
		}

		public string MaterialVariant
		{
			get { return ReadString8("MaterialVariant"); }
			set { WriteString8("MaterialVariant", value); OnPropertyChanged("MaterialVariant"); }
		}

		public string Tuning
		{
			get { return ReadString8("Tuning"); }
			set
			{
				WriteString8("Tuning", value);
				OnPropertyChanged("Tuning");

				// A value without a colon leaves TuningId as it was; a value with one replaces it.
				if (value != null && value.Contains(":"))
				{
					// Forces the top bit to 1, so the id always has bit 63 set when it comes from
					// a tuning name.
					TuningId = FNV.Hash64(value) | 0x8000000000000000;
				}
			}
		}

		public ulong? TuningId
		{
			// The casts reinterpret between signed and unsigned 64-bit values in an unchecked
			// context, so an id with bit 63 set is stored as a negative int64 and reads back
			// unchanged.
			get { return (ulong?)ReadInt64("TuningId"); }
			set { WriteInt64("TuningId", (long?)value); OnPropertyChanged("TuningId"); }
		}

		public bool? IsBaby
		{
			get { return ReadBool("IsBaby"); }
			set { WriteBool("IsBaby", value); OnPropertyChanged("IsBaby"); }
		}

		public uint? ThumbnailGeometryState
		{
			get { return ReadUInt32("ThumbnailGeometryState"); }
			set { WriteUInt32("ThumbnailGeometryState", value); OnPropertyChanged("ThumbnailGeometryState"); }
		}

		public uint? SimoleonPrice
		{
			get { return ReadUInt32("SimoleonPrice"); }
			set { WriteUInt32("SimoleonPrice", value); OnPropertyChanged("SimoleonPrice"); }
		}

		public float? NegativeEnvironmentScore
		{
			get { return ReadFloat("NegativeEnvironmentScore"); }
			set { WriteFloat("NegativeEnvironmentScore", value); OnPropertyChanged("NegativeEnvironmentScore"); }
		}

		public float? PositiveEnvironmentScore
		{
			get { return ReadFloat("PositiveEnvironmentScore"); }
			set { WriteFloat("PositiveEnvironmentScore", value); OnPropertyChanged("PositiveEnvironmentScore"); }
		}

		public List<ResourceKey> Model
		{
			// The returned list is the cache itself, so edits made to it in place reach the stored
			// entry only at Write or through the setter.
			get { return EnsureResourceKeys("Model", ref model); }
			set { UpdateResourceKeys("Model", ref model, value); }
		}

		public List<ResourceKey> Rig
		{
			get { return EnsureResourceKeys("Rig", ref rig); }
			set { UpdateResourceKeys("Rig", ref rig, value); }
		}

		public List<TagEntry> EnvironmentScoreEmotionTags
		{
			get
			{
				// Builds the cache once; later reads return the same list even if the underlying
				// entries change.
				if (environment_score_emotion_tags == null)
				{
					environment_score_emotion_tags = new List<TagEntry>();

					// The 16-bit and 32-bit arrays use different type hashes, so they are separate
					// entries; the 16-bit form is tried first.
					var vU16 = ReadUInt16s("EnvironmentScoreEmotionTags");

					if (vU16 != null)
					{
						foreach (var item in vU16)
							environment_score_emotion_tags.Add(new TagEntry((uint)item));
					}
					else
					{
						// Falls back to the 32-bit array form only when no 16-bit entry exists;
						// with neither, the cache stays empty.
						var vU32 = ReadUInt32s("EnvironmentScoreEmotionTags");

						if (vU32 != null)
						{
							foreach (var item in vU32)
								environment_score_emotion_tags.Add(new TagEntry(item));
						}
					}
				}

				return environment_score_emotion_tags;
			}
			set
			{
				// If neither array form exists yet, only the cache changes here; Write later
				// stores the cache in the 16-bit form.
				environment_score_emotion_tags = value;

				var vU16 = ReadUInt16s("EnvironmentScoreEmotionTags");

				// Each tag is narrowed to 16 bits, so tag values above 65535 lose their high bits
				// in this form.
				if (vU16 != null)
					WriteUInt16s("EnvironmentScoreEmotionTags", value.Select(x => (ushort)(uint)x.Tag));

				// Checked separately, so a resource holding both forms gets both updated.
				var vU32 = ReadUInt32s("EnvironmentScoreEmotionTags");

				if (vU32 != null)
					WriteUInt32s("EnvironmentScoreEmotionTags", value.Select(x => (uint)x.Tag));

				OnPropertyChanged("EnvironmentScoreEmotionTags");
			}
		}

		public byte? U1
		{
			// The U properties pass a raw hash as the name key instead of hashing a string; it is
			// still XORed with the type hash.
			get { return ReadByte(0xFE510AB7); }
			set { WriteByte(0xFE510AB7, value); OnPropertyChanged("U1"); }
		}

		public bool? U2
		{
			get { return ReadBool(0x84C94DBF); }
			set { WriteBool(0x84C94DBF, value); OnPropertyChanged("U2"); }
		}

		public byte? U3
		{
			get { return ReadByte(0x4DC35E0C); }
			set { WriteByte(0x4DC35E0C, value); OnPropertyChanged("U3"); }
		}

		public ulong? U4
		{
			get { return ReadUInt64(0xBCDF75F3); }
			set { WriteUInt64(0xBCDF75F3, value); OnPropertyChanged("U4"); }
		}

		public List<ValueItem<byte>> U5
		{
			get
			{
				// Built once from the byte array entry; a missing entry gives an empty list.
				if (u5 == null)
				{
					u5 = new List<ValueItem<byte>>();

					var vU8 = ReadBytes(0xF410B613);

					if (vU8 != null)
					{
						foreach (var item in vU8)
							u5.Add(new ValueItem<byte>() { Value = item });
					}
				}

				return u5;
			}
			set
			{
				u5 = value;
				// Writing an empty list creates no entry when none existed, but an existing entry
				// is kept with a count of zero.
				WriteBytes(0xF410B613, value.Select(x => x.Value));
				OnPropertyChanged("U5");
			}
		}

		public List<ValueItem<float>> EnvironmentScores
		{
			get
			{
				// Same lazy pattern as U5: one read of the float array, then the cached list is
				// returned.
				if (environment_scores == null)
				{
					environment_scores = new List<ValueItem<float>>();

					var vF32 = ReadFloats("EnvironmentScores");

					if (vF32 != null)
					{
						foreach (var item in vF32)
							environment_scores.Add(new ValueItem<float>() { Value = item });
					}
				}

				return environment_scores;
			}
			set
			{
				environment_scores = value;
				WriteFloats("EnvironmentScores", value.Select(x => x.Value));
				OnPropertyChanged("EnvironmentScores");
			}
		}

		public List<ResourceKey> Slot
		{
			get { return EnsureResourceKeys("Slot", ref slot); }
			set { UpdateResourceKeys("Slot", ref slot, value); }
		}

		public List<ResourceKey> Icon
		{
			get { return EnsureResourceKeys("Icon", ref icon); }
			set { UpdateResourceKeys("Icon", ref icon, value); }
		}

		public List<ResourceKey> Footprint
		{
			get { return EnsureResourceKeys("Footprint", ref footprint); }
			set { UpdateResourceKeys("Footprint", ref footprint, value); }
		}

		public List<ObjectComponent> Components
		{
			get
			{
				// Each stored uint is cast straight to the enum, so values with no named member
				// are kept as plain numbers.
				if (components == null)
				{
					var vU32 = ReadUInt32s("Components");

					components = new List<ObjectComponent>();

					if (vU32 != null)
					{
						foreach (var item in vU32)
							components.Add(new ObjectComponent() { Value = (ObjectComponentType)item });
					}
				}

				return components;
			}
			// Unlike the key list setters, this only replaces the cache; the entry is rewritten at
			// Write.
			set { components = value; OnPropertyChanged("Components"); }
		}
		#endregion

		[JsonIgnore, Browsable(false)]
		public string DisplayName
		{
			// Hidden from JSON and property grids because it only mirrors Name.
			get { return Name; }
		}

		#region Objects
		/// <summary>
		/// Wraps one component enum value; the Newtonsoft converter serializes it by member name
		/// rather than by number.
		/// </summary>
		public class ObjectComponent
		{
			[JsonConverter(typeof(StringEnumConverter))]
			public ObjectComponentType Value { get; set; }

			public override string ToString()
			{
				return string.Format("{0}", Value);
			}
		}

		/// <summary>
		/// One entry of the table: its typed id, its offset within the data block and its raw
		/// bytes, with views that decode or encode those bytes as each supported type.
		/// </summary>
		public class PropertyPointer
		{
			/// <summary>
			/// One resource key takes 16 bytes: instance high word, instance low word, type and
			/// group.
			/// </summary>
			private const int RK_SIZE = sizeof(uint) * 4;
			/// <summary>
			/// Key arrays store their count in dwords, so this is the unit ReadCount checks
			/// against.
			/// </summary>
			private const int RK_SIZE_DWORD = sizeof(uint);

			/// <summary>
			/// After Read this can be longer than the value needs, because an entry's length runs
			/// to the next entry's offset; the scalar getters read only the leading bytes.
			/// </summary>
			public byte[] Data;
			public uint Id;
			/// <summary>
			/// After Read this is relative to the start of the data block; Write overwrites it with
			/// the absolute stream position of the entry's data.
			/// </summary>
			public int Offset;

			#region Values
			public bool @bool
			{
				// Scalars are read from byte 0 in the machine's byte order, which is how
				// BitConverter works.
				get { return BitConverter.ToBoolean(Data, 0); }
				set { Data = BitConverter.GetBytes(value); }
			}

			public long int64
			{
				get { return BitConverter.ToInt64(Data, 0); }
				set { Data = BitConverter.GetBytes(value); }
			}

			public ulong uint64
			{
				get { return BitConverter.ToUInt64(Data, 0); }
				set { Data = BitConverter.GetBytes(value); }
			}

			public float @float
			{
				get { return BitConverter.ToSingle(Data, 0); }
				set { Data = BitConverter.GetBytes(value); }
			}

			/// <summary>
			/// Unlike the other scalar setters, this writes into the existing Data buffer, if any,
			/// rather than replacing it.
			/// </summary>
			public byte uint8
			{
				// Reads only the first byte, so trailing padding from the file is ignored here and
				// kept by the setter.
				get { return Data[0]; }
				set { if (Data == null) Data = new byte[1]; Data[0] = value; }
			}

			public uint uint32
			{
				get { return BitConverter.ToUInt32(Data, 0); }
				set { Data = BitConverter.GetBytes(value); }
			}

			public int int32
			{
				get { return BitConverter.ToInt32(Data, 0); }
				set { Data = BitConverter.GetBytes(value); }
			}

			/// <summary>
			/// Reads the 32-bit count prefix and checks that count times element size fits in the
			/// bytes after it; the product is widened to long so a huge count cannot overflow.
			/// Example: Data of 12 bytes allows at most 8 bytes, so a count of 3 uints (12 bytes)
			/// throws.
			/// </summary>
			private int ReadCount(int elementSize)
			{
				var total = BitConverter.ToInt32(Data, 0);

				if (total < 0 || (long)total * elementSize > Data.Length - sizeof(uint))
					throw new InvalidDataException("Property data is shorter than its element count");

				return total;
			}

			public string string8
			{
				// One ASCII byte per character follows the 4-byte length, so the length prefix
				// doubles as the byte count.
				get { return Encoding.ASCII.GetString(Data, sizeof(uint), ReadCount(sizeof(byte))); }
				set
				{
					// ASCII encoding yields exactly one byte per character, which keeps this
					// buffer size equal to the bytes copied.
					Data = new byte[value.Length + sizeof(uint)];

					var len = BitConverter.GetBytes(value.Length);
					var bytes = Encoding.ASCII.GetBytes(value);

					Array.Copy(len, 0, Data, 0, len.Length);
					Array.Copy(bytes, 0, Data, len.Length, bytes.Length);
				}
			}

			public IEnumerable<IResourceKey> keys
			{
				get
				{
					// The prefix counts dwords, so it is divided by 4 to get the key count.
					// Example: a prefix of 8 gives 2 keys and needs 4 + 32 bytes.
					var _keys = new ResourceKey[ReadCount(RK_SIZE_DWORD) / RK_SIZE_DWORD];
					int pos = sizeof(uint);

					for (int i = 0; i < _keys.Length; i++)
					{
						var key = new ResourceKey();

						// The instance is stored high word first, each word in machine byte order,
						// rather than as one 64-bit value.
						var h = (ulong)BitConverter.ToUInt32(Data, pos);
						var l = (ulong)BitConverter.ToUInt32(Data, pos + sizeof(uint));

						// Rebuilds the 64-bit instance from the two words before moving past both.
						key.Instance = l | (h << 32); pos += sizeof(ulong);
						key.Type = BitConverter.ToUInt32(Data, pos); pos += sizeof(uint);
						key.Group = BitConverter.ToUInt32(Data, pos); pos += sizeof(uint);

						_keys[i] = key;
					}

					return _keys;
				}
				set
				{
					// value.Count() and ElementAt are called again for each key, so a lazy
					// sequence is enumerated many times.
					Data = new byte[(RK_SIZE * value.Count()) + sizeof(uint)];

					// Stores four dwords per key, which is why a key array entry read through
					// uints returns four values per key.
					var size = BitConverter.GetBytes(value.Count() * RK_SIZE_DWORD);
					Array.Copy(size, 0, Data, 0, size.Length);

					int pos = sizeof(uint);

					for (int i = 0; i < value.Count(); i++)
					{
						var key = value.ElementAt(i);

						// Splits the instance into high and low words to match the layout the
						// getter reads.
						var h = BitConverter.GetBytes((key.Instance & 0xFFFFFFFF00000000) >> 32);
						var l = BitConverter.GetBytes((key.Instance & 0x00000000FFFFFFFF) >> 0);
						var t = BitConverter.GetBytes(key.Type);
						var g = BitConverter.GetBytes(key.Group);

						Array.Copy(h, 0, Data, pos, h.Length);
						Array.Copy(l, 0, Data, pos + sizeof(uint), l.Length);
						Array.Copy(t, 0, Data, pos + sizeof(uint) + sizeof(uint), t.Length);
						Array.Copy(g, 0, Data, pos + sizeof(uint) + sizeof(uint) + t.Length, g.Length);

						pos += RK_SIZE;
					}
				}
			}

			public IEnumerable<uint> uints
			{
				get
				{
					// Unlike key arrays, the prefix here is the element count itself.
					var total = ReadCount(sizeof(uint));

					var arr = new uint[total];

					int pos = sizeof(uint);

					for (int i = 0; i < total; i++)
					{
						arr[i] = BitConverter.ToUInt32(Data, pos);
						pos += sizeof(uint);
					}

					return arr;
				}
				set
				{
					// Size is 4 bytes per element plus the prefix. Example: three values give a
					// 16-byte buffer with a count of 3.
					Data = new byte[(sizeof(uint) * value.Count()) + sizeof(uint)];

					var size = BitConverter.GetBytes(value.Count());
					Array.Copy(size, 0, Data, 0, size.Length);

					int pos = sizeof(uint);

					for (int i = 0; i < value.Count(); i++)
					{
						var val = value.ElementAt(i);
						var bytes = BitConverter.GetBytes(val);

						Array.Copy(bytes, 0, Data, pos, bytes.Length);
						pos += bytes.Length;
					}
				}
			}

			public IEnumerable<ushort> ushorts
			{
				get
				{
					var total = ReadCount(sizeof(ushort));

					var arr = new ushort[total];

					int pos = sizeof(uint);

					for (int i = 0; i < total; i++)
					{
						arr[i] = BitConverter.ToUInt16(Data, pos);
						pos += sizeof(ushort);
					}

					return arr;
				}
				set
				{
					// Example: three values give 4 + 6 = 10 bytes with a count of 3.
					Data = new byte[(sizeof(ushort) * value.Count()) + sizeof(uint)];

					var size = BitConverter.GetBytes(value.Count());
					Array.Copy(size, 0, Data, 0, size.Length);

					int pos = sizeof(uint);

					for (int i = 0; i < value.Count(); i++)
					{
						var val = value.ElementAt(i);
						var bytes = BitConverter.GetBytes(val);

						Array.Copy(bytes, 0, Data, pos, bytes.Length);
						pos += bytes.Length;
					}
				}
			}

			public IEnumerable<float> floats
			{
				get
				{
					// Floats are 4 bytes, so the uint size is used for both the check and the
					// stride.
					var total = ReadCount(sizeof(uint));

					var arr = new float[total];

					int pos = sizeof(uint);

					for (int i = 0; i < total; i++)
					{
						arr[i] = BitConverter.ToSingle(Data, pos);
						pos += sizeof(uint);
					}

					return arr;
				}
				set
				{
					Data = new byte[(sizeof(uint) * value.Count()) + sizeof(uint)];

					var size = BitConverter.GetBytes(value.Count());
					Array.Copy(size, 0, Data, 0, size.Length);

					int pos = sizeof(uint);

					for (int i = 0; i < value.Count(); i++)
					{
						var val = value.ElementAt(i);
						var bytes = BitConverter.GetBytes(val);

						Array.Copy(bytes, 0, Data, pos, bytes.Length);
						pos += bytes.Length;
					}
				}
			}

			/// <summary>
			/// Copies the bytes so callers receive an array separate from Data.
			/// </summary>
			public IEnumerable<byte> bytes
			{
				get
				{
					var total = ReadCount(sizeof(byte));

					var arr = new byte[total];

					int pos = sizeof(uint);

					for (int i = 0; i < total; i++)
					{
						arr[i] = Data[pos];
						pos += sizeof(byte);
					}

					return arr;
				}
				set
				{
					Data = new byte[(sizeof(byte) * value.Count()) + sizeof(uint)];

					var size = BitConverter.GetBytes(value.Count());
					Array.Copy(size, 0, Data, 0, size.Length);

					int pos = sizeof(uint);
					// Materializes the sequence once so the bulk copy can be used.
					var bytes = value.ToArray();

					Array.Copy(bytes, 0, Data, pos, bytes.Length);
				}
			}
			#endregion

			public override string ToString()
			{
				// Formats both numbers as 8 hex digits for debugging lists.
				return string.Format("Offset: {0:X8}, Id: {1:X8}", Offset, Id);
			}
		}
		#endregion

		#region Property handlers
		/// <summary>
		/// Type hashes XORed with a name hash to form an entry id, so one name used with two types
		/// maps to two different entries.
		/// </summary>
		private static uint kbool = FNV.Hash32("bool");
		private static uint kfloat = FNV.Hash32("float");
		private static uint kInt64 = FNV.Hash32("int64");
		private static uint kUInt64 = FNV.Hash32("uint64");
		private static uint kByte = FNV.Hash32("uint8");
		/// <summary>
		/// These fixed values are combined with name hashes the same way as the computed ones.
		/// Array readers and writers for uints and for resource keys share the kArray hash, so the
		/// same name reaches the same entry.
		/// </summary>
		private const uint kByteArray = 126082179;
		private static uint kUInt32 = FNV.Hash32("uint32");
		private const uint kUshortArray = 2792637592;
		private const uint kFloatArray = 461380189;
		private const uint kArray = 2759085042;
		private static uint kString8 = FNV.Hash32("string8");
		#endregion

		public ObjectDefinitionResource(IResourceKey key) : base(key)
		{
			// Starts empty so the typed writers can add entries to an object that was never read.
			pointers = new List<PropertyPointer>();
		}

		public ObjectDefinitionResource()
			: this(new ResourceKey(Type))
		{ }

		#region Property readers
		public bool? ReadBool(string key)
		{
			return ReadBool(FNV.Hash32(key));
		}

		public bool? ReadBool(uint key)
		{
			// Only the first entry with a matching id is used; a duplicate id from the file stays
			// in the list and is ignored.
			var typed_key = key ^ kbool;
			var pointer = pointers.FirstOrDefault(x => x.Id == typed_key);

			if (pointer != null)
			{
				return pointer.@bool;
			}

			return null;
		}

		public void WriteBool(string key, bool? value)
		{
			WriteBool(FNV.Hash32(key), value);
		}

		public void WriteBool(uint key, bool? value)
		{
			var typed_key = key ^ kbool;
			var pointer = pointers.FirstOrDefault(x => x.Id == typed_key);

			// A null value deletes the entry instead of storing an empty one.
			if (!value.HasValue)
			{
				if (pointer != null)
					pointers.Remove(pointer);
				return;
			}

			// New entries go to the end of the list, so they are written after all existing data.
			if (pointer == null)
			{
				pointer = new PropertyPointer() { Id = typed_key };
				pointers.Add(pointer);
			}

			pointer.@bool = value.Value;
		}

		public float? ReadFloat(string key)
		{
			return ReadFloat(FNV.Hash32(key));
		}

		public float? ReadFloat(uint key)
		{
			var typed_key = key ^ kfloat;
			var pointer = pointers.FirstOrDefault(x => x.Id == typed_key);

			if (pointer != null)
			{
				return pointer.@float;
			}

			return null;
		}

		public void WriteFloat(string key, float? value)
		{
			WriteFloat(FNV.Hash32(key), value);
		}

		public void WriteFloat(uint key, float? value)
		{
			var typed_key = key ^ kfloat;
			var pointer = pointers.FirstOrDefault(x => x.Id == typed_key);

			if (!value.HasValue)
			{
				if (pointer != null)
					pointers.Remove(pointer);
				return;
			}

			if (pointer == null)
			{
				pointer = new PropertyPointer() { Id = typed_key };
				pointers.Add(pointer);
			}

			pointer.@float = value.Value;
		}

		public long? ReadInt64(string key)
		{
			return ReadInt64(FNV.Hash32(key));
		}

		public long? ReadInt64(uint key)
		{
			var typed_key = key ^ kInt64;
			var pointer = pointers.FirstOrDefault(x => x.Id == typed_key);

			if (pointer != null)
			{
				return pointer.int64;
			}

			return null;
		}

		public void WriteInt64(string key, long? value)
		{
			WriteInt64(FNV.Hash32(key), value);
		}

		public void WriteInt64(uint key, long? value)
		{
			var typed_key = key ^ kInt64;
			var pointer = pointers.FirstOrDefault(x => x.Id == typed_key);

			if (!value.HasValue)
			{
				if (pointer != null)
					pointers.Remove(pointer);
				return;
			}

			if (pointer == null)
			{
				pointer = new PropertyPointer() { Id = typed_key };
				pointers.Add(pointer);
			}

			pointer.int64 = value.Value;
		}

		public ulong? ReadUInt64(string key)
		{
			return ReadUInt64(FNV.Hash32(key));
		}

		public ulong? ReadUInt64(uint key)
		{
			var typed_key = key ^ kUInt64;
			var pointer = pointers.FirstOrDefault(x => x.Id == typed_key);

			if (pointer != null)
			{
				return pointer.uint64;
			}

			return null;
		}

		public void WriteUInt64(string key, ulong? value)
		{
			WriteUInt64(FNV.Hash32(key), value);
		}

		public void WriteUInt64(uint key, ulong? value)
		{
			var typed_key = key ^ kUInt64;
			var pointer = pointers.FirstOrDefault(x => x.Id == typed_key);

			if (!value.HasValue)
			{
				if (pointer != null)
					pointers.Remove(pointer);
				return;
			}

			if (pointer == null)
			{
				pointer = new PropertyPointer() { Id = typed_key };
				pointers.Add(pointer);
			}

			pointer.uint64 = value.Value;
		}

		public byte? ReadByte(string key)
		{
			return ReadByte(FNV.Hash32(key));
		}

		public byte? ReadByte(uint key)
		{
			var typed_key = key ^ kByte;
			var pointer = pointers.FirstOrDefault(x => x.Id == typed_key);

			if (pointer != null)
			{
				return pointer.uint8;
			}

			return null;
		}

		public void WriteByte(string key, uint? value)
		{
			WriteByte(FNV.Hash32(key), value);
		}

		/// <summary>
		/// Takes a uint, so larger values are truncated when cast to byte; for example 300 is
		/// stored as 44.
		/// </summary>
		public void WriteByte(uint key, uint? value)
		{
			var typed_key = key ^ kByte;
			var pointer = pointers.FirstOrDefault(x => x.Id == typed_key);

			if (!value.HasValue)
			{
				if (pointer != null)
					pointers.Remove(pointer);
				return;
			}

			if (pointer == null)
			{
				pointer = new PropertyPointer() { Id = typed_key };
				pointers.Add(pointer);
			}

			pointer.uint8 = (byte)value.Value;
		}

		public uint? ReadUInt32(string key)
		{
			return ReadUInt32(FNV.Hash32(key));
		}

		public uint? ReadUInt32(uint key)
		{
			var typed_key = key ^ kUInt32;
			var pointer = pointers.FirstOrDefault(x => x.Id == typed_key);

			if (pointer != null)
			{
				return pointer.uint32;
			}

			return null;
		}

		public void WriteUInt32(string key, uint? value)
		{
			WriteUInt32(FNV.Hash32(key), value);
		}

		public void WriteUInt32(uint key, uint? value)
		{
			var typed_key = key ^ kUInt32;
			var pointer = pointers.FirstOrDefault(x => x.Id == typed_key);

			if (!value.HasValue)
			{
				if (pointer != null)
					pointers.Remove(pointer);
				return;
			}

			if (pointer == null)
			{
				pointer = new PropertyPointer() { Id = typed_key };
				pointers.Add(pointer);
			}

			pointer.uint32 = value.Value;
		}

		public IEnumerable<byte> ReadBytes(string key)
		{
			return ReadBytes(FNV.Hash32(key));
		}

		public IEnumerable<byte> ReadBytes(uint key)
		{
			var typed_key = key ^ kByteArray;
			var pointer = pointers.FirstOrDefault(x => x.Id == typed_key);

			if (pointer != null)
			{
				return pointer.bytes;
			}

			return null;
		}

		public void WriteBytes(string key, IEnumerable<byte> s)
		{
			WriteBytes(FNV.Hash32(key), s);
		}

		public void WriteBytes(uint key, IEnumerable<byte> s)
		{
			var typed_key = key ^ kByteArray;
			var pointer = pointers.FirstOrDefault(x => x.Id == typed_key);

			if (s == null)
			{
				if (pointer != null) { pointers.Remove(pointer); }
				return;
			}

			// Empty input with no existing entry adds nothing, while a null input always removes
			// the entry.
			if (pointer == null && !s.Any())
				return;

			if (pointer == null)
			{
				pointer = new PropertyPointer() { Id = typed_key };
				pointers.Add(pointer);
			}

			pointer.bytes = s;
		}

		public IEnumerable<ushort> ReadUInt16s(string key)
		{
			return ReadUInt16s(FNV.Hash32(key));
		}

		public IEnumerable<ushort> ReadUInt16s(uint key)
		{
			var typed_key = key ^ kUshortArray;
			var pointer = pointers.FirstOrDefault(x => x.Id == typed_key);

			if (pointer != null)
			{
				return pointer.ushorts;
			}

			return null;
		}

		public void WriteUInt16s(string key, IEnumerable<ushort> s)
		{
			WriteUInt16s(FNV.Hash32(key), s);
		}

		public void WriteUInt16s(uint key, IEnumerable<ushort> s)
		{
			var typed_key = key ^ kUshortArray;
			var pointer = pointers.FirstOrDefault(x => x.Id == typed_key);

			if (s == null)
			{
				if (pointer != null) { pointers.Remove(pointer); }
				return;
			}

			if (pointer == null && !s.Any())
				return;

			if (pointer == null)
			{
				pointer = new PropertyPointer() { Id = typed_key };
				pointers.Add(pointer);
			}

			pointer.ushorts = s;
		}

		public IEnumerable<float> ReadFloats(string key)
		{
			return ReadFloats(FNV.Hash32(key));
		}

		public IEnumerable<float> ReadFloats(uint key)
		{
			var typed_key = key ^ kFloatArray;
			var pointer = pointers.FirstOrDefault(x => x.Id == typed_key);

			if (pointer != null)
			{
				return pointer.floats;
			}

			return null;
		}

		public void WriteFloats(string key, IEnumerable<float> s)
		{
			WriteFloats(FNV.Hash32(key), s);
		}

		public void WriteFloats(uint key, IEnumerable<float> s)
		{
			var typed_key = key ^ kFloatArray;
			var pointer = pointers.FirstOrDefault(x => x.Id == typed_key);

			if (s == null)
			{
				if (pointer != null) { pointers.Remove(pointer); }
				return;
			}

			if (pointer == null && !s.Any())
				return;

			if (pointer == null)
			{
				pointer = new PropertyPointer() { Id = typed_key };
				pointers.Add(pointer);
			}

			pointer.floats = s;
		}

		public IEnumerable<uint> ReadUInt32s(string key)
		{
			return ReadUInt32s(FNV.Hash32(key));
		}

		public IEnumerable<uint> ReadUInt32s(uint key)
		{
			// Uses kArray, so this reads the same entry ReadResourceKeys would; on a key array it
			// returns the raw dwords.
			var typed_key = key ^ kArray;
			var pointer = pointers.FirstOrDefault(x => x.Id == typed_key);

			if (pointer != null)
			{
				return pointer.uints;
			}

			return null;
		}

		public IEnumerable<IResourceKey> ReadResourceKeys(string key)
		{
			return ReadResourceKeys(FNV.Hash32(key));
		}

		public IEnumerable<IResourceKey> ReadResourceKeys(uint key)
		{
			var typed_key = key ^ kArray;
			var pointer = pointers.FirstOrDefault(x => x.Id == typed_key);

			if (pointer != null)
			{
				return pointer.keys;
			}

			return null;
		}

		public void WriteUInt32s(string key, IEnumerable<uint> s)
		{
			WriteUInt32s(FNV.Hash32(key), s);
		}

		public void WriteUInt32s(uint key, IEnumerable<uint> s)
		{
			var typed_key = key ^ kArray;
			var pointer = pointers.FirstOrDefault(x => x.Id == typed_key);

			if (s == null)
			{
				if (pointer != null) { pointers.Remove(pointer); }
				return;
			}

			if (pointer == null && !s.Any())
				return;

			if (pointer == null)
			{
				pointer = new PropertyPointer() { Id = typed_key };
				pointers.Add(pointer);
			}

			pointer.uints = s;
		}

		public void WriteResourceKeys(string key, IEnumerable<IResourceKey> s)
		{
			WriteResourceKeys(FNV.Hash32(key), s);
		}

		public void WriteResourceKeys(uint key, IEnumerable<IResourceKey> s)
		{
			var typed_key = key ^ kArray;
			var pointer = pointers.FirstOrDefault(x => x.Id == typed_key);

			if (s == null)
			{
				if (pointer != null) { pointers.Remove(pointer); }
				return;
			}

			if (pointer == null && !s.Any())
				return;

			if (pointer == null)
			{
				pointer = new PropertyPointer() { Id = typed_key };
				pointers.Add(pointer);
			}

			pointer.keys = s;
		}

		public string ReadString8(string key)
		{
			return ReadString8(FNV.Hash32(key));
		}

		public string ReadString8(uint key)
		{
			var typed_key = key ^ kString8;
			var pointer = pointers.FirstOrDefault(x => x.Id == typed_key);

			if (pointer != null)
			{
				return pointer.string8;
			}

			return null;
		}

		public void WriteString8(string key, string s)
		{
			WriteString8(FNV.Hash32(key), s);
		}

		public void WriteString8(uint key, string s)
		{
			// The limit is checked before the null test, so only non-null strings can throw.
			if (s != null && s.Length > byte.MaxValue)
			{
				throw new InvalidDataException("String8 length cannot exceed the length of byte.MaxValue");
			}

			var typed_key = key ^ kString8;
			var pointer = pointers.FirstOrDefault(x => x.Id == typed_key);

			if (s == null)
			{
				if (pointer != null) { pointers.Remove(pointer); }
				return;
			}

			// An empty string, unlike an empty array, still creates an entry holding only a zero
			// length.
			if (pointer == null)
			{
				pointer = new PropertyPointer() { Id = typed_key };
				pointers.Add(pointer);
			}

			pointer.string8 = s;
		}
		#endregion

		#region Helper funcs
		/// <summary>
		/// Replaces the cache and writes the entry at once; a null value clears the cache and
		/// removes the entry.
		/// </summary>
		void UpdateResourceKeys(string key, ref List<ResourceKey> field, List<ResourceKey> value)
		{
			field = value;
			WriteResourceKeys(key, value);
			OnPropertyChanged(key);
		}

		/// <summary>
		/// Builds the cache once from the key array entry, wrapping each key in a new ResourceKey;
		/// a missing entry gives an empty list.
		/// </summary>
		List<ResourceKey> EnsureResourceKeys(string key, ref List<ResourceKey> field)
		{
			if (field == null)
			{
				field = new List<ResourceKey>();

				var keys = ReadResourceKeys(key);

				if (keys != null)
				{
					foreach (var item in keys)
						field.Add(new ResourceKey(item));
				}
			}

			return field;
		}
		#endregion

		#region Overrides
		/// <summary>
		/// The layout is a 2-byte version, a 4-byte size, the data block, a 2-byte entry count,
		/// then one id and offset pair per entry; the stream has to end exactly after the table.
		/// </summary>
		public override void Read(Stream stream, IReferenceList resources = null)
		{
			var br = new BinaryReader(stream);

			version = br.ReadUInt16();

			var size = br.ReadUInt32();
			var data_start = stream.Position;

			// The size must lie between the end of the header and the end of the stream, or the
			// data length below would be negative or reach past the stream.
			if (size < data_start || size > stream.Length)
				throw new InvalidDataException("Object definition has an invalid data size");

			// The size marks where the data block ends and the table begins, so the data length is
			// the size minus the current position.
			var data = br.ReadBytes((int)size - (int)stream.Position);

			var count = br.ReadUInt16();
			pointers = new List<PropertyPointer>();

			for (int i = 0; i < count; i++)
			{
				var id = br.ReadUInt32();
				// Stored offsets count from the same origin as stream positions; subtracting
				// data_start makes them relative to the data block. Example: with a 6-byte header,
				// an offset of 6 becomes 0.
				var data_pos = br.ReadInt32() - data_start;

				if (data_pos < 0 || data_pos > data.Length)
					throw new InvalidDataException("Object definition has an invalid property offset");

				var pointer = new PropertyPointer()
				{
					Id = id,
					Offset = (int)data_pos,
				};
				pointers.Add(pointer);
			}

			// Any bytes left over after the table make the whole read fail; Name is read from the
			// entries parsed so far.
			if (stream.Position != stream.Length)
			{
				throw new InvalidDataException(
					string.Format("Object definition {0} has an invalid length ", Name));
			}

			// Each entry's length is the gap to the next entry's offset, so entries have to be
			// listed in ascending offset order or the length check throws.
			for (int i = 0; i < pointers.Count; i++)
			{
				var pointer = pointers[i];
				var len = 0;

				// The last entry runs to the end of the data block. Example: offsets 0, 4 and 12
				// with 20 data bytes give lengths 4, 8 and 8.
				if (i + 1 == pointers.Count)
				{
					len = (int)data.Length - pointer.Offset;
				}
				else
				{
					len = (int)pointers[i + 1].Offset - pointer.Offset;
				}

				if (len < 0 || (long)pointer.Offset + len > data.Length)
					throw new InvalidDataException("Object definition has an invalid property length");

				var dst = new byte[len];
				Array.Copy(data, pointer.Offset, dst, 0, len);

				pointer.Data = dst;
			}
		}

		/// <summary>
		/// Flushes the caches first, then writes the data in list order and the table last, so a
		/// later Read sees offsets in ascending order.
		/// </summary>
		public override void Write(Stream stream, IReferenceList resources = null)
		{
			var bw = new BinaryWriter(stream);

			// Only caches that were built are flushed; entries never touched through a property
			// keep their original bytes.
			if (u5 != null)
				WriteBytes(0xF410B613, u5.Select(x => x.Value));
			if (environment_scores != null)
				WriteFloats("EnvironmentScores", environment_scores.Select(x => x.Value));
			// The tags are always flushed in the 16-bit array form.
			if (environment_score_emotion_tags != null)
				WriteUInt16s("EnvironmentScoreEmotionTags", environment_score_emotion_tags.Select(x => (ushort)(uint)x.Tag).ToArray());
			if (components != null)
				WriteUInt32s("Components", components.Select(x => (uint)x.Value).ToArray());
			if (rig != null)
				WriteResourceKeys("Rig", rig);
			if (model != null)
				WriteResourceKeys("Model", model);
			if (icon != null)
				WriteResourceKeys("Icon", icon);
			if (slot != null)
				WriteResourceKeys("Slot", slot);
			if (footprint != null)
				WriteResourceKeys("Footprint", footprint);

			bw.Write(version);
			// Six covers the version and the size field, so with the stream starting at 0 this
			// value is the position where the table begins, which is what Read expects.
			bw.Write(6 + pointers.Sum(x => x.Data.Length));

			var data_start = stream.Position;

			foreach (var item in pointers)
			{
				// Records the absolute position, which Read later turns back into a relative
				// offset.
				item.Offset = (int)(stream.Position);
				bw.Write(item.Data);
			}

			// The count is written as 16 bits, so only the low 16 bits of a larger entry count are
			// stored.
			bw.Write((ushort)pointers.Count);

			foreach (var item in pointers)
			{
				bw.Write(item.Id);
				bw.Write((uint)item.Offset);
			}
		}
		#endregion
	}
}
