/*
 * Declares a protobuf-net message with camera and photo settings: a mode, zoom and quality levels,
 * object ids, a camera offset, sizes, orientation and flags, plus repeated photo infos, mood
 * categories and clip values, and the enums those fields use. Scalars use nullable backing fields,
 * so each getter returns a fallback while unset, ShouldSerializeX reports presence to protobuf-net
 * and ResetX clears it without a notice. Setters call OnPropertyChanged only when the backing
 * value differs. The list members are get-only and change with no notice. The nested MoodCategory
 * message follows the same pattern for its icons and values.
 */
using System.Collections.Generic;
using EA.Draneto.Network;

#nullable enable
namespace DRASANEX.Draneto.Network
{
    [global::ProtoBuf.ProtoContract()]
    public class TakePhoto : SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Keeps tags read from the wire that this class does not declare, so they are written back
        /// out. It is created lazily through GetExtensionObject.
        /// </summary>
        private global::ProtoBuf.IExtension? __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// While unset, the getter returns FREEFORMPHOTO. The setter compares the new value with
        /// the backing field, so assigning FREEFORMPHOTO to an unset field stores it and raises a
        /// notice. Keep DefaultValue and the ?? fallback in agreement.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1)]
        [global::System.ComponentModel.DefaultValue(TakePhoto.CameraMode.FREEFORMPHOTO)]
        public TakePhoto.CameraMode camera_mode { get => __pbn__camera_mode ?? TakePhoto.CameraMode.FREEFORMPHOTO; set { var prevState = this; if (__pbn__camera_mode != value) { __pbn__camera_mode = value; OnPropertyChanged(nameof(camera_mode)); } } }
        public bool ShouldSerializecamera_mode() => __pbn__camera_mode != null;
        public void Resetcamera_mode() => __pbn__camera_mode = null;
        private TakePhoto.CameraMode? __pbn__camera_mode;

        /// <summary>
        /// zoom_capability, camera_quality, painting_size, puzzle_size and orientation each fall
        /// back to the zero member of their enum. An unset field and an explicitly assigned zero
        /// member read the same and differ only in their ShouldSerialize result.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2)]
        [global::System.ComponentModel.DefaultValue(TakePhoto.ZoomCapability.NONE)]
        public TakePhoto.ZoomCapability zoom_capability { get => __pbn__zoom_capability ?? TakePhoto.ZoomCapability.NONE; set { var prevState = this; if (__pbn__zoom_capability != value) { __pbn__zoom_capability = value; OnPropertyChanged(nameof(zoom_capability)); } } }
        public bool ShouldSerializezoom_capability() => __pbn__zoom_capability != null;
        public void Resetzoom_capability() => __pbn__zoom_capability = null;
        private TakePhoto.ZoomCapability? __pbn__zoom_capability;

        [global::ProtoBuf.ProtoMember(3)]
        [global::System.ComponentModel.DefaultValue(TakePhoto.CameraQuality.CHEAP)]
        public TakePhoto.CameraQuality camera_quality { get => __pbn__camera_quality ?? TakePhoto.CameraQuality.CHEAP; set { var prevState = this; if (__pbn__camera_quality != value) { __pbn__camera_quality = value; OnPropertyChanged(nameof(camera_quality)); } } }
        public bool ShouldSerializecamera_quality() => __pbn__camera_quality != null;
        public void Resetcamera_quality() => __pbn__camera_quality = null;
        private TakePhoto.CameraQuality? __pbn__camera_quality;

        /// <summary>
        /// There is no DefaultValue attribute here, but the getter still falls back to false.
        /// Assigning false to an unset field stores false, raises the notice and makes field 4
        /// serialize.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4)]
        public bool hide_photographer { get => __pbn__hide_photographer ?? false; set { var prevState = this; if (__pbn__hide_photographer != value) { __pbn__hide_photographer = value; OnPropertyChanged(nameof(hide_photographer)); } } }
        public bool ShouldSerializehide_photographer() => __pbn__hide_photographer != null;
        public void Resethide_photographer() => __pbn__hide_photographer = null;
        private bool? __pbn__hide_photographer;

