/*
 * Carries a single required bool, is_dyed, at protobuf field 1, so it is written whether true or
 * false.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace EA.Draneto.Network
{

    [global::ProtoBuf.ProtoContract()]
    public class SetDyed : global::SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        private bool _is_dyed;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public bool is_dyed
        {
            get { return this._is_dyed; }
            // Assigning the current value returns before OnPropertyChanged, so only real changes
            // notify. A new instance starts at false.
            set { if (this._is_dyed == value) return; this._is_dyed = value; this.OnPropertyChanged("is_dyed"); }
        }

    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
