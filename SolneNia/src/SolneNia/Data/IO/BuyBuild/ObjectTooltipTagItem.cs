/*
 * Serializes one tooltip entry as a 2-byte unsigned tag followed by a 4-byte signed value. Either
 * setter raises a change notification only when the new value differs.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Tags;
using SolneNia.Data.IO.Util;
using System.IO;

namespace SolneNia.Data.IO.BuyBuild
{
    public class ObjectTooltipTagItem : Serializable
    {
        private int _value;
        private ObjectTooltipTag _localizedStringTag;
        public int Value {
            get => _value;
            set {
                if (_value == value) {
                    return;
                }
                _value = value;
                OnPropertyChanged("Value");
            }
        }
        public ObjectTooltipTag LocalizedStringTag {
            get => _localizedStringTag;
            set {
                if (_localizedStringTag == value) {
                    return;
                }
                _localizedStringTag = value;
                OnPropertyChanged("LocalizedStringTag");
            }
        }
        /// <summary>
        /// Reading goes through the setters, so loading raises notifications for any field that
        /// changes. The read order must match the order used in Write.
        /// </summary>
        public override void Read(Stream stream) {
            var reader = new BinaryReader(stream);
            LocalizedStringTag = (ObjectTooltipTag)reader.ReadUInt16();
            Value = reader.ReadInt32();
        }
        public override void Write(Stream stream) {
            var writer = new BinaryWriter(stream);
            writer.Write((ushort)LocalizedStringTag);
            writer.Write(Value);
        }
        /// <summary>
        /// Prints the tag name and value with a trailing space.
        /// </summary>
        public override string ToString() => $"{LocalizedStringTag}:{Value} ";
    }
}
