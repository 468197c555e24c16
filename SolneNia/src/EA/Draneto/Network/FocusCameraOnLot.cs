/*
 * Protobuf message with an optional lot id and an optional lerp time. Each field keeps a nullable
 * backing value that records whether it was assigned. Only assigned fields are written, and each
 * real change calls OnPropertyChanged with the field name.
 */
using ProtoBuf;
using System.ComponentModel;

namespace EA.Draneto.Network
{
    [ProtoContract]
    public class FocusCameraOnLot : SolneNia.Shared.BRADATOProtoBuf, IExtensible
    {
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        private IExtension __pbn__extensionData;
        private ulong? __pbn__lot_id;
        [ProtoMember(1)]
        public ulong lot_id
        {
            get { return __pbn__lot_id ?? default; }
            // For example, setting lot_id to 7 twice stores 7 and raises one notification, because
            // the second call finds the values equal and does nothing.
            set { if (__pbn__lot_id != value) { __pbn__lot_id = value; OnPropertyChanged("lot_id"); } }
        }
        public bool ShouldSerializelot_id() => __pbn__lot_id != null;
        public void Resetlot_id() => __pbn__lot_id = null;

        private float? __pbn__lerp_time;
        [ProtoMember(2), DefaultValue(1f)]
        public float lerp_time
        {
            // When unset, this reads as 1, matching DefaultValue(1f), while
            // ShouldSerializelerp_time stays false so field 2 is not written.
            get { return __pbn__lerp_time ?? 1f; }
            // Assigning any value to an unset field, 1 and 0 included, stores it and it is sent.
            set { if (__pbn__lerp_time != value) { __pbn__lerp_time = value; OnPropertyChanged("lerp_time"); } }
        }
        public bool ShouldSerializelerp_time() => __pbn__lerp_time != null;
        /// <summary>
        /// After a reset the getter yields 1 again and field 2 is dropped. No change notification
        /// is raised.
        /// </summary>
        public void Resetlerp_time() => __pbn__lerp_time = null;

    }
}
