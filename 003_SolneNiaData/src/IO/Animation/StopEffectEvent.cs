/*
 * Stores a float, a uint and a byte for a stop-effect clip event, each exposed as a property that
 * raises a change notification only when the new value differs. Read and Write stream them in the
 * order u1, u2, b1 right after the base ClipEvent data, and the two orders must stay identical.
 */
using System.Diagnostics.CodeAnalysis;
using System.IO;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
using Serializable = SolneNia.Data.IO.Core.Serializable;

namespace SolneNia.Data.IO.Animation {
    public class StopEffectEvent : ClipEvent {
        float u1;
        uint u2;
        byte b1;

        public StopEffectEvent() : base(ClipEventType.StopEffect) {
        }

        public float U1 {
            get { return u1; }
            set {
                // float.Equals treats NaN as equal to NaN, so assigning NaN twice raises one
                // notification, not two.
                if (value.Equals(u1)) return;
                u1 = value;
                OnPropertyChanged(nameof(U1));
            }
        }
        public uint U2 {
            get { return u2; }
            set {
                if (value == u2) return;
                u2 = value;
                OnPropertyChanged(nameof(U2));
            }
        }
        public byte B1 {
            get { return b1; }
            set {
                if (value == b1) return;
                b1 = value;
                OnPropertyChanged(nameof(B1));
            }
        }

        public override void Read(Stream stream, IReferenceList resources = null) {
            base.Read(stream, resources);
            BinaryStreamWrapper reader = new BinaryStreamWrapper(stream);
            // Fields are assigned directly, bypassing the setters, so reading fires no
            // notifications.
            u1 = reader.ReadFloat();
            u2 = reader.ReadUInt32();
            b1 = reader.ReadByte();
        }

        public override void Write(Stream stream, IReferenceList resources = null) {
            base.Write(stream, resources);
            BinaryStreamWrapper writer = new BinaryStreamWrapper(stream);
            writer.Write(u1);
            writer.Write(u2);
            writer.Write(b1);
        }
    }
}
