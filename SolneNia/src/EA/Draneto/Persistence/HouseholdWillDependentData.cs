/*
 * Records which household receives one dependent sim under a household will; HouseholdWillData
 * keeps these in its dependent_distribution list. Both ids are required and written as 8-byte
 * fixed64 values, and each setter raises OnPropertyChanged only when the id changes.
 */
using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Persistence
{
    [ProtoContract]
    public class HouseholdWillDependentData : BRADATOProtoBuf, IExtensible
    {
        /// <summary>
        /// Keeps wire fields with unknown tags so a read-then-write round trip preserves them.
        /// </summary>
        private IExtension __pbn__extensionData;
        private ulong _dependentSimId;
        private ulong _recipientHhId;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        [ProtoMember(1, IsRequired = true, DataFormat = DataFormat.FixedSize)]
        public ulong dependent_sim_id
        {
            get
            {
                return _dependentSimId;
            }
            set
            {
                if (_dependentSimId != value)
                {
                    _dependentSimId = value;
                    OnPropertyChanged("dependent_sim_id");
                }
            }
        }

        [ProtoMember(2, IsRequired = true, DataFormat = DataFormat.FixedSize)]
        public ulong recipient_hh_id
        {
            get
            {
                return _recipientHhId;
            }
            set
            {
                if (_recipientHhId != value)
                {
                    _recipientHhId = value;
                    OnPropertyChanged("recipient_hh_id");
                }
            }
        }
    }
}
