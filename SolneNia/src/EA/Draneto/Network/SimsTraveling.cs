/*
 * Defines protobuf-net message contracts that carry map-view requests, lists of ids available for
 * travel, vacation extension details and per-household location status. Each optional scalar sits
 * in a nullable backing field, so the class can tell "never set" apart from "set to the default".
 * Getters hide that difference, while the ShouldSerialize methods expose it to the serializer so
 * unset fields are left off the wire. Setters store a value and call OnPropertyChanged only when
 * the stored value differs. Nested messages form two trees: TravelViewHouseholdsInfo holds
 * HouseholdLocationStatus, which holds SimInfoLocationStatus, and AvailableSimsForTravel holds
 * SimTravelAvailability.
 */
namespace EA.Draneto.Network
{
    using ProtoBuf;
    using System.Collections.Generic;
    using SolneNia.Shared;
    
    
    /// <summary>
    /// Request that describes a map view. It carries the actor, an optional target, the ids of
    /// lots, travelers and allowed venue types, a dialog id and a MapViewMode. Fields 1, 2, 4, 7, 8
    /// and 9 are 64-bit fixed-size values. Fields 3, 5 and 6 are varints.
    /// </summary>
    [ProtoContract()]
    public class ShowMapView : BRADATOProtoBuf, IExtensible
    {
        /// <summary>
        /// Holds wire fields that this contract does not declare, so they survive a read followed
        /// by a write. It is only reached through the explicit IExtensible implementation below.
        /// </summary>
        private IExtension __pbn__extensionData;
        /// <summary>
        /// Null means the field was never assigned or read. Any non-null value, including 0, counts
        /// as present and is serialized.
        /// </summary>
        private ulong? __pbn__actor_sim_id;
        /// <summary>
        /// Repeated fields are plain arrays with no separate presence flag. A null array and an
        /// empty array both read back through the getter unchanged, and no ShouldSerialize method
        /// exists for them.
        /// </summary>
        private ulong[] lotIdsForTravel;
        private uint? __pbn__dialog_id;
        private ulong[] travelingSimIds;
        private bool? __pbn__is_vacation;
        private MapViewMode? __pbn__mode;
        private ulong? __pbn__purchase_venue_type;
        private ulong[] venueTypesAllowed;
        private ulong? __pbn__target_sim_id;
        
        /// <summary>
        /// FixedSize makes each id a fixed64 that always takes 8 bytes. For field 1 the key byte is
        /// (1&lt;&lt;3)|1 = 0x09, so a present actor id costs 9 bytes even when its value is 5.
        /// </summary>
        [ProtoMember(1, DataFormat=DataFormat.FixedSize)]
        public ulong actor_sim_id
        {
            get
            {
                return this.__pbn__actor_sim_id.GetValueOrDefault();
            }
            set
            {
                // The comparison is against the backing field, not the getter that yields 0 while
                // the field is unset. Assigning 0 to an unset field therefore stores it and
                // ShouldSerializeactor_sim_id returns true. A 0 read from the wire through this
                // setter marks the field present too.
                if ((this.__pbn__actor_sim_id == value))
                {
                    return;
                }
                this.__pbn__actor_sim_id = value;
                this.OnPropertyChanged("actor_sim_id");
            }
        }
        
        /// <summary>
        /// The serializer consults this by naming convention. It returns false only while the
        /// backing field is null, which is what keeps an unset actor id off the wire.
        /// </summary>
        public bool ShouldSerializeactor_sim_id()
        {
            return this.__pbn__actor_sim_id != null;
        }
        
        /// <summary>
        /// Clears presence directly and skips OnPropertyChanged. Listeners are not told, and the
        /// getter returns 0 afterwards exactly as it would for an explicit 0.
        /// </summary>
        public void Resetactor_sim_id()
        {
            this.__pbn__actor_sim_id = null;
        }
        
        [ProtoMember(2, DataFormat=DataFormat.FixedSize)]
        public ulong[] lot_ids_for_travel
        {
            get
            {
                return this.lotIdsForTravel;
            }
            set
            {
                // This compares array references, not contents. A new array with the same ids
                // still stores and notifies. Changing elements of the current array in place
                // notifies nothing, because the setter never runs.
                if ((value != this.lotIdsForTravel))
                {
                    this.lotIdsForTravel = value;
                    this.OnPropertyChanged("lot_ids_for_travel");
                }
            }
        }
        
