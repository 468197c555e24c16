/*
 * Records when a phase was terminated, pairing the phase id with a termination time, as one entry
 * of the parent's terminated_phase_infos list; the parent also keeps a bare id array,
 * terminated_phases.
 */
namespace EA.Draneto.Persistence
{
    public partial class GameplayScenarioData : SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoContract()]
        public class TerminatedPhaseInfo : SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Holds undeclared fields so they survive a read followed by a write.
            /// </summary>
            private global::ProtoBuf.IExtension __pbn__extensionData;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

            /// <summary>
            /// This is a separate field from PhaseOutputInfo.phase_guid64; field number 1 is unique
            /// only within its own message.
            /// </summary>
            private ulong? __pbn__phase_guid64;
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"phase_guid64", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public ulong phase_guid64
            {
                get { return __pbn__phase_guid64 ?? default(ulong); }
                set
                {
                    // A ulong? is compared with a ulong here: null differs from every value, so
                    // the first assignment always stores and notifies.
                    if (__pbn__phase_guid64 == value)
                        return;
                    __pbn__phase_guid64 = value;
                    this.OnPropertyChanged("phase_guid64");
                }
            }
            public bool ShouldSerializephase_guid64() => __pbn__phase_guid64 != null;
            public void Resetphase_guid64() => __pbn__phase_guid64 = null;

            private ulong? __pbn__termination_time;
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"termination_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public ulong termination_time
            {
                // Setting 0 while unset stores it, so a termination at time 0 is recorded and
                // written.
                get { return __pbn__termination_time ?? default(ulong); }
                set
                {
                    if (__pbn__termination_time == value)
                        return;
                    __pbn__termination_time = value;
                    this.OnPropertyChanged("termination_time");
                }
            }
            /// <summary>
            /// True after any assignment of termination_time, and false on a fresh instance or
            /// after Resettermination_time.
            /// </summary>
            public bool ShouldSerializetermination_time() => __pbn__termination_time != null;
            public void Resettermination_time() => __pbn__termination_time = null;
        }
    }
}
