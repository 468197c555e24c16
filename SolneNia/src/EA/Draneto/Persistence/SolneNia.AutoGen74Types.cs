/*
 * Defines protobuf-net message classes for saved state: a record of three required ulong ids, a
 * service record holding one optional ulong, and a matchmaking service record that nests per-actor
 * data, candidate data and gallery entries, each of which in turn holds cooldown lists. Every
 * class derives from SolneNia.Shared.BRADATOProtoBuf and implements IExtensible, so fields a
 * stream carries but the contract does not declare are kept per instance and written back out.
 * Scalar setters raise OnPropertyChanged only when the new value differs from the stored one.
 * Optional scalars use nullable backing fields paired with ShouldSerialize and Reset methods that
 * protobuf-net consults, while repeated messages are getter-only lists.
 */
namespace EA.Draneto.Persistence
{
    /// <summary>
    /// ProtoContract makes protobuf-net map this class by the numbers in its ProtoMember
    /// attributes; those numbers, not the C# names, identify each field on the wire, so renumbering
    /// breaks reading existing data.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public class MultiUnitEventLootData: SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Stays null until Extensible.GetExtensionObject is called with createIfMissing true; it
        /// then holds undeclared fields so a read followed by a write keeps them.
        /// </summary>
        private global::ProtoBuf.IExtension __pbn__extensionData;
        /// <summary>
        /// Implemented explicitly, so it is reachable only through an IExtensible reference and
        /// does not appear on the class's public surface.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        private ulong _household_id;
        /// <summary>
        /// IsRequired = true makes protobuf-net write this field even when it is 0, so a zero id is
        /// present in the output rather than omitted.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public ulong household_id
        {
            get => _household_id;
            set
            {
                // Assigning the value already stored returns early; setting household_id to 5
                // twice raises one change notification, not two.
                if(_household_id == value) { return; }
                _household_id = value;
                OnPropertyChanged(nameof(household_id));
            }
        }

        private ulong _zone_id;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public ulong zone_id
        {
            get => _zone_id;
            set
            {
                if(_zone_id == value) { return; }
                _zone_id = value;
                OnPropertyChanged(nameof(zone_id));
            }
        }

