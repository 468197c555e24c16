/*
 * Reads and writes a five-byte override record, a region byte followed by a 32-bit float layer,
 * with setters that notify only when the value changes.
 */
using System.IO;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO.CAS
{
    public class CASPartOverride : Serializable
    {
        #region Attributes
        private byte region;
        private float layer;
        #endregion

        #region Properties
        public byte Region
        {
            get { return region; }
            set
            {
                if (value == region)
                    return;

                region = value;
                OnPropertyChanged("Region");
            }
        }

        public float Layer
        {
            get { return layer; }
            set
            {
                // float.Equals treats NaN as equal to NaN, unlike ==, so assigning NaN to a layer
                // that is already NaN raises no notification.
                if (value.Equals(layer))
                    return;

                layer = value;
                OnPropertyChanged("Layer");
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Fills the fields directly without notifications and ignores resources; Write emits the
        /// same two fields in the same order.
        /// </summary>
        public override void Read(Stream stream, IReferenceList resources = null)
        {
            BinaryReader reader = new BinaryReader(stream);

            region = reader.ReadByte();
            layer = reader.ReadSingle();
        }

        public override void Write(Stream stream, IReferenceList resources = null)
        {
            BinaryStreamWrapper writer = new BinaryStreamWrapper(stream);

            writer.Write(region);
            writer.Write(layer);
        }

        public override string ToString()
        {
            return string.Format("Region: {0}, Layer: {1}", Region, Layer);
        }
        #endregion
    }
}
