/*
 * Carries a required ResourceKey, key, at protobuf field 1 for protobuf-net.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace EA.Draneto.Network
{

    [global::ProtoBuf.ProtoContract()]
    public class SetSlot : global::SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        private ResourceKey _key;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public ResourceKey key
        {
            get { return this._key; }
            // Comparison goes through object.Equals, so the key type's own Equals decides whether
            // a new value counts as a change. Null replacing null is not a change.
            set { if (object.Equals(this._key, value)) return; this._key = value; this.OnPropertyChanged("key"); }
        }

    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
