/*
 * Holds values read from a SimData binary: a string with its hash, a key value, an object
 * reference by data offset, and schemas with their columns. A Schema keeps its column array
 * alongside the offset where its column records start. Each SchemaColumn derives its size and
 * alignment from SimDataBase lookups on its data type.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
using Xceed.Wpf.Toolkit;
using System.Xml.Serialization;
using Newtonsoft.Json;

namespace SolneNia.Data.IO.Tuning
{
    public class HashedStringData {
        public string text;
        public uint mHash;

        public override string ToString()
        {
            return text.ToString();
        }
    }

    public class LocKeyData {
        public uint mKey;
    }

    public class ObjectData {
        public long mDataOffset;
    }

    public class Schema {
        public const int Size = 24;

        //only used externally for JSON output
        public string mnName;
        public uint mnNameHash;
        public uint mnSchemaHash;
        public uint mnSchemaSize;
        public long mnColumnOffset;
        public uint mnNumColumns;
        //these are enumerated based on the column count
        public SchemaColumn[] Columns;
        //special for reading
        public long offset;
    }

    public class SchemaColumn
    {
        public const int Size = 20;

        //only used externally for JSON output
        public string mnName;
        public uint mnNameHash;
        /// <summary>
        /// Serialises the data type by its enum name rather than its number in JSON output.
        /// </summary>
        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public SimDataType mnDataType;
        public ushort mnFlags;
        public long mnOffset;
        public long mnSchemaOffset;

        //read only
        public int SizeForColumn => SimDataBase.GetSizeForType(mnDataType);
        public uint AlignmentForColumn => SimDataBase.GetAlignmentForType(mnDataType);
    }
}
