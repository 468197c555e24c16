/*
 * Describes one saved zone as a protobuf-net message. It holds zone, world, lot, household,
 * neighborhood and other ids, name and description strings, permissions, room counts, spawn point
 * and lot trait id arrays, pending house description ids, and nested gameplay and university
 * housing data. Each scalar keeps a nullable backing field, and its ShouldSerialize method tests
 * that field for null to decide whether protobuf-net writes it. Getters hide the unset state by
 * returning 0 or "". ToString builds a hex world and zone label from the getters.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using System.Collections.Generic;

namespace EA.Draneto.Persistence
{
    [ProtoContract]
    public class ZoneData : SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Keeps fields read with tags this class does not declare, so they are written out again
        /// when the zone is saved.
        /// </summary>
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        private ulong? __pbn__zone_id;
        /// <summary>
        /// This id is written as 8 fixed bytes. ToString prints it as 16 hex digits.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong zone_id
        {
            get { return __pbn__zone_id.GetValueOrDefault(); }
            // The setter compares the backing field, so assigning 0 to an unset field stores it and
            // it is written. Assigning the stored value again makes no OnPropertyChanged call.
            set { if(this.__pbn__zone_id != value) { this.__pbn__zone_id = value; this.OnPropertyChanged(nameof(this.zone_id)); } }
        }
        /// <summary>
        /// protobuf-net calls this to decide whether tag 1 is written. Together with Resetzone_id,
        /// it is the only way to see or restore the unset state, because the getter returns 0
        /// either way.
        /// </summary>
        public bool ShouldSerializezone_id() => this.__pbn__zone_id != null;
        public void Resetzone_id() => this.__pbn__zone_id = null;

        private string __pbn__name;
        [global::ProtoBuf.ProtoMember(2)]
        [global::System.ComponentModel.DefaultValue("")]
        public string name
        {
            // A null field reads as "", so callers and ToString never see null, even while
            // ShouldSerializename reports false.
            get { return __pbn__name ?? ""; }
            // This compares the raw field. Assigning "" to an unset name stores "", and the field
            // is then written. Assigning null clears it again.
            set { if(!string.Equals(this.__pbn__name, value, StringComparison.Ordinal)) { this.__pbn__name = value; this.OnPropertyChanged(nameof(this.name)); } }
        }
        public bool ShouldSerializename() => this.__pbn__name != null;
        /// <summary>
        /// Sets null directly, skipping the ordinal compare and the OnPropertyChanged call.
        /// </summary>
        public void Resetname() => this.__pbn__name = null;

        /// <summary>
        /// Here world_id is a uint, not the ulong of the open-streets message. Every uint in this
        /// class is a varint, and every ulong and ulong[] uses FixedSize. ToString pads this value
        /// to 8 hex digits.
        /// </summary>
        private uint? __pbn__world_id;
        [global::ProtoBuf.ProtoMember(3)]
        public uint world_id
        {
            get { return __pbn__world_id.GetValueOrDefault(); }
            set { if(this.__pbn__world_id != value) { this.__pbn__world_id = value; this.OnPropertyChanged(nameof(this.world_id)); } }
        }
        public bool ShouldSerializeworld_id() => this.__pbn__world_id != null;
        public void Resetworld_id() => this.__pbn__world_id = null;

        private uint? __pbn__lot_id;
        [global::ProtoBuf.ProtoMember(4)]
        public uint lot_id
        {
            get { return __pbn__lot_id.GetValueOrDefault(); }
            set { if(this.__pbn__lot_id != value) { this.__pbn__lot_id = value; this.OnPropertyChanged(nameof(this.lot_id)); } }
        }
        public bool ShouldSerializelot_id() => this.__pbn__lot_id != null;
        public void Resetlot_id() => this.__pbn__lot_id = null;

        private uint? __pbn__lot_template_id;
        [global::ProtoBuf.ProtoMember(5)]
        public uint lot_template_id
        {
            get { return __pbn__lot_template_id.GetValueOrDefault(); }
            set { if(this.__pbn__lot_template_id != value) { this.__pbn__lot_template_id = value; this.OnPropertyChanged(nameof(this.lot_template_id)); } }
        }
        public bool ShouldSerializelot_template_id() => this.__pbn__lot_template_id != null;
        public void Resetlot_template_id() => this.__pbn__lot_template_id = null;

        private ulong? __pbn__household_id;
        /// <summary>
        /// A getter result of 0 looks the same whether household 0 was assigned or no household was
        /// set. Use ShouldSerializehousehold_id to tell them apart.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong household_id
        {
            get { return __pbn__household_id.GetValueOrDefault(); }
            set { if(this.__pbn__household_id != value) { this.__pbn__household_id = value; this.OnPropertyChanged(nameof(this.household_id)); } }
        }
        public bool ShouldSerializehousehold_id() => this.__pbn__household_id != null;
        public void Resethousehold_id() => this.__pbn__household_id = null;

        private ulong? __pbn__nucleus_id;
        [global::ProtoBuf.ProtoMember(7, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong nucleus_id
        {
            get { return __pbn__nucleus_id.GetValueOrDefault(); }
            set { if(this.__pbn__nucleus_id != value) { this.__pbn__nucleus_id = value; this.OnPropertyChanged(nameof(this.nucleus_id)); } }
        }
        public bool ShouldSerializenucleus_id() => this.__pbn__nucleus_id != null;
        public void Resetnucleus_id() => this.__pbn__nucleus_id = null;

        private uint? __pbn__permissions;
        /// <summary>
        /// This class stores the value as a plain uint and does not interpret it. An absent field
        /// and a written 0 both read back as 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8)]
        public uint permissions
        {
            get { return __pbn__permissions.GetValueOrDefault(); }
            set { if(this.__pbn__permissions != value) { this.__pbn__permissions = value; this.OnPropertyChanged(nameof(this.permissions)); } }
        }
        public bool ShouldSerializepermissions() => this.__pbn__permissions != null;
        public void Resetpermissions() => this.__pbn__permissions = null;

        private ulong? __pbn__neighborhood_id;
        [global::ProtoBuf.ProtoMember(10, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong neighborhood_id
        {
            get { return __pbn__neighborhood_id.GetValueOrDefault(); }
            set { if(this.__pbn__neighborhood_id != value) { this.__pbn__neighborhood_id = value; this.OnPropertyChanged(nameof(this.neighborhood_id)); } }
        }
        public bool ShouldSerializeneighborhood_id() => this.__pbn__neighborhood_id != null;
        public void Resetneighborhood_id() => this.__pbn__neighborhood_id = null;

        private GameplayZoneData __pbn__gameplay_zone_data;
        /// <summary>
        /// The nested message is compared with object.Equals, so another instance counts as a
        /// change unless GameplayZoneData overrides Equals to match. A null reference leaves tag 11
        /// out.
        /// </summary>
        [global::ProtoBuf.ProtoMember(11)]
        public GameplayZoneData gameplay_zone_data
        {
            get { return __pbn__gameplay_zone_data; }
            set { if(!object.Equals(this.__pbn__gameplay_zone_data, value)) { this.__pbn__gameplay_zone_data = value; this.OnPropertyChanged(nameof(this.gameplay_zone_data)); } }
        }
        
        private ulong? __pbn__lot_description_id;
        [global::ProtoBuf.ProtoMember(12, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong lot_description_id
        {
            get { return __pbn__lot_description_id.GetValueOrDefault(); }
            set { if(this.__pbn__lot_description_id != value) { this.__pbn__lot_description_id = value; this.OnPropertyChanged(nameof(this.lot_description_id)); } }
        }
        public bool ShouldSerializelot_description_id() => this.__pbn__lot_description_id != null;
        public void Resetlot_description_id() => this.__pbn__lot_description_id = null;

        private ulong? __pbn__front_door_id;
        [global::ProtoBuf.ProtoMember(13, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong front_door_id
        {
            get { return __pbn__front_door_id.GetValueOrDefault(); }
            set { if(this.__pbn__front_door_id != value) { this.__pbn__front_door_id = value; this.OnPropertyChanged(nameof(this.front_door_id)); } }
        }
        public bool ShouldSerializefront_door_id() => this.__pbn__front_door_id != null;
        public void Resetfront_door_id() => this.__pbn__front_door_id = null;

        private string __pbn__description;
        /// <summary>
        /// The ordinal compare is case-sensitive, so changing only letter case counts as a change
        /// and calls OnPropertyChanged.
        /// </summary>
        [global::ProtoBuf.ProtoMember(14)]
        [global::System.ComponentModel.DefaultValue("")]
        public string description
        {
            get { return __pbn__description ?? ""; }
            set { if(!string.Equals(this.__pbn__description, value, StringComparison.Ordinal)) { this.__pbn__description = value; this.OnPropertyChanged(nameof(this.description)); } }
        }
        public bool ShouldSerializedescription() => this.__pbn__description != null;
        public void Resetdescription() => this.__pbn__description = null;

        private ulong[] __pbn__spawn_point_ids;
        /// <summary>
        /// Unlike the scalars, the arrays have no ShouldSerialize method. protobuf-net writes
        /// whatever array is held, and a null or empty array writes no entries.
        /// </summary>
        [global::ProtoBuf.ProtoMember(15, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong[] spawn_point_ids
        {
            // The getter hands out the stored array itself, so a caller can change its elements
            // without running the setter or calling OnPropertyChanged.
            get { return __pbn__spawn_point_ids; }
            set { if ( !object.Equals( this.__pbn__spawn_point_ids, value ) ) { this.__pbn__spawn_point_ids = value; this.OnPropertyChanged(nameof( this.spawn_point_ids )); } }
        }
        
        private uint? __pbn__bedroom_count;
        /// <summary>
        /// The room counts are uints, so negative values cannot be stored. An unset count reads as
        /// 0 and is not written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(16)]
        public uint bedroom_count
        {
            get { return __pbn__bedroom_count.GetValueOrDefault(); }
            set { if(this.__pbn__bedroom_count != value) { this.__pbn__bedroom_count = value; this.OnPropertyChanged(nameof(this.bedroom_count)); } }
        }
        public bool ShouldSerializebedroom_count() => this.__pbn__bedroom_count != null;
        public void Resetbedroom_count() => this.__pbn__bedroom_count = null;

        private uint? __pbn__bathroom_count;
        [global::ProtoBuf.ProtoMember(17)]
        public uint bathroom_count
        {
            get { return __pbn__bathroom_count.GetValueOrDefault(); }
            set { if(this.__pbn__bathroom_count != value) { this.__pbn__bathroom_count = value; this.OnPropertyChanged(nameof(this.bathroom_count)); } }
        }
        public bool ShouldSerializebathroom_count() => this.__pbn__bathroom_count != null;
        public void Resetbathroom_count() => this.__pbn__bathroom_count = null;

        private uint? __pbn__active_plex;
        [global::ProtoBuf.ProtoMember(18)]
        public uint active_plex
        {
            get { return __pbn__active_plex.GetValueOrDefault(); }
            set { if(this.__pbn__active_plex != value) { this.__pbn__active_plex = value; this.OnPropertyChanged(nameof(this.active_plex)); } }
        }
        public bool ShouldSerializeactive_plex() => this.__pbn__active_plex != null;
        public void Resetactive_plex() => this.__pbn__active_plex = null;

        private ulong? __pbn__master_zone_object_data_id;
        [global::ProtoBuf.ProtoMember(19, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong master_zone_object_data_id
        {
            get { return __pbn__master_zone_object_data_id.GetValueOrDefault(); }
            set { if(this.__pbn__master_zone_object_data_id != value) { this.__pbn__master_zone_object_data_id = value; this.OnPropertyChanged(nameof(this.master_zone_object_data_id)); } }
        }
        public bool ShouldSerializemaster_zone_object_data_id() => this.__pbn__master_zone_object_data_id != null;
        public void Resetmaster_zone_object_data_id() => this.__pbn__master_zone_object_data_id = null;

        private ulong[] __pbn__lot_traits;
        /// <summary>
        /// Same handling as spawn_point_ids: the setter compares references and in-place edits go
        /// unnoticed.
        /// </summary>
        [global::ProtoBuf.ProtoMember(20, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong[] lot_traits
        {
            get { return __pbn__lot_traits; }
            set { if ( !object.Equals( this.__pbn__lot_traits, value ) ) { this.__pbn__lot_traits = value; this.OnPropertyChanged(nameof( this.lot_traits )); } }
        }
        
        private uint? __pbn__pending_house_desc_id;
        /// <summary>
        /// Tags 21 and 23 are both varint uints with the null-means-unset rule. Clear them with
        /// their Reset methods, because assigning 0 still writes 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(21)]
        public uint pending_house_desc_id
        {
            get { return __pbn__pending_house_desc_id.GetValueOrDefault(); }
            set { if(this.__pbn__pending_house_desc_id != value) { this.__pbn__pending_house_desc_id = value; this.OnPropertyChanged(nameof(this.pending_house_desc_id)); } }
        }
        public bool ShouldSerializepending_house_desc_id() => this.__pbn__pending_house_desc_id != null;
        public void Resetpending_house_desc_id() => this.__pbn__pending_house_desc_id = null;

        private DRASANEX.Draneto.Network.UniversityHousingConfiguration __pbn__university_housing_configuration;
        /// <summary>
        /// The type comes from the DRASANEX.Draneto.Network namespace. As with the other reference
        /// fields, the setter uses object.Equals.
        /// </summary>
        [global::ProtoBuf.ProtoMember(22)]
        public DRASANEX.Draneto.Network.UniversityHousingConfiguration university_housing_configuration
        {
            get { return __pbn__university_housing_configuration; }
            set { if(!object.Equals(this.__pbn__university_housing_configuration, value)) { this.__pbn__university_housing_configuration = value; this.OnPropertyChanged(nameof(this.university_housing_configuration)); } }
        }

        private uint? __pbn__pending_plex_exterior_house_desc_id;
        [global::ProtoBuf.ProtoMember(23)]
        public uint pending_plex_exterior_house_desc_id
        {
            get { return __pbn__pending_plex_exterior_house_desc_id.GetValueOrDefault(); }
            set { if(this.__pbn__pending_plex_exterior_house_desc_id != value) { this.__pbn__pending_plex_exterior_house_desc_id = value; this.OnPropertyChanged(nameof(this.pending_plex_exterior_house_desc_id)); } }
        }
        public bool ShouldSerializepending_plex_exterior_house_desc_id() => this.__pbn__pending_plex_exterior_house_desc_id != null;
        public void Resetpending_plex_exterior_house_desc_id() => this.__pbn__pending_plex_exterior_house_desc_id = null;

        /// <summary>
        /// Uses the getters, so unset ids print as zeros and an unset name prints as empty, leaving
        /// a trailing space. Example: world_id 26, zone_id 255 and name "Park" give "World:0000001A
        /// - Zone:00000000000000FF Park".
        /// </summary>
        public override string ToString()
        {
            return $"World:{this.world_id:X8} - Zone:{this.zone_id:X16} {this.name}";
        }
    }
}
