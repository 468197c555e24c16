/*
 * Defines protobuf-net message classes for persisted state: an object locator, a culling service,
 * story progression, civic policy data per provider and per street, and street eco-footprint data.
 * They nest by reference: PersistableStreetData holds a PersistableCivicPolicyProviderData and a
 * PersistableStreetEcoFootprintData, the provider holds lists of PersistableCivicPolicyCustomData,
 * and PersistableStoryProgressionService wraps one PersistableUniversityStoryProgressionAction.
 * Scalar fields sit in nullable backing fields, so "never set" is kept apart from a zero value,
 * and paired ShouldSerialize/Reset methods expose and clear that presence. Each setter returns
 * early on an equal value; otherwise it stores the value and calls the base class's
 * OnPropertyChanged with the property name.
 */
namespace EA.Draneto.Persistence
{
    using global::System;
    using global::System.ComponentModel;
    using global::System.Diagnostics;
    using global::System.Text;
    using global::System.Collections.Generic;
    using global::ProtoBuf;
    using global::SolneNia.Shared;

    /// <summary>
    /// Every member is optional: a byte payload, four 64-bit identifiers, two floats and a flag,
    /// each tracked as set or unset on its own. The ProtoMember numbers are the wire tags, so data
    /// saved earlier can only be read back while these numbers and types stay as they are.
    /// </summary>
    [ProtoContract()]
    public class PersistableObjectLocator : BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Holds fields read under tags this class does not declare, so they are written back out
        /// rather than lost on a load-save round trip. It stays null until the helper below creates
        /// it.
        /// </summary>
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            // The field is passed by ref so the protobuf-net helper can allocate it lazily when
            // createIfMissing is true. With false, an absent store is not created.
            return global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        /// <summary>
        /// A null array marks the field as absent, so no nullable wrapper is needed for this
        /// reference-typed member.
        /// </summary>
        private byte[] __pbn__object;
        [global::ProtoBuf.ProtoMember(1)]
        public byte[] @object
        {
            get => __pbn__object;
            set
            {
                // Arrays compare by reference here. A different array with the same bytes counts
                // as a change, while editing the stored array in place never reaches
                // OnPropertyChanged. Assigning null while already null returns early.
                if (object.Equals(@object, value)) return;
                this.__pbn__object = value;
                this.OnPropertyChanged(nameof(@object));
            }
        }
        /// <summary>
        /// Presence is only a null check. A zero-length array is non-null, so it is still written
        /// as an empty field.
        /// </summary>
        public bool ShouldSerializeobject() => __pbn__object != null;
        public void Resetobject() => __pbn__object = null;

        /// <summary>
        /// FixedSize stores the value as 8 fixed bytes instead of a variable-length integer. The
        /// same format applies to the three id fields after it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong zone_id
        {
            // An unset field reads as 0. Only ShouldSerializezone_id tells an explicit 0 apart
            // from "never set".
            get => __pbn__zone_id.GetValueOrDefault();
            set
            {
                // The comparison reads the backing field, so assigning 0 while the field is unset
                // stores it: ShouldSerializezone_id turns true and 0 is written. The same holds for
                // every nullable-backed setter in these classes.
                if (__pbn__zone_id == value) return;
                this.__pbn__zone_id = value;
                this.OnPropertyChanged(nameof(zone_id));
            }
        }
        /// <summary>
        /// This tests presence, not value. After zone_id = 0 on a fresh object it returns true, and
        /// after Resetzone_id it returns false.
        /// </summary>
        public bool ShouldSerializezone_id() => __pbn__zone_id != null;
        public void Resetzone_id() => __pbn__zone_id = null;
        /// <summary>
        /// Null means unset. Resetzone_id puts the field back here without calling
        /// OnPropertyChanged.
        /// </summary>
        private ulong? __pbn__zone_id;

        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong open_street_id
        {
            get => __pbn__open_street_id.GetValueOrDefault();
            set
            {
                if (__pbn__open_street_id == value) return;
                this.__pbn__open_street_id = value;
                this.OnPropertyChanged(nameof(open_street_id));
            }
        }
        public bool ShouldSerializeopen_street_id() => __pbn__open_street_id != null;
        public void Resetopen_street_id() => __pbn__open_street_id = null;
        private ulong? __pbn__open_street_id;

        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong sim_id
        {
            get => __pbn__sim_id.GetValueOrDefault();
            set
            {
                if (__pbn__sim_id == value) return;
                this.__pbn__sim_id = value;
                this.OnPropertyChanged(nameof(sim_id));
            }
        }
        public bool ShouldSerializesim_id() => __pbn__sim_id != null;
        public void Resetsim_id() => __pbn__sim_id = null;
        private ulong? __pbn__sim_id;

