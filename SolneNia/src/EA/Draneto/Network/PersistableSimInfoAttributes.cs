using ProtoBuf;
using SolneNia.Shared;
using EA.Draneto.Persistence;

namespace EA.Draneto.Network;

/// <summary>
/// Attribute payload of a record whose type is SimInfoAttribute.
/// </summary>
[ProtoContract]
public class PersistableSimInfoAttributes : BRADATOProtoBuf, IExtensible
{
    private IExtension? extensionData;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        => Extensible.GetExtensionObject(ref extensionData, createIfMissing);

    /// <summary>
    /// Every tracker follows the same setter pattern: assigning an equal value is a no-op and
    /// raises no notification; Equals here is reference equality unless the tracker types override
    /// it, so assigning a new instance always notifies.
    /// </summary>
    private PersistableRelationshipTracker? _relationship_tracker;
    [ProtoMember(1, IsRequired = false)]
    public PersistableRelationshipTracker? relationship_tracker { get => _relationship_tracker; set { if (Equals(_relationship_tracker, value)) return; _relationship_tracker = value; OnPropertyChanged(nameof(relationship_tracker)); } }

    private PersistableCommodityTracker? _commodity_tracker;
    [ProtoMember(2, IsRequired = false)]
    public PersistableCommodityTracker? commodity_tracker { get => _commodity_tracker; set { if (Equals(_commodity_tracker, value)) return; _commodity_tracker = value; OnPropertyChanged(nameof(commodity_tracker)); } }

    private PersistableStatisticsTracker? _statistics_tracker;
    [ProtoMember(3, IsRequired = false)]
    public PersistableStatisticsTracker? statistics_tracker { get => _statistics_tracker; set { if (Equals(_statistics_tracker, value)) return; _statistics_tracker = value; OnPropertyChanged(nameof(statistics_tracker)); } }

    private PersistableObjectPreferences? _object_preferences;
    [ProtoMember(4, IsRequired = false)]
    public PersistableObjectPreferences? object_preferences { get => _object_preferences; set { if (Equals(_object_preferences, value)) return; _object_preferences = value; OnPropertyChanged(nameof(object_preferences)); } }

    private PersistableObjectOwnership? _object_ownership;
    [ProtoMember(5, IsRequired = false)]
    public PersistableObjectOwnership? object_ownership { get => _object_ownership; set { if (Equals(_object_ownership, value)) return; _object_ownership = value; OnPropertyChanged(nameof(object_ownership)); } }

    private PersistableEventDataTracker? _event_data_tracker;
    [ProtoMember(6, IsRequired = false)]
    public PersistableEventDataTracker? event_data_tracker { get => _event_data_tracker; set { if (Equals(_event_data_tracker, value)) return; _event_data_tracker = value; OnPropertyChanged(nameof(event_data_tracker)); } }

    private PersistableDeathTracker? _death_tracker;
    [ProtoMember(7, IsRequired = false)]
    public PersistableDeathTracker? death_tracker { get => _death_tracker; set { if (Equals(_death_tracker, value)) return; _death_tracker = value; OnPropertyChanged(nameof(death_tracker)); } }

    private PersistablePregnancyTracker? _pregnancy_tracker;
    [ProtoMember(8, IsRequired = false)]
    public PersistablePregnancyTracker? pregnancy_tracker { get => _pregnancy_tracker; set { if (Equals(_pregnancy_tracker, value)) return; _pregnancy_tracker = value; OnPropertyChanged(nameof(pregnancy_tracker)); } }

    private PersistableSimPermissions? _sim_permissions;
    [ProtoMember(9, IsRequired = false)]
    public PersistableSimPermissions? sim_permissions { get => _sim_permissions; set { if (Equals(_sim_permissions, value)) return; _sim_permissions = value; OnPropertyChanged(nameof(sim_permissions)); } }

    private PersistableTraitTracker? _trait_tracker;
    [ProtoMember(10, IsRequired = false)]
    public PersistableTraitTracker? trait_tracker { get => _trait_tracker; set { if (Equals(_trait_tracker, value)) return; _trait_tracker = value; OnPropertyChanged(nameof(trait_tracker)); } }

    /// <summary>
    /// Helpers that read and write this payload as extension field 21001 of a PersistableData, the
    /// field number used for this type.
    /// </summary>
    public static class Extensions
    {
        /// <summary>
        /// A null record yields null instead of throwing.
        /// </summary>
        public static PersistableSimInfoAttributes? Getpersistable_data(PersistenceMaster.PersistableData? obj)
            => obj == null ? null : Extensible.GetValue<PersistableSimInfoAttributes>(obj, 21001);

        /// <summary>
        /// AppendValue adds a further occurrence of field 21001 instead of replacing the existing
        /// one; for a message field protobuf-net merges the occurrences when the value is read
        /// back.
        /// </summary>
        public static void Setpersistable_data(PersistenceMaster.PersistableData? obj, PersistableSimInfoAttributes? value)
            => Extensible.AppendValue(obj, 21001, value);
    }
}
