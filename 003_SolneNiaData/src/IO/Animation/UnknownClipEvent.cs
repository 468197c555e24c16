/*
 * Holds a clip event of unrecognised type as opaque bytes, so it can be written back as it was
 * read. The base class handles the common fields, and this class keeps the rest.
 */
using System.IO;
using SolneNia.Data.IO.Core;

namespace SolneNia.Data.IO.Animation
{
    public class UnknownClipEvent : ClipEvent
    {
        private byte[] data;

        public UnknownClipEvent(ClipEventType type)
            : base(type) {}

        public ClipEventType Type
        {
            get { return type; }
        }

        public byte[] Data
        {
            get { return data; }
            // Arrays compare by reference here, so assigning a new array with identical contents
            // still raises the change notification.
            set
            {
                if (Equals(value, data)) return;
                data = value;
                OnPropertyChanged("Data");
            }
        }

        public override void Read(Stream stream, IReferenceList resources = null)
        {
            base.Read(stream, resources);

            // Takes every byte from the current position to the end of the stream, so the stream
            // passed in must end where this event ends.
            data = new byte[stream.Length - stream.Position];
            stream.Read(data, 0, data.Length);
        }

        public override void Write(Stream stream, IReferenceList resources = null)
        {
            base.Write(stream, resources);

            stream.Write(data, 0, data.Length);
        }
    }
}
