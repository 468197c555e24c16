/*
 * Defines protobuf-net message contracts that carry travel and relocation data: lists of sim ids,
 * target and source zone ids, a moving family id, an eviction flag, a retail zone id and a list of
 * available zones. Each class stores its values in private backing fields. Each property setter
 * returns early when the value is unchanged; otherwise it stores the value and calls
 * OnPropertyChanged with the property name. Every class keeps an extension object that
 * protobuf-net can use for fields the contract does not map. Optional scalars use nullable backing
 * fields with ShouldSerialize and Reset methods, so "unset" and "zero" stay distinct on the wire.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using SolneNia.Shared;

namespace EA.Draneto.Network
{
    [global::ProtoBuf.ProtoContract()]
    public class TravelMenuInfo : SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Starts as null; the explicit IExtensible method below passes it by ref, so the library
        /// can create the extension storage the first time it is asked to.
        /// </summary>
        private global::ProtoBuf.IExtension __pbn__extensionData;
        private ulong[] _sim_ids;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing); }

        [global::ProtoBuf.ProtoMember(1)]
        public ulong[] sim_ids
        {
            get { return _sim_ids; }
            set
            {
                // object.Equals on arrays compares references. A new array with identical contents
                // still raises the change notification, while editing elements of the current
                // array raises none.
                if (object.Equals(_sim_ids, value)) return;
                _sim_ids = value;
                OnPropertyChanged("sim_ids");
            }
        }

    }

    [global::ProtoBuf.ProtoContract()]
    public class TravelMenuResponse : SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        private bool _reserved;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing); }

        /// <summary>
        /// Marked required, so false is still written as field 1 rather than being skipped as a
        /// default.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public bool reserved
        {
            get { return _reserved; }
            set
            {
                if (_reserved == value) return;
                _reserved = value;
                OnPropertyChanged("reserved");
            }
        }

    }

    [global::ProtoBuf.ProtoContract()]
    public class TravelInitiate : SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        private ulong _zoneId;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing); }

        /// <summary>
        /// Required like the flag above, so a zoneId of 0 is still written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public ulong zoneId
        {
            get { return _zoneId; }
            set
            {
                if (_zoneId == value) return;
                _zoneId = value;
                OnPropertyChanged("zoneId");
            }
        }

    }

    [global::ProtoBuf.ProtoContract()]
    public class MoveInMoveOutInfo : SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        /// <summary>
        /// A null value means the field was never set. The matching getter then reports 0 or false,
        /// and the field is left off the wire.
        /// </summary>
        private ulong? __pbn__moving_family_id;
        private bool? __pbn__is_in_game_evict;
        private ulong? __pbn__source_zone_id;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing); }

        [global::ProtoBuf.ProtoMember(1)]
        public ulong moving_family_id
        {
            get { return __pbn__moving_family_id.GetValueOrDefault(); }
            set
            {
                // Compares the backing field, so assigning 0 to a field that was never set stores
                // it and the field goes on the wire.
                if (__pbn__moving_family_id == value) return;
                __pbn__moving_family_id = value;
                OnPropertyChanged("moving_family_id");
            }
        }
        /// <summary>
        /// protobuf-net calls this to decide whether to write field 1. It returns true after any
        /// assignment, including an assignment of 0.
        /// </summary>
        public bool ShouldSerializemoving_family_id() { return __pbn__moving_family_id.HasValue; }
        /// <summary>
        /// Sets the field back to null, so it is omitted again and the getter falls back to 0.
        /// </summary>
        public void Resetmoving_family_id() { __pbn__moving_family_id = null; }

        /// <summary>
        /// The DefaultValue attribute below marks false as the default. Emission still follows
        /// HasValue through ShouldSerializeis_in_game_evict, so an explicit false is written once
        /// it has been assigned.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool is_in_game_evict
        {
            get { return __pbn__is_in_game_evict.GetValueOrDefault(); }
            set
            {
                // The check compares a nullable with a bool, so a field that has never been set
                // accepts false and then becomes serializable.
                if (__pbn__is_in_game_evict == value) return;
                __pbn__is_in_game_evict = value;
                OnPropertyChanged("is_in_game_evict");
            }
        }
        public bool ShouldSerializeis_in_game_evict() { return __pbn__is_in_game_evict.HasValue; }
        public void Resetis_in_game_evict() { __pbn__is_in_game_evict = null; }

        [global::ProtoBuf.ProtoMember(3)]
        public ulong source_zone_id
        {
            get { return __pbn__source_zone_id.GetValueOrDefault(); }
            set
            {
                if (__pbn__source_zone_id == value) return;
                __pbn__source_zone_id = value;
                OnPropertyChanged("source_zone_id");
            }
        }
        public bool ShouldSerializesource_zone_id() { return __pbn__source_zone_id.HasValue; }
        public void Resetsource_zone_id() { __pbn__source_zone_id = null; }

    }

    [global::ProtoBuf.ProtoContract()]
    public class SellRetailLot : SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        private ulong _retail_zone_id;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing); }

        /// <summary>
        /// Required field, so a retail zone id of 0 is still written as field 1.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public ulong retail_zone_id
        {
            get { return _retail_zone_id; }
            set
            {
                if (_retail_zone_id == value) return;
                _retail_zone_id = value;
                OnPropertyChanged("retail_zone_id");
            }
        }
    }

    [global::ProtoBuf.ProtoContract()]
    public class TravelSimsToZone : SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        private ulong? __pbn__zone_id;
        private ulong[] _sim_ids;
        private ulong? __pbn__active_sim_id;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing); }

        /// <summary>
        /// FixedSize writes the id as a fixed 8-byte value instead of a varint. Large ids such as
        /// zone ids, with high bits set, cost no more than 8 bytes, whereas a varint would need up
        /// to 10.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong zone_id
        {
            get { return __pbn__zone_id.GetValueOrDefault(); }
            set
            {
                if (__pbn__zone_id == value) return;
                __pbn__zone_id = value;
                OnPropertyChanged("zone_id");
            }
        }
        public bool ShouldSerializezone_id() { return __pbn__zone_id.HasValue; }
        public void Resetzone_id() { __pbn__zone_id = null; }

        /// <summary>
        /// Each array element is written with the fixed 8-byte encoding. A null array contributes
        /// no elements to the message.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong[] sim_ids
        {
            get { return _sim_ids; }
            set
            {
                // Reference comparison again, so replacing the array with an equal copy still
                // notifies.
                if (object.Equals(_sim_ids, value)) return;
                _sim_ids = value;
                OnPropertyChanged("sim_ids");
            }
        }

        /// <summary>
        /// Optional and fixed-size like zone_id, so an active sim id is sent only after it has been
        /// assigned, even when the value is 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong active_sim_id
        {
            get { return __pbn__active_sim_id.GetValueOrDefault(); }
            set
            {
                if (__pbn__active_sim_id == value) return;
                __pbn__active_sim_id = value;
                OnPropertyChanged("active_sim_id");
            }
        }
        public bool ShouldSerializeactive_sim_id() { return __pbn__active_sim_id.HasValue; }
        public void Resetactive_sim_id() { __pbn__active_sim_id = null; }

    }

    [global::ProtoBuf.ProtoContract()]
    public class CASAvailableZonesInfo : SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing); }

        /// <summary>
        /// The list is created with the object and has no setter, so it is never null.
        /// Deserialization adds incoming WorldZonesInfo entries to this same list, and
        /// OnPropertyChanged is not raised when it changes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1)]
        public List<WorldZonesInfo> zones { get; } = new List<WorldZonesInfo>();
    }
}
