/*
 * Stores a 32-bit name hash paired with a float height, written and read in that order through
 * BinaryStreamWrapper. The setters notify only on a real change.
 */
using System.IO;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO.BuyBuild
{
    public class PolygonHeightOverride : Serializable
    {
        private uint _nameHash;
        private float _height;
        public uint NameHash {
            get => _nameHash;
            set {
                if (_nameHash == value) {
                    return;
                }
                _nameHash = value;
                OnPropertyChanged("NameHash");
            }
        }
        public float Height {
            get => _height;
            set {
                // This is float equality, so assigning NaN always raises a notification, since NaN
                // never equals itself. Assigning -0.0 over 0.0 compares equal and raises nothing.
                if (_height == value) {
                    return;
                }
                _height = value;
                OnPropertyChanged("Height");
            }
        }
        /// <summary>
        /// The read order must mirror Write: the hash first, then the height.
        /// </summary>
        public override void Read(Stream stream) {
            var reader = new BinaryStreamWrapper(stream);
            NameHash = reader.ReadUInt32();
            Height = reader.ReadFloat();
        }
        public override void Write(Stream stream) {
            var writer = new BinaryStreamWrapper(stream);
            writer.Write(NameHash);
            writer.Write(Height);
        }
    }
}
