/*
 * Holds a region byte and a float layer and serializes them as five bytes, region first, with
 * Write mirroring Read.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
using System.IO;

namespace SolneNia.Data.IO.CAS
{
    public class CASPartOverride : Serializable
    {
        private byte region;
        private float layer;

        public byte Region { get => region; set { if (region != value) { region = value; OnPropertyChanged(); } } }
        public float Layer { get => layer; set { if (layer != value) { layer = value; OnPropertyChanged(); } } }

        public override void Read(Stream stream)
        {
            var br = new BinaryReader(stream);

            Region = br.ReadByte();
            // Layer is a four-byte single read directly after the region byte, with no padding
            // between them.
            Layer = br.ReadSingle();
        }

        public override void Write(Stream stream)
        {
            var bw = new BinaryStreamWrapper(stream);

            bw.Write(Region);
            bw.Write(Layer);
        }

        public override string ToString()
        {
            return $"Region: {Region}, Layer: {Layer}";
        }
    }
}
