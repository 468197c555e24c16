/*
 * Holds one required unsigned daily outgoing cost as field 1. Being unsigned, it cannot carry a
 * negative value, and IsRequired makes protobuf-net write it even when 0.
 */
using ProtoBuf;

namespace EA.Draneto.Network
{
    [ProtoContract()]
    public class SetRetailDailyOutgoingCosts : SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        private uint _daily_retail_outgoing_costs;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public uint daily_retail_outgoing_costs
        {
            get => _daily_retail_outgoing_costs;
            set
            {
                var self = this;
                // Equal values return early, so only a real change stores the value and calls
                // OnPropertyChanged; a new instance starts at 0.
                if (daily_retail_outgoing_costs == value) return;
                _daily_retail_outgoing_costs = value;
                self.OnPropertyChanged(nameof(daily_retail_outgoing_costs));
            }
        }
    }
}
