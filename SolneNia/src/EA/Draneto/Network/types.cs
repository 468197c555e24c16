using SolneNia.Shared;

#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace EA.Draneto.Network
{

    [global::ProtoBuf.ProtoContract()]
    public class ManagerObjectId : BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        /// <summary>
        /// Required fields are always written, even when the value is zero.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public ManagerIds manager_id
        {
            get { return __pbn__manager_id; }
            set
            {
                // Skipping unchanged values keeps the user interface from getting notifications
                // when nothing changed.
                if (__pbn__manager_id == value) return;
                __pbn__manager_id = value;
                OnPropertyChanged("manager_id");
            }
        }
        private ManagerIds __pbn__manager_id;

        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public ulong object_id
        {
            get { return __pbn__object_id; }
            set
            {
                if (__pbn__object_id == value) return;
                __pbn__object_id = value;
                OnPropertyChanged("object_id");
            }
        }
        private ulong __pbn__object_id;

        /// <summary>
        /// Holds fields this type does not declare, so they survive a read and rewrite.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    [global::ProtoBuf.ProtoContract()]
    public class DefinitionGeoPair : BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public ulong definition_id
        {
            get { return __pbn__definition_id; }
            set
            {
                if (__pbn__definition_id == value) return;
                __pbn__definition_id = value;
                OnPropertyChanged("definition_id");
            }
        }
        private ulong __pbn__definition_id;

        [global::ProtoBuf.ProtoMember(2)]
        public uint geo_state_hash
        {
            get { return __pbn__geo_state_hash.GetValueOrDefault(); }
            set
            {
                // The comparison reads the backing field, so assigning 0 while the field is unset
                // stores it and the field is written.
                if (__pbn__geo_state_hash == value) return;
                __pbn__geo_state_hash = value;
                OnPropertyChanged("geo_state_hash");
            }
        }
        /// <summary>
        /// protobuf-net calls this to decide whether to write field 2. Only an explicit assignment
        /// makes it true.
        /// </summary>
        public bool ShouldSerializegeo_state_hash() => __pbn__geo_state_hash != null;
        /// <summary>
        /// Clearing to null raises no change notification, even though the getter's result may
        /// change.
        /// </summary>
        public void Resetgeo_state_hash() => __pbn__geo_state_hash = null;
        private uint? __pbn__geo_state_hash;

        [global::ProtoBuf.ProtoMember(3)]
        public uint material_hash
        {
            get { return __pbn__material_hash.GetValueOrDefault(); }
            set
            {
                if (__pbn__material_hash == value) return;
                __pbn__material_hash = value;
                OnPropertyChanged("material_hash");
            }
        }
        public bool ShouldSerializematerial_hash() => __pbn__material_hash != null;
        public void Resetmaterial_hash() => __pbn__material_hash = null;
        private uint? __pbn__material_hash;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    [global::ProtoBuf.ProtoContract()]
    public class OperationChannel : BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public ManagerObjectId id
        {
            get { return __pbn__id; }
            set
            {
                // object.Equals accepts null on either side, so clearing or first setting the id
                // does not throw.
                if (object.Equals(__pbn__id, value)) return;
                __pbn__id = value;
                OnPropertyChanged("id");
            }
        }
        private ManagerObjectId __pbn__id;

        /// <summary>
        /// FixedSize writes the mask as four fixed bytes rather than a varint. An all-ones value
        /// would otherwise take five bytes. The DefaultValue has to match the getter's fallback
        /// below.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(uint.MaxValue)]
        public uint mask
        {
            get { return __pbn__mask ?? uint.MaxValue; }
            set
            {
                // The getter reports uint.MaxValue while unset; assigning uint.MaxValue to a fresh
                // instance still stores it and raises a notification, so the mask is written.
                if (__pbn__mask == value) return;
                __pbn__mask = value;
                OnPropertyChanged("mask");
            }
        }
        public bool ShouldSerializemask() => __pbn__mask != null;
        public void Resetmask() => __pbn__mask = null;
        private uint? __pbn__mask;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    [global::ProtoBuf.ProtoContract()]
    public class DebugViz_LineSet : BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        /// <summary>
        /// The list has no setter, so deserialization appends into this instance. Adding or
        /// removing lines raises no property notification.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1)]
        public global::System.Collections.Generic.List<Line> lines { get; } = new global::System.Collections.Generic.List<Line>();

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        [global::ProtoBuf.ProtoContract()]
        public class Line : BRADATOProtoBuf, global::ProtoBuf.IExtensible
        {
            private global::ProtoBuf.IExtension __pbn__extensionData;
            [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
            public Vector3 begin
            {
                get { return __pbn__begin; }
                set
                {
                    if (object.Equals(__pbn__begin, value)) return;
                    __pbn__begin = value;
                    OnPropertyChanged("begin");
                }
            }
            private Vector3 __pbn__begin;

            [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
            public Vector3 end
            {
                get { return __pbn__end; }
                set
                {
                    if (object.Equals(__pbn__end, value)) return;
                    __pbn__end = value;
                    OnPropertyChanged("end");
                }
            }
            private Vector3 __pbn__end;

            [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
            public uint color
            {
                get { return __pbn__color; }
                set
                {
                    if (__pbn__color == value) return;
                    __pbn__color = value;
                    OnPropertyChanged("color");
                }
            }
            private uint __pbn__color;

            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }
    }
}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
