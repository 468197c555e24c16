/*
 * Gives one recipient household a share of a household will's Simoleons; HouseholdWillData holds
 * these in simoleon_distribution. The recipient id goes out as fixed64 and the share as a 32-bit
 * float, both required, so a share of 0 is still written.
 */
using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Persistence
{
    [ProtoContract]
    public class HouseholdWillSimoleonData : BRADATOProtoBuf, IExtensible
    {
        private IExtension __pbn__extensionData;
        private ulong _recipientHhId;
        private float _percentage;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        [ProtoMember(1, IsRequired = true, DataFormat = DataFormat.FixedSize)]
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

        [ProtoMember(2, IsRequired = true)]
        public float percentage
        {
            get
            {
                return _percentage;
            }
            set
            {
                // Float comparison means assigning NaN always counts as a change, since NaN never
                // equals itself.
                if (_percentage != value)
                {
                    _percentage = value;
                    OnPropertyChanged("percentage");
                }
            }
        }
    }
}
