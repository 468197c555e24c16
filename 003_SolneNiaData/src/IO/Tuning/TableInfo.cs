using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace SolneNia.Data.IO.Tuning
{
    /// <summary>
    /// Represents a table descriptor within Tuning.package. The actual
    /// offsets and values are read dynamically as needed, but for a better
    /// schema overview, the mentioned offsets and values are included.
    /// </summary>
    public struct TableInfo
    {
        /// <summary>
        /// The size of this structure, in bytes; this is hardcoded, since
        /// .NET's sizeof() wants to be called in an unsafe context.
        /// </summary>
        public const uint Size = 28;

        /// <summary>
        /// The name of the table; might be zero if there's no name embedded in
        /// the table.
        /// </summary>
        public string mnName;

        /// <summary>
        /// The hash of the string name.
        /// </summary>
        public uint mnNameHash;

        /// <summary>
        /// The offset containing a pointer to this section.
        /// </summary>
        public long mnSchemaOffsetPos;

        /// <summary>
        /// The offset pointing to the schema data.
        /// </summary>
        public int mnSchemaOffset;

        /// <summary>
        /// How the table data should be read.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public SimDataType mnDataType;

        /// <summary>
        /// The amount of bytes each row occupies.
        /// </summary>
        public uint mnRowSize;

        /// <summary>
        /// The offset containing a pointer to the start of the data.
        /// </summary>
        public long mnRowOffsetPos;

        /// <summary>
        /// The offset to the start of the data.
        /// </summary>
        public int mnRowOffset;

        /// <summary>
        /// The amount of rows in this table.
        /// </summary>
        public uint mnRowCount;
    }
}
