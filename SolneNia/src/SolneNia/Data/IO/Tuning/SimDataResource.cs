/*
 * Converts SimData resources between their binary table layout and an editable XML form. Reading
 * keeps a copy of the raw bytes and lets the base class parse them, after which ProcessData
 * renders instances and schemas as XML into Data. Writing goes the other way: Xml is parsed into
 * schemas and per-type tables of rows, with string text split into one-byte rows of a shared Char
 * table. The binary is then emitted as header, table headers, rows, schema headers, column entries
 * and a string section. Offset fields are written as zero placeholders, their positions kept in
 * lookups, and patched later with distances measured from the field itself.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using SolneNia.Data.IO.Core;
using SolneNia.Data.Util;

namespace SolneNia.Data.IO.Tuning {
	/// <summary>
	/// Reader/writer for SimData sections
	/// </summary>
	public class SimDataResource : SimDataBase {
		/// <summary>
		/// Resource type id that the parameterless constructor puts on the new key.
		/// </summary>
		public static uint Type = 0x545AC67A;

		private string xml;

		public SimDataResource(IResourceKey key) : base(key) { }
		public SimDataResource() : this(new ResourceKey(Type)) { }


		/// <summary>
		/// Holds the complete raw resource bytes as copied by Read; Write does not use it and
		/// rebuilds everything from Xml.
		/// </summary>
		[Browsable(false)]
		public byte[] ActualData { get; set; }

		/// <summary>
		/// The instance name: the first name attribute in the XML, as DisplayName reads it. Renaming
		/// a tuning sets it on its SimData too.
		/// </summary>
		[Browsable(false)]
		public string Name {
			get => DisplayName;
			set {
				// Round-trips through XmlText: when no element carries a name attribute nothing is
				// renamed, but the text is still reserialized by XDocument.
				XDocument xdoc = XDocument.Parse(XmlText);
				xdoc.Descendants().FirstOrDefault(x => x.Attribute("name") != null)?.SetAttributeValue("name", value);
				XmlText = xdoc.ToString();
			}
		}

		public override void Read(Stream stream, IReferenceList resources = null) {
			// Sizes the buffer from Length, so the stream must support seeking; the position is
			// rewound afterwards so base.Read parses from the first byte.
			ActualData = new byte[stream.Length];
			stream.Read(ActualData, 0, ActualData.Length);
			stream.Position = 0;
			base.Read(stream, resources);
		}

		/// <summary>
		/// The package writes a resource through the plain form; SimData is encoded by the form
		/// with the reference list.
		/// </summary>
		public override void Write(Stream stream) {
			Write(stream, null);
		}

		public override void Write(Stream stream, IReferenceList resources = null) {
			XDocument xdoc = XDocument.Parse(Xml);
			IList<Schema> schemas = GenerateSchemas(xdoc);
			List<table_data> tables = new List<table_data>();
			// gather all instance rows
			foreach (XElement xtable in xdoc.Root.Descendants(XName.Get("I"))) {
				GenerateRowData(tables, xtable, schemas);
			}

			// have to put the character data that represents tuning strings at the very end of their own table
			// because of the way the write offsets are created
			var rtables = tables.Where(x => x.schema == null).ToArray();
			foreach (var table in rtables) {
				tables.Remove(table);
				tables.Add(table);
			}

			// offset, row_id AND also used to store string and object member offsets
			var row_offsets = new List<Tuple<int, long>>();
			// Table, schema and column names map to every field position that must point at the
			// name's text; object_offsets does the same for referenced rows and
			// object_data_offsets for schemas.
			var string_row_offsets = new Dictionary<string, List<long>>();
			var object_offsets = new Dictionary<object, List<long>>();

			var object_data_offsets = new Dictionary<Schema, List<long>>();

			var s = new BinaryWriter(stream, Encoding.ASCII);

			// Header layout: magic, version, offset to table headers, table count, offset to
			// schema headers, schema count, and one more field for version 0x0101 or later.
			s.Write(Encoding.ASCII.GetBytes("DATA"));
			s.Write(version);

			// write placeholder for later
			var size_offset = stream.Position;
			s.Write(0);

			s.Write(tables.Count);

			// offset to instance table count
			var instance_count_offset = stream.Position;
			s.Write(0);

			s.Write(schemas.Count);

			if (version >= 0x0101) {
				s.Write(unused);
			}

			// align data
			WriteAlignment(stream, 0xf);

			// update data section size
			var cur_pos = stream.Position;
			// The first placeholder receives the distance from itself to the aligned start of the
			// table headers, e.g. a placeholder at 8 and an aligned position of 32 gives 24.
			stream.Position = size_offset;
			s.Write((uint)(cur_pos - size_offset));
			stream.Position = cur_pos;

			// Per-table values computed by the header loop and reused by the row loop; write_order
			// keeps where each table's rows-offset placeholder sits.
			var write_order = new long[tables.Count];
			var table_types = new SimDataType[tables.Count];
			var table_sizes = new uint[tables.Count];

			// write the table information + placeholders and offsets for the seek back
			for (var i = 0; i < tables.Count; i++) {
				var table = tables[i];

				// GenerateRowData names each table by the schema it matched, so this lookup by
				// name finds it.
				Schema schema = schemas.FirstOrDefault(x => x.mnName == table.schema);
				var table_type = SimDataType.TYPE_UNDEFINED;
				// Schema tables carry the type text Object, set by GenerateRowData.
				Enum.TryParse(table.type, out table_type);
				var size = 0;
				// Schema tables use the row size from GenerateSchemas; other tables use the size
				// of their single element type.
				if (schema != null) {
					size = (int)schema.mnSchemaSize;
				} else {
					size = GetSizeForType(table_type);
				}
				table_types[i] = table_type;
				table_sizes[i] = (uint)size;
				// hash the table name
				var hash = FNV.Hash32(table.name);

				// write the table name and a rel_offset for it
				WriteOffsetString(s, table.name, string_row_offsets);

				// write the table name hash
				s.Write(hash);

				// The schema pointer is recorded per schema and patched once the schema headers
				// are written; a table without a schema gets RELOFFSET_NULL.
				WriteOffsetObject(s, schema, object_data_offsets);

				// type
				s.Write((int)table_type);

				// size, then the placeholder for the rows offset and the row count
				s.Write(size);

				// Remembered so the row loop can patch this field with the distance to the table's
				// first row.
				write_order[i] = stream.Position;
				s.Write(0);
				s.Write(table.rows.Count);
			}

			var alignment = 0U;
			var row_offsets_dict = new Dictionary<row_data, long>();
			var last_string_table_row_offsets_offset = 0L;

			// write the rows next, with placeholders for data/string offsets
			// process tables in the original order with alignment for the first rows element
			for (var i = 0; i < tables.Count; i++) {
				var table = tables[i];
				var table_size = table_sizes[i];
				var write_order_offset = write_order[i];
				var table_type = table_types[i];

				Schema schema = schemas.FirstOrDefault(x => x.mnName == table.schema);
				// Both alignment calls run before the rows offset is taken, so the patched offset
				// points at the padded start.
				WriteAlignment(stream, 0xf);
				WriteAlignment(stream, table_size - 1);

				// write rows offset data out
				cur_pos = stream.Position;
				stream.Position = write_order_offset;
				s.Write((int)(cur_pos - write_order_offset));
				stream.Position = cur_pos;

				// reset alignment
				alignment = 1;
				// Remembers where the Char table's rows begin; string fields are later resolved
				// against this position plus the string's row index.
				if (table.type == SimDataType.Char.ToString()) {
					last_string_table_row_offsets_offset = stream.Position;
				}

				for (var j = 0; j < table.rows.Count; j++) {
					var row = table.rows[j];

					// record where this row is so we can seek back to write values to it later
					row_offsets_dict[row] = stream.Position;
					// Tables without a schema hold one value per row, padded to that value's type
					// alignment.
					if (schema == null) {
						var pair = row.data.First();

						WriteData(s, pair.type, pair.value, row_offsets, object_offsets);
						alignment = GetAlignmentForType(pair.type);
						var count = PaddingCount(stream.Position, alignment - 1);
						WriteAlignment(stream, alignment - 1);
					} else {
						// Columns are written in schema order, each padded to its own alignment;
						// mnOffset is overwritten with the offset measured in this row, and the
						// row is padded to its widest column alignment before its length is stored
						// as the schema size.
						SchemaColumn[] order = schema.Columns;
						var start = stream.Position;
						for (var k = 0; k < order.Length; k++) {
							var col = order[k];

							// Column values are matched by name against the row built in
							// GenerateRowData.
							var pair = row.data.FirstOrDefault(x => x.name == col.mnName);
							var al = col.AlignmentForColumn;
							WriteAlignment(stream, al - 1);

							// keep track of where the data is in case we need to write backward pointers to it
							col.mnOffset = stream.Position - start;

							WriteData(s, pair.type, pair.value, row_offsets, object_offsets);
							if (al > alignment)
								alignment = al;
						}

						WriteAlignment(stream, alignment - 1);
						var end = stream.Position;

						// record the row size on the schema
						schema.mnSchemaSize = (uint)(end - start);
					}
				}

				WriteAlignment(stream, 0xf);
			}

			// write all the strings out at the end
			// write strings in the same order as the rows and columns go

			var start_of_string_section = stream.Position;

			// Resolves each string field: the target is the Char table start plus the string's row
			// index, stored relative to the field. E.g. table at 0x200, index 5, field at 0x80
			// gives 0x185.
			foreach (var str in row_offsets) {
				stream.Position = str.Item2;
				if (str.Item1 < 0) {
					s.Write(RELOFFSET_NULL);
				} else {
					var offset_of_str = last_string_table_row_offsets_offset + str.Item1 - str.Item2;
					s.Write((uint)offset_of_str);
				}
			}

			// The second header placeholder gets the distance from itself to where the schema
			// headers start.
			stream.Position = instance_count_offset;
			s.Write((uint)(start_of_string_section - instance_count_offset));

			stream.Position = start_of_string_section;

			// schema write order
			var schema_write_orders = new long[schemas.Count];
			// Each schema header holds name offset, name hash, schema hash, row size, a
			// placeholder for the columns offset and the column count; table headers referring to
			// the schema are patched before it is written.
			for (var i = 0; i < schemas.Count; i++) {
				var schema = schemas[i];

				// write name
				var schema_start = stream.Position;

				// write all the data offsets pointing to this schema
				if (object_data_offsets.ContainsKey(schema)) {
					foreach (var o in object_data_offsets[schema]) {
						stream.Position = o;
						s.Write((uint)(schema_start - o));
					}
					stream.Position = schema_start;
				}

				WriteOffsetString(s, schema.mnName, string_row_offsets);
				// write the current name hash unconditionally
				s.Write(schema.mnNameHash);
				s.Write(schema.mnSchemaHash);
				s.Write(schema.mnSchemaSize);

				schema_write_orders[i] = stream.Position;
				s.Write(0);
				s.Write(schema.Columns.Length);
			}

			// Column entries follow all schema headers; each schema's columns are sorted by name
			// hash and its header placeholder is patched with the distance to them.
			for (var i = 0; i < schemas.Count; i++) {
				var schema = schemas[i];

				// write columns in hash order
				var order = schema.Columns
					.OrderBy(x => x.mnNameHash)
					.ToArray();

				// record start pos of column section
				// backpatch the schema write order to align with columns write order
				cur_pos = stream.Position;
				stream.Position = schema_write_orders[i];
				// stream.Position is read before the write, so this is the distance from the
				// placeholder to the column entries.
				s.Write((uint)(cur_pos - stream.Position));
				stream.Position = cur_pos;

				foreach (var col in order) {
					WriteOffsetString(s, col.mnName, string_row_offsets);

					s.Write(col.mnNameHash);
					s.Write((ushort)col.mnDataType);
					s.Write(col.mnFlags);
					// mnOffset is the value left by the last row written for this schema, or the
					// GenerateSchemas value when no row used it.
					s.Write((uint)col.mnOffset);

					// The column's own schema pointer is always written as null.
					s.Write(RELOFFSET_NULL);
				}
			}

			// String order: for each schema its column names, then its own name, then the table
			// names; duplicates and nulls are dropped.
			var string_order = schemas.
				SelectMany(schema =>
					schema.Columns.Select(y => y.mnName).Union(new[] { schema.mnName }))
				.Union(tables.Select(x => x.name))
				.Distinct()
				.Where(x => x != null).ToArray();

			WriteStringSection(stream, string_row_offsets, s, string_order);

			// point object references at the rows they refer to
			var end_of_data = stream.Position;
			// Object and Vector fields are patched last with the signed distance from the field to
			// the referenced row; each key is a row_data produced by GenerateRowData.
			foreach (var obj in object_offsets.Keys) {
				var row_offset = row_offsets_dict[(row_data)obj];
				foreach (var offset in object_offsets[obj]) {
					stream.Position = offset;
					s.Write((int)(row_offset - offset));
				}
			}
			// Leaves the stream at the end of the written data.
			stream.Position = end_of_data;
		}

		/// <summary>
		/// Each name is written once, after every recorded reference to it is patched with its
		/// distance to the name's first byte.
		/// </summary>
		void WriteStringSection(Stream stream, Dictionary<string, List<long>> string_row_offsets, BinaryWriter s, string[] order) {
			foreach (var str in order) {
				var offsets = string_row_offsets[str];

				var str_start = stream.Position;

				foreach (var offset in offsets) {
					stream.Position = offset;
					s.Write((uint)(str_start - offset));
				}

				stream.Position = str_start;

				WriteString(s, str);
			}
		}

		/// <summary>
		/// Encodes one value at the current position in BinaryWriter's little-endian layout. String
		/// writes only a pointer placeholder recorded in strings; HashedString adds the FNV hash of
		/// the text; Object and Vector record placeholders in objects, a Vector pointing at its
		/// first element followed by its count. Char values arrive as bytes from
		/// GenerateCharacterData. Unknown types throw.
		/// </summary>
		protected void WriteData(BinaryWriter s, SimDataType typeCode, object o, List<Tuple<int, long>> strings, Dictionary<object, List<long>> objects) {
			var d = s.BaseStream.Position;
			switch (typeCode) {
				case SimDataType.Boolean:
					s.Write((bool)o);
					break;
				case SimDataType.Byte:
					s.Write((byte)o);
					break;
				case SimDataType.Char:
					s.Write(Convert.ToByte(o));
					break;
				case SimDataType.SByte:
					s.Write((sbyte)o);
					break;
				case SimDataType.Int16:
					s.Write((short)o);
					break;
				case SimDataType.UInt16:
					s.Write((ushort)o);
					break;
				case SimDataType.Int32:
					s.Write((int)o);
					break;
				case SimDataType.LocalizationKey:
				case SimDataType.UInt32:
					s.Write((uint)o);
					break;
				case SimDataType.Int64:
					s.Write((long)o);
					break;
				case SimDataType.TableSetReference:
				case SimDataType.UInt64:
					s.Write((ulong)o);
					break;
				case SimDataType.Single:
					s.Write((float)o);
					break;
				case SimDataType.String:
					var s1 = ((Tuple<int, string>)o);
					WriteOffsetString(s, s1.Item1, strings);
					break;
				case SimDataType.HashedString:
					var s2 = ((Tuple<int, string>)o);
					WriteOffsetString(s, s2.Item1, strings);
					s.Write(FNV.Hash32(s2.Item2));
					break;
				case SimDataType.Object:
					WriteOffsetObject(s, o, objects);
					break;
				case SimDataType.Vector:
					var vector = (IList)o;
					WriteOffsetObject(s, vector.Cast<object>().FirstOrDefault(), objects);
					s.Write(vector.Count);
					break;
				case SimDataType.Float2:
					var f2 = (float[])o;
					s.Write(f2[0]);
					s.Write(f2[1]);
					break;
				case SimDataType.Float3:
					var f3 = (float[])o;
					s.Write(f3[0]);
					s.Write(f3[1]);
					s.Write(f3[2]);
					break;
				case SimDataType.Float4:
					var f4 = (float[])o;
					s.Write(f4[0]);
					s.Write(f4[1]);
					s.Write(f4[2]);
					s.Write(f4[3]);
					break;
				case SimDataType.ResourceKey:
					// Binary order is instance, type, group, unlike the type-group-instance text
					// ParseData reads.
					var res = (ResourceKey)o;
					s.Write(res.Instance);
					s.Write(res.Type);
					s.Write(res.Group);
					break;
				default:
					throw new Exception("unknown datatype");
			}
		}

		/// <summary>
		/// Records the field's position under obj, so repeated references to one object collect in
		/// one list; null writes RELOFFSET_NULL and records nothing.
		/// </summary>
		void WriteOffsetObject<T>(BinaryWriter s, T obj, Dictionary<T, List<long>> lookup) {
			if (obj == null) {
				s.Write(RELOFFSET_NULL);
			} else {
				if (!lookup.ContainsKey(obj))
					lookup[obj] = new List<long>();
				lookup[obj].Add(s.BaseStream.Position);
				s.Write(0);
			}
		}

		/// <summary>
		/// A negative index stands for a null string.
		/// </summary>
		void WriteOffsetString(BinaryWriter s, int str, List<Tuple<int, long>> lookup) {
			if (str < 0) {
				s.Write(RELOFFSET_NULL);
			} else {
				lookup.Add(Tuple.Create(str, s.BaseStream.Position));
				s.Write(0);
			}
		}

		/// <summary>
		/// Null and empty names both write RELOFFSET_NULL and are not recorded.
		/// </summary>
		void WriteOffsetString(BinaryWriter s, string str, Dictionary<string, List<long>> lookup) {
			if (string.IsNullOrEmpty(str)) {
				s.Write(RELOFFSET_NULL);
			} else {
				if (!lookup.ContainsKey(str))
					lookup[str] = new List<long>();
				lookup[str].Add(s.BaseStream.Position);
				s.Write(0);
			}
		}

		/// <summary>
		/// Initial column value, replaced once the column's own data is built.
		/// </summary>
		static object DefaultData(SimDataType type) {
			switch (type) {
				case SimDataType.Boolean:
					return false;
				case SimDataType.Byte:
					return (byte)0;
				case SimDataType.Char:
					return ' ';
				case SimDataType.SByte:
					return (sbyte)0;
				case SimDataType.Int16:
					return (short)0;
				case SimDataType.UInt16:
					return (ushort)0;
				case SimDataType.Int32:
					return 0;
				case SimDataType.LocalizationKey:
					return 0U;
				case SimDataType.UInt32:
					return 0U;
				case SimDataType.Int64:
					return 0L;
				case SimDataType.TableSetReference:
				case SimDataType.UInt64:
					return 0UL;
				case SimDataType.Single:
					return 0F;
				case SimDataType.String:
					return "";
				case SimDataType.HashedString:
					return "";
				case SimDataType.Float2:
					return new float[2];
				case SimDataType.Float3:
					return new float[3];
				case SimDataType.Float4:
					return new float[4];
				case SimDataType.ResourceKey:
					return new ResourceKey();
				case SimDataType.Vector:
					return new List<row_data>();
				case SimDataType.Object:
					return null;
				default:
					throw new Exception("unknown datatype");
			}
		}

		/// <summary>
		/// Parses XML text per type. Boolean is true only for the text 1, so 2 gives false;
		/// LocalizationKey is hex, e.g. 0x0000ABCD loses its leading zeros and x and parses as
		/// 0xABCD; Float2 to Float4 take comma-separated values in the current culture; ResourceKey
		/// takes hex type-group-instance, e.g. 1-2-3 gives Type 1, Group 2, Instance 3.
		/// </summary>
		static object ParseData(SimDataType type, string value) {
			switch (type) {
				case SimDataType.Boolean:
					return byte.Parse(value) == 1;
				case SimDataType.Byte:
					return byte.Parse(value);
				case SimDataType.Char:
					return char.Parse(value);
				case SimDataType.SByte:
					return sbyte.Parse(value);
				case SimDataType.Int16:
					return short.Parse(value);
				case SimDataType.UInt16:
					return ushort.Parse(value);
				case SimDataType.Int32:
					return int.Parse(value);
				case SimDataType.LocalizationKey:
					return Convert.ToUInt32(value.TrimStart('0').ToLower().TrimStart('x'), 16);
				case SimDataType.UInt32:
					return uint.Parse(value);
				case SimDataType.Int64:
					return long.Parse(value);
				case SimDataType.TableSetReference:
				case SimDataType.UInt64:
					return ulong.Parse(value);
				case SimDataType.Single:
					return float.Parse(value);
				case SimDataType.String:
					return value;
				case SimDataType.HashedString:
					return value;
				case SimDataType.Float2:
				case SimDataType.Float3:
				case SimDataType.Float4:
					return value.Split(',').Select(float.Parse).ToArray();
				case SimDataType.ResourceKey:
					var key = new ResourceKey();
					var chunk = value.Split('-');
					key.Type = Convert.ToUInt32(chunk[0], 16);
					key.Group = Convert.ToUInt32(chunk[1],16);
					key.Instance = Convert.ToUInt64(chunk[2],16);
					return key;
				default:
					throw new Exception("unknown datatype");
			}
		}

		/// <summary>
		/// Builds one Schema per distinct name; a later Schema element whose name was already seen
		/// is ignored.
		/// </summary>
		protected virtual IList<Schema> GenerateSchemas(XDocument xdoc) {
			var schemas = new List<Schema>();

			foreach (var xs in xdoc.Descendants(XName.Get("Schema"))) {
				var sch = xs.Attribute("name").Value;
				// Lowercases, then strips leading 0 and x characters, e.g. 0x00001A2B becomes
				// 1a2b; a missing attribute or all zeros gives 0.
				var schema_hash_text = (xs.Attribute("schema_hash")?.Value ?? "0").ToLower().TrimStart('0', 'x');
				var schema_hash = schema_hash_text.Length == 0 ? 0U : Convert.ToUInt32(schema_hash_text, 16);
				var schema = schemas.FirstOrDefault(x => x.mnName == sch);
				if (schema == null) {
					schema = new Schema();
					schema.mnName = sch;
					schema.mnNameHash = FNV.Hash32(sch);
					schema.mnSchemaHash = schema_hash;

					var cols = new List<SchemaColumn>();
					foreach (var xc in xs.Descendants(XName.Get("Column"))) {
						var col = new SchemaColumn();
						col.mnName = xc.Attribute("name").Value;
						col.mnDataType = (SimDataType)Enum.Parse(typeof(SimDataType), xc.Attribute("type").Value);
						col.mnNameHash = FNV.Hash32(col.mnName);
						cols.Add(col);
					}

					int rel_offset = 0;

					// calc rel offsets for columns
					int max_align = 1;
					// Column offsets follow XML order, each rounded up to a multiple of its
					// alignment: a column of size 1 at offset 0 followed by one aligned to 4 has
					// skew 1 and lands at 4.
					for (int i = 0; i < cols.Count; i++) {
						var c = cols[i];
						var align = (int)c.AlignmentForColumn;
						if (align > max_align)
							max_align = align;
						
						var alignment_skew = rel_offset % align;
						if (alignment_skew != 0) {
							rel_offset += (align - alignment_skew);
						}
						
						c.mnOffset = rel_offset;
						cols[i] = c;
						rel_offset += GetSizeForType(c.mnDataType);
					}

					// Row size is the end of the last column rounded up to the widest alignment,
					// e.g. an end of 9 with max alignment 8 gives 16.
					var aligned_row_size = (long)cols.Select(x => x.mnOffset + x.SizeForColumn).Last();
					if (aligned_row_size % max_align > 0) {
						aligned_row_size += (max_align - (aligned_row_size % max_align));
					}

					schema.mnSchemaSize = (uint)aligned_row_size;
					schema.Columns = cols.ToArray();
					schemas.Add(schema);
				}
			}

			return schemas;
		}

		/// <summary>
		/// Turns one XML element into a row, creating its table on first use, and returns it so
		/// callers can link Object and Vector fields to it.
		/// </summary>
		static row_data GenerateRowData(List<table_data> tables, XElement xtable, IList<Schema> schemas) {
			var name = xtable.Attribute("name")?.Value;
			var schema_name = xtable.Attribute("schema")?.Value;
			var type = xtable.Attribute("type")?.Value;

			var cSimtype = SimDataType.TYPE_UNDEFINED;
			Enum.TryParse(type, out cSimtype);
			// Schema names match case-insensitively; a match forces type Object and the schema's
			// own spelling, so all rows of one schema share a table.
			var sch = schemas.FirstOrDefault(x => x.mnName.ToLower() == schema_name?.ToLower());

			if (sch != null) {
				type = SimDataType.Object.ToString();
				schema_name = sch.mnName;
			}

			// Without a schema, tables are shared by type text.
			var tbl = tables.FirstOrDefault(x => string.IsNullOrEmpty(schema_name) ? x.type == type : x.schema == schema_name);

			// find / create table
			if (tbl == null) {
				tbl = new table_data() {
					schema = schema_name,
					type = type,
				};
				if (xtable.Name == XName.Get("I")) {
					// only set name for instance row_data types
					tbl.name = name;
				}
				tables.Add(tbl);
			}

			// create row
			var row = new row_data() {
				table = tbl
			};

			if (sch != null) {
				foreach (var col in sch.Columns) {
					// Each column finds its child element by case-insensitive name.
					var xcol = xtable.Elements()
						.Where(e => (e.Attribute("name")?.Value ?? "").ToLower() == col.mnName.ToLower())
						.FirstOrDefault();

					var type2 = col.mnDataType;
					var col_name = col.mnName;
					var col_schema = xcol.Attribute("schema")?.Value;
					var value = DefaultData(type2);

					if (type2 == SimDataType.Object) {
						value = GenerateRowData(tables, xcol, schemas);
					} else if (type2 == SimDataType.Vector) {
						var ocol = new List<row_data>();
						foreach (var oxc in xcol.Elements()) {
							var orow = GenerateRowData(tables, oxc, schemas);
							ocol.Add(orow);
						}

						value = ocol;
					} else {
						value = GenerateCharacterData(tables, type2, col_schema, ParseData(type2, xcol.Value));
					}

					var data = new column_data() {
						name = col_name,
						schema = col_schema,
						value = value,
						type = type2
					};
					row.data.Add(data);
				}
			} else {
				var value = GenerateCharacterData(tables, cSimtype, schema_name, ParseData(cSimtype, xtable.Value));
				var data = new column_data() {
					schema = schema_name,
					value = value,
					type = cSimtype
				};
				row.data.Add(data);
			}

			// The row is appended after any nested rows, so child rows come before the parent
			// within a shared table.
			tbl.rows.Add(row);
			return row;
		}

		/// <summary>
		/// String values become rows of one Char table: the UTF-8 bytes plus a terminating zero,
		/// one byte per row. Returns (index of first byte, text), e.g. ab with 3 existing rows
		/// gives index 3 and rows 3 to 5. Other types pass through unchanged.
		/// </summary>
		private static object GenerateCharacterData(List<table_data> tables, SimDataType cSimtype, string schema_name, object cvalue) {
			// characters are just 1 byte values, and need to be added into the same table
			if (cSimtype == SimDataType.String || cSimtype == SimDataType.HashedString) {
				var ctbl = tables.FirstOrDefault(x => x.type == SimDataType.Char.ToString());
				if (ctbl == null) {
					ctbl = new table_data() {
						schema = schema_name,
						type = SimDataType.Char.ToString()
					};
					tables.Add(ctbl);
				}
				// store the character offset represented by the string value
				// null strings are a Item1 value of -1
				var ocvalue = -1;
				if (cvalue != null) {
					ocvalue = ctbl.rows.Count;
					var vstr = cvalue.ToString();
					// The extra array slot stays zero and becomes the terminator.
					var barray = new byte[Encoding.UTF8.GetByteCount(vstr) + 1];
					Encoding.UTF8.GetBytes(cvalue.ToString(), 0, vstr.Length, barray, 0);
					
					barray.Select(x => new row_data() {
						data = {
							new column_data() {
								type = SimDataType.Char,
								value = x
							}
						}
					}).ToList().ForEach(x => ctbl.rows.Add(x));
				} else {
					System.Diagnostics.Debug.WriteLine("Null string");
				}

				// have to store the offset, but the actual data will have to wait until all the other normal rows are done
				cvalue = Tuple.Create(ocvalue, (string)cvalue);
			}
			return cvalue;
		}

		protected override void ProcessData(Stream stream, List<table_data> table_datas, Schema[] schemas) {
			// Rows are keyed by file offset so process_row can resolve pointers through find_data,
			// which yields null for an offset with no row.
			var data_map = table_datas
				.SelectMany(t => t.rows, (t, r) => new DataPair() {
					table = t,
					row = r
				})
				.ToDictionary(x => x.row.offset, y => y);

			Func<long, DataPair> find_data = (offset => {
				if (data_map.ContainsKey(offset)) {
					return data_map[offset];
				} else {
					return null;
				}
			});

			// Version and the extra header field are written as 0x-prefixed eight-digit hex.
			XStreamingElement xdoc = new XStreamingElement("SimData",
				new XAttribute(XName.Get("version"), "0x" + version.ToString("X8")),
				new XAttribute(XName.Get("u"), "0x" + unused.ToString("X8")),
				new XStreamingElement("Instances",
					table_datas
					.Where(x => !string.IsNullOrEmpty(x.name))
					.SelectMany(tbl => tbl.rows, (tbl, r) => new { tbl, r })
					.Select(a => new { a.tbl, a.r, sch = schemas.FirstOrDefault(x => x.mnName == a.tbl.schema) })
					.Select(a => new XStreamingElement("I", new XAttribute(XName.Get("name"), a.tbl.name), new XAttribute(XName.Get("schema"), a.tbl.schema), new XAttribute(XName.Get("type"), a.tbl.type),
						process_row(a.r, find_data, schemas, false))
					)
				),
				new XStreamingElement("Schemas",
					from sch in schemas.OrderBy(x => x.mnColumnOffset)
					select new XStreamingElement("Schema",
						new XAttribute(XName.Get("name"), sch.mnName),
						new XAttribute(XName.Get("schema_hash"), "0x" + (sch?.mnSchemaHash ?? 0U).ToString("X8")),
						new XStreamingElement("Columns",
							from col in sch.Columns.OrderBy(x => x.mnOffset)
							select new XStreamingElement("Column",
								new XAttribute(XName.Get("name"), col.mnName),
								new XAttribute(XName.Get("type"), col.mnDataType),
								new XAttribute(XName.Get("flags"), "0x" + col.mnFlags.ToString("X8"))
							)
						)
					)
				)
			);

			XDocument xmldata = new XDocument();
			xmldata.Add(xdoc);
			// Data receives the UTF-8 bytes of the document.
			using (MemoryStream ms = new MemoryStream()) {
				using (var writer = new StreamWriter(ms, Encoding.UTF8)) {
					xmldata.Save(writer);
					ms.Position = 0;
					Data = ms.ToArray();
				}
			}

			// set the underlying resource stream position on the read stream to the end of the resource data stream
			stream.Seek(0, SeekOrigin.End);
		}
	}
}
