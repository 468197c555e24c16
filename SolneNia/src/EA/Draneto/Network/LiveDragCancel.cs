/*
 * Protobuf message with an object id and two optional uint values. Each field lives in a nullable
 * backing value whose null state means absent. The ShouldSerialize methods decide which fields are
 * written, and the Reset methods make a field absent again without calling OnPropertyChanged.
 */
using ProtoBuf;

namespace EA.Draneto.Network
{
    [ProtoContract]
    public class LiveDragCancel : SolneNia.Shared.BRADATOProtoBuf, IExtensible
    {
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        private IExtension __pbn__extensionData;
        private ulong? __pbn__live_drag_object_id;
        /// <summary>
        /// FixedSize encodes field 1 as a fixed 64-bit value of eight bytes rather than a varint.
        /// An id of 1 still takes eight bytes, while 2^63 takes eight instead of the ten a varint
        /// would need.
        /// </summary>
        [ProtoMember(1, DataFormat = DataFormat.FixedSize)]
        public ulong live_drag_object_id
        {
            get { return __pbn__live_drag_object_id ?? default; }
            // The setter compares the backing field, so assigning 0 to an unset field stores it and
            // it is sent; call Reset to clear it.
            set { if (__pbn__live_drag_object_id != value) { __pbn__live_drag_object_id = value; OnPropertyChanged("live_drag_object_id"); } }
        }
        public bool ShouldSerializelive_drag_object_id() => __pbn__live_drag_object_id != null;
        public void Resetlive_drag_object_id() => __pbn__live_drag_object_id = null;

        private uint? __pbn__drag_start_system;
        /// <summary>
        /// Field 2 uses the default varint encoding, so a small value such as 3 takes one byte of
        /// payload.
        /// </summary>
        [ProtoMember(2)]
        public uint drag_start_system
        {
            // An unset field reads as 0, the same as an explicit 0;
            // ShouldSerializedrag_start_system is the way to tell the two apart.
            get { return __pbn__drag_start_system ?? default; }
            set { if (__pbn__drag_start_system != value) { __pbn__drag_start_system = value; OnPropertyChanged("drag_start_system"); } }
        }
        public bool ShouldSerializedrag_start_system() => __pbn__drag_start_system != null;
        public void Resetdrag_start_system() => __pbn__drag_start_system = null;

        private uint? __pbn__drag_end_system;
        [ProtoMember(3)]
        public uint drag_end_system
        {
            get { return __pbn__drag_end_system ?? default; }
            // Assigning the current value raises no notification. Going from unset to any value, 0
            // included, stores it and raises one.
            set { if (__pbn__drag_end_system != value) { __pbn__drag_end_system = value; OnPropertyChanged("drag_end_system"); } }
        }
        public bool ShouldSerializedrag_end_system() => __pbn__drag_end_system != null;
        /// <summary>
        /// After this, drag_end_system reads 0 again and field 3 is left out of the output.
        /// </summary>
        public void Resetdrag_end_system() => __pbn__drag_end_system = null;

    }
}
