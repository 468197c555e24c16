/*
 * Holds a zone's saved objects and architecture as a protobuf-net message: a zone id, raw
 * architecture byte blobs, a list of object lists, sub venue keys, an active data index and a flag
 * for changes from the lot template. architecture_bundle is not serialized. On first access it
 * decodes the first architecture blob into a RecordBundle built with an
 * ArchitectureResourceFactory and caches the result.
 */
using System;
using ProtoBuf;
using System.IO;
using System.Linq;
using SolneNia.Shared;
using System.Collections.Generic;
using SolneNia.Data.IO.World.Architecture;
using DRASANEX.Draneto.Persistence;

namespace EA.Draneto.Persistence
{
    [ProtoContract]
    public class ZoneObjectData : SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        private ulong? __pbn__zone_id;
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong zone_id
        {
            get { return __pbn__zone_id.GetValueOrDefault(); }
            set { if(this.__pbn__zone_id != value) { this.__pbn__zone_id = value; this.OnPropertyChanged(nameof(this.zone_id)); } }
        }
        public bool ShouldSerializezone_id() => this.__pbn__zone_id != null;
        public void Resetzone_id() => this.__pbn__zone_id = null;

        /// <summary>
        /// Each entry is a raw byte blob. architecture_bundle decodes only the first one.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2)]
        public List<byte[]> architecture_data { get; } = new List<byte[]>();
        /// <summary>
        /// Cache for architecture_bundle. It is set on first access and never cleared in this
        /// class, so it does not follow later changes to architecture_data.
        /// </summary>
        private RecordBundle recordBundle;
        /// <summary>
        /// This property has no ProtoMember attribute. Edits made through the bundle reach the
        /// saved data only if they are written back into architecture_data.
        /// </summary>
        public RecordBundle architecture_bundle
        {
            get
            {
                // The field is assigned before Read runs. If Read throws, later calls return this
                // same bundle without reading again.
                if (recordBundle == null) {
                    recordBundle = new RecordBundle(new ArchitectureResourceFactory());
                    // An empty architecture_data list gives an empty bundle with nothing read.
                    // Entries after the first are ignored here.
                    byte[] data = architecture_data.FirstOrDefault();
                    if(data != null) {
                        using(MemoryStream stream = new MemoryStream(data)) {
                            recordBundle.Read(stream);
                        }
                    }
                }
                return recordBundle;
            }
        }

        [global::ProtoBuf.ProtoMember(3)]
        public List<ObjectList> objects { get; } = new List<ObjectList>();

        private ulong[] __pbn__sub_venue_keys;
        [global::ProtoBuf.ProtoMember(5, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong[] sub_venue_keys
        {
            get { return __pbn__sub_venue_keys; }
            set { if ( !object.Equals( this.__pbn__sub_venue_keys, value ) ) { this.__pbn__sub_venue_keys = value; this.OnPropertyChanged(nameof( this.sub_venue_keys )); } }
        }

        private int? __pbn__active_data_index;
        /// <summary>
        /// No range check is made, so any int is stored, including negative values. An unset index
        /// reads as 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4)]
        public int active_data_index
        {
            get { return __pbn__active_data_index.GetValueOrDefault(); }
            set { if(this.__pbn__active_data_index != value) { this.__pbn__active_data_index = value; this.OnPropertyChanged(nameof(this.active_data_index)); } }
        }
        public bool ShouldSerializeactive_data_index() => this.__pbn__active_data_index != null;
        public void Resetactive_data_index() => this.__pbn__active_data_index = null;

        private bool? __pbn__is_modified_from_lot_template;
        /// <summary>
        /// An unset flag reads as false, the same as an explicit false. Only
        /// ShouldSerializeis_modified_from_lot_template separates the two.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6)]
        public bool is_modified_from_lot_template
        {
            get { return __pbn__is_modified_from_lot_template.GetValueOrDefault(); }
            set { if(this.__pbn__is_modified_from_lot_template != value) { this.__pbn__is_modified_from_lot_template = value; this.OnPropertyChanged(nameof(this.is_modified_from_lot_template)); } }
        }
        public bool ShouldSerializeis_modified_from_lot_template() => this.__pbn__is_modified_from_lot_template != null;
        public void Resetis_modified_from_lot_template() => this.__pbn__is_modified_from_lot_template = null;
    }
}
