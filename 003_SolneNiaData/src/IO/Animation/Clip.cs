/*
 * Reads and writes a binary animation clip laid out as an 8-byte ASCII tag, a fixed header, a
 * table of curve descriptors, two zero-terminated strings, an array of floats, and then each
 * curve's raw frame bytes. Read and Write walk this layout in the same order. Each opens StreamPtr
 * offset slots right after the counts and calls End on each slot where its target data starts, so
 * the two methods must be changed together. Frame bytes stay opaque on each CurveDataInfo. The
 * settable properties raise change notifications only when the new value differs.
 */
using System.Collections.ObjectModel;
using System.IO;
using System.Text;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO.Animation
{
    public class Clip : Serializable
    {
        /// <summary>
        /// Read compares this tag against the first eight bytes, and Write emits it as is.
        /// </summary>
        private const string _S3Clip_ = "_pilC3S_";

        private uint version;
        private uint u1;
        private float frame_duration;
        private ushort max_frame_count;
        private ushort u2;
        private ObservableCollection<CurveDataInfo> curve_data;
        private string name;
        private string source_file_name;
        private float[] indexed_floats;

        /// <summary>
        /// Starting with an empty curve list and a zero-length float array lets Write on a fresh
        /// instance emit zero counts instead of dereferencing null.
        /// </summary>
        public Clip()
        {
            curve_data = new ObservableCollection<CurveDataInfo>();
            indexed_floats = new float[0];
        }

        public float[] IndexedFloats
        {
            get { return indexed_floats; }
            set
            {
                // Equals on arrays compares references, so assigning a new array with identical
                // contents still raises a notification.
                if (Equals(value, indexed_floats)) return;
                indexed_floats = value;
                OnPropertyChanged();
            }
        }

        public string SourceFileName
        {
            get { return source_file_name; }
            set
            {
                if (value == source_file_name) return;
                source_file_name = value;
                OnPropertyChanged();
            }
        }

        public string Name
        {
            get { return name; }
            set
            {
                if (value == name) return;
                name = value;
                OnPropertyChanged();
            }
        }

        public ObservableCollection<CurveDataInfo> CurveData
        {
            get { return curve_data; }
            set
            {
                if (Equals(value, curve_data)) return;
                curve_data = value;
                OnPropertyChanged();
            }
        }

        public ushort U2
        {
            get { return u2; }
            set
            {
                if (value == u2) return;
                u2 = value;
                OnPropertyChanged();
            }
        }

        public ushort MaxFrameCount
        {
            get { return max_frame_count; }
            set
            {
                if (value == max_frame_count) return;
                max_frame_count = value;
                OnPropertyChanged();
            }
        }

        public float FrameDuration
        {
            get { return frame_duration; }
            set
            {
                if (value.Equals(frame_duration)) return;
                frame_duration = value;
                OnPropertyChanged();
            }
        }

        public uint U1
        {
            get { return u1; }
            set
            {
                if (value == u1) return;
                u1 = value;
                OnPropertyChanged();
            }
        }

        public uint Version
        {
            get { return version; }
            set
            {
                if (value == version) return;
                version = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Read assigns the backing fields directly rather than going through the properties, so
        /// loading raises no change notifications.
        /// </summary>
        public override void Read(Stream stream, IReferenceList resources = null)
        {
            var br = new BinaryReader(stream);

            var magic = Encoding.ASCII.GetString(br.ReadBytes(8));

            if (magic != _S3Clip_)
                throw new InvalidDataException("Not a Sims 4 CLIP");

            version = br.ReadUInt32();
            u1 = br.ReadUInt32();
            frame_duration = br.ReadSingle();
            max_frame_count = br.ReadUInt16();
            u2 = br.ReadUInt16();

            var curve_data_count = br.ReadUInt32();
            var float_count = br.ReadUInt32();

            // This bound is checked before anything is allocated, allowing each descriptor at
            // least four of the remaining bytes. For example, with 10 bytes left, 10/4 = 2, so a
            // count of 3 is rejected.
            if (curve_data_count > (stream.Length - stream.Position) / sizeof(uint))
                throw new InvalidDataException("Curve data count exceeds the size of the CLIP");

            // Four offset slots follow the counts in this fixed order. curve_data_ptr is closed at
            // once because the descriptors begin right after the slots.
            var curve_data_ptr = StreamPtr.BeginRead(stream);
            var names_ptr = StreamPtr.BeginRead(stream);
            var curve_frame_ptrs_ptr = StreamPtr.BeginRead(stream);
            var source_file_name_ptr = StreamPtr.BeginRead(stream);
            curve_data_ptr.End();
            var curve_frame_ptrs = new StreamPtr[curve_data_count];

            // Clearing first means that reading into the same instance again replaces the
            // descriptors instead of appending to them. A frame offset slot precedes each
            // descriptor and is kept until the frame bytes are reached.
            curve_data.Clear();
            for (var i = 0; i < curve_data_count; i++)
            {
                curve_frame_ptrs[i] = StreamPtr.BeginRead(stream);
                var cdi = new CurveDataInfo();
                cdi.Read(stream);
                curve_data.Add(cdi);
            }
            curve_frame_ptrs_ptr.End();

            // The clip name is read first. source_file_name_ptr is closed between the two strings,
            // matching the order in which Write emits them.
            name = br.ReadZDString();
            source_file_name_ptr.End();
            source_file_name = br.ReadZDString();
            names_ptr.End();

            // This is the same four-bytes-per-item bound used for the curves, measured against
            // what remains after the strings.
            if (float_count > (stream.Length - stream.Position) / sizeof(float))
                throw new InvalidDataException("Float count exceeds the size of the CLIP");

            indexed_floats = new float[float_count];
            for (var i = 0; i < float_count; i++)
            {
                indexed_floats[i] = br.ReadSingle();
            }

            // Knowing that frames of curve j is adjacent to frames of curve j+1,
            // just use the position of curve j+1's and end of stream allows
            // us to know how big the frame data is.
            for (var i = 0; i < curve_data_count; i++)
            {
                // Closing slot i moves to curve i's frame block. For example, if curve i+1's block
                // starts at absolute offset 500 and the stream is now at 420, curve i gets 80
                // bytes. The last curve takes the rest of the stream, for example 1000 − 900 = 100
                // bytes.
                curve_frame_ptrs[i].End();
                var len = 0;
                if (i < curve_data_count - 1)
                {
                    len = (int) (curve_frame_ptrs[i + 1].AbsoluteOffset() - stream.Position);
                }
                else
                {
                    len = (int) (stream.Length - stream.Position);
                }

                curve_data[i].FrameData = br.ReadBytes(len);
            }
        }

        /// <summary>
        /// Write mirrors Read field for field. Any reordering here must be matched in Read, because
        /// Read sizes the frame blocks from their order.
        /// </summary>
        public override void Write(Stream stream, IReferenceList resources = null)
        {
            var bw = new BinaryStreamWrapper(stream);

            bw.Write(Encoding.ASCII.GetBytes(_S3Clip_));

            bw.Write(version);
            bw.Write(u1);
            bw.Write(frame_duration);
            bw.Write(max_frame_count);
            bw.Write(u2);

            // The counts come from the current collections, so they match the number of
            // descriptors and floats written below.
            var curve_data_count = (uint) curve_data.Count;
            var float_count = (uint) indexed_floats.Length;

            bw.Write(curve_data_count);
            bw.Write(float_count);

            // The slots are opened in the order Read expects, and each End is called exactly where
            // its target begins.
            var curve_data_ptr = StreamPtr.BeginWrite(stream);
            var names_ptr = StreamPtr.BeginWrite(stream);
            var curve_frame_ptrs_ptr = StreamPtr.BeginWrite(stream);
            var source_file_name_ptr = StreamPtr.BeginWrite(stream);
            curve_data_ptr.End();
            var curve_frame_ptrs = new StreamPtr[curve_data.Count];

            for (var i = 0; i < curve_data.Count; i++)
            {
                curve_frame_ptrs[i] = StreamPtr.BeginWrite(stream);
                curve_data[i].Write(stream);
            }
            curve_frame_ptrs_ptr.End();

            bw.WriteString(name, StringType.ZeroDelimited);
            source_file_name_ptr.End();
            bw.WriteString(source_file_name, StringType.ZeroDelimited);
            names_ptr.End();

            foreach (var fl in indexed_floats)
            {
                bw.Write(fl);
            }

            // The frame blocks go last, back to back in curve order. This is what lets Read size
            // each block from the next curve's offset, and size the final block from the stream
            // length.
            for (var i = 0; i < curve_data.Count; i++)
            {
                curve_frame_ptrs[i].End();
                bw.Write(curve_data[i].FrameData);
            }
        }
    }
}
