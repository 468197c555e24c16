/*
 * Records one saved participant as a protobuf message: a uint type, a ulong id, a plain string and
 * a localized string. The numeric and string members keep unset as null, so the getters return 0
 * or an empty string while the ShouldSerialize methods still tell unset from an explicit value.
 * The localized string is a nested message held by reference, and unknown fields go to the
 * extension object.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace DRASANEX.Draneto.Persistence
{

    [global::ProtoBuf.ProtoContract()]
    public class PersistableStoryProgressionSavedParticipant : global::SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        private uint? _participant_type;
        [global::ProtoBuf.ProtoMember(1)]
        public uint participant_type
        {
            get { return _participant_type ?? default(uint); }
            // An unset participant_type reads as 0; assigning 0 to an unset field marks it set and
            // notifies.
            set { if (this._participant_type != value) { this._participant_type = value; OnPropertyChanged(); } }
        }
        public bool ShouldSerializeparticipant_type() => _participant_type != null;
        public void Resetparticipant_type() => _participant_type = null;

        private ulong? _participant_id;
        [global::ProtoBuf.ProtoMember(2)]
        public ulong participant_id
        {
            get { return _participant_id ?? default(ulong); }
            // Example: a fresh participant reads participant_id as 0 and
            // ShouldSerializeparticipant_id returns false; after assigning 0 it still reads 0, but
            // that method returns true.
            set { if (this._participant_id != value) { this._participant_id = value; OnPropertyChanged(); } }
        }
        public bool ShouldSerializeparticipant_id() => _participant_id != null;
        public void Resetparticipant_id() => _participant_id = null;

        private string _participant_str;
        /// <summary>
        /// Because the getter turns a null backing field into an empty string, reading never yields
        /// null, yet assigning null or an empty string leaves the backing field and
        /// ShouldSerializeparticipant_str different.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3), global::System.ComponentModel.DefaultValue("")]
        public string participant_str
        {
            get { return _participant_str ?? ""; }
            // The comparison is ordinal, so strings differing only by case count as a change; it
            // reads the backing field, so assigning an empty string to an unset value stores it
            // and notifies.
            set { if (!global::System.String.Equals(_participant_str, value, global::System.StringComparison.Ordinal)) { _participant_str = value; OnPropertyChanged(); } }
        }
        public bool ShouldSerializeparticipant_str() => _participant_str != null;
        public void Resetparticipant_str() => _participant_str = null;

        private EA.Draneto.Network.LocalizedString _participant_loc_str;
        [global::ProtoBuf.ProtoMember(4)]
        public EA.Draneto.Network.LocalizedString participant_loc_str
        {
            get { return _participant_loc_str; }
            set { if (!Equals(_participant_loc_str, value)) { _participant_loc_str = value; OnPropertyChanged(); } }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
