/*
 * Pairs a sequence index with a nested ScenarioGoalData and a mandatory flag, as one entry of the
 * parent's last_completed_goal_sequence_pair list. The index and the flag use nullable presence
 * fields. The goal is a plain reference whose null stands for absent.
 */
namespace EA.Draneto.Persistence
{
    public partial class GameplayScenarioData : SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoContract()]
        public class IndexGoalMandatoryTriple : SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
        {
            private global::ProtoBuf.IExtension __pbn__extensionData;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

            /// <summary>
            /// sequence_index is a ulong, so it cannot be negative; unset and 0 both read as 0.
            /// </summary>
            private ulong? __pbn__sequence_index;
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"sequence_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public ulong sequence_index
            {
                get { return __pbn__sequence_index ?? default(ulong); }
                set
                {
                    if (__pbn__sequence_index == value)
                        return;
                    __pbn__sequence_index = value;
                    this.OnPropertyChanged("sequence_index");
                }
            }
            public bool ShouldSerializesequence_index() => __pbn__sequence_index != null;
            public void Resetsequence_index() => __pbn__sequence_index = null;

            /// <summary>
            /// Holds a reference to the goal record, not a copy; edits made to that object through
            /// another reference show up here and raise no change event from this setter.
            /// </summary>
            private GameplayScenarioData.ScenarioGoalData _completed_goal;
            [global::ProtoBuf.ProtoMember(2, Name = @"completed_goal")]
            public GameplayScenarioData.ScenarioGoalData completed_goal
            {
                get { return _completed_goal; }
                set
                {
                    // Object.Equals defers to the instance's own Equals, so what counts as the
                    // same goal depends on that method; null to null returns early.
                    if (global::System.Object.Equals(_completed_goal, value))
                        return;
                    _completed_goal = value;
                    this.OnPropertyChanged("completed_goal");
                }
            }

            private bool? __pbn__is_mandatory;
            /// <summary>
            /// Encoded as a varint, 1 for true and 0 for false.
            /// </summary>
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"is_mandatory", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public bool is_mandatory
            {
                // An unset flag reads as false. Assigning false while unset stores it, so false is
                // written.
                get { return __pbn__is_mandatory ?? default(bool); }
                set
                {
                    if (__pbn__is_mandatory == value)
                        return;
                    __pbn__is_mandatory = value;
                    this.OnPropertyChanged("is_mandatory");
                }
            }
            public bool ShouldSerializeis_mandatory() => __pbn__is_mandatory != null;
            public void Resetis_mandatory() => __pbn__is_mandatory = null;
        }
    }
}
