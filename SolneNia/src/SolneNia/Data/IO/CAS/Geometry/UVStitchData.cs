/*
 * Holds one UV stitch entry: a vertex index plus a list of two-float pairs. It is read and written
 * as VertexIndex, then a 32-bit pair count, then each pair's two floats in order.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO.CAS.Geometry
{
    public class UVStitchData : Serializable
    {
        private uint _VertexIndex;
        private List<float[]> _Stitches;

        public UVStitchData()
        {
            Stitches = new List<float[]>();
        }

        public uint VertexIndex
        {
            get => _VertexIndex;
            set
            {
                if (_VertexIndex == value)
                {
                    return;
                }

                _VertexIndex = value;
                OnPropertyChanged(nameof(VertexIndex));
            }
        }

        public List<float[]> Stitches
        {
            get => _Stitches;
            set
            {
                // Compares list references, so assigning a different list with the same contents
                // still notifies, while Add or Remove on the current list does not.
                if (Equals(_Stitches, value))
                {
                    return;
                }

                _Stitches = value;
                OnPropertyChanged(nameof(Stitches));
            }
        }

        public override void Read(Stream stream)
        {
            BinaryStreamWrapper reader = new BinaryStreamWrapper(stream);
            VertexIndex = reader.ReadUInt32();
            // Read always starts a new list, so existing entries are replaced, not appended to; a
            // count of zero or less leaves it empty, and a count of 2 is followed by four floats.
            Stitches = new List<float[]>();
            for (int numStitches = reader.ReadInt32(), i = 0; i < numStitches; i++)
            {
                var stitch = new float[2];
                for (int j = 0; j < 2; j++)
                {
                    stitch[j] = reader.ReadFloat();
                }

                Stitches.Add(stitch);
            }
        }

        public override void Write(Stream stream)
        {
            var writer = new BinaryStreamWrapper(stream);
            writer.Write(VertexIndex);
            writer.Write(Stitches.Count);
            // Every float of each entry is written, so each entry must hold exactly two values to
            // stay aligned with Read, which takes two per pair.
            foreach (var stitch in Stitches)
            {
                foreach (var vertex in stitch)
                {
                    writer.Write(vertex);
                }
            }
        }

        public override string ToString()
        {
            return $"VertexIndex: {VertexIndex}, Stitches: {Stitches}";
        }
    }
}
