/*
 * Adds one byte of censor flags after the common clip event header. Read and Write each handle the
 * header through the base class before that byte.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
using System.IO;

namespace SolneNia.Data.IO.Animation
{
    public class CensorEvent : ClipEvent
    {
        private byte censor_flags;

        public CensorEvent(ClipResource clip) : base(ClipEventType.Censor, clip) { }

        public byte CensorFlags
        {
            get { return censor_flags; }
            set
            {
                if (value == censor_flags) return;
                censor_flags = value;
                this.OnPropertyChanged("CensorFlags");
            }
        }

        /// <summary>
        /// The base call must come first, since the flags byte follows the header's two words and
        /// timecode in the stream.
        /// </summary>
        public override void Read(Stream stream, IReferenceList resources = null)
        {
            base.Read(stream, resources);
            BinaryStreamWrapper bsw = new BinaryStreamWrapper(stream);

            this.censor_flags = bsw.ReadByte();
        }

        public override void Write(Stream stream, IReferenceList resources = null)
        {
            base.Write(stream, resources);
            BinaryStreamWrapper bsw = new BinaryStreamWrapper(stream);

            bsw.Write(this.censor_flags);
        }
    }
}
