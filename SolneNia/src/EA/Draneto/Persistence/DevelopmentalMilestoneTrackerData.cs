/*
 * Defines protobuf-net contracts that save milestone tracking. A tracker holds two lists of
 * milestone records and one loot flag. Each milestone has a required id and state, an optional
 * goal, and a list of earlier goal records. Optional scalars live in nullable backing fields, so
 * their ShouldSerialize and Reset methods can tell "unset" apart from zero. Each setter ignores an
 * equal value and otherwise calls OnPropertyChanged.
 */
using System.Collections.Generic;
using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Persistence;

[ProtoContract]
public class PreviousGoalData : BRADATOProtoBuf, IExtensible
{
    /// <summary>
    /// protobuf-net puts fields with unrecognised tags here when reading and writes them back, so
    /// unknown data survives a load and save.
    /// </summary>
    private IExtension? __pbn__extensionData;

    private SituationGoalData? goalData;

    /// <summary>
    /// Null means never set: the getter reports false, and nothing is written.
    /// </summary>
    private bool? __pbn__new_in_ui;

    private uint? __pbn__age_completed;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    [ProtoMember(1)]
    public SituationGoalData? goal_data
    {
        get => goalData;
        set
        {
            // The static Equals returns true for two nulls and otherwise defers to goalData's
            // Equals, so an equal goal raises no notification.
            if (Equals(goalData, value)) return;
            goalData = value;
            OnPropertyChanged();
        }
    }

    [ProtoMember(2)]
    public bool new_in_ui
    {
        get => __pbn__new_in_ui.GetValueOrDefault();
        set
        {
            // The comparison uses the backing field, so assigning false while the field is unset
            // stores it and it is written. Resetnew_in_ui drops a stored value.
            if (__pbn__new_in_ui == value) return;
            __pbn__new_in_ui = value;
            OnPropertyChanged();
        }
    }

    /// <summary>
    /// protobuf-net checks this before writing tag 2, so a never-set flag is left out while an
    /// explicit false is kept.
    /// </summary>
    public bool ShouldSerializenew_in_ui() => __pbn__new_in_ui.HasValue;

    public void Resetnew_in_ui() => __pbn__new_in_ui = null;

    [ProtoMember(3)]
    public uint age_completed
    {
        // Example: while unset it reads 0 and is not written; after assigning 5 it reads 5 and tag
        // 3 is written; Resetage_completed makes it unset again.
        get => __pbn__age_completed.GetValueOrDefault();
        set
        {
            if (__pbn__age_completed == value) return;
            __pbn__age_completed = value;
            OnPropertyChanged();
        }
    }

    public bool ShouldSerializeage_completed() => __pbn__age_completed.HasValue;

    public void Resetage_completed() => __pbn__age_completed = null;
}

[ProtoContract]
public class DevelopmentalMilestoneTrackerData : BRADATOProtoBuf, IExtensible
{
    private IExtension? __pbn__extensionData;

    private bool? __pbn__initial_loot_applied;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    /// <summary>
    /// The list is get-only and initialised, so it is never null and loading adds into it; Add,
    /// Remove and Clear on it raise no OnPropertyChanged.
    /// </summary>
    [ProtoMember(1)] public List<DevelopmentalMilestoneData> active_milestones { get; } = new();

    [ProtoMember(2)]
    public bool initial_loot_applied
    {
        get => __pbn__initial_loot_applied.GetValueOrDefault();
        set
        {
            if (__pbn__initial_loot_applied == value) return;
            __pbn__initial_loot_applied = value;
            OnPropertyChanged();
        }
    }

    public bool ShouldSerializeinitial_loot_applied() => __pbn__initial_loot_applied.HasValue;

    public void Resetinitial_loot_applied() => __pbn__initial_loot_applied = null;

    [ProtoMember(3)]
    public List<DevelopmentalMilestoneData> archived_milestones { get; } = new();

    [ProtoContract]
    public class DevelopmentalMilestoneData : BRADATOProtoBuf, IExtensible
    {
        private IExtension? __pbn__extensionData;

        private ulong milestoneId;

        private SituationGoalData? goalData;

        private bool? __pbn__new_in_ui;

        private uint? __pbn__age_completed;

        /// <summary>
        /// A new milestone starts as LOCKED (-1), not as the enum's zero value ACTIVE.
        /// </summary>
        private DevelopmentalMilestoneStates milestoneState = DevelopmentalMilestoneStates.LOCKED;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// Tags 4 to 6 are declared before 1 to 3; the ProtoMember numbers, not source order,
        /// identify each field, so they must stay fixed for saved data to load.
        /// </summary>
        [ProtoMember(4)]
        public bool new_in_ui
        {
            get => __pbn__new_in_ui.GetValueOrDefault();
            set
            {
                if (__pbn__new_in_ui == value) return;
                __pbn__new_in_ui = value;
                OnPropertyChanged();
            }
        }

        public bool ShouldSerializenew_in_ui() => __pbn__new_in_ui.HasValue;

        public void Resetnew_in_ui() => __pbn__new_in_ui = null;

        [ProtoMember(5)] public List<PreviousGoalData> previous_goals { get; } = new();

        [ProtoMember(6)]
        public uint age_completed
        {
            get => __pbn__age_completed.GetValueOrDefault();
            set
            {
                if (__pbn__age_completed == value) return;
                __pbn__age_completed = value;
                OnPropertyChanged();
            }
        }

        public bool ShouldSerializeage_completed() => __pbn__age_completed.HasValue;

        public void Resetage_completed() => __pbn__age_completed = null;

        /// <summary>
        /// IsRequired makes protobuf-net write the id even when it is 0.
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        public ulong milestone_id
        {
            get => milestoneId;
            set
            {
                if (milestoneId == value) return;
                milestoneId = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// The state is required, so it is always written, LOCKED included.
        /// </summary>
        [ProtoMember(2, IsRequired = true)]
        public DevelopmentalMilestoneStates state
        {
            get => milestoneState;
            set
            {
                if (milestoneState == value) return;
                milestoneState = value;
                OnPropertyChanged();
            }
        }

        [ProtoMember(3)]
        public SituationGoalData? goal_data
        {
            get => goalData;
            set
            {
                if (Equals(goalData, value)) return;
                goalData = value;
                OnPropertyChanged();
            }
        }

        [ProtoContract]
        public enum DevelopmentalMilestoneStates
        {
            LOCKED = -1,
            ACTIVE = 0,
            UNLOCKED = 1
        }
    }
}
