/*
 * Adds one float to the base ClipEvent data for a lip-sync suppression event, read and written
 * immediately after the base fields.
 */
using System.Diagnostics.CodeAnalysis;
using System.IO;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
using Serializable = SolneNia.Data.IO.Core.Serializable;

namespace SolneNia.Data.IO.Animation {
    public class SuppressLipSyncEvent : ClipEvent {
        float f1;

        public SuppressLipSyncEvent() : base(ClipEventType.SuppressLipSync) {
        }

        public float F1 {
            get { return f1; }
            set {
                if (value.Equals(f1)) return;
                f1 = value;
                OnPropertyChanged(nameof(F1));
            }
        }

        public override void Read(Stream stream, IReferenceList resources = null) {
            base.Read(stream, resources);
            BinaryStreamWrapper reader = new BinaryStreamWrapper(stream);
            // Direct field assignment means a load raises no F1 notification; Write must emit the
            // same single float to keep any data after it aligned.
            f1 = reader.ReadFloat();
        }

        public override void Write(Stream stream, IReferenceList resources = null) {
            base.Write(stream, resources);
            BinaryStreamWrapper writer = new BinaryStreamWrapper(stream);
            writer.Write(f1);
        }
    }
}
