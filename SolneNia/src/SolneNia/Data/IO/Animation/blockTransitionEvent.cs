/*
 * Adds a single float payload after the common clip event header. Read and Write both handle the
 * header through the base class first, so the float always follows it.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
using System.IO;

namespace SolneNia.Data.IO.Animation
{
    public class BlockTransitionEvent : ClipEvent
    {
        private float f1;

        public BlockTransitionEvent(ClipResource clip) : base(ClipEventType.BlockTransition, clip) { }

        public float F1
        {
            get { return f1; }
            set
            {
                if (value.Equals(f1)) return;
                f1 = value;
                this.OnPropertyChanged("F1");
            }
        }

        /// <summary>
        /// The header sits before the float in the stream, so reading the float first would
        /// misalign every value.
        /// </summary>
        public override void Read(Stream stream, IReferenceList resources = null)
        {
            base.Read(stream, resources);
            BinaryStreamWrapper bsw = new BinaryStreamWrapper(stream);

            this.f1 = bsw.ReadFloat();
        }

        public override void Write(Stream stream, IReferenceList resources = null)
        {
            base.Write(stream, resources);
            BinaryStreamWrapper bsw = new BinaryStreamWrapper(stream);

            bsw.Write(this.f1);
        }
    }
}