        /// <summary>
        /// Falls back to 0 and is not range-checked here, so any float is stored, including
        /// negatives. Assigning NaN always counts as a change, because NaN never equals itself.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5)]
        public float success_chance { get => __pbn__success_chance ?? 0; set { var prevState = this; if (__pbn__success_chance != value) { __pbn__success_chance = value; OnPropertyChanged(nameof(success_chance)); } } }
        public bool ShouldSerializesuccess_chance() => __pbn__success_chance != null;
        public void Resetsuccess_chance() => __pbn__success_chance = null;
        private float? __pbn__success_chance;

        /// <summary>
        /// This compares against the backing field, not the getter. Assigning "" to an unset field
        /// stores it and marks it for serialization. Assigning null clears presence and still
        /// raises a notice. The comparison is ordinal, so a change in case alone counts as a
        /// change.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6)]
        [global::System.ComponentModel.DefaultValue("")]
        public string camera_position_bone_name { get => __pbn__camera_position_bone_name ?? ""; set { var prevState = this; if (!string.Equals(__pbn__camera_position_bone_name, value, global::System.StringComparison.Ordinal)) { __pbn__camera_position_bone_name = value; OnPropertyChanged(nameof(camera_position_bone_name)); } } }
        public bool ShouldSerializecamera_position_bone_name() => __pbn__camera_position_bone_name != null;
        public void Resetcamera_position_bone_name() => __pbn__camera_position_bone_name = null;
        private string? __pbn__camera_position_bone_name;

        /// <summary>
        /// Field number 8 follows 6 here because tag 7 belongs to sim_photo_infos further down.
        /// Protobuf-net identifies members by their ProtoMember number, not by where they are
        /// declared, so renumbering a member breaks reading data encoded with the old number.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8)]
        public bool filters_disabled { get => __pbn__filters_disabled ?? false; set { var prevState = this; if (__pbn__filters_disabled != value) { __pbn__filters_disabled = value; OnPropertyChanged(nameof(filters_disabled)); } } }
        public bool ShouldSerializefilters_disabled() => __pbn__filters_disabled != null;
        public void Resetfilters_disabled() => __pbn__filters_disabled = null;
        private bool? __pbn__filters_disabled;

        [global::ProtoBuf.ProtoMember(9)]
        public bool single_shot_mode { get => __pbn__single_shot_mode ?? false; set { var prevState = this; if (__pbn__single_shot_mode != value) { __pbn__single_shot_mode = value; OnPropertyChanged(nameof(single_shot_mode)); } } }
        public bool ShouldSerializesingle_shot_mode() => __pbn__single_shot_mode != null;
        public void Resetsingle_shot_mode() => __pbn__single_shot_mode = null;
        private bool? __pbn__single_shot_mode;

        /// <summary>
        /// painting_size and puzzle_size share PhotoSize and both fall back to SMALL, but they are
        /// independent fields, 10 and 21.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10)]
        [global::System.ComponentModel.DefaultValue(TakePhoto.PhotoSize.SMALL)]
        public TakePhoto.PhotoSize painting_size { get => __pbn__painting_size ?? TakePhoto.PhotoSize.SMALL; set { var prevState = this; if (__pbn__painting_size != value) { __pbn__painting_size = value; OnPropertyChanged(nameof(painting_size)); } } }
        public bool ShouldSerializepainting_size() => __pbn__painting_size != null;
        public void Resetpainting_size() => __pbn__painting_size = null;
        private TakePhoto.PhotoSize? __pbn__painting_size;

        /// <summary>
        /// Follows the same string rules as camera_position_bone_name.
        /// </summary>
        [global::ProtoBuf.ProtoMember(11)]
        [global::System.ComponentModel.DefaultValue("")]
        public string sim_mood_asm_param_name { get => __pbn__sim_mood_asm_param_name ?? ""; set { var prevState = this; if (!string.Equals(__pbn__sim_mood_asm_param_name, value, global::System.StringComparison.Ordinal)) { __pbn__sim_mood_asm_param_name = value; OnPropertyChanged(nameof(sim_mood_asm_param_name)); } } }
        public bool ShouldSerializesim_mood_asm_param_name() => __pbn__sim_mood_asm_param_name != null;
        public void Resetsim_mood_asm_param_name() => __pbn__sim_mood_asm_param_name = null;
        private string? __pbn__sim_mood_asm_param_name;

