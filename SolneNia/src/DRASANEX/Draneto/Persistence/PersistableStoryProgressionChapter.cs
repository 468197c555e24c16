/*
 * Describes one chapter as a protobuf message: a ulong type, nested future chapters, an opaque
 * byte payload and a ulong completion time. Each optional member keeps a nullable backing field,
 * so the ShouldSerialize methods omit values that were never set and the Reset methods return them
 * to unset. Each future chapter wraps this same type, so chapters can nest recursively.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace DRASANEX.Draneto.Persistence
{

    [global::ProtoBuf.ProtoContract()]
    public class PersistableStoryProgressionChapter : global::SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        private ulong? _type;
        [global::ProtoBuf.ProtoMember(1)]
        public ulong type
        {
            get { return _type ?? default(ulong); }
            // An unset type reads as 0; setting 0 on an unset field stores it and raises a
            // notification.
            set { if (this._type != value) { this._type = value; OnPropertyChanged(); } }
        }
        public bool ShouldSerializetype() => _type != null;
        public void Resettype() => _type = null;

        [global::ProtoBuf.ProtoMember(2)]
        public global::System.Collections.Generic.List<PersistableFutureStoryProgressionChapter> future_chapters { get; } = new global::System.Collections.Generic.List<PersistableFutureStoryProgressionChapter>();

        private byte[] _action_data;
        [global::ProtoBuf.ProtoMember(3)]
        public byte[] action_data
        {
            get { return _action_data; }
            // Equals on arrays compares references, so a different array with identical bytes
            // still counts as a change, while editing the current array in place raises nothing.
            set { if (!Equals(_action_data, value)) { _action_data = value; OnPropertyChanged(); } }
        }
        public bool ShouldSerializeaction_data() => _action_data != null;
        public void Resetaction_data() => _action_data = null;

        private ulong? _completion_time;
        [global::ProtoBuf.ProtoMember(4)]
        public ulong completion_time
        {
            // An unset time reads as 0; only ShouldSerializecompletion_time tells an unset time
            // from a stored 0.
            get { return _completion_time ?? default(ulong); }
            set { if (this._completion_time != value) { this._completion_time = value; OnPropertyChanged(); } }
        }
        public bool ShouldSerializecompletion_time() => _completion_time != null;
        public void Resetcompletion_time() => _completion_time = null;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
