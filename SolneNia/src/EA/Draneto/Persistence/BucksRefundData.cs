/*
 * A protobuf-net message with three optional unsigned fields: sim_id, bucks_type and amount. Each
 * value sits in a nullable backing field, where null means the field was never set and is told
 * apart from an explicit 0. The ShouldSerialize methods make protobuf-net write only fields that
 * are set, and the Reset methods make a field absent again. Setters call the inherited
 * OnPropertyChanged only when the stored value really changes.
 */
using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Persistence
{
    [ProtoContract]
    public class BucksRefundData : BRADATOProtoBuf,
        IExtensible
    {
        /// <summary>
        /// Keeps fields read from the wire that this class does not declare, so they are written
        /// back when the message is serialized again.
        /// </summary>
        private IExtension __pbn__extensionData;
        private ulong? __pbn__sim_id;
        private uint? __pbn__bucks_type;
        private uint? __pbn__amount;

        #region Proto Definition

        [ProtoMember(1)]
        public ulong sim_id
        {
            // An unset id reads as 0, so use ShouldSerializesim_id to tell an absent id from a
            // zero one.
            get => __pbn__sim_id ?? 0;
            set
            {
                // Reading the backing field means assigning 0 to an unset id stores it, so tag 1 is
                // written.
                if (__pbn__sim_id == value)
                    return;
                __pbn__sim_id = value;
                OnPropertyChanged();
            }
        }
        /// <summary>
        /// protobuf-net looks up ShouldSerialize plus the member name by convention, so tag 1 is
        /// written only while the field is set.
        /// </summary>
        public bool ShouldSerializesim_id() => __pbn__sim_id != null;
        public void Resetsim_id() => __pbn__sim_id = null;

        [ProtoMember(2)]
        public uint bucks_type
        {
            get => __pbn__bucks_type ?? 0;
            set
            {
                if (__pbn__bucks_type == value)
                    return;
                __pbn__bucks_type = value;
                OnPropertyChanged();
            }
        }
        /// <summary>
        /// After Resetbucks_type the getter still reads 0, but tag 2 is left out of the output.
        /// </summary>
        public bool ShouldSerializebucks_type() => __pbn__bucks_type != null;
        public void Resetbucks_type() => __pbn__bucks_type = null;


        [ProtoMember(3)]
        public uint amount
        {
            get => __pbn__amount ?? 0;
            set
            {
                if (__pbn__amount == value)
                    return;
                __pbn__amount = value;
                OnPropertyChanged();
            }
        }
        public bool ShouldSerializeamount() => __pbn__amount != null;
        public void Resetamount() => __pbn__amount = null;

        #endregion

        #region Extensible Property
        /// <summary>
        /// protobuf-net calls this to reach the unknown-field store; it creates the store only when
        /// createIfMissing is true.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        #endregion
    }
}
