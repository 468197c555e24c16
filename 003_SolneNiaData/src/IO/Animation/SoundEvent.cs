/*
 * Holds the sound name of a sound clip event and streams it right after the shared event data that
 * ClipEvent reads and writes. Read and Write handle the name in the same position, so the two stay
 * symmetric.
 */
using System.Diagnostics.CodeAnalysis;
using System.IO;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
using Serializable = SolneNia.Data.IO.Core.Serializable;

namespace SolneNia.Data.IO.Animation {
    public class SoundEvent : ClipEvent {
        string sound_name;

        public SoundEvent() : base(ClipEventType.Sound) {
        }

        public string SoundName {
            get { return sound_name; }
            set {
                if (value == sound_name) return;
                sound_name = value;
                OnPropertyChanged(nameof(SoundName));
            }
        }

        public override void Read(Stream stream, IReferenceList resources = null) {
            base.Read(stream, resources);
            BinaryStreamWrapper reader = new BinaryStreamWrapper(stream);
            // The field is set directly, so a load raises no SoundName notification; the size
            // arguments here must match those in Write or the stream falls out of step.
            sound_name = reader.ReadFixedString(128, 8, ByteOrder.LittleEndian);
        }

        public override void Write(Stream stream, IReferenceList resources = null) {
            base.Write(stream, resources);
            BinaryStreamWrapper writer = new BinaryStreamWrapper(stream);
            writer.WriteFixedString(sound_name, 128, 8, ByteOrder.LittleEndian);
        }
    }
}