        /// <summary>
        /// A varint with no FixedSize, so small ids are short. For example, 300 encodes as 0xAC
        /// 0x02 after the key byte 0x18.
        /// </summary>
        [ProtoMember(3)]
        public uint dialog_id
        {
            get
            {
                return this.__pbn__dialog_id.GetValueOrDefault();
            }
            set
            {
                if ((this.__pbn__dialog_id == value))
                {
                    return;
                }
                this.__pbn__dialog_id = value;
                this.OnPropertyChanged("dialog_id");
            }
        }
        
        public bool ShouldSerializedialog_id()
        {
            return this.__pbn__dialog_id != null;
        }
        
        public void Resetdialog_id()
        {
            this.__pbn__dialog_id = null;
        }
        
        [ProtoMember(4, DataFormat=DataFormat.FixedSize)]
        public ulong[] traveling_sim_ids
        {
            get
            {
                return this.travelingSimIds;
            }
            set
            {
                if ((value != this.travelingSimIds))
                {
                    this.travelingSimIds = value;
                    this.OnPropertyChanged("traveling_sim_ids");
                }
            }
        }
        
        /// <summary>
        /// Written as key 0x28 followed by 0x00 or 0x01. Only ShouldSerializeis_vacation decides
        /// whether it appears at all.
        /// </summary>
        [ProtoMember(5)]
        public bool is_vacation
        {
            get
            {
                return this.__pbn__is_vacation.GetValueOrDefault();
            }
            set
            {
                // The nullable comparison is false while the field is unset. Assigning false to a
                // fresh message therefore stores false and makes the flag present, even though the
                // getter already returned false.
                if ((this.__pbn__is_vacation == value))
                {
                    return;
                }
                this.__pbn__is_vacation = value;
                this.OnPropertyChanged("is_vacation");
            }
        }
        
        public bool ShouldSerializeis_vacation()
        {
            return this.__pbn__is_vacation != null;
        }
        
        public void Resetis_vacation()
        {
            this.__pbn__is_vacation = null;
        }
        
        /// <summary>
        /// TRAVEL is 0, the same value the getter returns when the field is unset, so the attribute
        /// and GetValueOrDefault agree. Assigning TRAVEL to an unset mode stores it, so it is
        /// written.
        /// </summary>
        [ProtoMember(6)]
        [global::System.ComponentModel.DefaultValueAttribute(MapViewMode.TRAVEL)]
        public MapViewMode mode
        {
            get
            {
                return this.__pbn__mode.GetValueOrDefault();
            }
            set
            {
                if ((this.__pbn__mode == value))
                {
                    return;
                }
                this.__pbn__mode = value;
                this.OnPropertyChanged("mode");
            }
        }
        
        public bool ShouldSerializemode()
        {
            return this.__pbn__mode != null;
        }
        
        public void Resetmode()
        {
            this.__pbn__mode = null;
        }
        
        /// <summary>
        /// A single fixed64 venue type id, separate from the venue_types_allowed array in field 8.
        /// Like the other ids, it is absent from output until something assigns it.
        /// </summary>
        [ProtoMember(7, DataFormat=DataFormat.FixedSize)]
        public ulong purchase_venue_type
        {
            get
            {
                return this.__pbn__purchase_venue_type.GetValueOrDefault();
            }
            set
            {
                if ((this.__pbn__purchase_venue_type == value))
                {
                    return;
                }
                this.__pbn__purchase_venue_type = value;
                this.OnPropertyChanged("purchase_venue_type");
            }
        }
        
        public bool ShouldSerializepurchase_venue_type()
        {
            return this.__pbn__purchase_venue_type != null;
        }
        
        public void Resetpurchase_venue_type()
        {
            this.__pbn__purchase_venue_type = null;
        }
        
        /// <summary>
        /// Another reference-compared array of fixed64 ids. Each element costs 8 bytes of payload,
        /// so three allowed venue types take at least 24 bytes plus keys.
        /// </summary>
        [ProtoMember(8, DataFormat=DataFormat.FixedSize)]
        public ulong[] venue_types_allowed
        {
            get
            {
                return this.venueTypesAllowed;
            }
            set
            {
                if ((value != this.venueTypesAllowed))
                {
                    this.venueTypesAllowed = value;
                    this.OnPropertyChanged("venue_types_allowed");
                }
            }
        }
        
