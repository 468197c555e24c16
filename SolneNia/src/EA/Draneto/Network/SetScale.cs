/*
 * One required float, scale, forms this protobuf-net message at field 1. The value is not checked,
 * so 0 or a negative scale is stored and written.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace EA.Draneto.Network
{

    [global::ProtoBuf.ProtoContract()]
    public class SetScale : global::SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        private float _scale;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public float scale
        {
            get { return this._scale; }
            // The equality guard skips both the store and the OnPropertyChanged call when the
            // value is repeated.
            set { if (this._scale == value) return; this._scale = value; this.OnPropertyChanged("scale"); }
        }

    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
