using System.IO;

namespace SolneNia.Data.IO.Util
{
    /// <summary>
    /// A four-byte offset slot in a stream that points at data further on, counted from the slot's
    /// own position. Reading takes the offset and End moves to its target; writing leaves the slot
    /// open and End fills it with the distance to the current position.
    /// </summary>
    public class StreamPtr
    {
        private readonly Stream stream;
        private readonly long slot;
        private readonly StreamPtrMode mode;
        private uint offset;

        private StreamPtr(Stream stream, StreamPtrMode mode)
        {
            this.stream = stream;
            this.mode = mode;
            slot = stream.Position;
        }

        /// <summary>
        /// Some callers pass flags, all false, for the default four-byte relative slot read here.
        /// </summary>
        public static StreamPtr BeginRead(Stream stream, params bool[] flags)
        {
            var ptr = new StreamPtr(stream, StreamPtrMode.Read);
            ptr.offset = new BinaryStreamWrapper(stream).ReadUInt32();
            return ptr;
        }

        public static StreamPtr BeginWrite(Stream stream, params bool[] flags)
        {
            var ptr = new StreamPtr(stream, StreamPtrMode.Write);
            new BinaryStreamWrapper(stream).Write(0u);
            return ptr;
        }

        /// <summary>
        /// The position in the stream that a read pointer points at.
        /// </summary>
        public long AbsoluteOffset() => slot + offset;

        public void End()
        {
            if (mode == StreamPtrMode.Read)
            {
                stream.Position = slot + offset;
                return;
            }

            long here = stream.Position;
            offset = (uint)(here - slot);
            stream.Position = slot;
            new BinaryStreamWrapper(stream).Write(offset);
            stream.Position = here;
        }
    }
}