        [ProtoMember(9, DataFormat=DataFormat.FixedSize)]
        public ulong target_sim_id
        {
            get
            {
                return this.__pbn__target_sim_id.GetValueOrDefault();
            }
            set
            {
                if ((this.__pbn__target_sim_id == value))
                {
                    return;
                }
                this.__pbn__target_sim_id = value;
                this.OnPropertyChanged("target_sim_id");
            }
        }

        /// <summary>
        /// With createIfMissing false, this returns the stored extension object or null. With true,
        /// it creates one and writes it back through the ref, so later calls on this instance see
        /// the same object.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }
        
        /// <summary>
        /// Field 9 has key byte (9&lt;&lt;3)|1 = 0x49. As with the actor id, it is emitted only
        /// when the backing field holds a value.
        /// </summary>
        public bool ShouldSerializetarget_sim_id()
        {
            return this.__pbn__target_sim_id != null;
        }
        
        public void Resettarget_sim_id()
        {
            this.__pbn__target_sim_id = null;
        }
        
        /// <summary>
        /// Values are written as varints. PURCHASE, for example, appears as key 0x30 then 0x02.
        /// CHANGE_VENUE is the largest value at 3, so every member fits in one byte.
        /// </summary>
        [ProtoContract()]
        public enum MapViewMode
        {
            
            TRAVEL = 0,
            
            VACATION = 1,
            
            PURCHASE = 2,
            
            CHANGE_VENUE = 3,
        }
    }
    
    /// <summary>
    /// Uses the same field numbers and formats as ShowMapView for fields 1 to 4. The bytes of one
    /// message therefore parse as the other for those fields. Fields 5 to 9 of a ShowMapView have
    /// no property here and land in the extension data.
    /// </summary>
    [ProtoContract()]
    public class ShowPlexView : BRADATOProtoBuf, IExtensible
    {
        private IExtension __pbn__extensionData;
        private ulong? __pbn__actor_sim_id;
        private ulong[] lotIdsForTravel;
        private uint? __pbn__dialog_id;
        private ulong[] travelingSimIds;

        /// <summary>
        /// Identical to the extension hook above and tied to this message's own backing field, so
        /// unknown fields are kept per instance.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }
        
        [ProtoMember(1, DataFormat=DataFormat.FixedSize)]
        public ulong actor_sim_id
        {
            get
            {
                return this.__pbn__actor_sim_id.GetValueOrDefault();
            }
            set
            {
                if ((this.__pbn__actor_sim_id == value))
                {
                    return;
                }
                this.__pbn__actor_sim_id = value;
                this.OnPropertyChanged("actor_sim_id");
            }
        }
        
        public bool ShouldSerializeactor_sim_id()
        {
            return this.__pbn__actor_sim_id != null;
        }
        
        public void Resetactor_sim_id()
        {
            this.__pbn__actor_sim_id = null;
        }
        
        [ProtoMember(2, DataFormat=DataFormat.FixedSize)]
        public ulong[] lot_ids_for_travel
        {
            get
            {
                return this.lotIdsForTravel;
            }
            set
            {
                if ((value != this.lotIdsForTravel))
                {
                    this.lotIdsForTravel = value;
                    this.OnPropertyChanged("lot_ids_for_travel");
                }
            }
        }
        
        [ProtoMember(3)]
        public uint dialog_id
        {
            get
            {
                return this.__pbn__dialog_id.GetValueOrDefault();
            }
            set
            {
                if ((this.__pbn__dialog_id == value))
                {
                    return;
                }
                this.__pbn__dialog_id = value;
                this.OnPropertyChanged("dialog_id");
            }
        }
        
        public bool ShouldSerializedialog_id()
        {
            return this.__pbn__dialog_id != null;
        }
        
        public void Resetdialog_id()
        {
            this.__pbn__dialog_id = null;
        }
        
        [ProtoMember(4, DataFormat=DataFormat.FixedSize)]
        public ulong[] traveling_sim_ids
        {
            get
            {
                return this.travelingSimIds;
            }
            set
            {
                if ((value != this.travelingSimIds))
                {
                    this.travelingSimIds = value;
                    this.OnPropertyChanged("traveling_sim_ids");
                }
            }
        }
    }
    
