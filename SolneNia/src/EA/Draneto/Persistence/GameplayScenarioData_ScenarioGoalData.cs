/*
 * Wraps a single SituationGoalData as field 1, so a goal can sit in the parent's active_goals list
 * and inside IndexGoalMandatoryTriple.
 */
namespace EA.Draneto.Persistence
{
    public partial class GameplayScenarioData : SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoContract()]
        public class ScenarioGoalData : SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
        {
            private global::ProtoBuf.IExtension __pbn__extensionData;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

            /// <summary>
            /// There is no presence flag: null means absent. The setter notifies when going between
            /// null and a value, or between instances that Equals treats as different.
            /// </summary>
            private SituationGoalData _goal_data;

            [global::ProtoBuf.ProtoMember(1, Name = @"goal_data")]
            public SituationGoalData goal_data
            {
                get { return _goal_data; }
                set
                {
                    if (global::System.Object.Equals(_goal_data, value))
                        return;
                    _goal_data = value;
                    this.OnPropertyChanged("goal_data");
                }
            }
        }
    }
}
