/*
 * Wraps one required float, pregnancy_progress, at protobuf field 1. No range is enforced here, so
 * any float is stored and written as given.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace EA.Draneto.Network
{

    [global::ProtoBuf.ProtoContract()]
    public class SetPregnancyProgress : global::SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        private float _pregnancy_progress;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public float pregnancy_progress
        {
            get { return this._pregnancy_progress; }
            // Stores and notifies only when the value differs by ==. For example, changing 0.25 to
            // 0.5 notifies, but assigning 0.5 again does not.
            set { if (this._pregnancy_progress == value) return; this._pregnancy_progress = value; this.OnPropertyChanged("pregnancy_progress"); }
        }

    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