    /// <summary>
    /// One candidate entry inside AvailableSimsForTravel. It combines identity (sim, household,
    /// zone) with flags the receiver can use to filter or preselect the entry. Ids are fixed64. The
    /// flags and age are varints.
    /// </summary>
    [ProtoContract()]
    public class SimTravelAvailability : BRADATOProtoBuf, IExtensible
    {
        private IExtension __pbn__extensionData;
        private ulong? __pbn__sim_id;
        private bool? __pbn__is_active_household;
        private ulong? __pbn__household_id;
        private bool? __pbn__is_at_work;
        private ulong? __pbn__zone_id;
        /// <summary>
        /// Stored as a raw uint with no range check. Any value from 0 to uint.MaxValue is accepted
        /// and round-trips as a varint of 1 to 5 bytes.
        /// </summary>
        private uint? __pbn__age;
        private bool? __pbn__selected_by_default;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }
        
        /// <summary>
        /// Fixed64 keyed 0x09. An entry built without assigning sim_id is serialized without field
        /// 1, and its reader's getter yields 0.
        /// </summary>
        [ProtoMember(1, DataFormat=DataFormat.FixedSize)]
        public ulong sim_id
        {
            get
            {
                return this.__pbn__sim_id.GetValueOrDefault();
            }
            set
            {
                if ((this.__pbn__sim_id == value))
                {
                    return;
                }
                this.__pbn__sim_id = value;
                this.OnPropertyChanged("sim_id");
            }
        }
        
        public bool ShouldSerializesim_id()
        {
            return this.__pbn__sim_id != null;
        }
        
        public void Resetsim_id()
        {
            this.__pbn__sim_id = null;
        }
        
        /// <summary>
        /// Because of the nullable field, false is only written after an explicit assignment. A
        /// reader cannot tell "not in the active household" apart from "not stated" through the
        /// getter, only through ShouldSerializeis_active_household.
        /// </summary>
        [ProtoMember(2)]
        public bool is_active_household
        {
            get
            {
                return this.__pbn__is_active_household.GetValueOrDefault();
            }
            set
            {
                if ((this.__pbn__is_active_household == value))
                {
                    return;
                }
                this.__pbn__is_active_household = value;
                this.OnPropertyChanged("is_active_household");
            }
        }
        
        public bool ShouldSerializeis_active_household()
        {
            return this.__pbn__is_active_household != null;
        }
        
        public void Resetis_active_household()
        {
            this.__pbn__is_active_household = null;
        }
        
        [ProtoMember(3, DataFormat=DataFormat.FixedSize)]
        public ulong household_id
        {
            get
            {
                return this.__pbn__household_id.GetValueOrDefault();
            }
            set
            {
                if ((this.__pbn__household_id == value))
                {
                    return;
                }
                this.__pbn__household_id = value;
                this.OnPropertyChanged("household_id");
            }
        }
        
        public bool ShouldSerializehousehold_id()
        {
            return this.__pbn__household_id != null;
        }
        
        public void Resethousehold_id()
        {
            this.__pbn__household_id = null;
        }
        
        [ProtoMember(4)]
        public bool is_at_work
        {
            get
            {
                return this.__pbn__is_at_work.GetValueOrDefault();
            }
            set
            {
                if ((this.__pbn__is_at_work == value))
                {
                    return;
                }
                this.__pbn__is_at_work = value;
                this.OnPropertyChanged("is_at_work");
            }
        }
        
        public bool ShouldSerializeis_at_work()
        {
            return this.__pbn__is_at_work != null;
        }
        
        public void Resetis_at_work()
        {
            this.__pbn__is_at_work = null;
        }
        
        /// <summary>
        /// Shares field number 5 and fixed64 format with nothing else in this class. The zone is
        /// independent of household_id and can be set without it.
        /// </summary>
        [ProtoMember(5, DataFormat=DataFormat.FixedSize)]
        public ulong zone_id
        {
            get
            {
                return this.__pbn__zone_id.GetValueOrDefault();
            }
            set
            {
                if ((this.__pbn__zone_id == value))
                {
                    return;
                }
                this.__pbn__zone_id = value;
                this.OnPropertyChanged("zone_id");
            }
        }
        