        [global::ProtoBuf.ProtoMember(5, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong household_id
        {
            get => __pbn__household_id.GetValueOrDefault();
            set
            {
                if (__pbn__household_id == value) return;
                this.__pbn__household_id = value;
                this.OnPropertyChanged(nameof(household_id));
            }
        }
        public bool ShouldSerializehousehold_id() => __pbn__household_id != null;
        public void Resethousehold_id() => __pbn__household_id = null;
        private ulong? __pbn__household_id;

        /// <summary>
        /// No DataFormat is given, so protobuf-net writes the float in its default 4-byte form.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6)]
        public float time_before_lost
        {
            get => __pbn__time_before_lost.GetValueOrDefault();
            set
            {
                // The lifted float comparison is false whenever either side is NaN. Assigning NaN
                // therefore stores it and calls OnPropertyChanged on every assignment, even if NaN
                // is already stored.
                if (__pbn__time_before_lost == value) return;
                this.__pbn__time_before_lost = value;
                this.OnPropertyChanged(nameof(time_before_lost));
            }
        }
        public bool ShouldSerializetime_before_lost() => __pbn__time_before_lost != null;
        public void Resettime_before_lost() => __pbn__time_before_lost = null;
        private float? __pbn__time_before_lost;

        [global::ProtoBuf.ProtoMember(7)]
        public float time_stamp
        {
            get => __pbn__time_stamp.GetValueOrDefault();
            set
            {
                if (__pbn__time_stamp == value) return;
                this.__pbn__time_stamp = value;
                this.OnPropertyChanged(nameof(time_stamp));
            }
        }
        public bool ShouldSerializetime_stamp() => __pbn__time_stamp != null;
        public void Resettime_stamp() => __pbn__time_stamp = null;
        private float? __pbn__time_stamp;

        /// <summary>
        /// The DefaultValue of false matches what the getter returns for an unset field.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8), global::System.ComponentModel.DefaultValue(default(bool))]
        public bool return_to_individual_sim
        {
            get => __pbn__return_to_individual_sim.GetValueOrDefault();
            set
            {
                if (__pbn__return_to_individual_sim == value) return;
                this.__pbn__return_to_individual_sim = value;
                this.OnPropertyChanged(nameof(return_to_individual_sim));
            }
        }
        public bool ShouldSerializereturn_to_individual_sim() => __pbn__return_to_individual_sim != null;
        public void Resetreturn_to_individual_sim() => __pbn__return_to_individual_sim = null;
        private bool? __pbn__return_to_individual_sim;
    }

    /// <summary>
    /// Holds a list of interacting-sim records and an array of 64-bit ids.
    /// </summary>
    [ProtoContract()]
    public class PersistableCullingService : BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        /// <summary>
        /// The list is get-only and created with the object, so it is never null. Reading data into
        /// an existing instance adds items to what the list already holds. Replace its contents by
        /// clearing it and adding items, since it cannot be reassigned.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1)]
        public List<global::EA.Draneto.Persistence.PersistableCullingServiceInteractingSim> interacting_sims { get; } = new List<global::EA.Draneto.Persistence.PersistableCullingServiceInteractingSim>();

        /// <summary>
        /// The array has no ShouldSerialize/Reset pair. Null is its only "absent" state.
        /// </summary>
        private ulong[] __pbn__sims_to_cull;
        [global::ProtoBuf.ProtoMember(2)]
        public ulong[] sims_to_cull
        {
            get => __pbn__sims_to_cull;
            set
            {
                // Like the byte array above, this uses reference comparison. Mutating elements of
                // the stored array in place is not reported.
                if (object.Equals(sims_to_cull, value)) return;
                this.__pbn__sims_to_cull = value;
                this.OnPropertyChanged(nameof(sims_to_cull));
            }
        }
    }

