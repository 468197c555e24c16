/*
 * Holds the saved state of an open-streets area as a protobuf-net message. It carries world and
 * neighborhood ids, the household, zone and sim time recorded at save, lists of situation seeds
 * and situation conditional layers, and nested messages for objects, a director, a conditional
 * layer service and an ambient service. Scalars sit in nullable backing fields so that an unset
 * value can be told apart from 0, and protobuf-net reads the ShouldSerialize* methods to skip
 * unset ones. Every setter calls OnPropertyChanged only when the stored value differs.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
using DRASANEX.Draneto.Persistence;

namespace EA.Draneto.Persistence
{
    [ProtoContract]
    public class OpenStreetsData : SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Fields read with tags this class does not declare are kept in this extension object, so
        /// they are written back out when the message is saved again.
        /// </summary>
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// Null means never set or cleared by Resetworld_id. The getter then returns 0, so
        /// ShouldSerializeworld_id, not the value, shows whether the field is present.
        /// </summary>
        private ulong? __pbn__world_id;
        [global::ProtoBuf.ProtoMember(1)]
        public ulong world_id
        {
            get { return __pbn__world_id.GetValueOrDefault(); }
            set { if(this.__pbn__world_id != value) { this.__pbn__world_id = value; this.OnPropertyChanged(nameof(this.world_id)); } }
        }
        public bool ShouldSerializeworld_id() => this.__pbn__world_id != null;
        /// <summary>
        /// Reset puts the field back to null directly, with no OnPropertyChanged call, unlike the
        /// setter.
        /// </summary>
        public void Resetworld_id() => this.__pbn__world_id = null;

        private ulong? __pbn__nbh_id;
        [global::ProtoBuf.ProtoMember(2)]
        public ulong nbh_id
        {
            get { return __pbn__nbh_id.GetValueOrDefault(); }
            set { if(this.__pbn__nbh_id != value) { this.__pbn__nbh_id = value; this.OnPropertyChanged(nameof(this.nbh_id)); } }
        }
        public bool ShouldSerializenbh_id() => this.__pbn__nbh_id != null;
        public void Resetnbh_id() => this.__pbn__nbh_id = null;

        /// <summary>
        /// The list is get-only and created with the instance, so protobuf-net adds decoded entries
        /// to it and an empty list writes nothing. Tag 5 is declared before tag 4. Tag numbers, not
        /// declaration order, identify fields on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5)]
        public List<SituationSeedData> situation_seeds { get; } = new List<SituationSeedData>();
        
        private ObjectList __pbn__objects;
        [global::ProtoBuf.ProtoMember(4)]
        public ObjectList objects
        {
            get { return __pbn__objects; }
            // object.Equals falls back to reference equality unless ObjectList overrides Equals,
            // so a different instance normally counts as a change. A null value leaves tag 4 out
            // of the output.
            set { if(!object.Equals(this.__pbn__objects, value)) { this.__pbn__objects = value; this.OnPropertyChanged(nameof(this.objects)); } }
        }

        private ulong? __pbn__active_household_id_on_save;
        /// <summary>
        /// FixedSize writes this ulong as 8 fixed bytes instead of a varint. Tag 7 uses the same
        /// encoding.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong active_household_id_on_save
        {
            get { return __pbn__active_household_id_on_save.GetValueOrDefault(); }
            set { if(this.__pbn__active_household_id_on_save != value) { this.__pbn__active_household_id_on_save = value; this.OnPropertyChanged(nameof(this.active_household_id_on_save)); } }
        }
        public bool ShouldSerializeactive_household_id_on_save() => this.__pbn__active_household_id_on_save != null;
        public void Resetactive_household_id_on_save() => this.__pbn__active_household_id_on_save = null;

        private ulong? __pbn__active_zone_id_on_save;
        [global::ProtoBuf.ProtoMember(7, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong active_zone_id_on_save
        {
            get { return __pbn__active_zone_id_on_save.GetValueOrDefault(); }
            set { if(this.__pbn__active_zone_id_on_save != value) { this.__pbn__active_zone_id_on_save = value; this.OnPropertyChanged(nameof(this.active_zone_id_on_save)); } }
        }
        public bool ShouldSerializeactive_zone_id_on_save() => this.__pbn__active_zone_id_on_save != null;
        public void Resetactive_zone_id_on_save() => this.__pbn__active_zone_id_on_save = null;

        private ulong? __pbn__sim_time_on_save;
        /// <summary>
        /// This field has no FixedSize, unlike tags 6 and 7, so it is written as a varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8)]
        public ulong sim_time_on_save
        {
            get { return __pbn__sim_time_on_save.GetValueOrDefault(); }
            set { if(this.__pbn__sim_time_on_save != value) { this.__pbn__sim_time_on_save = value; this.OnPropertyChanged(nameof(this.sim_time_on_save)); } }
        }
        public bool ShouldSerializesim_time_on_save() => this.__pbn__sim_time_on_save != null;
        public void Resetsim_time_on_save() => this.__pbn__sim_time_on_save = null;

        [global::ProtoBuf.ProtoMember(12)]
        public List<SituationConditionalLayerData> situation_conditional_layers { get; } = new List<SituationConditionalLayerData>();
        
        private OpenStreetDirectorData __pbn__open_street_director;
        /// <summary>
        /// The nested messages at tags 9 to 11 use the same object.Equals check. Changing a held
        /// instance in place makes no OnPropertyChanged call here.
        /// </summary>
        [global::ProtoBuf.ProtoMember(9)]
        public OpenStreetDirectorData open_street_director
        {
            get { return __pbn__open_street_director; }
            set { if(!object.Equals(this.__pbn__open_street_director, value)) { this.__pbn__open_street_director = value; this.OnPropertyChanged(nameof(this.open_street_director)); } }
        }
        
        private ConditionalLayerServiceData __pbn__conditional_layer_service;
        [global::ProtoBuf.ProtoMember(10)]
        public ConditionalLayerServiceData conditional_layer_service
        {
            get { return __pbn__conditional_layer_service; }
            set { if(!object.Equals(this.__pbn__conditional_layer_service, value)) { this.__pbn__conditional_layer_service = value; this.OnPropertyChanged(nameof(this.conditional_layer_service)); } }
        }
        
        private AmbientServiceData __pbn__ambient_service;
        [global::ProtoBuf.ProtoMember(11)]
        public AmbientServiceData ambient_service
        {
            get { return __pbn__ambient_service; }
            set { if(!object.Equals(this.__pbn__ambient_service, value)) { this.__pbn__ambient_service = value; this.OnPropertyChanged(nameof(this.ambient_service)); } }
        }
    }
}
