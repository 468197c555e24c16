/*
 * Holds one zone's object-tracking record as a protobuf-net message: a zone id, an optional tile
 * count, block ids, a level range, and lists of tag counts and object entries. Each scalar setter
 * returns early on an equal value, and otherwise stores it and raises a change notice named after
 * the property. IsRequired members are written even at their default, while the tile count is
 * written only once assigned.
 */
using ProtoBuf;
using SolneNia.Shared;
using System;
using System.Collections.Generic;

namespace EA.Draneto.Persistence
{
    [ProtoContract]
    public class GigObjectsTrackingData : BRADATOProtoBuf, IExtensible
    {
        /// <summary>
        /// Holds fields the contract does not declare, so they survive a load and re-save.
        /// </summary>
        private IExtension __pbn__extensionData;
        private ulong _zone_id;
        private int? __pbn__tile_count;
        private uint[] _block_ids;
        private int _max_level;
        private int _min_level;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        [ProtoMember(1, IsRequired = true)]
        public ulong zone_id
        {
            get { return _zone_id; }
            set
            {
                if (_zone_id == value)
                    return;

                _zone_id = value;
                OnPropertyChanged("zone_id");
            }
        }

        [ProtoMember(4)]
        public int tile_count
        {
            // An unset count reads as 0, yet stays unwritten on save until something assigns it.
            // Assigning 0 while unset stores it and sends a change notice.
            get { return __pbn__tile_count ?? 0; }
            set
            {
                if (__pbn__tile_count == value)
                    return;

                __pbn__tile_count = value;
                OnPropertyChanged("tile_count");
            }
        }
        /// <summary>
        /// protobuf-net checks this to skip field 4 while the count is unset, and Resettile_count
        /// restores that state without a change notice.
        /// </summary>
        public bool ShouldSerializetile_count() { return __pbn__tile_count != null; }
        public void Resettile_count() { __pbn__tile_count = null; }

        [ProtoMember(5)]
        public uint[] block_ids
        {
            get { return _block_ids; }
            set
            {
                // Arrays compare by reference, so a new array with equal contents still counts as
                // a change.
                if (object.Equals(_block_ids, value))
                    return;

                _block_ids = value;
                OnPropertyChanged("block_ids");
            }
        }

        [ProtoMember(7, IsRequired = true)]
        public int max_level
        {
            get { return _max_level; }
            set
            {
                if (_max_level == value)
                    return;

                _max_level = value;
                OnPropertyChanged("max_level");
            }
        }

        [ProtoMember(8, IsRequired = true)]
        public int min_level
        {
            get { return _min_level; }
            set
            {
                if (_min_level == value)
                    return;

                _min_level = value;
                OnPropertyChanged("min_level");
            }
        }

        /// <summary>
        /// The list is get-only and initialized, so it is never null and deserialization fills the
        /// existing list; edits to it raise no change notice.
        /// </summary>
        [ProtoMember(3)]
        public List<GigTagCount> tag_counts { get; } = new List<GigTagCount>();

        [ProtoMember(6)]
        public List<GigObjectInfo> objects { get; } = new List<GigObjectInfo>();
    }
}
