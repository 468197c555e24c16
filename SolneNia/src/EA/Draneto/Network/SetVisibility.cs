/*
 * A protobuf-net visibility message with a required visibility flag at field 1 and two optional
 * flags, inherits and enable_drop_shadow, at fields 2 and 3. The optional flags use nullable
 * backing fields. Unset and false are therefore separate states here, even though both read as
 * false.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace EA.Draneto.Network
{

    [global::ProtoBuf.ProtoContract()]
    public class SetVisibility : global::SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        private bool _visibility;
        /// <summary>
        /// visibility is always written; the two optional flags are omitted while unset, and
        /// assigning false while unset stores them.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public bool visibility
        {
            get { return this._visibility; }
            set { if (this._visibility == value) return; this._visibility = value; this.OnPropertyChanged("visibility"); }
        }

        private bool? __pbn__inherits;
        [global::ProtoBuf.ProtoMember(2)]
        public bool inherits
        {
            // Reads false both when unset and when set to false. ShouldSerializeinherits is the
            // way to tell the two apart.
            get { return __pbn__inherits ?? default; }
            set { if (this.__pbn__inherits == value) return; this.__pbn__inherits = value; this.OnPropertyChanged("inherits"); }
        }
        public bool ShouldSerializeinherits() => __pbn__inherits != null;
        /// <summary>
        /// Returns inherits to unset without calling OnPropertyChanged, so field 2 is no longer
        /// written.
        /// </summary>
        public void Resetinherits() => __pbn__inherits = null;

        private bool? __pbn__enable_drop_shadow;
        [global::ProtoBuf.ProtoMember(3)]
        public bool enable_drop_shadow
        {
            get { return __pbn__enable_drop_shadow ?? default; }
            set { if (this.__pbn__enable_drop_shadow == value) return; this.__pbn__enable_drop_shadow = value; this.OnPropertyChanged("enable_drop_shadow"); }
        }
        /// <summary>
        /// True once enable_drop_shadow holds a value. For example, setting it to false on a new
        /// instance makes this true, and field 3 is written as false.
        /// </summary>
        public bool ShouldSerializeenable_drop_shadow() => __pbn__enable_drop_shadow != null;
        /// <summary>
        /// Clears enable_drop_shadow with no notification; it then reads false and is skipped when
        /// writing.
        /// </summary>
        public void Resetenable_drop_shadow() => __pbn__enable_drop_shadow = null;

    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
