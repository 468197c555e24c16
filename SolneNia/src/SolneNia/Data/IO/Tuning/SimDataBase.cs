/*
 * Parses a binary SimData resource tagged "DATA" into in-memory tables of rows and columns, and
 * turns those rows into XML elements. Read checks the header and reads the table, schema and
 * column records, turning self-relative offsets into absolute stream positions. It then reads the
 * trailing string block and walks each table's rows: values of one type for tables without a
 * schema, or columns placed by schema offset, with alignment mismatches logged rather than thrown.
 * The table list and schemas then go to the abstract ProcessData. process_row builds U, L and T
 * elements, following Object and Vector offsets through a find_data lookup that its caller
 * supplies.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using SolneNia.Data.IO.Core;
using SolneNia.Logging;

namespace SolneNia.Data.IO.Tuning
{
    public abstract class SimDataBase : XmlResource, IDisplayName
    {
        /// <summary>
        /// Format version; the constructors set 0x101 and Read overwrites it with the header value,
        /// which must lie between 0x100 and 0x101.
        /// </summary>
        protected uint version;
        /// <summary>
        /// Extra header word read only when the version is 0x101; for 0x100 input it keeps whatever
        /// value it held before.
        /// </summary>
        protected uint unused;
        /// <summary>
        /// Receives every parsed table and schema once Read has finished the row region; the stream
        /// is then just past the last table's 16-byte padding.
        /// </summary>
        protected abstract void ProcessData(Stream stream, List<table_data> table_datas, Schema[] schemas);

        /// <summary>
        /// Pairs a row with its owning table; process_row's find_data returns one for an absolute
        /// offset, or null when no row starts there.
        /// </summary>
        protected class DataPair
        {
            public table_data table;
            public row_data row;
        }

        public class field_data
        {
            /// <summary>
            /// Absolute stream position where the value's bytes began, which is what Object and
            /// Vector target offsets are compared against.
            /// </summary>
            public long offset;
            /// <summary>
            /// Boxed value as ReadData built it, e.g. a byte for Boolean, a float[] for Float2 to
            /// Float4, or ObjectData/VectorData carrying an absolute target offset.
            /// </summary>
            public object data;
        }

        public class column_data
        {
            public string schema;
            public string name;
            /// <summary>
            /// Writes the type to JSON as the enum member name instead of its number.
            /// </summary>
            [JsonConverter(typeof(StringEnumConverter))]
            public SimDataType type;
            public field_data val;
            public object value;
        }

        public class row_data
        {
            /// <summary>
            /// Left out of JSON because the table lists this row in turn, so following the
            /// back-reference would loop.
            /// </summary>
            [JsonIgnore]
            public table_data table;
            /// <summary>
            /// Absolute position of the row's first byte, taken before any column is read.
            /// </summary>
            public long offset;
            public IList<column_data> data;

            public row_data()
            {
                data = new List<column_data>();
            }
        }

        public class table_data
        {
            public string type;
            public string schema;
            public string name;
            public IList<row_data> rows;

            public table_data()
            {
                rows = new List<row_data>();
            }
        }

        public SimDataBase(IResourceKey key)
            : base(key)
        {
            // New resources default to the newest format Read accepts.
            this.version = 0x101;
        }

        public SimDataBase(uint type)
            : this(new ResourceKey(type))
        { }

        protected virtual bool WriteOffsets => false;

        /// <summary>
        /// Alignment a value needs, which for compound types is that of its widest part:
        /// ResourceKey is 16 bytes but aligns to 8, Float4 is 16 bytes but aligns to 4. Codes not
        /// listed fall back to 1 rather than throwing.
        /// </summary>
        public static uint GetAlignmentForType(SimDataType code)
        {
            switch (code)
            {
                case SimDataType.Boolean: return 1;
                case SimDataType.Char: return 1;
                case SimDataType.SByte: return 1;
                case SimDataType.Byte: return 1;
                case SimDataType.Int16: return 2;
                case SimDataType.UInt16: return 2;
                case SimDataType.Int32: return 4;
                case SimDataType.UInt32: return 4;
                case SimDataType.Int64: return 8;
                case SimDataType.UInt64: return 8;
                case SimDataType.Single: return 4;
                case SimDataType.String: return 4;
                case SimDataType.HashedString: return 4;
                case SimDataType.Object: return 4;
                case SimDataType.Vector: return 4;
                case SimDataType.Float2: return 4;
                case SimDataType.Float3: return 4;
                case SimDataType.Float4: return 4;
                case SimDataType.TableSetReference: return 8;
                case SimDataType.ResourceKey: return 8;
                case SimDataType.LocalizationKey: return 4;
                case SimDataType.TYPE_UNDEFINED: return 1;
            }
            return 1;
        }

        /// <summary>
        /// Marks a relative offset that points nowhere; the readers check for it before adding any
        /// base position.
        /// </summary>
        public static int RELOFFSET_NULL => Int32.MinValue;
        /// <summary>
        /// The offset is relative to the position of the 4-byte offset field itself: a field at 100
        /// holding 20 gives 120. The null marker comes back unchanged, so callers must test it
        /// before seeking.
        /// </summary>
        protected long ReadOffset(BinaryReader s)
        {
            var curPos = s.BaseStream.Position;
            var offset = s.ReadInt32();
            if (offset == RELOFFSET_NULL)
                return offset;
            return curPos + offset;
        }

        /// <summary>
        /// Bytes a value takes in a row, matching what ReadData consumes: HashedString is a string
        /// offset plus hash (8), Vector an offset plus count (8), ResourceKey instance, type and
        /// group (16). Unknown codes throw, unlike GetAlignmentForType.
        /// </summary>
        public static int GetSizeForType(SimDataType typeCode)
        {
            switch (typeCode)
            {
                case SimDataType.Boolean: return 1;
                case SimDataType.Char: return 1;
                case SimDataType.SByte: return 1;
                case SimDataType.Byte: return 1;
                case SimDataType.Int16: return 2;
                case SimDataType.UInt16: return 2;
                case SimDataType.Int32: return 4;
                case SimDataType.UInt32: return 4;
                case SimDataType.Int64: return 8;
                case SimDataType.UInt64: return 8;
                case SimDataType.Single: return 4;
                case SimDataType.String: return 4;
                case SimDataType.HashedString: return 8;
                case SimDataType.Object: return 4;
                case SimDataType.Vector: return 8;
                case SimDataType.Float2: return 8;
                case SimDataType.Float3: return 12;
                case SimDataType.Float4: return 16;
                case SimDataType.TableSetReference: return 8;
                case SimDataType.ResourceKey: return 16;
                case SimDataType.LocalizationKey: return 4;
            }
            throw new Exception("unknown datatype");
        }

        /// <summary>
        /// Reads one value of the given type at the current position and moves past it, recording
        /// where it started. For string-like types the stream ends just after the offset field, not
        /// at the string text.
        /// </summary>
        protected field_data ReadData(BinaryReader s, SimDataType typeCode, long ds)
        {
            var startOffset = s.BaseStream.Position;
            object ret = null;

            switch (typeCode)
            {
                // Boolean stays a byte, so FormatValue prints it as 0 or 1.
                case SimDataType.Boolean: ret = s.ReadByte(); break;
                case SimDataType.Byte: ret = s.ReadByte(); break;
                // ReadChar decodes with the reader's encoding; Read builds its reader with ASCII,
                // so this takes one byte.
                case SimDataType.Char: ret = s.ReadChar(); break;
                case SimDataType.SByte: ret = (sbyte)s.ReadByte(); break;
                case SimDataType.Int16: ret = s.ReadInt16(); break;
                case SimDataType.UInt16: ret = s.ReadUInt16(); break;
                case SimDataType.Int32: ret = s.ReadInt32(); break;
                case SimDataType.UInt32: ret = s.ReadUInt32(); break;
                case SimDataType.Int64: ret = s.ReadInt64(); break;
                case SimDataType.UInt64: ret = s.ReadUInt64(); break;
                case SimDataType.Single: ret = s.ReadSingle(); break;
                case SimDataType.String:
                    ret = ReadOffsetString(s);
                    break;
                case SimDataType.HashedString:
                    // Object initializers run in written order, so the string offset is read
                    // before the hash that follows it in the stream.
                    ret = new HashedStringData
                    {
                        text = ReadOffsetString(s),
                        mHash = s.ReadUInt32()
                    };
                    break;
                case SimDataType.Object:
                    // Stored as an absolute position; process_row later looks it up through
                    // find_data.
                    ret = new ObjectData { mDataOffset = ReadOffset(s) };
                    break;
                case SimDataType.Vector:
                    ret = new VectorData
                    {
                        mDataOffset = ReadOffset(s),
                        Count = s.ReadInt32()
                    };
                    break;
                case SimDataType.Float2: ret = new float[] { s.ReadSingle(), s.ReadSingle() }; break;
                case SimDataType.Float3: ret = new float[] { s.ReadSingle(), s.ReadSingle(), s.ReadSingle() }; break;
                case SimDataType.Float4: ret = new float[] { s.ReadSingle(), s.ReadSingle(), s.ReadSingle(), s.ReadSingle() }; break;
                case SimDataType.TableSetReference:
                    ret = s.ReadUInt64();
                    break;
                case SimDataType.ResourceKey:
                    // Fields are read instance first, then type, then group.
                    ret = new ResourceKey
                    {
                        Instance = s.ReadUInt64(),
                        Type = s.ReadUInt32(),
                        Group = s.ReadUInt32()
                    };
                    break;
                case SimDataType.LocalizationKey:
                    // Kept as text with eight hex digits, e.g. 0x1A2B becomes "0x00001A2B".
                    ret = "0x" + (s.ReadUInt32().ToString("X8"));
                    break;
                default:
                    throw new Exception("unknown datatype");
            }

            return new field_data { data = ret, offset = startOffset };
        }

        /// <summary>
        /// Follows a relative offset to a NUL-terminated string and returns to just after the
        /// offset field, so the caller goes on with the next field. A null offset yields an empty
        /// string without seeking.
        /// </summary>
        protected string ReadOffsetString(BinaryReader s)
        {
            var str = s.BaseStream;
            var curPos = str.Position;
            var offset = s.ReadInt32();
            if (offset == RELOFFSET_NULL)
                return "";
            var savePos = str.Position;
            str.Position = curPos + offset;

            var ret = ReadString(s);
            str.Position = savePos;
            return ret;
        }

        protected string ReadString(BinaryReader s)
        {
            // strings allow utf8

            List<byte> bytes = new List<byte>();
            // Bytes are gathered up to the zero terminator and decoded together, so multibyte
            // UTF-8 sequences are never split; hitting the end of the stream first makes ReadByte
            // throw.
            var b = s.ReadByte();
            while (b != 0)
            {
                bytes.Add(b);
                b = s.ReadByte();
            }
            var bb = bytes.ToArray();
            return Encoding.UTF8.GetString(bb);
        }

        /// <summary>
        /// Writes the UTF-8 bytes and one zero byte, the form ReadString expects.
        /// </summary>
        protected void WriteString(BinaryWriter s, string str)
        {
            var buf = Encoding.UTF8.GetBytes(str);
            s.Write(buf);
            s.Write((byte)0);
        }

        /// <summary>
        /// Bytes needed to reach the next multiple of mask+1, so the mask must be one less than a
        /// power of two. For position 37 and mask 0xf, -37 &amp; 15 is 11 and padding ends at 48;
        /// an already aligned position gives 0.
        /// </summary>
        protected long PaddingCount(long nCurPos, uint alignmentMask)
        {
            return (-(nCurPos)) & (alignmentMask);
        }

        /// <summary>
        /// Pads with zero bytes, the value SeekToAlignment checks for when reading.
        /// </summary>
        protected void WriteAlignment(Stream stream, uint alignmentMask)
        {
            var bw = new BinaryWriter(stream);
            var nCurPos = stream.Position;
            var paddingCount = PaddingCount(nCurPos, alignmentMask);
            bw.Write(new byte[paddingCount]);
        }

        /// <summary>
        /// Skips the padding by reading it; non-zero padding is logged and reading carries on.
        /// </summary>
        protected void SeekToAlignment(Stream stream, uint alignmentMask)
        {
            var br = new BinaryReader(stream);
            var nCurPos = stream.Position;
            var paddingCount = PaddingCount(nCurPos, alignmentMask);
            var b = br.ReadBytes((int)paddingCount);
            if (b.Any(x => x != 0))
                BRADATOLog.Instance.Log(new InvalidDataException("SimData resource has invalid data in the padding bytes."));
        }

        /// <summary>
        /// Parses in stream order: header, table records, schema records, column records, the
        /// string block, then the table rows, before handing the result to ProcessData.
        /// </summary>
        public override void Read(Stream stream)
        {
            var s = new BinaryReader(stream, Encoding.ASCII);

            var header = Encoding.ASCII.GetString(s.ReadBytes(4));
            // The four magic bytes are compared as ASCII text; anything else stops parsing.
            if (header != "DATA")
                throw new InvalidDataException("SimData resource has an invalid file identifier.");

            version = s.ReadUInt32();
            // Only 0x100 and 0x101 are accepted.
            if (version < 256 || version > 0x101)
            {
                throw new Exception("Unknown DATA format " + version.ToString("X8"));
            }

            var curPos = stream.Position;

            // The header size counts from its own field at position 8. In version 0x101 the header
            // fields end at 28 and padding moves to 32, so a value of 24 puts dataStart there.
            var mnSizeOfSize = s.ReadInt32();
            var mnNumTables = s.ReadInt32();
            // Position of the table-set size field; schemasStart is counted from here, not from
            // the end of the field.
            var nPosStartSize = stream.Position;
            var mnTableSetSize = s.ReadInt32();
            var mnNumSchemas = s.ReadInt32();
            if (version >= 0x101)
            {
                unused = s.ReadUInt32();
            }
            var dataStart = curPos + mnSizeOfSize;

            // The header must be padded to 16 bytes, and the data start it announces must be
            // exactly that boundary, or parsing throws.
            SeekToAlignment(stream, 0xf);
            if (stream.Position != dataStart)
            {
                throw new Exception("Bad SimData offset");
            }

            // A table record is seven 4-byte fields. Bounding the count by the bytes left keeps a
            // corrupt count from sizing a huge array, and negative counts are rejected.
            const int tableInfoSize = 28;
            if (mnNumTables < 0 || mnNumTables > (stream.Length - stream.Position) / tableInfoSize)
                throw new InvalidDataException("SimData resource has an invalid table count.");

            var tables = new TableInfo[mnNumTables];
            for (int i = 0; i < mnNumTables; i++)
            {
                var d = new TableInfo();
                d.mnName = ReadOffsetString(s);
                d.mnNameHash = s.ReadUInt32();
                // The position of the schema offset field is kept because the offset is relative
                // to that field; tables are later matched to schemas through it.
                d.mnSchemaOffsetPos = stream.Position;
                d.mnSchemaOffset = s.ReadInt32();
                d.mnDataType = (SimDataType)(uint)s.ReadUInt32();
                d.mnRowSize = s.ReadUInt32();
                d.mnRowOffsetPos = stream.Position;
                d.mnRowOffset = s.ReadInt32();
                d.mnRowCount = s.ReadUInt32();
                tables[i] = d;
            }

            // Rows begin right after the table records, and the stream returns here once the
            // schema and string regions are read.
            var tablesEnd = stream.Position;
            // Schema records lie mnTableSetSize bytes past the size field.
            var schemasStart = nPosStartSize + mnTableSetSize;
            stream.Position = schemasStart;
            // A schema record is six 4-byte fields; a column record is four 4-byte fields plus two
            // 2-byte fields.
            const int schemaInfoSize = 24;
            const int columnInfoSize = 20;
            if (mnNumSchemas < 0 || schemasStart < 0 || schemasStart > stream.Length
                || mnNumSchemas > (stream.Length - stream.Position) / schemaInfoSize)
                throw new InvalidDataException("SimData resource has an invalid schema count.");
            long totalColumns = 0;
            Schema[] schemas = new Schema[mnNumSchemas];
            for (int i = 0; i < mnNumSchemas; ++i)
            {
                var schema = new Schema();
                // The record's start is kept so tables can find their schema by comparing resolved
                // schema offsets with it.
                schema.offset = stream.Position;
                schema.mnName = ReadOffsetString(s);
                schema.mnNameHash = s.ReadUInt32();
                schema.mnSchemaHash = s.ReadUInt32();
                schema.mnSchemaSize = s.ReadUInt32();
                // The left operand is read before ReadInt32 runs, so the base is the offset
                // field's own position, as in ReadOffset.
                schema.mnColumnOffset = stream.Position + s.ReadInt32();
                schema.mnNumColumns = s.ReadUInt32();
                // A running total is checked after each schema, so the sum of all column counts
                // must fit in the bytes left at 20 bytes each.
                totalColumns += schema.mnNumColumns;
                if (totalColumns > (stream.Length - stream.Position) / columnInfoSize)
                    throw new InvalidDataException("SimData resource has an invalid column count.");
                schema.Columns = new SchemaColumn[schema.mnNumColumns];
                schemas[i] = schema;
            }
            for (int j = 0; j < mnNumSchemas; ++j)
            {
                // read from columnOffsets (in order in which they appear to be located)
                var schema = schemas[j];
                // Column blocks are expected back to back in schema order; this is checked only in
                // debug builds.
                Debug.Assert(stream.Position == schema.mnColumnOffset);
                for (int i = 0; i < (long)schema.mnNumColumns; ++i)
                {
                    var col = new SchemaColumn();
                    col.mnName = ReadOffsetString(s);
                    col.mnNameHash = s.ReadUInt32();
                    col.mnDataType = (SimDataType)s.ReadUInt16();
                    col.mnFlags = s.ReadUInt16();
                    col.mnOffset = s.ReadUInt32();
                    var offset = s.ReadInt32();
                    if (offset != RELOFFSET_NULL)
                    {
                        // Resolved against the position after the offset field has been read.
                        col.mnSchemaOffset = stream.Position + offset;
                    }
                    else
                        col.mnSchemaOffset = SimDataBase.RELOFFSET_NULL;
                    schema.Columns[i] = col;
                }
            }

            string str = null;

            var strings = new List<string>();
            // Everything from here to the end of the stream is read as back-to-back NUL-terminated
            // strings; names were already fetched through their offsets.
            while (stream.Position != stream.Length)
            {
                str = ReadString(s);
                strings.Add(str);
            }

            stream.Position = tablesEnd;


            uint nAlignmentMask, nColumnAlignmentMask;
            // Maps an absolute schema record position to its index, or -1 when none matches, as
            // with a null schema offset.
            Func<long, int> IndexOfColumnOffset = offset =>
            {
                for (int i = 0; i < mnNumSchemas; i++)
                {
                    if (offset == schemas[i].offset)
                    {
                        return i;
                    }
                }
                return -1;
            };

            var table_datas = new List<table_data>();
            var basePos = stream.Position;
            for (int i = 0; i < mnNumTables; ++i)
            {
                var tableInfo = tables[i];
                // Each table starts on a 16-byte boundary; for keys of SimDataResource's type the
                // rows also align to the row size, which works as a mask only when the size is a
                // power of two.
                SeekToAlignment(stream, 0xf);
                if (Key.Type == SimDataResource.Type)
                    SeekToAlignment(stream, tableInfo.mnRowSize - 1);
                var rows = new List<row_data>();

                var name = tableInfo.mnName;
                var typeCode = tableInfo.mnDataType;
                // Grows to the widest column alignment seen and is used minus one as the row
                // padding mask.
                nAlignmentMask = 1;

                // A table whose resolved schema offset matches no schema record takes the
                // schemaless path: each row is a single value of the table's data type.
                var schemaIndex = IndexOfColumnOffset((long)tableInfo.mnSchemaOffset + tableInfo.mnSchemaOffsetPos);

                Schema schema = null;
                string type = "";
                if (schemaIndex >= 0)
                {
                    schema = schemas[schemaIndex];
                    type = schema.mnName;
                }

                var tbl = new table_data
                {
                    type = typeCode.ToString(),
                    schema = type,
                    name = name
                };

                for (int j = 0; j < tables[i].mnRowCount; ++j)
                {
                    field_data d = null;
                    var row_start = stream.Position;
                    if (schemaIndex < 0)
                    {
                        var start = stream.Position;
                        d = ReadData(s, typeCode, basePos);
                        rows.Add(new row_data
                        {
                            table = tbl,
                            offset = start,
                            data = new[] { new column_data { type = typeCode, val = d, schema = tbl.schema } }
                        });
                        // Each value is padded to its type's alignment, e.g. an Int16 row at an
                        // odd position skips one byte.
                        nAlignmentMask = SimDataBase.GetAlignmentForType(typeCode);
                        SeekToAlignment(stream, nAlignmentMask - 1);
                    }
                    else
                    {
                        var rowStartPos = (ulong)stream.Position;

                        int ofs;

                        // Columns are read in layout order rather than declaration order, and the
                        // row's column list keeps that order.
                        List<SchemaColumn> listSchemaCol
                            = schema.Columns.OrderBy(x => x.mnOffset).ToList();
                        var data = new List<column_data>();
                        var prev_size = 0;
                        for (int k = 0; k < (long)schema.mnNumColumns; ++k)
                        {
                            SchemaColumn schemaCol = listSchemaCol[k];
                            name = schemaCol.mnName;
                            typeCode = schemaCol.mnDataType;

                            nColumnAlignmentMask = SimDataBase.GetAlignmentForType(typeCode);

                            // The column's place is the row start plus its declared offset; the
                            // stream is set there directly, so the checks below only log.
                            ulong nColumnPos = rowStartPos + (ulong)schemaCol.mnOffset;
                            ofs = 0;
                            uint col_alignment = schemaCol.AlignmentForColumn;
                            // The expected offset is the bytes read so far rounded up to the
                            // column alignment: prev_size 5 with alignment 4 gives pp 1, ofs 3 and
                            // an expected offset of 8.
                            long pp = (prev_size) % (long)(col_alignment);
                            if (pp > 0)
                            {
                                ofs = (int)((long)col_alignment - (pp));
                            }
                            if (prev_size + ofs != schemaCol.mnOffset)
                                BRADATOLog.Instance.Log(new InvalidDataException("Bad offset"));

                            // The same padding worked out from the absolute position; it differs
                            // from ofs when the row start is not aligned to this column.
                            var needs_alignment = PaddingCount(stream.Position, (uint)(col_alignment - 1));
                            if (needs_alignment != ofs)
                                BRADATOLog.Instance.Log(new InvalidDataException("Unexpected alignment"));
                            
                            stream.Position = (long)nColumnPos;
                            field_data val = ReadData(s, typeCode, basePos);

                            // A row aligns to its widest column.
                            if (nColumnAlignmentMask > nAlignmentMask)
                                nAlignmentMask = nColumnAlignmentMask;

                            data.Add(new column_data
                            {
                                name = name,
                                val = val,
                                type = typeCode
                            });

                            // The end of this column, counted from the row start, is the base for
                            // the next column's expected offset.
                            prev_size = (int)(stream.Position - (long)rowStartPos);
                        }
                        rows.Add(new row_data
                        {
                            table = tbl,
                            offset = row_start,
                            data = data
                        });
                        // After padding to the widest column alignment, the row should end exactly
                        // the schema size past its start; a mismatch is logged and reading goes on
                        // from here.
                        SeekToAlignment(stream, nAlignmentMask - 1);

                        var rowEndPos = (long)rowStartPos + schemas[schemaIndex].mnSchemaSize;
                        if (stream.Position != rowEndPos)
                            BRADATOLog.Instance.Log(new InvalidDataException("Bad offset"));
                    }
                }
                tbl.rows = rows;

                table_datas.Add(tbl);
                // Each table is followed by padding to a 16-byte boundary.
                SeekToAlignment(stream, 0xf);
            }

            ProcessData(stream, table_datas, schemas);
        }

        /// <summary>
        /// Lazily yields one element per column, built only when XElement.Add enumerates it. Object
        /// columns become U holding the target row, Vector columns become L, and all others become
        /// T with formatted text. include_type adds a type attribute, used for rows of tables
        /// without a schema name.
        /// </summary>
        protected IEnumerable<XElement> process_row(row_data r, Func<long, DataPair> find_data, Schema[] schemas,
            bool include_type = false)
        {
            foreach (var col in r.data)
            {
                var x = new XElement("U");
                if (include_type)
                {
                    x.Add(new XAttribute("type", col.type));
                }
                if (col.name != null)
                    x.Add(new XAttribute("name", col.name));

                switch (col.type)
                {
                    case SimDataType.Object:
                    {
                        var val = (ObjectData)col.val.data;
                        // A null offset leaves an empty U with only the name.
                        if (val.mDataOffset != RELOFFSET_NULL)
                        {
                            var pair = find_data(val.mDataOffset);
                            var tbl = pair?.table;
                            // The schema attribute is added only when the target table's schema
                            // name matches a parsed schema.
                            var schema = tbl == null ? null : schemas.FirstOrDefault(sc => sc.mnName == tbl.schema);

                            if (schema != null)
                            {
                                x.Add(new XAttribute("schema", tbl.schema));
                            }
                            if (WriteOffsets)
                            {
                                x.Add(new XAttribute("offset", val.mDataOffset));
                            }

                            if (pair != null)
                            {
                                // The target row's columns become children, so chains of Object
                                // offsets nest as deep as they run.
                                x.Add(process_row(pair.row, find_data, schemas));
                            }
                        }
                    }
                        break;
                    case SimDataType.Vector:
                    {
                        var val = (VectorData)col.val.data;
                        x.Name = "L";
                        // An empty vector gives an empty L and its offset is not followed.
                        if (val.Count > 0)
                        {
                            var pair = find_data(val.mDataOffset);
                            var vector_0_ref_row = pair?.row;
                            var vector_0_schema = vector_0_ref_row == null ? null : schemas.FirstOrDefault(sc => sc.mnName == vector_0_ref_row.table.schema);

                            if (vector_0_ref_row != null)
                            {
                                // if the schema isn't defined, include the type since we don't know what it is
                                if (!String.IsNullOrEmpty(vector_0_ref_row.table.schema))
                                {
                                    // Rows with a schema name are wrapped in a U carrying the
                                    // table's type and schema, with the row's columns inside.
                                    x.Add(new XElement("U", 
                                        new XAttribute("type", vector_0_ref_row.table.type),
                                        new XAttribute("schema", vector_0_ref_row.table.schema),
                                        process_row(vector_0_ref_row, find_data, schemas)));
                                }
                                else
                                {
                                    x.Add(process_row(vector_0_ref_row, find_data, schemas, true));
                                }

                                var tbl = vector_0_ref_row.table;

                                // The other elements are the rows after the first in the same
                                // table: Count 3 with the first at index 5 takes rows 5, 6 and 7,
                                // and ElementAt throws if the table runs out.
                                for (int i = 1; i < val.Count; i++)
                                {
                                    var vector_0_index = tbl.rows.ToList().IndexOf(vector_0_ref_row);
                                    var row = tbl.rows.ElementAt(vector_0_index + i);
                                    if (!String.IsNullOrEmpty(row.table.schema))
                                    {
                                        x.Add(new XElement("U",
                                            new XAttribute("type", row.table.type),
                                            new XAttribute("schema", row.table.schema),
                                            process_row(row, find_data, schemas)));
                                    }
                                    else
                                    {
                                        x.Add(process_row(row, find_data, schemas, true));
                                    }
                                }
                            }
                        }
                    }
                        break;
                    default:
                        x.Name = "T";
                        x.Add(new XText(FormatValue(col.val.data)));
                        break;
                }
                yield return x;
            }
        }

        /// <summary>
        /// int[] and float[] values are joined with commas, floats in G9 so single values
        /// round-trip, e.g. {1.5f, 2f} gives "1.5,2". Text holding a NUL character becomes empty
        /// because XML 1.0 cannot hold that character.
        /// </summary>
        protected virtual string FormatValue(object value)
        {
            if (value is int[])
            {
                return String.Join(",", ((int[])value).Select(x => x.ToString()));
            }
            else if (value is float[])
            {
                return String.Join(",", ((float[])value).Select(x => x.ToString("G9")));
            }
            else if (value.ToString().ToCharArray().Any(x => x == 0))
            {
                return String.Empty;
            }
            return value.ToString();
        }

        /// <summary>
        /// Uses the first name attribute, in document order, of the resource's Data parsed as XML,
        /// and "unknown" when there is none.
        /// </summary>
        public virtual string DisplayName
        {
            get
            {
                using (var c = new MemoryStream(Data))
                {
                    // With XmlResolver null the reader does not load external DTDs or entities.
                    var displayName = XDocument.Load(new XmlTextReader(c) { XmlResolver = null }).Descendants()
                        .Where(x => x.Attribute("name") != null)
                        .Select(x => x.Attribute("name").Value).FirstOrDefault();

                    return displayName ?? "unknown";
                }
            }
        }

        /// <summary>
        /// Logging filter level; this type reports Verbose.
        /// </summary>
        public TraceLevel LevelFilter => TraceLevel.Verbose;
    }
}
