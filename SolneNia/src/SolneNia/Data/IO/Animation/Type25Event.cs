/*
 * Adds a single float to the base ClipEvent data, streamed right after the base fields; the
 * constructor takes the owning ClipResource and passes it to the base class along with the event
 * type.
 */
using System.Diagnostics.CodeAnalysis;
using System.IO;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
using Serializable = SolneNia.Data.IO.Core.Serializable;

namespace SolneNia.Data.IO.Animation {
    public class Type25Event : ClipEvent {
        float u1;

        public Type25Event(ClipResource clip) : base(ClipEventType.Type25, clip) {
        }

        public float U1 {
            get { return u1; }
            set {
                if (value.Equals(u1)) return;
                u1 = value;
                OnPropertyChanged(nameof(U1));
            }
        }

        public override void Read(Stream stream, IReferenceList resources = null) {
            base.Read(stream, resources);
            BinaryStreamWrapper reader = new BinaryStreamWrapper(stream);
            // Set directly, so loading raises no U1 notification; Write must emit exactly this one
            // float.
            u1 = reader.ReadFloat();
        }

        public override void Write(Stream stream, IReferenceList resources = null) {
            base.Write(stream, resources);
            BinaryStreamWrapper writer = new BinaryStreamWrapper(stream);
            writer.Write(u1);
        }
    }
}
