/*
 * Holds a clinic's save data as a protobuf-net message with three optional unsigned counters and
 * one repeated unsigned list, tagged 1 to 4. Each setter returns early when the value is
 * unchanged; otherwise it stores the value and raises a change event through the base class. The
 * scalar fields keep a nullable backing value, so "never set" differs from zero. The matching
 * ShouldSerialize methods let protobuf-net write only fields that are set, and the Reset methods
 * return a field to unset.
 */
using ProtoBuf;
using System;
using SolneNia.Shared;

#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace EA.Draneto.Network
{

    [global::ProtoBuf.ProtoContract()]
    public class VetClinicSaveData : BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Keeps fields read with unknown tags so they can be written back out; it is created only
        /// when createIfMissing is true.
        /// </summary>
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        private uint? __pbn__advertising_type;
        [global::ProtoBuf.ProtoMember(1)]
        public uint advertising_type
        {
            get { return __pbn__advertising_type.GetValueOrDefault(); }
            // The early return compares the backing field, so assigning 0 to an unset value stores
            // it, raises a change event and puts it in the output.
            set { if (__pbn__advertising_type == value) return; __pbn__advertising_type = value; base.OnPropertyChanged(nameof(advertising_type)); }
        }
        /// <summary>
        /// protobuf-net finds this method by its name and calls it to decide whether to write tag
        /// 1.
        /// </summary>
        public bool ShouldSerializeadvertising_type() => __pbn__advertising_type != null;
        public void Resetadvertising_type() => __pbn__advertising_type = null;

        private uint? __pbn__quality_type;
        [global::ProtoBuf.ProtoMember(2)]
        public uint quality_type
        {
            get { return __pbn__quality_type.GetValueOrDefault(); }
            set { if (__pbn__quality_type == value) return; __pbn__quality_type = value; base.OnPropertyChanged(nameof(quality_type)); }
        }
        public bool ShouldSerializequality_type() => __pbn__quality_type != null;
        public void Resetquality_type() => __pbn__quality_type = null;

        private uint[] __pbn__profit_per_treatment_queue;
        [global::ProtoBuf.ProtoMember(3)]
        public uint[] profit_per_treatment_queue
        {
            get { return __pbn__profit_per_treatment_queue; }
            // Object.Equals compares arrays by reference, so changing elements of the current
            // array in place raises no change event. Only assigning a different array raises one.
            set { if (global::System.Object.Equals(__pbn__profit_per_treatment_queue, value)) return; __pbn__profit_per_treatment_queue = value; base.OnPropertyChanged(nameof(profit_per_treatment_queue)); }
        }

        private uint? __pbn__exam_table_count;
        [global::ProtoBuf.ProtoMember(4)]
        public uint exam_table_count
        {
            // Reads 0 when the count was never set or was reset.
            get { return __pbn__exam_table_count.GetValueOrDefault(); }
            set { if (__pbn__exam_table_count == value) return; __pbn__exam_table_count = value; base.OnPropertyChanged(nameof(exam_table_count)); }
        }
        public bool ShouldSerializeexam_table_count() => __pbn__exam_table_count != null;
        public void Resetexam_table_count() => __pbn__exam_table_count = null;

    }



}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
