/*
 * Describes one animation curve track as a fixed 16-byte record. The record holds a 32-bit track
 * key, float offset and scale, a 16-bit frame count, then one flags byte and one type byte, all
 * little-endian as BinaryReader and BinaryWriter always use. Each setter raises a change
 * notification only when the value differs, while Read assigns the fields directly and raises
 * none.
 */
using System;
using SolneNia.Data.IO.Core;
using System.IO;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO.Animation
{
    public class CurveDataInfo : Serializable
    {
        uint track_key;
        float offset;
        float scale;
        ushort frame_count;
        byte flags;
        byte type;
        Byte[] frame_data;

        /// <summary>
        /// Object.Equals on arrays compares references, so assigning a new array with the same
        /// bytes still raises a notification. This array is not part of the record that Read and
        /// Write handle.
        /// </summary>
        public Byte[] FrameData
        {
            get { return frame_data; }
            set
            {
                if (Object.Equals(value, frame_data)) return;
                frame_data = value;
                this.OnPropertyChanged("FrameData");
            }
        }

        public byte Type
        {
            get { return type; }
            set
            {
                if (value == type) return;
                type = value;
                this.OnPropertyChanged("Type");
            }
        }

        public byte Flags
        {
            get { return flags; }
            set
            {
                if (value == flags) return;
                flags = value;
                this.OnPropertyChanged("Flags");
            }
        }

        public ushort FrameCount
        {
            get { return frame_count; }
            set
            {
                if (value == frame_count) return;
                frame_count = value;
                this.OnPropertyChanged("FrameCount");
            }
        }

        public float Scale
        {
            get { return scale; }
            set
            {
                // Uses Equals rather than == so that assigning NaN over NaN counts as unchanged.
                if (value.Equals(scale)) return;
                scale = value;
                this.OnPropertyChanged("Scale");
            }
        }

        public float Offset
        {
            get { return offset; }
            set
            {
                if (value.Equals(offset)) return;
                offset = value;
                this.OnPropertyChanged("Offset");
            }
        }

        public uint TrackKey
        {
            get { return track_key; }
            set
            {
                if (value == track_key) return;
                track_key = value;
                this.OnPropertyChanged("TrackKey");
            }
        }

        public override void Read(Stream stream, IReferenceList resources = null)
        {
            // The reader isn't disposed; disposing it would also close the stream the caller
            // passed in.
            var br = new BinaryReader(stream);

            this.track_key = br.ReadUInt32();
            this.offset = br.ReadSingle();
            this.scale = br.ReadSingle();
            this.frame_count = br.ReadUInt16();
            this.flags = br.ReadByte();
            this.type = br.ReadByte();
        }

        /// <summary>
        /// Writes the six fields in exactly the order and widths Read consumes them; changing
        /// either side alone breaks reading back.
        /// </summary>
        public override void Write(Stream stream, IReferenceList resources = null)
        {
            var bw = new BinaryWriter(stream);
            bw.Write(this.track_key);
            bw.Write(this.offset);
            bw.Write(this.scale);
            bw.Write(this.frame_count);
            bw.Write(this.flags);
            bw.Write(this.type);
        }
    }
}
