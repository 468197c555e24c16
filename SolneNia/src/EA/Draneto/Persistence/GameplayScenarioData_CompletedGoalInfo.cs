/*
 * Records one completed goal as a nested protobuf-net contract, pairing the goal's id with the
 * time it was completed; each field has its own presence flag, and the setters notify only when
 * the stored value changes.
 */
namespace EA.Draneto.Persistence
{
    public partial class GameplayScenarioData : SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoContract()]
        public class CompletedGoalInfo : SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Unknown fields read from the stream are kept here and written back when this record
            /// is serialized again.
            /// </summary>
            private global::ProtoBuf.IExtension __pbn__extensionData;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

            /// <summary>
            /// An unset id and a stored 0 both read as 0; only ShouldSerializegoal_guid64 tells
            /// them apart.
            /// </summary>
            private ulong? __pbn__goal_guid64;
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"goal_guid64", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public ulong goal_guid64
            {
                get { return __pbn__goal_guid64 ?? default(ulong); }
                set
                {
                    if (__pbn__goal_guid64 == value)
                        return;
                    __pbn__goal_guid64 = value;
                    this.OnPropertyChanged("goal_guid64");
                }
            }
            public bool ShouldSerializegoal_guid64() => __pbn__goal_guid64 != null;
            public void Resetgoal_guid64() => __pbn__goal_guid64 = null;

            private ulong? __pbn__completion_time;
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"completion_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public ulong completion_time
            {
                // Setting 0 while unset stores it, so a completion at time 0 is recorded and
                // written.
                get { return __pbn__completion_time ?? default(ulong); }
                set
                {
                    // The first assignment always passes this check, because null compares unequal
                    // to every ulong.
                    if (__pbn__completion_time == value)
                        return;
                    __pbn__completion_time = value;
                    this.OnPropertyChanged("completion_time");
                }
            }
            public bool ShouldSerializecompletion_time() => __pbn__completion_time != null;
            /// <summary>
            /// Drops the recorded time without a change event; afterwards the field is skipped when
            /// writing and reads as 0.
            /// </summary>
            public void Resetcompletion_time() => __pbn__completion_time = null;
        }
    }
}
