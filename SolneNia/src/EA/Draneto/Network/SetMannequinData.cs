/*
 * Wraps a single optional nested MannequinSimData message as field 1, with unknown fields kept in
 * the extension object.
 */
using System;
using ProtoBuf;

namespace EA.Draneto.Network
{
    [ProtoContract()]
    public class SetMannequinData : SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        private Persistence.MannequinSimData _sim_info_data;
        [global::ProtoBuf.ProtoMember(1)]
        public Persistence.MannequinSimData sim_info_data
        {
            get => _sim_info_data;
            set
            {
                var self = this;
                // object.Equals treats two nulls as equal, so clearing an already empty field does
                // nothing; otherwise it defers to the nested type's Equals. A null value writes no
                // field 1.
                if (object.Equals(_sim_info_data, value)) return;
                _sim_info_data = value;
                self.OnPropertyChanged(nameof(sim_info_data));
            }
        }
    }
}
