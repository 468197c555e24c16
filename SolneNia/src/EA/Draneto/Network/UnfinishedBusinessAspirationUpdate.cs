/*
 * Holds a protobuf-net message with an optional sim id and two arrays of objective ids, raising
 * OnPropertyChanged when a setter changes a value. Fields the contract does not name are kept by
 * protobuf-net's Extensible helper.
 */
using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Network
{
    [ProtoContract]
    public class UnfinishedBusinessAspirationUpdate : BRADATOProtoBuf, IExtensible
    {
        private IExtension __pbn__extensionData;

        /// <summary>
        /// Nullable so "never set" differs from 0, though the getter returns 0 for both.
        /// </summary>
        private ulong? __pbn__sim_id;

        private ulong[] __pbn__objectives;

        private ulong[] __pbn__objectives_completed;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        [ProtoMember(1)]
        public ulong sim_id
        {
            get
            {
                return __pbn__sim_id.GetValueOrDefault();
            }
            set
            {
                // Compares the backing field, so setting 0 on an unset id raises a change and
                // stores it.
                if (__pbn__sim_id != value)
                {
                    __pbn__sim_id = value;
                    OnPropertyChanged("sim_id");
                }
            }
        }

        /// <summary>
        /// protobuf-net finds this by naming convention, so sim_id is written only after a set,
        /// even of 0.
        /// </summary>
        public bool ShouldSerializesim_id()
        {
            return __pbn__sim_id.HasValue;
        }

        /// <summary>
        /// The getter then gives 0 and the field is left out of serialization.
        /// </summary>
        public void Resetsim_id()
        {
            __pbn__sim_id = null;
        }

        [ProtoMember(2)]
        public ulong[] objectives
        {
            get
            {
                return __pbn__objectives;
            }
            set
            {
                // object.Equals compares arrays by reference, so a new array with equal elements
                // still counts as a change.
                if (!Equals(__pbn__objectives, value))
                {
                    __pbn__objectives = value;
                    OnPropertyChanged("objectives");
                }
            }
        }

        [ProtoMember(3)]
        public ulong[] objectives_completed
        {
            get
            {
                return __pbn__objectives_completed;
            }
            set
            {
                // Assigning null when already null raises nothing.
                if (!Equals(__pbn__objectives_completed, value))
                {
                    __pbn__objectives_completed = value;
                    OnPropertyChanged("objectives_completed");
                }
            }
        }
    }

}
