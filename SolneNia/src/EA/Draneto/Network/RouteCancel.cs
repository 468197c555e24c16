/*
 * Defines a protobuf-net message with a required unsigned 64-bit id at field 1, an orientation at
 * field 2 and an optional float time at field 3. Each setter returns early when the new value
 * equals the stored one; otherwise it stores the value and calls the inherited OnPropertyChanged
 * with the property's name.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace EA.Draneto.Network
{

    [global::ProtoBuf.ProtoContract()]
    public class RouteCancel : global::SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        /// <summary>
        /// Fields this class does not declare are kept in __pbn__extensionData when read, not
        /// dropped. protobuf-net creates that store when this is called with createIfMissing true.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        private ulong _id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public ulong id
        {
            get { return this._id; }
            // id is required, so it is written even at 0. Setting 0 on a new instance stores
            // nothing and raises no notification.
            set { if (this._id == value) return; this._id = value; this.OnPropertyChanged("id"); }
        }

        private Quaternion _orientation;
        [global::ProtoBuf.ProtoMember(2)]
        public Quaternion orientation
        {
            get { return this._orientation; }
            set { if (object.Equals(this._orientation, value)) return; this._orientation = value; this.OnPropertyChanged("orientation"); }
        }

        private float? __pbn__time;
        /// <summary>
        /// Unset time reads as 0 and is not written; assigning 0 while unset stores it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3)]
        public float time
        {
            get { return __pbn__time ?? default; }
            set { if (this.__pbn__time == value) return; this.__pbn__time = value; this.OnPropertyChanged("time"); }
        }
        /// <summary>
        /// protobuf-net checks this before writing field 3. After Resettime it returns false, and
        /// time reads back as 0.
        /// </summary>
        public bool ShouldSerializetime() => __pbn__time != null;
        public void Resettime() => __pbn__time = null;

    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
