/*
 * Defines protobuf-net message contracts that persist service state for rabbit holes, horse
 * competitions, narrative layers and organizations. Each class derives from a shared base, and
 * every scalar setter calls its OnPropertyChanged only after an equality check shows the value
 * really differs. List members are getter-only over lists created with the object, so
 * deserialization fills them in place. Each class implements IExtensible, so unrecognised fields
 * read from the wire are kept and written back out. The horse competition service holds
 * competitions plus per-horse placement records, and each of those records nests one
 * highest-placement entry per competition.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
using System.Collections.Generic;

namespace EA.Draneto.Persistence
{

    /// <summary>
    /// Root message for rabbit hole state: one repeated field of RabbitHoleData and nothing else.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class PersistableRabbitHoleService : SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Holds fields whose numbers this contract does not declare, so data written by a wider
        /// schema survives a load and save round trip; protobuf-net creates it lazily when
        /// createIfMissing is true.
        /// </summary>
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// Getter-only and readonly: protobuf-net appends decoded items to this existing list
        /// rather than assigning a new one, so a fresh object starts empty and callers must clear
        /// it before reusing it for a second deserialize.
        /// </summary>
        private readonly global::System.Collections.Generic.List<RabbitHoleData> _rabbit_holes = new global::System.Collections.Generic.List<RabbitHoleData>();
        [global::ProtoBuf.ProtoMember(1)]
        public global::System.Collections.Generic.List<RabbitHoleData> rabbit_holes => _rabbit_holes;
    }

    [global::ProtoBuf.ProtoContract()]
    public class HorseCompetitionData : SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        private ulong _competition_id;
        /// <summary>
        /// IsRequired forces the field onto the wire even when it holds the default, so an id of 0
        /// is still written rather than omitted.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public ulong competition_id { get => _competition_id; set { if (EqualityComparer<ulong>.Default.Equals(_competition_id, value)) return; _competition_id = value; OnPropertyChanged();  } }
        private ulong _rabbit_hole_id;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public ulong rabbit_hole_id { get => _rabbit_hole_id; set { if (EqualityComparer<ulong>.Default.Equals(_rabbit_hole_id, value)) return; _rabbit_hole_id = value; OnPropertyChanged();  } }
        /// <summary>
        /// Read and written as an 8-byte fixed64 rather than a varint.
        /// </summary>
        private  ulong _sim_id;
        /// <summary>
        /// FixedSize costs a constant 8 bytes: an id of 1 takes 8 bytes instead of 1, but an id
        /// with its top bit set takes 8 instead of the 10 a varint would need.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public  ulong sim_id { get => _sim_id; set { if (EqualityComparer<ulong>.Default.Equals(_sim_id, value)) return; _sim_id = value; OnPropertyChanged();  } }
        private  ulong _horse_id;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public  ulong horse_id { get => _horse_id; set { if (EqualityComparer<ulong>.Default.Equals(_horse_id, value)) return; _horse_id = value; OnPropertyChanged();  } }
    }

    [global::ProtoBuf.ProtoContract()]
    public class HorseCompetitionHighestPlacementData : SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// Pairs a competition with the best placement reached in it, as a plain unsigned number
        /// with no range check.
        /// </summary>
        private ulong _competition_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public ulong competition_id { get => _competition_id; set { if (EqualityComparer<ulong>.Default.Equals(_competition_id, value)) return; _competition_id = value; OnPropertyChanged();  } }
        private ulong _highest_placement;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public ulong highest_placement { get => _highest_placement; set { if (EqualityComparer<ulong>.Default.Equals(_highest_placement, value)) return; _highest_placement = value; OnPropertyChanged();  } }
    }

    [global::ProtoBuf.ProtoContract()]
    public class HorseCompetitionHorsePlacementData : SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// Same fixed64 encoding as HorseCompetitionData.horse_id, so the two ids match on the
        /// wire.
        /// </summary>
        private  ulong _horse_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public  ulong horse_id { get => _horse_id; set { if (EqualityComparer<ulong>.Default.Equals(_horse_id, value)) return; _horse_id = value; OnPropertyChanged();  } }
        /// <summary>
        /// One entry per competition is expected, but nothing here rejects duplicate competition_id
        /// values; every decoded entry is appended.
        /// </summary>
        private readonly global::System.Collections.Generic.List<HorseCompetitionHighestPlacementData> _placements = new global::System.Collections.Generic.List<HorseCompetitionHighestPlacementData>();
        [global::ProtoBuf.ProtoMember(2)]
        public global::System.Collections.Generic.List<HorseCompetitionHighestPlacementData> placements => _placements;
    }

    [global::ProtoBuf.ProtoContract()]
    public class PersistableHorseCompetitionService : SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// Competition records and per-horse placements are stored as separate lists, so they are
        /// linked only by the competition_id and horse_id values they share.
        /// </summary>
        private readonly global::System.Collections.Generic.List<HorseCompetitionData> _competitions = new global::System.Collections.Generic.List<HorseCompetitionData>();
        [global::ProtoBuf.ProtoMember(1)]
        public global::System.Collections.Generic.List<HorseCompetitionData> competitions => _competitions;

        private readonly global::System.Collections.Generic.List<HorseCompetitionHorsePlacementData> _horse_placements = new global::System.Collections.Generic.List<HorseCompetitionHorsePlacementData>();
        [global::ProtoBuf.ProtoMember(2)]
        public global::System.Collections.Generic.List<HorseCompetitionHorsePlacementData> horse_placements => _horse_placements;
    }

    [global::ProtoBuf.ProtoContract()]
    public class NarrativeLayerData : SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// Nullable backing field records whether street_id was ever set; the getter hides this and
        /// returns 0 when unset.
        /// </summary>
        private ulong? __pbn__street_id;
        [global::ProtoBuf.ProtoMember(1)]
        public ulong street_id { get => __pbn__street_id ?? default; set { if (EqualityComparer<ulong?>.Default.Equals(__pbn__street_id, value)) return; __pbn__street_id = value;OnPropertyChanged(); } }
        /// <summary>
        /// protobuf-net consults this method and skips field 1 while it returns false, so an
        /// explicitly assigned 0 is written but an unset value is not.
        /// </summary>
        public bool ShouldSerializestreet_id() => __pbn__street_id != null;
        /// <summary>
        /// Clears presence without raising OnPropertyChanged, unlike the setter.
        /// </summary>
        public void Resetstreet_id() => __pbn__street_id = default;
        /// <summary>
        /// Compared by reference with object.Equals: assigning a new array with identical contents
        /// still raises OnPropertyChanged, while editing elements in place raises nothing.
        /// </summary>
        private ulong[] _layers;
        [global::ProtoBuf.ProtoMember(2)]
        public ulong[] layers { get => _layers; set { if (object.Equals(_layers, value)) return; _layers = value;OnPropertyChanged(); } }
    }

    [global::ProtoBuf.ProtoContract()]
    public class PersistableOrganizationService : SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        private readonly global::System.Collections.Generic.List<OrganizationData> _organizations = new global::System.Collections.Generic.List<OrganizationData>();
        [global::ProtoBuf.ProtoMember(1)]
        public global::System.Collections.Generic.List<OrganizationData> organizations => _organizations;

        /// <summary>
        /// Festival and venue events share the OrganizationEventData type and are told apart only
        /// by field number 2 versus 3, so moving an item between lists changes how it is
        /// classified.
        /// </summary>
        private readonly global::System.Collections.Generic.List<OrganizationEventData> _org_festival_events = new global::System.Collections.Generic.List<OrganizationEventData>();
        [global::ProtoBuf.ProtoMember(2)]
        public global::System.Collections.Generic.List<OrganizationEventData> org_festival_events => _org_festival_events;

        private readonly global::System.Collections.Generic.List<OrganizationEventData> _org_venue_events = new global::System.Collections.Generic.List<OrganizationEventData>();
        [global::ProtoBuf.ProtoMember(3)]
        public global::System.Collections.Generic.List<OrganizationEventData> org_venue_events => _org_venue_events;

        /// <summary>
        /// Field 4 holds ScheduleEventCallbackData entries; like the other lists, it comes back
        /// empty, not null, when nothing was saved.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ScheduleEventCallbackData> _schedule_cancelled_event_data = new global::System.Collections.Generic.List<ScheduleEventCallbackData>();
        [global::ProtoBuf.ProtoMember(4)]
        public global::System.Collections.Generic.List<ScheduleEventCallbackData> schedule_cancelled_event_data => _schedule_cancelled_event_data;
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
