/*
 * Serializes one pelt layer as a 64-bit layer id followed by a 32-bit ARGB colour. `Read` and
 * `Write` use the same field order, which the stream layout depends on.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
using System.IO;
using System.Drawing;

namespace SolneNia.Data.IO.CAS
{
    public class PeltLayerData : Serializable
    {
        private ulong _layerId;
        public ulong LayerID
        {
            get => _layerId;
            set
            {
                if (_layerId == value) return;
                _layerId = value;
                OnPropertyChanged();
            }
        }

        private Color _color;
        public Color Color
        {
            get => _color;
            set
            {
                // `System.Drawing.Color` equality also compares known-colour identity, so a named
                // colour and an ARGB colour with the same channels count as different and raise a
                // notification.
                if (_color == value) return;
                _color = value;
                OnPropertyChanged();
            }
        }

        public override void Read(Stream stream)
        {
            var w = new BinaryStreamWrapper(stream);
            LayerID = w.ReadUInt64();
            // `FromArgb(int)` unpacks alpha from the top byte, matching `ToArgb()` in `Write`, so
            // a colour round-trips exactly.
            Color = Color.FromArgb(w.ReadInt32());
        }

        public override void Write(Stream stream)
        {
            var w = new BinaryStreamWrapper(stream);
            w.Write(LayerID);
            w.Write(Color.ToArgb());
        }
    }
}
