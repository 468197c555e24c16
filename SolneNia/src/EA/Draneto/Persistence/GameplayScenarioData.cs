/*
 * Holds a gameplay scenario's state as a protobuf-net contract. It has scalar ids and a lapsed
 * time, arrays of phase and goal ids, and lists of the nested records declared in the sibling
 * partial files. Optional scalars sit in nullable fields, so whether a field is set is tracked
 * apart from its value. The getter turns an unset field into 0, the ShouldSerialize method tells
 * protobuf-net whether to write it, and the Reset method clears it. Setters compare first and call
 * OnPropertyChanged only on a real change.
 */
namespace EA.Draneto.Persistence
{
    [global::ProtoBuf.ProtoContract()]
    public partial class GameplayScenarioData : SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Keeps fields read from the stream whose numbers this contract does not declare, so they
        /// are written back out on the next serialization instead of being dropped;
        /// GetExtensionObject creates the holder only when createIfMissing is true.
        /// </summary>
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// The wire key is the field number, not the declaration order or the property name, and
        /// here the numbers run 2, 1, 7, 8 and so on. Renumbering a member breaks reading of data
        /// already written. The list is readonly with no setter, so deserialization adds into this
        /// same instance, and callers must Clear or Add rather than replace it; such edits raise no
        /// change event.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ScenarioGoalData> _active_goals = new global::System.Collections.Generic.List<ScenarioGoalData>();
        [global::ProtoBuf.ProtoMember(2, Name = @"active_goals")]
        public global::System.Collections.Generic.List<ScenarioGoalData> active_goals
        {
            get { return _active_goals; }
        }

        /// <summary>
        /// Null means never set or Reset; a stored 0 is written while null is not, though both read
        /// back as 0.
        /// </summary>
        private ulong? __pbn__scenario_guid;
        /// <summary>
        /// TwosComplement writes a plain varint without zigzag, so small ids are short; 300 takes
        /// two bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"scenario_guid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong scenario_guid
        {
            get { return __pbn__scenario_guid ?? default(ulong); }
            set
            {
                // Setting the same value again is a no-op with no change event. Assigning 0 to an
                // unset field stores it, so it is serialized.
                if (__pbn__scenario_guid == value)
                    return;
                __pbn__scenario_guid = value;
                this.OnPropertyChanged("scenario_guid");
            }
        }
        /// <summary>
        /// protobuf-net finds this method by its name pattern to decide whether field 1 is written;
        /// it is true after any assignment, including 0, and false after Resetscenario_guid.
        /// </summary>
        public bool ShouldSerializescenario_guid() => __pbn__scenario_guid != null;
        /// <summary>
        /// Returns the field to unset without calling OnPropertyChanged, so listeners are not told,
        /// and the getter yields 0 again.
        /// </summary>
        public void Resetscenario_guid() => __pbn__scenario_guid = null;

        private readonly global::System.Collections.Generic.List<IndexGoalMandatoryTriple> _last_completed_goal_sequence_pair = new global::System.Collections.Generic.List<IndexGoalMandatoryTriple>();
        [global::ProtoBuf.ProtoMember(7, Name = @"last_completed_goal_sequence_pair")]
        public global::System.Collections.Generic.List<IndexGoalMandatoryTriple> last_completed_goal_sequence_pair
        {
            get { return _last_completed_goal_sequence_pair; }
        }

        private readonly global::System.Collections.Generic.List<SimFilterInfoPair> _sim_filter_sim_info_pair = new global::System.Collections.Generic.List<SimFilterInfoPair>();
        [global::ProtoBuf.ProtoMember(8, Name = @"sim_filter_sim_info_pair")]
        public global::System.Collections.Generic.List<SimFilterInfoPair> sim_filter_sim_info_pair
        {
            get { return _sim_filter_sim_info_pair; }
        }

        private ulong? __pbn__sim_time_lapsed;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"sim_time_lapsed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong sim_time_lapsed
        {
            get { return __pbn__sim_time_lapsed ?? default(ulong); }
            set
            {
                if (__pbn__sim_time_lapsed == value)
                    return;
                __pbn__sim_time_lapsed = value;
                this.OnPropertyChanged("sim_time_lapsed");
            }
        }
        public bool ShouldSerializesim_time_lapsed() => __pbn__sim_time_lapsed != null;
        public void Resetsim_time_lapsed() => __pbn__sim_time_lapsed = null;

