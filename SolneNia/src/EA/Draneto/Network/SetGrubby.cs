/*
 * Holds a single required is_grubby flag at protobuf field 1. false is written too, since required
 * fields are not skipped at their default.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace EA.Draneto.Network
{

    [global::ProtoBuf.ProtoContract()]
    public class SetGrubby : global::SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        /// <summary>
        /// Fields not declared here are kept in the store returned by this method when they appear
        /// on the wire, rather than being dropped.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        private bool _is_grubby;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public bool is_grubby
        {
            get { return this._is_grubby; }
            // A new instance reads false, so the first assignment of true stores it and notifies.
            set { if (this._is_grubby == value) return; this._is_grubby = value; this.OnPropertyChanged("is_grubby"); }
        }

    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
