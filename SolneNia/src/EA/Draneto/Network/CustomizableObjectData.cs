/*
 * Holds one message describing a customized object: its identifier, an opaque attribute payload,
 * texture and material choices, an optional parent and a slot hash, as protobuf-net fields 1 to 7.
 * Each scalar field keeps a nullable backing value, so "never assigned" stays distinct from zero.
 * The public getter hides that by returning a default, while the matching ShouldSerialize method
 * tells protobuf-net whether a value was assigned and should be written. Setters ignore an equal
 * value; otherwise they store it and call OnPropertyChanged with the property name. The Reset
 * methods return a field to unset without that call.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace EA.Draneto.Network
{
    [ProtoContract()]
    public class CustomizableObjectData : SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Holds fields read by protobuf-net that match none of the members below, so they are kept
        /// and written back on re-serialization; GetExtensionObject creates it lazily when
        /// createIfMissing is true.
        /// </summary>
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        private ulong? __pbn__object_id;
        /// <summary>
        /// FixedSize makes this a fixed 64-bit field, eight bytes for any value rather than a
        /// varint; when unset it reads as 0 and is not written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong object_id
        {
            get => __pbn__object_id ?? default;
            set
            {
                var self = this;
                if (__pbn__object_id == value) return;
                __pbn__object_id = value;
                self.OnPropertyChanged(nameof(object_id));
            }
        }
        public bool ShouldSerializeobject_id() => __pbn__object_id != null;
        public void Resetobject_id() => __pbn__object_id = null;

        private byte[] __pbn__attributes;
        [global::ProtoBuf.ProtoMember(2)]
        public byte[] attributes
        {
            get => __pbn__attributes;
            set
            {
                var self = this;
                // object.Equals on arrays compares references, so assigning a new array with the
                // same bytes still stores it and notifies, and assigning null clears the field so
                // that ShouldSerializeattributes returns false.
                if (object.Equals(attributes, value)) return;
                __pbn__attributes = value;
                self.OnPropertyChanged(nameof(attributes));
            }
        }
        public bool ShouldSerializeattributes() => __pbn__attributes != null;
        public void Resetattributes() => __pbn__attributes = null;

        private ulong? __pbn__texture_id;
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong texture_id
        {
            get => __pbn__texture_id ?? default;
            set
            {
                var self = this;
                if (__pbn__texture_id == value) return;
                __pbn__texture_id = value;
                self.OnPropertyChanged(nameof(texture_id));
            }
        }
        public bool ShouldSerializetexture_id() => __pbn__texture_id != null;
        public void Resettexture_id() => __pbn__texture_id = null;

        private uint? __pbn__material_variant;
        [global::ProtoBuf.ProtoMember(4)]
        public uint material_variant
        {
            get => __pbn__material_variant ?? default;
            set
            {
                var self = this;
                if (__pbn__material_variant == value) return;
                __pbn__material_variant = value;
                self.OnPropertyChanged(nameof(material_variant));
            }
        }
        public bool ShouldSerializematerial_variant() => __pbn__material_variant != null;
        public void Resetmaterial_variant() => __pbn__material_variant = null;

        private uint? __pbn__texture_effect;
        [DefaultValue(uint.MaxValue)]
        [global::ProtoBuf.ProtoMember(5)]
        public uint texture_effect
        {
            // Unset reads as uint.MaxValue rather than 0, matching DefaultValue. A fresh instance
            // therefore reports 4294967295 here, while ShouldSerializetexture_effect returns false
            // and nothing is written.
            get => __pbn__texture_effect ?? uint.MaxValue;
            set
            {
                var self = this;
                // Assigning uint.MaxValue or 0 while unset stores it and marks it set.
                if (__pbn__texture_effect == value) return;
                __pbn__texture_effect = value;
                self.OnPropertyChanged(nameof(texture_effect));
            }
        }
        public bool ShouldSerializetexture_effect() => __pbn__texture_effect != null;
        public void Resettexture_effect() => __pbn__texture_effect = null;

        private ulong? __pbn__parent_id;
        /// <summary>
        /// Unlike object_id and texture_id, this id has no FixedSize, so it is a varint: small
        /// values take fewer bytes, and 0 takes one.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6)]
        public ulong parent_id
        {
            get => __pbn__parent_id ?? default;
            set
            {
                var self = this;
                if (__pbn__parent_id == value) return;
                __pbn__parent_id = value;
                self.OnPropertyChanged(nameof(parent_id));
            }
        }
        public bool ShouldSerializeparent_id() => __pbn__parent_id != null;
        public void Resetparent_id() => __pbn__parent_id = null;

        private uint? __pbn__slot_hash;
        [global::ProtoBuf.ProtoMember(7)]
        public uint slot_hash
        {
            get => __pbn__slot_hash ?? default;
            set
            {
                var self = this;
                if (__pbn__slot_hash == value) return;
                __pbn__slot_hash = value;
                self.OnPropertyChanged(nameof(slot_hash));
            }
        }
        public bool ShouldSerializeslot_hash() => __pbn__slot_hash != null;
        public void Resetslot_hash() => __pbn__slot_hash = null;
    }
}
