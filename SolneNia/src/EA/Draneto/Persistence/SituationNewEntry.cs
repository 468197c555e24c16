#pragma warning disable CS1591, CS0612, CS3021
namespace EA.Draneto.Persistence{

    [global::ProtoBuf.ProtoContract()]
    public class SituationNewEntry : global::SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong situation_id
        {
            get { return __pbn__situation_id.GetValueOrDefault(); }
            // Writing the value already stored is ignored; 0 on an unset field is stored.
            set { if (this.__pbn__situation_id == value) return; __pbn__situation_id = value; OnPropertyChanged(nameof(situation_id));  }
        }
        /// <summary>
        /// protobuf-net writes the field only once it has been set; Reset makes it unset again.
        /// </summary>
        public bool ShouldSerializesituation_id() => __pbn__situation_id != null;
        public void Resetsituation_id() => __pbn__situation_id = null;
        private ulong? __pbn__situation_id;

        [global::ProtoBuf.ProtoMember(2)]
        [global::System.ComponentModel.DefaultValue(true)]
        public bool new_entry
        {
            // An unset field reads as true, matching the DefaultValue attribute, so a record with
            // no field 2 on the wire counts as a new entry.
            get => __pbn__new_entry ?? true;
            // Comparing the backing field means setting true on an unset field raises a change
            // notice and stores it, so it will be written.
            set { if (this.__pbn__new_entry == value) return; __pbn__new_entry = value; OnPropertyChanged(nameof(new_entry));  }
        }
        public bool ShouldSerializenew_entry() => __pbn__new_entry != null;
        public void Resetnew_entry() => __pbn__new_entry = null;
        private bool? __pbn__new_entry;
        ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }
}

#pragma warning restore CS1591, CS0612, CS3021