        /// <summary>
        /// DataFormat.FixedSize writes this ulong as an 8-byte fixed64 value instead of a varint.
        /// An id of 1 therefore costs 8 bytes rather than 1, while ids at or above 2^56 cost 8
        /// bytes rather than 9 or 10. Reader and writer must agree on this format.
        /// </summary>
        [global::ProtoBuf.ProtoMember(12, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong camera_position_bone_object { get => __pbn__camera_position_bone_object ?? default; set { var prevState = this; if (__pbn__camera_position_bone_object != value) { __pbn__camera_position_bone_object = value; OnPropertyChanged(nameof(camera_position_bone_object)); } } }
        public bool ShouldSerializecamera_position_bone_object() => __pbn__camera_position_bone_object != null;
        public void Resetcamera_position_bone_object() => __pbn__camera_position_bone_object = null;
        private ulong? __pbn__camera_position_bone_object;

        /// <summary>
        /// Uses the same fixed64 encoding as camera_position_bone_object. 0 is both the unset
        /// fallback and a value that can be stored; only ShouldSerializetarget_object tells them
        /// apart.
        /// </summary>
        [global::ProtoBuf.ProtoMember(13, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong target_object { get => __pbn__target_object ?? default; set { var prevState = this; if (__pbn__target_object != value) { __pbn__target_object = value; OnPropertyChanged(nameof(target_object)); } } }
        public bool ShouldSerializetarget_object() => __pbn__target_object != null;
        public void Resettarget_object() => __pbn__target_object = null;
        private ulong? __pbn__target_object;

        /// <summary>
        /// Falls back to 0, and nothing here sets a minimum, so 0 is possible both when the field
        /// is unset and when it is assigned.
        /// </summary>
        [global::ProtoBuf.ProtoMember(14)]
        public uint num_photos_per_session { get => __pbn__num_photos_per_session ?? default; set { var prevState = this; if (__pbn__num_photos_per_session != value) { __pbn__num_photos_per_session = value; OnPropertyChanged(nameof(num_photos_per_session)); } } }
        public bool ShouldSerializenum_photos_per_session() => __pbn__num_photos_per_session != null;
        public void Resetnum_photos_per_session() => __pbn__num_photos_per_session = null;
        private uint? __pbn__num_photos_per_session;

        /// <summary>
        /// This Vector3 member has no presence tracking and no ShouldSerialize or Reset. The setter
        /// compares with object.Equals(old, new), so replacing it with a value equal under
        /// Vector3's Equals raises no notice.
        /// </summary>
        [global::ProtoBuf.ProtoMember(15)]
        public Vector3 camera_position_offset { get => __pbn__camera_position_offset; set { var prevState = this; if (!object.Equals(__pbn__camera_position_offset, value)) { __pbn__camera_position_offset = value; OnPropertyChanged(nameof(camera_position_offset)); } } }

        /// <summary>
        /// An unset field reads true, so Reset puts it back to true; assigning true to an unset
        /// field stores it. The same holds for allow_change_orientation and allow_change_size.
        /// </summary>
        [global::ProtoBuf.ProtoMember(16)]
        [global::System.ComponentModel.DefaultValue(true)]
        public bool rotate_target { get => __pbn__rotate_target ?? true; set { var prevState = this; if (__pbn__rotate_target != value) { __pbn__rotate_target = value; OnPropertyChanged(nameof(rotate_target)); } } }
        public bool ShouldSerializerotate_target() => __pbn__rotate_target != null;
        public void Resetrotate_target() => __pbn__rotate_target = null;
        private bool? __pbn__rotate_target;
        private Vector3 __pbn__camera_position_offset;

        /// <summary>
        /// Arrays do not override Equals, so the setter compares references. Assigning a new array
        /// with identical contents raises a notice, while changing elements of the stored array in
        /// place raises none. Because of FixedSize, each element is encoded as fixed64.
        /// </summary>
        [global::ProtoBuf.ProtoMember(17, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong[] objects_to_hide { get => __pbn__objects_to_hide; set { var prevState = this; if (!object.Equals(__pbn__objects_to_hide, value)) { __pbn__objects_to_hide = value; OnPropertyChanged(nameof(objects_to_hide)); } } }

        /// <summary>
        /// Unlike hide_photographer, this flag carries DefaultValue(false). Both read false while
        /// unset, and presence still decides whether field 20 is written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(20)]
        [global::System.ComponentModel.DefaultValue(false)]
        public bool randomize_target_sim_order { get => __pbn__randomize_target_sim_order ?? false; set { var prevState = this; if (__pbn__randomize_target_sim_order != value) { __pbn__randomize_target_sim_order = value; OnPropertyChanged(nameof(randomize_target_sim_order)); } } }
        public bool ShouldSerializerandomize_target_sim_order() => __pbn__randomize_target_sim_order != null;
        public void Resetrandomize_target_sim_order() => __pbn__randomize_target_sim_order = null;
        private bool? __pbn__randomize_target_sim_order;
        private ulong[] __pbn__objects_to_hide;

        [global::ProtoBuf.ProtoMember(21)]
        [global::System.ComponentModel.DefaultValue(TakePhoto.PhotoSize.SMALL)]
        public TakePhoto.PhotoSize puzzle_size { get => __pbn__puzzle_size ?? TakePhoto.PhotoSize.SMALL; set { var prevState = this; if (__pbn__puzzle_size != value) { __pbn__puzzle_size = value; OnPropertyChanged(nameof(puzzle_size)); } } }
        public bool ShouldSerializepuzzle_size() => __pbn__puzzle_size != null;
        public void Resetpuzzle_size() => __pbn__puzzle_size = null;
        private TakePhoto.PhotoSize? __pbn__puzzle_size;

        [global::ProtoBuf.ProtoMember(22)]
        [global::System.ComponentModel.DefaultValue(TakePhoto.PhotoOrientation.LANDSCAPE)]
        public TakePhoto.PhotoOrientation orientation { get => __pbn__orientation ?? TakePhoto.PhotoOrientation.LANDSCAPE; set { var prevState = this; if (__pbn__orientation != value) { __pbn__orientation = value; OnPropertyChanged(nameof(orientation)); } } }
        public bool ShouldSerializeorientation() => __pbn__orientation != null;
        public void Resetorientation() => __pbn__orientation = null;
        private TakePhoto.PhotoOrientation? __pbn__orientation;

        [global::ProtoBuf.ProtoMember(23)]
        [global::System.ComponentModel.DefaultValue(true)]
        public bool allow_change_orientation { get => __pbn__allow_change_orientation ?? true; set { var prevState = this; if (__pbn__allow_change_orientation != value) { __pbn__allow_change_orientation = value; OnPropertyChanged(nameof(allow_change_orientation)); } } }
        public bool ShouldSerializeallow_change_orientation() => __pbn__allow_change_orientation != null;
        public void Resetallow_change_orientation() => __pbn__allow_change_orientation = null;
        private bool? __pbn__allow_change_orientation;

        [global::ProtoBuf.ProtoMember(24)]
        [global::System.ComponentModel.DefaultValue(true)]
        public bool allow_change_size { get => __pbn__allow_change_size ?? true; set { var prevState = this; if (__pbn__allow_change_size != value) { __pbn__allow_change_size = value; OnPropertyChanged(nameof(allow_change_size)); } } }
        public bool ShouldSerializeallow_change_size() => __pbn__allow_change_size != null;
        public void Resetallow_change_size() => __pbn__allow_change_size = null;
        private bool? __pbn__allow_change_size;

        /// <summary>
        /// These lists are get-only and created with the instance, so they are never null.
        /// Protobuf-net fills them by adding items, so merging into an existing instance appends
        /// rather than replaces. Adding or removing items calls no OnPropertyChanged.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7)]
        public List<SimPhotoInfo> sim_photo_infos { get; } = new List<SimPhotoInfo>();


        [global::ProtoBuf.ProtoMember(18)]
        public List<MoodCategory> mood_categories { get; } = new List<MoodCategory>();


        /// <summary>
        /// Keeps order and duplicates as added, and elements are encoded one by one in list order.
        /// </summary>
        [global::ProtoBuf.ProtoMember(19)]
        public List<string> clip_index_values { get; } = new List<string>();


        /// <summary>
        /// A nested message with three IconInfo members and a list of strings. The icons have no
        /// presence tracking and are compared with object.Equals. It keeps its own extension data,
        /// separate from the outer message.
        /// </summary>
        [global::ProtoBuf.ProtoContract()]
        public class MoodCategory : SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
        {
            private global::ProtoBuf.IExtension? __pbn__extensionData;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

            [global::ProtoBuf.ProtoMember(1)]
            public IconInfo mood_category_up_icon { get => __pbn__mood_category_up_icon; set { var prevState = this; if (!object.Equals(__pbn__mood_category_up_icon, value)) { __pbn__mood_category_up_icon = value; OnPropertyChanged(nameof(mood_category_up_icon)); } } }

            [global::ProtoBuf.ProtoMember(2)]
            public IconInfo mood_category_down_icon { get => __pbn__mood_category_down_icon; set { var prevState = this; if (!object.Equals(__pbn__mood_category_down_icon, value)) { __pbn__mood_category_down_icon = value; OnPropertyChanged(nameof(mood_category_down_icon)); } } }

            [global::ProtoBuf.ProtoMember(3)]
            public IconInfo mood_category_over_icon { get => __pbn__mood_category_over_icon; set { var prevState = this; if (!object.Equals(__pbn__mood_category_over_icon, value)) { __pbn__mood_category_over_icon = value; OnPropertyChanged(nameof(mood_category_over_icon)); } } }
            private IconInfo __pbn__mood_category_up_icon;
            private IconInfo __pbn__mood_category_down_icon;
            private IconInfo __pbn__mood_category_over_icon;

            /// <summary>
            /// Like the outer lists, this list is never null, and changes to it raise no notice.
            /// </summary>
            [global::ProtoBuf.ProtoMember(4)]
            public List<string> mood_param_values { get; } = new List<string>();


        }
        /// <summary>
        /// Each member's number is what is encoded, so changing a number changes the meaning of
        /// data already written. FREEFORMPHOTO = 0 is the value camera_mode reads while unset.
        /// </summary>
        [global::ProtoBuf.ProtoContract()]
        public enum CameraMode
        {
            FREEFORMPHOTO = 0,
            SIMPHOTO = 1,
            SELFIEPHOTO = 2,
            TWOSIMSELFIEPHOTO = 3,
            PHOTOSTUDIOPHOTO = 4,
            PAINTBYREFERENCE = 5,
            TRIPOD = 6,
            DECORATOR_MODE = 7,
            CROSSSTITCHBYREFERENCE = 8,
            PUZZLEBYREFERENCE = 9,
        }

        /// <summary>
        /// CHEAP = 0 backs camera_quality's unset fallback.
        /// </summary>
        [global::ProtoBuf.ProtoContract()]
        public enum CameraQuality
        {
            CHEAP = 0,
            STANDARD = 1,
            EXPENSIVE = 2,
            SUPER_EXPENSIVE = 3,
        }

        /// <summary>
        /// LANDSCAPE = 0 backs orientation's unset fallback, and only two values are defined.
        /// </summary>
        [global::ProtoBuf.ProtoContract()]
        public enum PhotoOrientation
        {
            LANDSCAPE = 0,
            PORTRAIT = 1,
        }

        /// <summary>
        /// SMALL = 0 backs the unset fallback of both painting_size and puzzle_size.
        /// </summary>
        [global::ProtoBuf.ProtoContract()]
        public enum PhotoSize
        {
            SMALL = 0,
            MEDIUM = 1,
            LARGE = 2,
            EXTRA_LARGE = 3,
        }

        /// <summary>
        /// NONE = 0 backs zoom_capability's unset fallback.
        /// </summary>
        [global::ProtoBuf.ProtoContract()]
        public enum ZoomCapability
        {
            NONE = 0,
            SHORT = 1,
            LONG = 2,
            VERY_LONG = 3,
        }

    }

}
