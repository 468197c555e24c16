/*
 * Holds three optional ulong arrays as repeated protobuf-net fields; a null array writes nothing.
 * Each setter raises OnPropertyChanged when a different array is assigned, and the sim ids use a
 * fixed-width wire encoding while the other two use varints.
 */
using ProtoBuf;
using SolneNia.Shared;
using System;

#pragma warning disable CS1591

namespace EA.Draneto.Network
{
    [ProtoContract()]
    public class RewardList : BRADATOProtoBuf, IExtensible
    {
        private IExtension __pbn__extensionData;
        private ulong[] _instance_ids;
        private ulong[] _reward_ids;
        private ulong[] _sim_ids;

        [ProtoMember(1)]
        public ulong[] instance_ids
        {
            get { return _instance_ids; }
            set
            {
                // object.Equals on arrays is a reference check, so assigning a new array with the
                // same contents raises a notification, while editing elements in place raises
                // none.
                if (object.Equals(_instance_ids, value)) return;

                _instance_ids = value;
                OnPropertyChanged(nameof(instance_ids));
            }
        }

        [ProtoMember(2)]
        public ulong[] reward_ids
        {
            get { return _reward_ids; }
            set
            {
                if (object.Equals(_reward_ids, value)) return;

                _reward_ids = value;
                OnPropertyChanged(nameof(reward_ids));
            }
        }

        /// <summary>
        /// FixedSize writes each sim id as 8 bytes instead of a varint, so a reader must declare
        /// field 3 the same way to decode it.
        /// </summary>
        [ProtoMember(3, DataFormat = DataFormat.FixedSize)]
        public ulong[] sim_ids
        {
            get { return _sim_ids; }
            set
            {
                if (object.Equals(_sim_ids, value)) return;

                _sim_ids = value;
                OnPropertyChanged(nameof(sim_ids));
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }
    }
}