        private ulong _drama_node_guid64;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public ulong drama_node_guid64
        {
            get => _drama_node_guid64;
            set
            {
                if(_drama_node_guid64 == value) { return; }
                _drama_node_guid64 = value;
                OnPropertyChanged(nameof(drama_node_guid64));
            }
        }
    }

    /// <summary>
    /// Holds one optional owner id whose presence is tracked separately from its value.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public class PersistableMultiUnitOwnershipService: SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        private ulong? __pbn__npc_property_owner_id;
        /// <summary>
        /// TwosComplement writes the ulong as a plain varint, so a value of 300 takes two bytes on
        /// the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong npc_property_owner_id
        {
            // An unset field reads as 0, so callers must use ShouldSerializenpc_property_owner_id
            // to tell "never set" from "set to 0".
            get => __pbn__npc_property_owner_id ?? default;
            set
            {
                // The guard compares the backing field, so assigning 0 to an unset field stores it:
                // a change is raised and 0 is written.
                if(__pbn__npc_property_owner_id == value) { return; }
                __pbn__npc_property_owner_id = value;
                OnPropertyChanged(nameof(npc_property_owner_id));
            }
        }
        /// <summary>
        /// protobuf-net calls this before writing field 1; it returns true once any value,
        /// including 0, has been assigned.
        /// </summary>
        public bool ShouldSerializenpc_property_owner_id() => __pbn__npc_property_owner_id != null;
        /// <summary>
        /// Returns the field to null, so it reads 0 and is skipped on the next write; no
        /// OnPropertyChanged is raised here.
        /// </summary>
        public void Resetnpc_property_owner_id() => __pbn__npc_property_owner_id = default;
    }

    /// <summary>
    /// Aggregates per-actor matchmaking entries, candidate entries, an optional flag and created
    /// gallery entries into one saved record.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public class PersistableMatchmakingService: SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// The list is readonly with no setter, so protobuf-net adds decoded items to this same
        /// instance, and Add or Remove calls raise no property change.
        /// </summary>
        private readonly global::System.Collections.Generic.List<global::EA.Draneto.Persistence.MatchmakingActorData> _actor_sim_data = new global::System.Collections.Generic.List<global::EA.Draneto.Persistence.MatchmakingActorData>();
        [global::ProtoBuf.ProtoMember(1)]
        public global::System.Collections.Generic.List<global::EA.Draneto.Persistence.MatchmakingActorData> actor_sim_data
        {
            get => _actor_sim_data;
        }

        private readonly global::System.Collections.Generic.List<global::EA.Draneto.Persistence.MatchmakingCandidateData> _existing_npc_data = new global::System.Collections.Generic.List<global::EA.Draneto.Persistence.MatchmakingCandidateData>();
        [global::ProtoBuf.ProtoMember(2)]
        public global::System.Collections.Generic.List<global::EA.Draneto.Persistence.MatchmakingCandidateData> existing_npc_data
        {
            get => _existing_npc_data;
        }
        /// <summary>
        /// Unset reads as false and, through ShouldSerializegallery_kill_switch_enabled, is left
        /// out of the output.
        /// </summary>
        private bool? __pbn__gallery_kill_switch_enabled;
        [global::ProtoBuf.ProtoMember(3)]
        public bool gallery_kill_switch_enabled
        {
            get => __pbn__gallery_kill_switch_enabled ?? default;
            set
            {
                // Assigning false to an unset flag stores it, so the field is present as false.
                if(__pbn__gallery_kill_switch_enabled == value) { return; }
                __pbn__gallery_kill_switch_enabled = value;
                OnPropertyChanged(nameof(gallery_kill_switch_enabled));
            }
        }
        public bool ShouldSerializegallery_kill_switch_enabled() => __pbn__gallery_kill_switch_enabled != null;
        public void Resetgallery_kill_switch_enabled() => __pbn__gallery_kill_switch_enabled = default;

        /// <summary>
        /// Same getter-only pattern as the other lists here: contents change in place, the
        /// reference never does.
        /// </summary>
        private readonly global::System.Collections.Generic.List<global::EA.Draneto.Persistence.MatchmakingCreatedGallerySim> _created_gallery_sims = new global::System.Collections.Generic.List<global::EA.Draneto.Persistence.MatchmakingCreatedGallerySim>();
        [global::ProtoBuf.ProtoMember(4)]
        public global::System.Collections.Generic.List<global::EA.Draneto.Persistence.MatchmakingCreatedGallerySim> created_gallery_sims
        {
            get => _created_gallery_sims;
        }
    }

    /// <summary>
    /// Pairs a required string id with a required ulong sim id; both are written even when empty or
    /// 0.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public class MatchmakingCreatedGallerySim: SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        private string _exchange_data_remote_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public string exchange_data_remote_id
        {
            get => _exchange_data_remote_id;
            set
            {
                // The static string.Equals compares ordinally and accepts nulls, so assigning null
                // to a null field, or an equal string to an equal string, raises nothing.
                if(string.Equals(_exchange_data_remote_id, value)) { return; }
                _exchange_data_remote_id = value;
                OnPropertyChanged(nameof(exchange_data_remote_id));
            }
        }

        private ulong _sim_id;
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement, IsRequired = true)]
        public ulong sim_id
        {
            get => _sim_id;
            set
            {
                if(_sim_id == value) { return; }
                _sim_id = value;
                OnPropertyChanged(nameof(sim_id));
            }
        }
    }

    /// <summary>
    /// A cooldown entry: a required sim id and a required tick count, both written even when 0.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public class MatchmakingNpcsOnCooldown: SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        private ulong _sim_id;
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement, IsRequired = true)]
        public ulong sim_id
        {
            get => _sim_id;
            set
            {
                if(_sim_id == value) { return; }
                _sim_id = value;
                OnPropertyChanged(nameof(sim_id));
            }
        }

        private ulong _absolute_ticks;
        /// <summary>
        /// Without a DataFormat this ulong still uses protobuf-net's default varint encoding, the
        /// same wire form as sim_id above.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public ulong absolute_ticks
        {
            get => _absolute_ticks;
            set
            {
                if(_absolute_ticks == value) { return; }
                _absolute_ticks = value;
                OnPropertyChanged(nameof(absolute_ticks));
            }
        }
    }

    /// <summary>
    /// Same shape as MatchmakingNpcsOnCooldown, but keyed by a string id instead of a ulong.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public class MatchmakingGalleryIdsOnCooldown: SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        private string _remote_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public string remote_id
        {
            get => _remote_id;
            set
            {
                // Ordinal, null-safe comparison, as in exchange_data_remote_id.
                if(string.Equals(_remote_id, value)) { return; }
                _remote_id = value;
                OnPropertyChanged(nameof(remote_id));
            }
        }

        private ulong _absolute_ticks;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public ulong absolute_ticks
        {
            get => _absolute_ticks;
            set
            {
                if(_absolute_ticks == value) { return; }
                _absolute_ticks = value;
                OnPropertyChanged(nameof(absolute_ticks));
            }
        }
    }

    /// <summary>
    /// Per-actor matchmaking state: a required sim id, repeated id arrays, optional counters and
    /// timestamps, two cooldown lists and two resource keys.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public class MatchmakingActorData: SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        private ulong _sim_id;
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement, IsRequired = true)]
        public ulong sim_id
        {
            get => _sim_id;
            set
            {
                if(_sim_id == value) { return; }
                _sim_id = value;
                OnPropertyChanged(nameof(sim_id));
            }
        }

        /// <summary>
        /// Repeated ulong values held as an array, so the whole array is replaced through the
        /// setter rather than edited through a list API.
        /// </summary>
        private ulong[] _candidate_ids;
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong[] candidate_ids
        {
            get => _candidate_ids;
            set
            {
                // object.Equals on arrays compares references: assigning a new array {1, 2} over
                // another array {1, 2} raises a change, while editing an element of the stored
                // array raises nothing.
                if(object.Equals(_candidate_ids, value)) { return; }
                _candidate_ids = value;
                OnPropertyChanged(nameof(candidate_ids));
            }
        }

        private ulong[] _selected_ages;
        /// <summary>
        /// Repeated field 3 with the default varint encoding; the setter has the same
        /// reference-comparison guard as candidate_ids.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3)]
        public ulong[] selected_ages
        {
            get => _selected_ages;
            set
            {
                if(object.Equals(_selected_ages, value)) { return; }
                _selected_ages = value;
                OnPropertyChanged(nameof(selected_ages));
            }
        }

        private ulong[] _displayed_trait_ids;
        [global::ProtoBuf.ProtoMember(4)]
        public ulong[] displayed_trait_ids
        {
            get => _displayed_trait_ids;
            set
            {
                if(object.Equals(_displayed_trait_ids, value)) { return; }
                _displayed_trait_ids = value;
                OnPropertyChanged(nameof(displayed_trait_ids));
            }
        }

        /// <summary>
        /// Optional timestamp: reads 0 when unset and is written only after an assignment, as
        /// ShouldSerializetime_last_refreshed reports.
        /// </summary>
        private ulong? __pbn__time_last_refreshed;
        [global::ProtoBuf.ProtoMember(5)]
        public ulong time_last_refreshed
        {
            get => __pbn__time_last_refreshed ?? default;
            set
            {
                if(__pbn__time_last_refreshed == value) { return; }
                __pbn__time_last_refreshed = value;
                OnPropertyChanged(nameof(time_last_refreshed));
            }
        }
        public bool ShouldSerializetime_last_refreshed() => __pbn__time_last_refreshed != null;
        public void Resettime_last_refreshed() => __pbn__time_last_refreshed = default;

        /// <summary>
        /// Field number 12 is declared ahead of fields 6 to 11; the declaration order in the class
        /// does not change which number each member uses on the wire.
        /// </summary>
        private readonly global::System.Collections.Generic.List<global::EA.Draneto.Persistence.MatchmakingNpcsOnCooldown> _npcs_on_cooldown = new global::System.Collections.Generic.List<global::EA.Draneto.Persistence.MatchmakingNpcsOnCooldown>();
        [global::ProtoBuf.ProtoMember(12)]
        public global::System.Collections.Generic.List<global::EA.Draneto.Persistence.MatchmakingNpcsOnCooldown> npcs_on_cooldown
        {
            get => _npcs_on_cooldown;
        }

        private readonly global::System.Collections.Generic.List<global::EA.Draneto.Persistence.MatchmakingGalleryIdsOnCooldown> _gallery_sims_on_cooldown = new global::System.Collections.Generic.List<global::EA.Draneto.Persistence.MatchmakingGalleryIdsOnCooldown>();
        /// <summary>
        /// Field 13 follows the same getter-only list rule as npcs_on_cooldown.
        /// </summary>
        [global::ProtoBuf.ProtoMember(13)]
        public global::System.Collections.Generic.List<global::EA.Draneto.Persistence.MatchmakingGalleryIdsOnCooldown> gallery_sims_on_cooldown
        {
            get => _gallery_sims_on_cooldown;
        }

        /// <summary>
        /// Optional counter: reads 0 when unset, and only an explicit assignment, including of 0,
        /// makes it present in the output.
        /// </summary>
        private ulong? __pbn__num_contact_actions;
        [global::ProtoBuf.ProtoMember(6)]
        public ulong num_contact_actions
        {
            get => __pbn__num_contact_actions ?? default;
            set
            {
                if(__pbn__num_contact_actions == value) { return; }
                __pbn__num_contact_actions = value;
                OnPropertyChanged(nameof(num_contact_actions));
            }
        }
        public bool ShouldSerializenum_contact_actions() => __pbn__num_contact_actions != null;
        public void Resetnum_contact_actions() => __pbn__num_contact_actions = default;

        /// <summary>
        /// Paired with num_contact_actions but tracked on its own, so either one can be present
        /// without the other.
        /// </summary>
        private ulong? __pbn__time_num_contact_action_reset;
        [global::ProtoBuf.ProtoMember(7)]
        public ulong time_num_contact_action_reset
        {
            get => __pbn__time_num_contact_action_reset ?? default;
            set
            {
                if(__pbn__time_num_contact_action_reset == value) { return; }
                __pbn__time_num_contact_action_reset = value;
                OnPropertyChanged(nameof(time_num_contact_action_reset));
            }
        }
        public bool ShouldSerializetime_num_contact_action_reset() => __pbn__time_num_contact_action_reset != null;
        public void Resettime_num_contact_action_reset() => __pbn__time_num_contact_action_reset = default;

        /// <summary>
        /// Field 8 uses the same explicit TwosComplement varint as candidate_ids; replacing it
        /// needs a new array reference to raise a change.
        /// </summary>
        private ulong[] _saved_ids;
        [global::ProtoBuf.ProtoMember(8, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong[] saved_ids
        {
            get => _saved_ids;
            set
            {
                if(object.Equals(_saved_ids, value)) { return; }
                _saved_ids = value;
                OnPropertyChanged(nameof(saved_ids));
            }
        }

        /// <summary>
        /// Whether assigning an equal key raises a change depends on how ResourceKey defines
        /// Equals, because object.Equals defers to it.
        /// </summary>
        private global::EA.Draneto.Network.ResourceKey _selfie_res_key;
        [global::ProtoBuf.ProtoMember(9)]
        public global::EA.Draneto.Network.ResourceKey selfie_res_key
        {
            get => _selfie_res_key;
            set
            {
                if(object.Equals(_selfie_res_key, value)) { return; }
                _selfie_res_key = value;
                OnPropertyChanged(nameof(selfie_res_key));
            }
        }

        /// <summary>
        /// Field 10, with the same equality guard as selfie_res_key.
        /// </summary>
        private global::EA.Draneto.Network.ResourceKey _bg_res_key;
        [global::ProtoBuf.ProtoMember(10)]
        public global::EA.Draneto.Network.ResourceKey bg_res_key
        {
            get => _bg_res_key;
            set
            {
                if(object.Equals(_bg_res_key, value)) { return; }
                _bg_res_key = value;
                OnPropertyChanged(nameof(bg_res_key));
            }
        }

        /// <summary>
        /// Unset reads as false; assigning false still marks it present, so
        /// ShouldSerializeis_first_refresh then returns true.
        /// </summary>
        private bool? __pbn__is_first_refresh;
        [global::ProtoBuf.ProtoMember(11)]
        public bool is_first_refresh
        {
            get => __pbn__is_first_refresh ?? default;
            set
            {
                if(__pbn__is_first_refresh == value) { return; }
                __pbn__is_first_refresh = value;
                OnPropertyChanged(nameof(is_first_refresh));
            }
        }
        /// <summary>
        /// Presence test and reset work as for the other optional scalars: true after any
        /// assignment, back to absent after Resetis_first_refresh.
        /// </summary>
        public bool ShouldSerializeis_first_refresh() => __pbn__is_first_refresh != null;
        public void Resetis_first_refresh() => __pbn__is_first_refresh = default;
    }


}