        public bool ShouldSerializezone_id()
        {
            return this.__pbn__zone_id != null;
        }
        
        public void Resetzone_id()
        {
            this.__pbn__zone_id = null;
        }
        
        [ProtoMember(6)]
        public uint age
        {
            get
            {
                return this.__pbn__age.GetValueOrDefault();
            }
            set
            {
                if ((this.__pbn__age == value))
                {
                    return;
                }
                this.__pbn__age = value;
                this.OnPropertyChanged("age");
            }
        }
        
        public bool ShouldSerializeage()
        {
            return this.__pbn__age != null;
        }
        
        public void Resetage()
        {
            this.__pbn__age = null;
        }
        
        /// <summary>
        /// Varint bool in field 7, with presence handled exactly like the other flags here.
        /// Resetselected_by_default is the only way to return it to the unsent state.
        /// </summary>
        [ProtoMember(7)]
        public bool selected_by_default
        {
            get
            {
                return this.__pbn__selected_by_default.GetValueOrDefault();
            }
            set
            {
                if ((this.__pbn__selected_by_default == value))
                {
                    return;
                }
                this.__pbn__selected_by_default = value;
                this.OnPropertyChanged("selected_by_default");
            }
        }
        
        public bool ShouldSerializeselected_by_default()
        {
            return this.__pbn__selected_by_default != null;
        }
        