        private ulong? __pbn__active_phase_guid;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"active_phase_guid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong active_phase_guid
        {
            get { return __pbn__active_phase_guid ?? default(ulong); }
            set
            {
                if (__pbn__active_phase_guid == value)
                    return;
                __pbn__active_phase_guid = value;
                this.OnPropertyChanged("active_phase_guid");
            }
        }
        public bool ShouldSerializeactive_phase_guid() => __pbn__active_phase_guid != null;
        public void Resetactive_phase_guid() => __pbn__active_phase_guid = null;

        /// <summary>
        /// The setter compares arrays by reference: Object.Equals on two distinct arrays with equal
        /// contents is false, so assigning a copy notifies, while writing elements into the current
        /// array does not. There is no presence flag, and the getter may return null.
        /// </summary>
        private ulong[] _completed_goals;
        [global::ProtoBuf.ProtoMember(5, Name = @"completed_goals", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong[] completed_goals
        {
            get { return _completed_goals; }
            set
            {
                // Null to null returns here; null to an array, or an array back to null, goes on
                // to assign and notify.
                if (global::System.Object.Equals(_completed_goals, value))
                    return;
                _completed_goals = value;
                this.OnPropertyChanged("completed_goals");
            }
        }

        /// <summary>
        /// The same reference rules as completed_goals hold for this array and the two below it.
        /// </summary>
        private ulong[] _triggered_phases;
        [global::ProtoBuf.ProtoMember(6, Name = @"triggered_phases", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong[] triggered_phases
        {
            get { return _triggered_phases; }
            set
            {
                if (global::System.Object.Equals(_triggered_phases, value))
                    return;
                _triggered_phases = value;
                this.OnPropertyChanged("triggered_phases");
            }
        }

        private ulong[] _skipped_phases;
        [global::ProtoBuf.ProtoMember(9, Name = @"skipped_phases", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong[] skipped_phases
        {
            get { return _skipped_phases; }
            set
            {
                if (global::System.Object.Equals(_skipped_phases, value))
                    return;
                _skipped_phases = value;
                this.OnPropertyChanged("skipped_phases");
            }
        }

        private ulong[] _terminated_phases;
        [global::ProtoBuf.ProtoMember(10, Name = @"terminated_phases", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong[] terminated_phases
        {
            get { return _terminated_phases; }
            set
            {
                if (global::System.Object.Equals(_terminated_phases, value))
                    return;
                _terminated_phases = value;
                this.OnPropertyChanged("terminated_phases");
            }
        }

        /// <summary>
        /// Records are appended on deserialization in the order they were read, so the list keeps
        /// their written order.
        /// </summary>
        private readonly global::System.Collections.Generic.List<PhaseOutputInfo> _last_phase_outputs = new global::System.Collections.Generic.List<PhaseOutputInfo>();
        [global::ProtoBuf.ProtoMember(11, Name = @"last_phase_outputs")]
        public global::System.Collections.Generic.List<PhaseOutputInfo> last_phase_outputs
        {
            get { return _last_phase_outputs; }
        }

        private readonly global::System.Collections.Generic.List<CompletedGoalInfo> _completed_goal_infos = new global::System.Collections.Generic.List<CompletedGoalInfo>();
        [global::ProtoBuf.ProtoMember(12, Name = @"completed_goal_infos")]
        public global::System.Collections.Generic.List<CompletedGoalInfo> completed_goal_infos
        {
            get { return _completed_goal_infos; }
        }

        private readonly global::System.Collections.Generic.List<TerminatedPhaseInfo> _terminated_phase_infos = new global::System.Collections.Generic.List<TerminatedPhaseInfo>();
        [global::ProtoBuf.ProtoMember(13, Name = @"terminated_phase_infos")]
        public global::System.Collections.Generic.List<TerminatedPhaseInfo> terminated_phase_infos
        {
            get { return _terminated_phase_infos; }
        }
    }
}