    /// <summary>
    /// Wraps one optional 64-bit time value.
    /// </summary>
    [ProtoContract()]
    public class PersistableUniversityStoryProgressionAction : BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        /// <summary>
        /// No DataFormat is set, so this ulong uses protobuf's variable-length integer encoding
        /// rather than the fixed 8 bytes used by the locator's ids.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1)]
        public ulong next_update_time
        {
            get => __pbn__next_update_time.GetValueOrDefault();
            set
            {
                if (__pbn__next_update_time == value) return;
                this.__pbn__next_update_time = value;
                this.OnPropertyChanged(nameof(next_update_time));
            }
        }
        public bool ShouldSerializenext_update_time() => __pbn__next_update_time != null;
        public void Resetnext_update_time() => __pbn__next_update_time = null;
        private ulong? __pbn__next_update_time;
    }

    /// <summary>
    /// Its only member is the nested university action message. It stays null until one is assigned
    /// or read.
    /// </summary>
    [ProtoContract()]
    public class PersistableStoryProgressionService : BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        private global::EA.Draneto.Persistence.PersistableUniversityStoryProgressionAction __pbn__university_action;
        [global::ProtoBuf.ProtoMember(1)]
        public global::EA.Draneto.Persistence.PersistableUniversityStoryProgressionAction university_action
        {
            get => __pbn__university_action;
            set
            {
                // object.Equals first checks for the same reference, returns false if exactly one
                // side is null, and otherwise defers to the nested type's own Equals.
                if (object.Equals(university_action, value)) return;
                this.__pbn__university_action = value;
                this.OnPropertyChanged(nameof(university_action));
            }
        }
    }

    /// <summary>
    /// Pairs a policy id with an opaque byte payload. The same shape is reused for the provider's
    /// policy_data and the street policy's effect_data.
    /// </summary>
    [ProtoContract()]
    public class PersistableCivicPolicyCustomData : BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        [global::ProtoBuf.ProtoMember(1)]
        public ulong policy_id
        {
            // An unset policy_id reads as 0, so check ShouldSerializepolicy_id before treating 0
            // as a real id.
            get => __pbn__policy_id.GetValueOrDefault();
            set
            {
                if (__pbn__policy_id == value) return;
                this.__pbn__policy_id = value;
                this.OnPropertyChanged(nameof(policy_id));
            }
        }
        public bool ShouldSerializepolicy_id() => __pbn__policy_id != null;
        public void Resetpolicy_id() => __pbn__policy_id = null;
        private ulong? __pbn__policy_id;

        private byte[] __pbn__custom_data;
        [global::ProtoBuf.ProtoMember(2)]
        public byte[] custom_data
        {
            get => __pbn__custom_data;
            set
            {
                // Reference comparison on the array, as with the locator's byte payload.
                if (object.Equals(custom_data, value)) return;
                this.__pbn__custom_data = value;
                this.OnPropertyChanged(nameof(custom_data));
            }
        }
        /// <summary>
        /// Null is skipped, while an empty array is written as an empty field.
        /// </summary>
        public bool ShouldSerializecustom_data() => __pbn__custom_data != null;
        public void Resetcustom_data() => __pbn__custom_data = null;
    }

    /// <summary>
    /// Aggregates per-policy custom data, three nested tracker messages, three arrays of 64-bit
    /// policy or layer ids, a list of default conditional layer records and one flag with a default
    /// of true.
    /// </summary>
    [ProtoContract()]
    public class PersistableCivicPolicyProviderData : BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        /// <summary>
        /// This list is get-only and never null, like the culling service's list.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1)]
        public List<global::EA.Draneto.Persistence.PersistableCivicPolicyCustomData> policy_data { get; } = new List<global::EA.Draneto.Persistence.PersistableCivicPolicyCustomData>();

        /// <summary>
        /// The nested tracker messages have no ShouldSerialize methods. Null is their absent state,
        /// and each setter compares through object.Equals.
        /// </summary>
        private global::EA.Draneto.Persistence.PersistableCommodityTracker __pbn__commodity_tracker;
        [global::ProtoBuf.ProtoMember(2)]
        public global::EA.Draneto.Persistence.PersistableCommodityTracker commodity_tracker
        {
            get => __pbn__commodity_tracker;
            set
            {
                if (object.Equals(commodity_tracker, value)) return;
                this.__pbn__commodity_tracker = value;
                this.OnPropertyChanged(nameof(commodity_tracker));
            }
        }

        private global::EA.Draneto.Persistence.PersistableStatisticsTracker __pbn__statistics_tracker;
        [global::ProtoBuf.ProtoMember(3)]
        public global::EA.Draneto.Persistence.PersistableStatisticsTracker statistics_tracker
        {
            get => __pbn__statistics_tracker;
            set
            {
                if (object.Equals(statistics_tracker, value)) return;
                this.__pbn__statistics_tracker = value;
                this.OnPropertyChanged(nameof(statistics_tracker));
            }
        }

        private global::EA.Draneto.Persistence.PersistableRankedStatisticTracker __pbn__ranked_statistic_tracker;
        [global::ProtoBuf.ProtoMember(4)]
        public global::EA.Draneto.Persistence.PersistableRankedStatisticTracker ranked_statistic_tracker
        {
            get => __pbn__ranked_statistic_tracker;
            set
            {
                if (object.Equals(ranked_statistic_tracker, value)) return;
                this.__pbn__ranked_statistic_tracker = value;
                this.OnPropertyChanged(nameof(ranked_statistic_tracker));
            }
        }

        /// <summary>
        /// These id arrays are compared by reference in their setters. Assign a new array to have
        /// the change reported through OnPropertyChanged.
        /// </summary>
        private ulong[] __pbn__balloted_policy_ids;
        [global::ProtoBuf.ProtoMember(5)]
        public ulong[] balloted_policy_ids
        {
            get => __pbn__balloted_policy_ids;
            set
            {
                if (object.Equals(balloted_policy_ids, value)) return;
                this.__pbn__balloted_policy_ids = value;
                this.OnPropertyChanged(nameof(balloted_policy_ids));
            }
        }

        private ulong[] __pbn__up_for_repeal_policy_ids;
        [global::ProtoBuf.ProtoMember(6)]
        public ulong[] up_for_repeal_policy_ids
        {
            get => __pbn__up_for_repeal_policy_ids;
            set
            {
                if (object.Equals(up_for_repeal_policy_ids, value)) return;
                this.__pbn__up_for_repeal_policy_ids = value;
                this.OnPropertyChanged(nameof(up_for_repeal_policy_ids));
            }
        }

        private ulong[] __pbn__loaded_conditional_layers;
        [global::ProtoBuf.ProtoMember(7)]
        public ulong[] loaded_conditional_layers
        {
            get => __pbn__loaded_conditional_layers;
            set
            {
                if (object.Equals(loaded_conditional_layers, value)) return;
                this.__pbn__loaded_conditional_layers = value;
                this.OnPropertyChanged(nameof(loaded_conditional_layers));
            }
        }

        /// <summary>
        /// A get-only list, so it cannot be set to null. Modify its contents rather than the
        /// reference.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8)]
        public List<global::EA.Draneto.Persistence.PersistableDefaultConditionalLayerData> turned_off_default_conditional_layers { get; } = new List<global::EA.Draneto.Persistence.PersistableDefaultConditionalLayerData>();

        [global::ProtoBuf.ProtoMember(9), global::System.ComponentModel.DefaultValue(true)]
        public bool requires_initial_layer_setup
        {
            // Null falls back to true, matching the DefaultValue(true) above. Callers that need to
            // know whether the value was stored must use
            // ShouldSerializerequires_initial_layer_setup, because the getter returns true in both
            // cases.
            get => __pbn__requires_initial_layer_setup ?? true;
            set
            {
                // Unset already reads as true, but assigning true to an unset field still stores
                // it, so it is written. After Reset the getter reports true again.
                if (__pbn__requires_initial_layer_setup == value) return;
                this.__pbn__requires_initial_layer_setup = value;
                this.OnPropertyChanged(nameof(requires_initial_layer_setup));
            }
        }
        /// <summary>
        /// This reports false on a fresh object even though the getter reads true, and true again
        /// once any value is assigned, including true.
        /// </summary>
        public bool ShouldSerializerequires_initial_layer_setup() => __pbn__requires_initial_layer_setup != null;
        public void Resetrequires_initial_layer_setup() => __pbn__requires_initial_layer_setup = null;
        private bool? __pbn__requires_initial_layer_setup;
    }

    /// <summary>
    /// Holds a footprint state enum that defaults to NEUTRAL, a bool and a float, each optional.
    /// </summary>
    [ProtoContract()]
    public class PersistableStreetEcoFootprintData : BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        [global::ProtoBuf.ProtoMember(1), global::System.ComponentModel.DefaultValue(global::EA.Draneto.Persistence.EcoFootprintStateType.NEUTRAL)]
        public global::EA.Draneto.Persistence.EcoFootprintStateType current_eco_footprint_state
        {
            // An unset field reads as NEUTRAL, not as the enum's zero value. The DefaultValue
            // attribute carries the same fallback.
            get => __pbn__current_eco_footprint_state ?? global::EA.Draneto.Persistence.EcoFootprintStateType.NEUTRAL;
            set
            {
                // Assigning NEUTRAL to an unset field stores it, so NEUTRAL is written.
                if (__pbn__current_eco_footprint_state == value) return;
                this.__pbn__current_eco_footprint_state = value;
                this.OnPropertyChanged(nameof(current_eco_footprint_state));
            }
        }
        public bool ShouldSerializecurrent_eco_footprint_state() => __pbn__current_eco_footprint_state != null;
        public void Resetcurrent_eco_footprint_state() => __pbn__current_eco_footprint_state = null;
        private global::EA.Draneto.Persistence.EcoFootprintStateType? __pbn__current_eco_footprint_state;

        [global::ProtoBuf.ProtoMember(2)]
        public bool effects_are_simulated
        {
            // An unset field reads as false. ShouldSerializeeffects_are_simulated separates that
            // from an explicit false.
            get => __pbn__effects_are_simulated.GetValueOrDefault();
            set
            {
                if (__pbn__effects_are_simulated == value) return;
                this.__pbn__effects_are_simulated = value;
                this.OnPropertyChanged(nameof(effects_are_simulated));
            }
        }
        public bool ShouldSerializeeffects_are_simulated() => __pbn__effects_are_simulated != null;
        public void Reseteffects_are_simulated() => __pbn__effects_are_simulated = null;
        private bool? __pbn__effects_are_simulated;

        [global::ProtoBuf.ProtoMember(3)]
        public float convergence
        {
            get => __pbn__convergence.GetValueOrDefault();
            set
            {
                // The NaN rule on the locator's float setters applies here too: NaN never equals
                // the stored value, so it is always stored and reported.
                if (__pbn__convergence == value) return;
                this.__pbn__convergence = value;
                this.OnPropertyChanged(nameof(convergence));
            }
        }
        public bool ShouldSerializeconvergence() => __pbn__convergence != null;
        public void Resetconvergence() => __pbn__convergence = null;
        private float? __pbn__convergence;
    }

    /// <summary>
    /// Ties a 64-bit street id to that street's civic policy provider data and eco-footprint data.
    /// Both nested members may be null independently.
    /// </summary>
    [ProtoContract()]
    public class PersistableStreetData : BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        [global::ProtoBuf.ProtoMember(1)]
        public ulong street_id
        {
            // An unset street_id reads as 0 and is written only once it has been assigned.
            get => __pbn__street_id.GetValueOrDefault();
            set
            {
                if (__pbn__street_id == value) return;
                this.__pbn__street_id = value;
                this.OnPropertyChanged(nameof(street_id));
            }
        }
        public bool ShouldSerializestreet_id() => __pbn__street_id != null;
        public void Resetstreet_id() => __pbn__street_id = null;
        private ulong? __pbn__street_id;

        private global::EA.Draneto.Persistence.PersistableCivicPolicyProviderData __pbn__civic_provider_data;
        [global::ProtoBuf.ProtoMember(2)]
        public global::EA.Draneto.Persistence.PersistableCivicPolicyProviderData civic_provider_data
        {
            get => __pbn__civic_provider_data;
            set
            {
                // object.Equals checks references first, then defers to the nested type's Equals.
                // Mutating the stored provider object is not reported here.
                if (object.Equals(civic_provider_data, value)) return;
                this.__pbn__civic_provider_data = value;
                this.OnPropertyChanged(nameof(civic_provider_data));
            }
        }

        private global::EA.Draneto.Persistence.PersistableStreetEcoFootprintData __pbn__street_eco_footprint_data;
        [global::ProtoBuf.ProtoMember(3)]
        public global::EA.Draneto.Persistence.PersistableStreetEcoFootprintData street_eco_footprint_data
        {
            get => __pbn__street_eco_footprint_data;
            set
            {
                if (object.Equals(street_eco_footprint_data, value)) return;
                this.__pbn__street_eco_footprint_data = value;
                this.OnPropertyChanged(nameof(street_eco_footprint_data));
            }
        }
    }

    /// <summary>
    /// Holds an optional enacted flag and a list of per-policy custom data for one street.
    /// </summary>
    [ProtoContract()]
    public class PersistableCivicPolicyStreetPolicyData : BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        [global::ProtoBuf.ProtoMember(1)]
        public bool enacted
        {
            // An unset flag reads as false. Use ShouldSerializeenacted to tell an explicit false
            // apart from never set.
            get => __pbn__enacted.GetValueOrDefault();
            set
            {
                if (__pbn__enacted == value) return;
                this.__pbn__enacted = value;
                this.OnPropertyChanged(nameof(enacted));
            }
        }
        public bool ShouldSerializeenacted() => __pbn__enacted != null;
        public void Resetenacted() => __pbn__enacted = null;
        private bool? __pbn__enacted;

        /// <summary>
        /// This reuses PersistableCivicPolicyCustomData. The list is get-only and never null, and
        /// reading data into an existing instance appends to it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2)]
        public List<global::EA.Draneto.Persistence.PersistableCivicPolicyCustomData> effect_data { get; } = new List<global::EA.Draneto.Persistence.PersistableCivicPolicyCustomData>();
    }
}