        public void Resetselected_by_default()
        {
            this.__pbn__selected_by_default = null;
        }
    }
    
    /// <summary>
    /// Lists the ids and availability entries for a travel choice made by the actor. The flat id
    /// array in field 2 and the richer entries in field 3 are stored independently. Nothing here
    /// keeps them consistent with each other.
    /// </summary>
    [ProtoContract()]
    public class AvailableSimsForTravel : BRADATOProtoBuf, IExtensible
    {
        private IExtension __pbn__extensionData;
        private ulong? __pbn__actor_sim_id;
        private ulong[] simIdsForTravel;
        /// <summary>
        /// Created with the message and never replaced, so the property is never null. During
        /// deserialization, entries are added to this same instance. Reading into an object that
        /// already has entries appends to them.
        /// </summary>
        private readonly List<SimTravelAvailability> __pbn__available_sims = new();

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }
        
        [ProtoMember(1, DataFormat=DataFormat.FixedSize)]
        public ulong actor_sim_id
        {
            get
            {
                return this.__pbn__actor_sim_id.GetValueOrDefault();
            }
            set
            {
                if ((this.__pbn__actor_sim_id == value))
                {
                    return;
                }
                this.__pbn__actor_sim_id = value;
                this.OnPropertyChanged("actor_sim_id");
            }
        }
        
        public bool ShouldSerializeactor_sim_id()
        {
            return this.__pbn__actor_sim_id != null;
        }
        
        public void Resetactor_sim_id()
        {
            this.__pbn__actor_sim_id = null;
        }
        
        [ProtoMember(2, DataFormat=DataFormat.FixedSize)]
        public ulong[] sim_ids_for_travel
        {
            get
            {
                return this.simIdsForTravel;
            }
            set
            {
                if ((value != this.simIdsForTravel))
                {
                    this.simIdsForTravel = value;
                    this.OnPropertyChanged("sim_ids_for_travel");
                }
            }
        }
        
        /// <summary>
        /// Get-only, so callers change membership through List methods. Adding or removing items
        /// does not call OnPropertyChanged. An empty list writes no field 3 at all.
        /// </summary>
        [ProtoMember(3)]
        public List<SimTravelAvailability> available_sims
        {
            get
            {
                return this.__pbn__available_sims;
            }
        }
    }
    
    /// <summary>
    /// Carries a travel group's vacation extension data. It holds the zone, the members' ids, the
    /// days left, the household description and the lot's name and daily cost. It has no nested
    /// messages, so its wire size is the sum of its present fields.
    /// </summary>
    [ProtoContract()]
    public class ExtendVacation : BRADATOProtoBuf, IExtensible
    {
        private IExtension __pbn__extensionData;
        private ulong? __pbn__travel_group_id;
        private ulong? __pbn__zone_id;
        private ulong[] simIds;
        /// <summary>
        /// A single-precision value. Fractions like 2.5 are exact, but values such as 0.1 are
        /// rounded to the nearest float before they are stored or sent.
        /// </summary>
        private float? __pbn__days_remaining;
        private ulong? __pbn__household_description_id;
        private string __pbn__lot_name;
        private uint? __pbn__lot_daily_cost;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }
        
        [ProtoMember(1, DataFormat=DataFormat.FixedSize)]
        public ulong travel_group_id
        {
            get
            {
                return this.__pbn__travel_group_id.GetValueOrDefault();
            }
            set
            {
                if ((this.__pbn__travel_group_id == value))
                {
                    return;
                }
                this.__pbn__travel_group_id = value;
                this.OnPropertyChanged("travel_group_id");
            }
        }
        
        public bool ShouldSerializetravel_group_id()
        {
            return this.__pbn__travel_group_id != null;
        }
        
        public void Resettravel_group_id()
        {
            this.__pbn__travel_group_id = null;
        }
        
        [ProtoMember(2, DataFormat=DataFormat.FixedSize)]
        public ulong zone_id
        {
            get
            {
                return this.__pbn__zone_id.GetValueOrDefault();
            }
            set
            {
                if ((this.__pbn__zone_id == value))
                {
                    return;
                }
                this.__pbn__zone_id = value;
                this.OnPropertyChanged("zone_id");
            }
        }
        
        public bool ShouldSerializezone_id()
        {
            return this.__pbn__zone_id != null;
        }
        
        public void Resetzone_id()
        {
            this.__pbn__zone_id = null;
        }
        
        [ProtoMember(3, DataFormat=DataFormat.FixedSize)]
        public ulong[] sim_ids
        {
            get
            {
                return this.simIds;
            }
            set
            {
                if ((value != this.simIds))
                {
                    this.simIds = value;
                    this.OnPropertyChanged("sim_ids");
                }
            }
        }
        
        /// <summary>
        /// Protobuf floats are always fixed32. Field 4 writes key 0x25 then four little-endian
        /// bytes, so 2.5 becomes 00 00 20 40.
        /// </summary>
        [ProtoMember(4)]
        public float days_remaining
        {
            get
            {
                return this.__pbn__days_remaining.GetValueOrDefault();
            }
            set
            {
                // Float equality governs this check. NaN never equals itself, so assigning NaN
                // stores it and raises a change every time. -0.0 equals 0.0, so assigning one over
                // the other is ignored.
                if ((this.__pbn__days_remaining == value))
                {
                    return;
                }
                this.__pbn__days_remaining = value;
                this.OnPropertyChanged("days_remaining");
            }
        }
        
        public bool ShouldSerializedays_remaining()
        {
            return this.__pbn__days_remaining != null;
        }
        
        public void Resetdays_remaining()
        {
            this.__pbn__days_remaining = null;
        }
        
        [ProtoMember(5, DataFormat=DataFormat.FixedSize)]
        public ulong household_description_id
        {
            get
            {
                return this.__pbn__household_description_id.GetValueOrDefault();
            }
            set
            {
                if ((this.__pbn__household_description_id == value))
                {
                    return;
                }
                this.__pbn__household_description_id = value;
                this.OnPropertyChanged("household_description_id");
            }
        }
        
        public bool ShouldSerializehousehold_description_id()
        {
            return this.__pbn__household_description_id != null;
        }
        
        public void Resethousehold_description_id()
        {
            this.__pbn__household_description_id = null;
        }
        
        /// <summary>
        /// Length-delimited UTF-8 under key 0x32. An explicitly assigned empty name encodes as the
        /// two bytes 0x32 0x00.
        /// </summary>
        [ProtoMember(6)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string lot_name
        {
            get
            {
                // Callers never see null here. The ?? hides whether the name is absent or empty,
                // and only ShouldSerializelot_name reveals the difference.
                return this.__pbn__lot_name ?? "";
            }
            set
            {
                // This compares the backing field. Assigning "" to an unset name marks it present,
                // and an empty string is then written. Assigning null clears presence and still
                // raises a change.
                if (string.Equals(this.__pbn__lot_name, value))
                {
                    return;
                }
                this.__pbn__lot_name = value;
                this.OnPropertyChanged("lot_name");
            }
        }
        
        public bool ShouldSerializelot_name()
        {
            return this.__pbn__lot_name != null;
        }
        
        public void Resetlot_name()
        {
            this.__pbn__lot_name = null;
        }
        
        /// <summary>
        /// An unsigned varint with no currency or bounds logic. A cost of 150 encodes as 0x96 0x01
        /// after key 0x38.
        /// </summary>
        [ProtoMember(7)]
        public uint lot_daily_cost
        {
            get
            {
                return this.__pbn__lot_daily_cost.GetValueOrDefault();
            }
            set
            {
                if ((this.__pbn__lot_daily_cost == value))
                {
                    return;
                }
                this.__pbn__lot_daily_cost = value;
                this.OnPropertyChanged("lot_daily_cost");
            }
        }
        
        public bool ShouldSerializelot_daily_cost()
        {
            return this.__pbn__lot_daily_cost != null;
        }
        
        public void Resetlot_daily_cost()
        {
            this.__pbn__lot_daily_cost = null;
        }
    }
    
    /// <summary>
    /// Location record for one sim inside HouseholdLocationStatus. The zone id and is_at_home are
    /// independent fields, and this class does not derive one from the other.
    /// </summary>
    [ProtoContract()]
    public class SimInfoLocationStatus : BRADATOProtoBuf, IExtensible
    {
        private IExtension __pbn__extensionData;
        private ulong? __pbn__sim_id;
        private uint? __pbn__age;
        private bool? __pbn__is_at_home;
        private ulong? __pbn__zone_id;
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }
        
        [ProtoMember(1, DataFormat=DataFormat.FixedSize)]
        public ulong sim_id
        {
            get
            {
                return this.__pbn__sim_id.GetValueOrDefault();
            }
            set
            {
                if ((this.__pbn__sim_id == value))
                {
                    return;
                }
                this.__pbn__sim_id = value;
                this.OnPropertyChanged("sim_id");
            }
        }
        
        public bool ShouldSerializesim_id()
        {
            return this.__pbn__sim_id != null;
        }
        
        public void Resetsim_id()
        {
            this.__pbn__sim_id = null;
        }
        
        [ProtoMember(2)]
        public uint age
        {
            get
            {
                return this.__pbn__age.GetValueOrDefault();
            }
            set
            {
                if ((this.__pbn__age == value))
                {
                    return;
                }
                this.__pbn__age = value;
                this.OnPropertyChanged("age");
            }
        }
        
        public bool ShouldSerializeage()
        {
            return this.__pbn__age != null;
        }
        
        public void Resetage()
        {
            this.__pbn__age = null;
        }
        
        /// <summary>
        /// Varint bool in field 3. As elsewhere, a false read from the wire marks the flag present,
        /// so re-serializing writes it back.
        /// </summary>
        [ProtoMember(3)]
        public bool is_at_home
        {
            get
            {
                return this.__pbn__is_at_home.GetValueOrDefault();
            }
            set
            {
                if ((this.__pbn__is_at_home == value))
                {
                    return;
                }
                this.__pbn__is_at_home = value;
                this.OnPropertyChanged("is_at_home");
            }
        }
        
        public bool ShouldSerializeis_at_home()
        {
            return this.__pbn__is_at_home != null;
        }
        
        public void Resetis_at_home()
        {
            this.__pbn__is_at_home = null;
        }
        
        [ProtoMember(4, DataFormat=DataFormat.FixedSize)]
        public ulong zone_id
        {
            get
            {
                return this.__pbn__zone_id.GetValueOrDefault();
            }
            set
            {
                if ((this.__pbn__zone_id == value))
                {
                    return;
                }
                this.__pbn__zone_id = value;
                this.OnPropertyChanged("zone_id");
            }
        }
        
        public bool ShouldSerializezone_id()
        {
            return this.__pbn__zone_id != null;
        }
        
        public void Resetzone_id()
        {
            this.__pbn__zone_id = null;
        }
    }
    
    /// <summary>
    /// One household's entry in TravelViewHouseholdsInfo. It carries the household's identity,
    /// name, home zone and played flag, plus a status record for each member sim in field 4.
    /// </summary>
    [ProtoContract()]
    public class HouseholdLocationStatus : BRADATOProtoBuf, IExtensible
    {
        private IExtension __pbn__extensionData;
        private ulong? __pbn__household_id;
        private string __pbn__household_name;
        /// <summary>
        /// The same rule applies as for available_sims. The list is allocated once, filled in place
        /// by deserialization and never null, so a message with no members serializes without field
        /// 4.
        /// </summary>
        private readonly List<SimInfoLocationStatus> __pbn__sim_info_status = new();
        private ulong? __pbn__home_zone_id;
        private bool? __pbn__is_played;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }
        
        [ProtoMember(1, DataFormat=DataFormat.FixedSize)]
        public ulong household_id
        {
            get
            {
                return this.__pbn__household_id.GetValueOrDefault();
            }
            set
            {
                if ((this.__pbn__household_id == value))
                {
                    return;
                }
                this.__pbn__household_id = value;
                this.OnPropertyChanged("household_id");
            }
        }
        
        public bool ShouldSerializehousehold_id()
        {
            return this.__pbn__household_id != null;
        }
        
        public void Resethousehold_id()
        {
            this.__pbn__household_id = null;
        }
        
        /// <summary>
        /// Field 2 is length-delimited UTF-8. The DefaultValue of "" matches what the getter
        /// reports when no name was ever set.
        /// </summary>
        [ProtoMember(2)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string household_name
        {
            get
            {
                return this.__pbn__household_name ?? "";
            }
            set
            {
                // string.Equals is ordinal and null-aware here. Two nulls match, and null against
                // "" does not, so switching between them both changes presence and notifies.
                if (string.Equals(this.__pbn__household_name, value))
                {
                    return;
                }
                this.__pbn__household_name = value;
                this.OnPropertyChanged("household_name");
            }
        }
        
        public bool ShouldSerializehousehold_name()
        {
            return this.__pbn__household_name != null;
        }
        
        public void Resethousehold_name()
        {
            this.__pbn__household_name = null;
        }
        
        [ProtoMember(3, DataFormat=DataFormat.FixedSize)]
        public ulong home_zone_id
        {
            get
            {
                return this.__pbn__home_zone_id.GetValueOrDefault();
            }
            set
            {
                if ((this.__pbn__home_zone_id == value))
                {
                    return;
                }
                this.__pbn__home_zone_id = value;
                this.OnPropertyChanged("home_zone_id");
            }
        }
        
        public bool ShouldSerializehome_zone_id()
        {
            return this.__pbn__home_zone_id != null;
        }
        
        public void Resethome_zone_id()
        {
            this.__pbn__home_zone_id = null;
        }
        
        /// <summary>
        /// Entries are whole SimInfoLocationStatus messages, each written as its own
        /// length-prefixed field 4 record in list order.
        /// </summary>
        [ProtoMember(4)]
        public List<SimInfoLocationStatus> sim_info_status
        {
            get
            {
                return this.__pbn__sim_info_status;
            }
        }
        
        /// <summary>
        /// Field 5 varint. As with the other flags, unset and false give the same getter result and
        /// differ only in whether the field is written.
        /// </summary>
        [ProtoMember(5)]
        public bool is_played
        {
            get
            {
                return this.__pbn__is_played.GetValueOrDefault();
            }
            set
            {
                if ((this.__pbn__is_played == value))
                {
                    return;
                }
                this.__pbn__is_played = value;
                this.OnPropertyChanged("is_played");
            }
        }
        
        public bool ShouldSerializeis_played()
        {
            return this.__pbn__is_played != null;
        }
        
        public void Resetis_played()
        {
            this.__pbn__is_played = null;
        }
    }
    
    /// <summary>
    /// Top-level wrapper whose single repeated field holds every household's location status. An
    /// empty list produces an empty message body apart from any preserved extension fields.
    /// </summary>
    [ProtoContract()]
    public class TravelViewHouseholdsInfo : BRADATOProtoBuf, IExtensible
    {
        private IExtension __pbn__extensionData;
        /// <summary>
        /// This is the root of the household tree, and it follows the same pattern as the other
        /// lists. It is allocated once, appended to on read and never reassigned, so a reference
        /// taken from the getter stays valid.
        /// </summary>
        private readonly List<HouseholdLocationStatus> __pbn__household_locations = new();

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }
        
        /// <summary>
        /// Each household is written as a separate length-delimited field 1 record, and the records
        /// keep the list's order.
        /// </summary>
        [ProtoMember(1)]
        public List<HouseholdLocationStatus> household_locations
        {
            get
            {
                return this.__pbn__household_locations;
            }
        }
    }
}
