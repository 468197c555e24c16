/*
 * Describes one output of a phase: the phase id, a signed output key, the name of the next phase
 * and the time of output. Each is optional, with presence tracked apart from the value. Setters
 * notify only on a real change, and the Reset methods clear presence without notifying.
 */
namespace EA.Draneto.Persistence
{
    public partial class GameplayScenarioData : SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoContract()]
        public class PhaseOutputInfo : SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
        {
            private global::ProtoBuf.IExtension __pbn__extensionData;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

            /// <summary>
            /// Unset and 0 both read as 0; ShouldSerializephase_guid64 is the only way to tell
            /// whether an id was stored.
            /// </summary>
            private ulong? __pbn__phase_guid64;
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"phase_guid64", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public ulong phase_guid64
            {
                get { return __pbn__phase_guid64 ?? default(ulong); }
                set
                {
                    if (__pbn__phase_guid64 == value)
                        return;
                    __pbn__phase_guid64 = value;
                    this.OnPropertyChanged("phase_guid64");
                }
            }
            public bool ShouldSerializephase_guid64() => __pbn__phase_guid64 != null;
            public void Resetphase_guid64() => __pbn__phase_guid64 = null;

            private long? __pbn__output_key;
            /// <summary>
            /// output_key is signed but encoded TwosComplement, without zigzag, so a negative key
            /// becomes a ten-byte varint: -1 takes ten bytes while 1 takes one.
            /// </summary>
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"output_key", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public long output_key
            {
                get { return __pbn__output_key ?? default(long); }
                set
                {
                    if (__pbn__output_key == value)
                        return;
                    __pbn__output_key = value;
                    this.OnPropertyChanged("output_key");
                }
            }
            public bool ShouldSerializeoutput_key() => __pbn__output_key != null;
            public void Resetoutput_key() => __pbn__output_key = null;

            /// <summary>
            /// Null marks the string as unset; the getter maps it to "" so callers never get null
            /// back.
            /// </summary>
            private string __pbn__next_phase;
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"next_phase", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue("")]
            public string next_phase
            {
                get { return __pbn__next_phase ?? ""; }
                set
                {
                    // The comparison is ordinal and case-sensitive, so changing "A" to "a"
                    // notifies. Assigning "" while unset stores it, because null and "" are not
                    // equal, and "" then counts as present; assigning null clears presence and
                    // also notifies.
                    if (string.Equals(__pbn__next_phase, value, global::System.StringComparison.Ordinal))
                        return;
                    __pbn__next_phase = value;
                    this.OnPropertyChanged("next_phase");
                }
            }
            public bool ShouldSerializenext_phase() => __pbn__next_phase != null;
            public void Resetnext_phase() => __pbn__next_phase = null;

            /// <summary>
            /// Like the other times, unset reads as 0; an output recorded at time 0 can be told
            /// apart only through ShouldSerializeoutput_time.
            /// </summary>
            private ulong? __pbn__output_time;
            [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"output_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public ulong output_time
            {
                get { return __pbn__output_time ?? default(ulong); }
                set
                {
                    if (__pbn__output_time == value)
                        return;
                    __pbn__output_time = value;
                    this.OnPropertyChanged("output_time");
                }
            }
            public bool ShouldSerializeoutput_time() => __pbn__output_time != null;
            public void Resetoutput_time() => __pbn__output_time = null;
        }
    }
}
