/*
 * Extends ClipEvent with a uint and a byte, streamed after the base fields in the order u1 then
 * visible, whatever order the properties are declared in.
 */
using System.Diagnostics.CodeAnalysis;
using System.IO;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
using Serializable = SolneNia.Data.IO.Core.Serializable;

namespace SolneNia.Data.IO.Animation {
    public class VisibilityEvent : ClipEvent {
        uint u1;
        byte visible;

        public VisibilityEvent() : base(ClipEventType.Visibility) {
        }

        public byte Visible {
            get { return visible; }
            set {
                // Comparing before assigning keeps repeated sets of the same byte, such as setting
                // 1 twice, from raising a second notification.
                if (value.Equals(visible)) return;
                visible = value;
                OnPropertyChanged(nameof(Visible));
            }
        }
        public uint U1 {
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
            // Swapping these two reads would misplace the byte and shift every field after it, so
            // keep them matched to Write.
            u1 = reader.ReadUInt32();
            visible = reader.ReadByte();
        }

        public override void Write(Stream stream, IReferenceList resources = null) {
            base.Write(stream, resources);
            BinaryStreamWrapper writer = new BinaryStreamWrapper(stream);
            writer.Write(u1);
            writer.Write(visible);
        }
    }
}
