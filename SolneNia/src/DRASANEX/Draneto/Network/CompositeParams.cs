/*
 * Holds one protobuf-net message with a texture hash, a scale and offset pair for a base layer and
 * for an overlay layer, an overlay colour and a technique number. Each scalar keeps a nullable
 * backing field, so an unset value reads as its fallback while its presence is still tracked.
 * ShouldSerializeX reports that presence, so protobuf-net writes only assigned fields, and ResetX
 * clears it. Each setter calls OnPropertyChanged only when the stored value differs, so assigning
 * the same value again stays silent.
 */
using EA.Draneto.Network;
#nullable enable
namespace DRASANEX.Draneto.Network
{
    [global::ProtoBuf.ProtoContract()]
    public class CompositeParams : SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Holds tags read from the wire that this class does not declare, so protobuf-net can
        /// write them back out instead of dropping them. It stays null until GetExtensionObject is
        /// asked to create it.
        /// </summary>
        private global::ProtoBuf.IExtension? __pbn__extensionData;
        /// <summary>
        /// This is an explicit interface implementation, so it is reached only through an
        /// IExtensible reference; with createIfMissing false it returns whatever is stored, which
        /// may be null.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        [global::ProtoBuf.ProtoMember(1)]
        [global::System.ComponentModel.DefaultValue(typeof(ulong), "0")]
        public ulong texture_hash { get => __pbn__texture_hash ?? default; set { var prevState = this; if (__pbn__texture_hash != value) { __pbn__texture_hash = value; OnPropertyChanged(nameof(texture_hash)); } } }
        /// <summary>
        /// Protobuf-net finds this method by its name and uses it to decide whether to write field
        /// 1. After Resettexture_hash it returns false and the getter falls back to 0; Reset raises
        /// no change notice.
        /// </summary>
        public bool ShouldSerializetexture_hash() => __pbn__texture_hash != null;
        public void Resettexture_hash() => __pbn__texture_hash = null;
        private ulong? __pbn__texture_hash;

        /// <summary>
        /// Unset scales read 1 and unset offsets read 0. So a message that carries only
        /// texture_hash gives scale 1 and offset 0 on both layers. Assigning 1F to an unset scale
        /// stores it, so it is written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2)]
        [global::System.ComponentModel.DefaultValue(1F)]
        public float base_scale_x { get => __pbn__base_scale_x ?? 1F; set { var prevState = this; if (__pbn__base_scale_x != value) { __pbn__base_scale_x = value; OnPropertyChanged(nameof(base_scale_x)); } } }
        public bool ShouldSerializebase_scale_x() => __pbn__base_scale_x != null;
        public void Resetbase_scale_x() => __pbn__base_scale_x = null;
        private float? __pbn__base_scale_x;

        /// <summary>
        /// Float comparison in these setters follows IEEE rules. Assigning -0F over a stored 0F
        /// counts as equal and is ignored, while assigning NaN over a stored NaN counts as a
        /// difference and raises the notice again each time.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3)]
        [global::System.ComponentModel.DefaultValue(1F)]
        public float base_scale_y { get => __pbn__base_scale_y ?? 1F; set { var prevState = this; if (__pbn__base_scale_y != value) { __pbn__base_scale_y = value; OnPropertyChanged(nameof(base_scale_y)); } } }
        public bool ShouldSerializebase_scale_y() => __pbn__base_scale_y != null;
        public void Resetbase_scale_y() => __pbn__base_scale_y = null;
        private float? __pbn__base_scale_y;

        /// <summary>
        /// Offsets fall back to 0F. An offset assigned exactly 0F is written only because its
        /// presence was recorded, not because it differs from the fallback, and Resetbase_offset_x
        /// returns it to the unwritten state.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4)]
        [global::System.ComponentModel.DefaultValue(0F)]
        public float base_offset_x { get => __pbn__base_offset_x ?? 0F; set { var prevState = this; if (__pbn__base_offset_x != value) { __pbn__base_offset_x = value; OnPropertyChanged(nameof(base_offset_x)); } } }
        public bool ShouldSerializebase_offset_x() => __pbn__base_offset_x != null;
        public void Resetbase_offset_x() => __pbn__base_offset_x = null;
        private float? __pbn__base_offset_x;

