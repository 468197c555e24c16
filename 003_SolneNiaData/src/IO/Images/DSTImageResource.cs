/*
 * Wraps a DDS image held as a byte array. Read takes the stream's bytes and converts them with
 * DSTUtilities.ConvertDDS(..., false). Write runs the conversion with true and writes the result.
 * RawImageData and Extension expose those same bytes to the Sims4Image base as a dds file, and a
 * change through either property raises a DDS notification.
 */
using System;
using System.ComponentModel;
using Gibbed.Draneto.TextureShuffle;
using SolneNia.Data.IO.Core;
using Xceed.Wpf.Toolkit.PropertyGrid.Attributes;

namespace SolneNia.Data.IO.Images
{
    public class DSTImageResource : Sims4Image
    {
        public DSTImageResource() : this(new ResourceKey(DSTImageResource.Type)) { }

        public DSTImageResource(IResourceKey key) : base(key)
        {
            _dds = new byte[0];
        }

        public static uint Type = 0x00B2D882u;

        private byte[] _dds;

        [Browsable(false)]
        public byte[] DDS
        {
            get => _dds;
            set
            {
                // Equals compares array references here, so reassigning the same array raises no
                // notification, while a new array with equal bytes does.
                if (Equals(value, _dds)) return;
                _dds = value;
                OnPropertyChanged("DDS");
            }
        }

        public override void Read(System.IO.Stream stream, IReferenceList resources = null)
        {
            byte[] buffer = new byte[stream.Length];
            stream.Read(buffer, 0, buffer.Length);
            DDS = DSTUtilities.ConvertDDS(buffer, false);
        }

        public override void Write(System.IO.Stream stream, IReferenceList resources = null)
        {
            var tmp = DSTUtilities.ConvertDDS(DDS, true);
            stream.Write(tmp, 0, tmp.Length);
        }

        [Browsable(false)]
        public override string Extension
        {
            get
            {
                return "dds";
            }
        }

        [Browsable(false)]
        public override byte[] RawImageData
        {
            get
            {
                return DDS;
            }

            set
            {
                DDS = value;
            }
        }
    }
}
