/*
 * A protobuf-net message holding one required bool, is_ghost, written at field 1 whatever its
 * value.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace EA.Draneto.Network
{

    [global::ProtoBuf.ProtoContract()]
    public class SetGhost : global::SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        private bool _is_ghost;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public bool is_ghost
        {
            get { return this._is_ghost; }
            // Only a change of value reaches OnPropertyChanged; repeating the same assignment does
            // nothing.
            set { if (this._is_ghost == value) return; this._is_ghost = value; this.OnPropertyChanged("is_ghost"); }
        }

    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