        [global::ProtoBuf.ProtoMember(5)]
        [global::System.ComponentModel.DefaultValue(0F)]
        public float base_offset_y { get => __pbn__base_offset_y ?? 0F; set { var prevState = this; if (__pbn__base_offset_y != value) { __pbn__base_offset_y = value; OnPropertyChanged(nameof(base_offset_y)); } } }
        public bool ShouldSerializebase_offset_y() => __pbn__base_offset_y != null;
        public void Resetbase_offset_y() => __pbn__base_offset_y = null;
        private float? __pbn__base_offset_y;

        [global::ProtoBuf.ProtoMember(6)]
        [global::System.ComponentModel.DefaultValue(1F)]
        public float overlay_scale_x { get => __pbn__overlay_scale_x ?? 1F; set { var prevState = this; if (__pbn__overlay_scale_x != value) { __pbn__overlay_scale_x = value; OnPropertyChanged(nameof(overlay_scale_x)); } } }
        public bool ShouldSerializeoverlay_scale_x() => __pbn__overlay_scale_x != null;
        public void Resetoverlay_scale_x() => __pbn__overlay_scale_x = null;
        private float? __pbn__overlay_scale_x;

        [global::ProtoBuf.ProtoMember(7)]
        [global::System.ComponentModel.DefaultValue(1F)]
        public float overlay_scale_y { get => __pbn__overlay_scale_y ?? 1F; set { var prevState = this; if (__pbn__overlay_scale_y != value) { __pbn__overlay_scale_y = value; OnPropertyChanged(nameof(overlay_scale_y)); } } }
        public bool ShouldSerializeoverlay_scale_y() => __pbn__overlay_scale_y != null;
        public void Resetoverlay_scale_y() => __pbn__overlay_scale_y = null;
        private float? __pbn__overlay_scale_y;

        [global::ProtoBuf.ProtoMember(8)]
        [global::System.ComponentModel.DefaultValue(0F)]
        public float overlay_offset_x { get => __pbn__overlay_offset_x ?? 0F; set { var prevState = this; if (__pbn__overlay_offset_x != value) { __pbn__overlay_offset_x = value; OnPropertyChanged(nameof(overlay_offset_x)); } } }
        public bool ShouldSerializeoverlay_offset_x() => __pbn__overlay_offset_x != null;
        public void Resetoverlay_offset_x() => __pbn__overlay_offset_x = null;
        private float? __pbn__overlay_offset_x;

        [global::ProtoBuf.ProtoMember(9)]
        [global::System.ComponentModel.DefaultValue(0F)]
        public float overlay_offset_y { get => __pbn__overlay_offset_y ?? 0F; set { var prevState = this; if (__pbn__overlay_offset_y != value) { __pbn__overlay_offset_y = value; OnPropertyChanged(nameof(overlay_offset_y)); } } }
        public bool ShouldSerializeoverlay_offset_y() => __pbn__overlay_offset_y != null;
        public void Resetoverlay_offset_y() => __pbn__overlay_offset_y = null;
        private float? __pbn__overlay_offset_y;

        /// <summary>
        /// Unlike the scalars, this member has no nullable backing, ShouldSerialize or Reset.
        /// Change is judged with object.Equals(old, new), so whether an equal-valued replacement
        /// counts as a change depends on how Vector3 defines Equals.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10)]
        public Vector3 overlay_color { get => __pbn__overlay_color; set { var prevState = this; if (!object.Equals(__pbn__overlay_color, value)) { __pbn__overlay_color = value; OnPropertyChanged(nameof(overlay_color)); } } }

        /// <summary>
        /// Follows the same presence rules as texture_hash: an explicit 0 and an unset field both
        /// read 0U and differ only in ShouldSerializetechnique.
        /// </summary>
        [global::ProtoBuf.ProtoMember(11)]
        [global::System.ComponentModel.DefaultValue(0U)]
        public uint technique { get => __pbn__technique ?? 0U; set { var prevState = this; if (__pbn__technique != value) { __pbn__technique = value; OnPropertyChanged(nameof(technique)); } } }
        public bool ShouldSerializetechnique() => __pbn__technique != null;
        public void Resettechnique() => __pbn__technique = null;
        private uint? __pbn__technique;
        private Vector3 __pbn__overlay_color;

    }

}
