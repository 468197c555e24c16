/*
 * A one-field protobuf-net message: opacity, a required float at field 1, written even when 0.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace EA.Draneto.Network
{

    [global::ProtoBuf.ProtoContract()]
    public class SetOpacity : global::SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        private float _opacity;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public float opacity
        {
            get { return this._opacity; }
            // Setting the same value again returns early. NaN compares unequal to itself, so
            // assigning NaN always stores and notifies.
            set { if (this._opacity == value) return; this._opacity = value; this.OnPropertyChanged("opacity"); }
        }

    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
