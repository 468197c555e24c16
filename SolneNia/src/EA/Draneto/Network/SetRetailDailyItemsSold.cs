/*
 * Holds one required unsigned count of items sold in a day as field 1, written even when 0.
 */
using ProtoBuf;

namespace EA.Draneto.Network
{
    [ProtoContract()]
    public class SetRetailDailyItemsSold : SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        private uint _daily_retail_items_sold;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public uint daily_retail_items_sold
        {
            get => _daily_retail_items_sold;
            set
            {
                var self = this;
                // The comparison goes through the getter to the plain backing field. With no
                // nullable state there is no unset value, so a new instance already holds 0 and
                // assigning 0 raises no notification.
                if (daily_retail_items_sold == value) return;
                _daily_retail_items_sold = value;
                self.OnPropertyChanged(nameof(daily_retail_items_sold));
            }
        }
    }
}
