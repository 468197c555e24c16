/*
 * Pairs a required ResourceKey at protobuf field 1 with a required enabled flag at field 2, so
 * both are always written. Each setter stores and notifies only when the value changes.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace EA.Draneto.Network
{

    [global::ProtoBuf.ProtoContract()]
    public class UpdateFootprintStatus : global::SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        private ResourceKey _key;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public ResourceKey key
        {
            get { return this._key; }
            // A key counts as unchanged when object.Equals says so, which includes null replacing
            // null.
            set { if (object.Equals(this._key, value)) return; this._key = value; this.OnPropertyChanged("key"); }
        }

        private bool _enabled;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public bool enabled
        {
            get { return this._enabled; }
            // A new instance reads false, so enabling notifies and disabling again notifies a
            // second time.
            set { if (this._enabled == value) return; this._enabled = value; this.OnPropertyChanged("enabled"); }
        }

    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
