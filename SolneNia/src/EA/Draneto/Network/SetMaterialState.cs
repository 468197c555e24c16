/*
 * Describes a material state change for protobuf-net: a required state_name_hash at field 1, plus
 * optional opacity and transition floats at fields 2 and 3. The optional values sit in nullable
 * floats where null means unset. While unset, their getters return 0 and their ShouldSerialize
 * methods keep them off the wire.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace EA.Draneto.Network
{

    [global::ProtoBuf.ProtoContract()]
    public class SetMaterialState : global::SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        private uint _state_name_hash;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public uint state_name_hash
        {
            get { return this._state_name_hash; }
            set { if (this._state_name_hash == value) return; this._state_name_hash = value; this.OnPropertyChanged("state_name_hash"); }
        }

        private float? __pbn__opacity;
        [global::ProtoBuf.ProtoMember(2)]
        public float opacity
        {
            get { return __pbn__opacity ?? default; }
            // Assigning 0 while unset stores it, so it is written.
            set { if (this.__pbn__opacity == value) return; this.__pbn__opacity = value; this.OnPropertyChanged("opacity"); }
        }
        /// <summary>
        /// protobuf-net consults this before writing field 2. For example, opacity set to 0.5 gives
        /// true and is written; after Resetopacity it gives false and reads back as 0.
        /// </summary>
        public bool ShouldSerializeopacity() => __pbn__opacity != null;
        public void Resetopacity() => __pbn__opacity = null;

        private float? __pbn__transition;
        [global::ProtoBuf.ProtoMember(3)]
        public float transition
        {
            get { return __pbn__transition ?? default; }
            // As with opacity, the lifted == treats null and any incoming float as unequal. A
            // first assignment of 0 therefore stores and notifies.
            set { if (this.__pbn__transition == value) return; this.__pbn__transition = value; this.OnPropertyChanged("transition"); }
        }
        public bool ShouldSerializetransition() => __pbn__transition != null;
        /// <summary>
        /// Clears transition to unset without calling OnPropertyChanged.
        /// </summary>
        public void Resettransition() => __pbn__transition = null;

    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
