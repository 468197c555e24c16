/*
 * Holds one reward payout as a protobuf-net message: a required reward id, optional arrays of
 * money amounts, CAS part keys and trait ids, and a list of localized object names. The array
 * setters raise OnPropertyChanged only when a different array instance is assigned. The
 * object_names list is created with the object, and editing it notifies nothing.
 */
using ProtoBuf;
using SolneNia.Shared;
using System;
using System.Collections.Generic;

#pragma warning disable CS1591

namespace EA.Draneto.Network
{
    [ProtoContract()]
    public class RewardPayout : BRADATOProtoBuf, IExtensible
    {
        private IExtension __pbn__extensionData;
        private ulong _reward_id;
        private uint[] _money;
        private ulong[] _cas_part_keys;
        private ulong[] _trait_ids;

        /// <summary>
        /// Declared first but numbered 5; protobuf-net matches fields by ProtoMember number, so the
        /// order of declaration does not affect the wire format.
        /// </summary>
        [ProtoMember(5)]
        public List<LocalizedString> object_names { get; } = new List<LocalizedString>();

        [ProtoMember(1, IsRequired = true)]
        public ulong reward_id
        {
            get { return _reward_id; }
            set
            {
                if (_reward_id == value) return;

                _reward_id = value;
                OnPropertyChanged(nameof(reward_id));
            }
        }

        [ProtoMember(2)]
        public uint[] money
        {
            get { return _money; }
            set
            {
                // A reference comparison, so swapping in an equal but distinct array still
                // notifies, and changing an element in place does not.
                if (object.Equals(_money, value)) return;

                _money = value;
                OnPropertyChanged(nameof(money));
            }
        }

        /// <summary>
        /// FixedSize stores each key as 8 bytes, while fields 2 and 4 stay varint-encoded.
        /// </summary>
        [ProtoMember(3, DataFormat = DataFormat.FixedSize)]
        public ulong[] cas_part_keys
        {
            get { return _cas_part_keys; }
            set
            {
                if (object.Equals(_cas_part_keys, value)) return;

                _cas_part_keys = value;
                OnPropertyChanged(nameof(cas_part_keys));
            }
        }

        [ProtoMember(4)]
        public ulong[] trait_ids
        {
            get { return _trait_ids; }
            set
            {
                if (object.Equals(_trait_ids, value)) return;

                _trait_ids = value;
                OnPropertyChanged(nameof(trait_ids));
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }
    }
}
