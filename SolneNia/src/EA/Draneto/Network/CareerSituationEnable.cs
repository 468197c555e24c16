/*
 * Holds a required sim id together with an optional career situation id, an enable flag and a
 * career uid as a protobuf-net message. Each setter raises OnPropertyChanged only on a real
 * change. Each optional field lives in nullable storage that reads back as 0 or false when unset.
 */
using ProtoBuf;
using SolneNia.Shared;

#pragma warning disable CS1591

namespace EA.Draneto.Network
{
    /// <summary>
    /// Only sim_id is required. The other three are written once a setter has stored a value, the
    /// default included.
    /// </summary>
    [ProtoContract()]
    public class CareerSituationEnable : BRADATOProtoBuf, IExtensible
    {
        private IExtension __pbn__extensionData;
        private ulong _sim_id;
        private ulong? __pbn__career_situation_id;
        private bool? __pbn__enable;
        private ulong? __pbn__career_uid;

        /// <summary>
        /// Required, so it is written even when 0.
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        public ulong sim_id
        {
            get { return _sim_id; }
            set
            {
                if (_sim_id == value) return;

                _sim_id = value;
                OnPropertyChanged(nameof(sim_id));
            }
        }

        [ProtoMember(2)]
        public ulong career_situation_id
        {
            get { return __pbn__career_situation_id ?? default; }
            set
            {
                if (this.__pbn__career_situation_id == value) return;

                __pbn__career_situation_id = value;
                OnPropertyChanged(nameof(career_situation_id));
            }
        }

        public bool ShouldSerializecareer_situation_id()
        {
            return __pbn__career_situation_id != null;
        }

        public void Resetcareer_situation_id()
        {
            __pbn__career_situation_id = null;
        }

        [ProtoMember(3)]
        public bool enable
        {
            // Unset and false read alike, so to send enable = false the property must still be
            // assigned; that makes ShouldSerializeenable return true.
            get { return __pbn__enable ?? default; }
            set
            {
                if (this.__pbn__enable == value) return;

                __pbn__enable = value;
                OnPropertyChanged(nameof(enable));
            }
        }

        public bool ShouldSerializeenable()
        {
            return __pbn__enable != null;
        }

        /// <summary>
        /// Like the other Reset methods here, this clears storage without raising
        /// OnPropertyChanged.
        /// </summary>
        public void Resetenable()
        {
            __pbn__enable = null;
        }

        [ProtoMember(4)]
        public ulong career_uid
        {
            get { return __pbn__career_uid ?? default; }
            set
            {
                if (this.__pbn__career_uid == value) return;

                __pbn__career_uid = value;
                OnPropertyChanged(nameof(career_uid));
            }
        }

        public bool ShouldSerializecareer_uid()
        {
            return __pbn__career_uid != null;
        }

        public void Resetcareer_uid()
        {
            __pbn__career_uid = null;
        }

        /// <summary>
        /// Gives protobuf-net the store for unmapped fields; it is created only when
        /// createIfMissing is true.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }
    }
}
