/*
 * Holds one vertex stitch pair, a UInt32 Index and a UInt16 VertID, serialized in that order as a
 * fixed record that Read and Write must keep aligned.
 */
using System.IO;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO.CAS.Geometry
{
    public class VertexStitchData : Serializable
    {
        private uint _Index;
        private ushort _VertID;

        public uint Index
        {
            get => _Index;
            set
            {
                if (_Index == value)
                {
                    return;
                }

                _Index = value;
                OnPropertyChanged(nameof(Index));
            }
        }

        public ushort VertID
        {
            get => _VertID;
            set
            {
                if (_VertID == value)
                {
                    return;
                }

                _VertID = value;
                OnPropertyChanged(nameof(VertID));
            }
        }

        public override void Read(Stream stream)
        {
            var reader = new BinaryStreamWrapper(stream);
            Index = reader.ReadUInt32();
            VertID = reader.ReadUInt16();
        }

        public override void Write(Stream stream)
        {
            var writer = new BinaryStreamWrapper(stream);
            writer.Write(Index);
            writer.Write(VertID);
        }

        public override string ToString()
        {
            // Puts whatever the base type's ToString returns before the two fields.
            return $"{base.ToString()}, Index: {Index}, VertID: {VertID}";
        }
    }
}
