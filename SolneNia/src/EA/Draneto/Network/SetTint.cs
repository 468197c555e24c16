/*
 * Wraps one required Vector3, tint, as protobuf field 1 for protobuf-net.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace EA.Draneto.Network
{

    [global::ProtoBuf.ProtoContract()]
    public class SetTint : global::SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        private Vector3 _tint;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public Vector3 tint
        {
            get { return this._tint; }
            // object.Equals lets the Vector3 type's own Equals decide whether an assignment is a
            // change. An equal tint raises no notification.
            set { if (object.Equals(this._tint, value)) return; this._tint = value; this.OnPropertyChanged("tint"); }
        }

    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
