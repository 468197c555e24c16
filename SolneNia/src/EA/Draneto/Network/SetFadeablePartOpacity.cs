/*
 * Carries one required float, opacity, at protobuf field 1. It is always written, including when
 * it is 0.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace EA.Draneto.Network
{

    [global::ProtoBuf.ProtoContract()]
    public class SetFadeablePartOpacity : global::SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        private float _opacity;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public float opacity
        {
            get { return this._opacity; }
            // The == test means NaN never matches the stored value. Assigning NaN therefore stores
            // and notifies every time, even when NaN replaces NaN.
            set { if (this._opacity == value) return; this._opacity = value; this.OnPropertyChanged("opacity"); }
        }

    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
