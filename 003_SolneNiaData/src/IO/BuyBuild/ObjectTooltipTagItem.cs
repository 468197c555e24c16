/*
 * Serializable pair of a tooltip tag and an integer value, stored as a 16-bit tag followed by a
 * 32-bit signed value in little-endian order through BinaryReader and BinaryWriter. JSON output
 * gives the tag by its enum name rather than its number.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Tags;
using SolneNia.Data.IO.Util;
using SolneNia.Logging;
using System;
using System.IO;

namespace SolneNia.Data.IO.BuyBuild
{
    public class ObjectTooltipTagItem : Serializable
    {
        private ObjectTooltipTag _localizedStringTag;
        private int value;

        public int Value
        {
            get { return value; }
            set
            {
                if (value == this.value) return;
                this.value = value;
                OnPropertyChanged();
            }
        }

        [JsonConverter(typeof(StringEnumConverter))]
        public ObjectTooltipTag LocalizedStringTag
        {
            get { return _localizedStringTag; }
            set
            {
                if (value == _localizedStringTag) return;
                _localizedStringTag = value;
                OnPropertyChanged();
            }
        }

        public override void Read(Stream stream, IReferenceList resources = null)
        {
            // The reader is not disposed, because disposing a BinaryReader closes the shared
            // stream by default.
            var reader = new BinaryReader(stream);
            _localizedStringTag = (ObjectTooltipTag)reader.ReadUInt16();
            value = reader.ReadInt32();
        }

        public override void Write(Stream stream, IReferenceList resources = null)
        {
            var writer = new BinaryWriter(stream);
            writer.Write((ushort)_localizedStringTag);
            writer.Write(value);
        }

        /// <summary>
        /// Produces the enum name, a colon, the value and a trailing space.
        /// </summary>
        public override string ToString() => $@"{LocalizedStringTag}:{Value} ";
    }
}
