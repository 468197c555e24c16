/*
 * Sends one required unsigned 32-bit value, state_name_hash, as protobuf field 1. The value is
 * carried as given; nothing is hashed here.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace EA.Draneto.Network
{

    [global::ProtoBuf.ProtoContract()]
    public class SetGeometryState : global::SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        private uint _state_name_hash;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public uint state_name_hash
        {
            get { return this._state_name_hash; }
            // A new instance holds 0, so a first assignment of 0 raises no notification. The field
            // is still written because it is required.
            set { if (this._state_name_hash == value) return; this._state_name_hash = value; this.OnPropertyChanged("state_name_hash"); }
        }

    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
