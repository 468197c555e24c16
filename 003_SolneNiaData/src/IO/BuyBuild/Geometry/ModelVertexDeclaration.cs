/*
 * Describes one vertex element, pairing a usage and usage index with a format and an offset. The
 * two enums serialize to JSON as their names rather than numbers. Equals and GetHashCode compare
 * all four values, so two separately built declarations with the same values count as equal.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;

namespace SolneNia.Data.IO.BuyBuild.Geometry
{
    public class ModelVertexDeclaration
    {
        private ModelVertexElementUsage usage;
        private ModelVertexElementFormat format;
        private int usage_index;
        private int offset;

        [JsonConverter(typeof(StringEnumConverter))]
        public ModelVertexElementUsage Usage
        {
            get { return this.usage; }
            set { this.usage = value; }
        }

        [JsonConverter(typeof(StringEnumConverter))]
        public ModelVertexElementFormat Format
        {
            get { return this.format; }
            set { this.format = value; }
        }

        public int UsageIndex
        {
            get { return this.usage_index; }
            set { this.usage_index = value; }
        }

        public int Offset
        {
            get { return this.offset; }
            set { this.offset = value; }
        }

        /// <summary>
        /// Equality compares each of the four fields with the matching field of the other
        /// declaration.
        /// </summary>
        public override bool Equals(object obj)
        {
            ModelVertexDeclaration other = obj as ModelVertexDeclaration;
            return other != null && other.Offset == this.Offset && other.UsageIndex == this.UsageIndex && other.Format == this.Format && other.Usage == this.Usage;
        }

        public override int GetHashCode()
        {
            // Combines the four field hashes with XOR, so declarations that are Equal always get
            // the same hash, as hashed collections require.
            return this.Offset.GetHashCode() ^ this.UsageIndex.GetHashCode() ^ this.Format.GetHashCode() ^ this.Usage.GetHashCode();
        }

        public override string ToString()
        {
            // Lists the four values in a fixed order: usage, format, usage index, offset.
            return String.Format("Usage: {0}, Format: {1}, UsageIndex: {2}, Offset: {3}", Usage, Format, UsageIndex, Offset);
        }
    }
}
