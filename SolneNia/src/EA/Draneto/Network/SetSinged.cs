/*
 * A protobuf-net message with one required flag, is_singed, at field 1, so both true and false go
 * on the wire.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace EA.Draneto.Network
{

    [global::ProtoBuf.ProtoContract()]
    public class SetSinged : global::SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        /// <summary>
        /// Returns the store for unrecognised fields read with this message. With createIfMissing
        /// false, no new store is made.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        private bool _is_singed;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public bool is_singed
        {
            get { return this._is_singed; }
            // A new instance reads false, so setting true and then false again notifies twice.
            set { if (this._is_singed == value) return; this._is_singed = value; this.OnPropertyChanged("is_singed"); }
        }

    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
