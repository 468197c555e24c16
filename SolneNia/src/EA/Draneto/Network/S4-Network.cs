/*
 * Defines two protobuf-net message contracts for UI dialogs: a dialog message and the text-input
 * descriptor that it can carry in a repeated field. Every property setter returns early when the
 * new value equals the stored one; otherwise it stores the value and raises OnPropertyChanged,
 * which comes from the BRADATOProtoBuf base. Optional scalars and strings are kept in nullable
 * backing fields so that "never assigned" is distinct from the default. Their getters fall back to
 * the default, the matching ShouldSerialize method decides whether protobuf-net emits the field,
 * and the Reset method returns it to unset. Repeated fields are get-only lists created with the
 * object, so callers and the deserializer fill them in place rather than replacing them.
 */
using ProtoBuf;
using System.Collections.Generic;
using System.ComponentModel;
using DRASANEX.Draneto.Network;

namespace EA.Draneto.Network
{
    #region Network.proto
    /// <summary>
    /// Describes one text-entry control inside a dialog. The numbers in ProtoMember are the wire
    /// field tags and do not follow declaration order. Changing a tag breaks reading of data
    /// encoded with the old number, even when the property name stays the same.
    /// </summary>
    [ProtoContract()]
    public class UiDialogTextInputMessage : SolneNia.Shared.BRADATOProtoBuf, IExtensible
    {
        /// <summary>
        /// Holds any fields in incoming data that this contract does not declare, so they can
        /// survive a read and write round trip. GetExtensionObject creates the store lazily only
        /// when createIfMissing is true.
        /// </summary>
        private IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        private string _text_input_name;
        /// <summary>
        /// IsRequired makes the serializer emit this field without a ShouldSerialize check, unlike
        /// the optional scalars below. The setter compares with String.Equals, which is ordinal, so
        /// strings that differ only in case still count as a change and raise a notification.
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        public string text_input_name
        {
            get { return _text_input_name; }
            set { if (System.String.Equals(_text_input_name, value)) return; _text_input_name = value; OnPropertyChanged(@"text_input_name"); }
        }

        /// <summary>
        /// LocalizedString fields are sub-messages, and a null reference means the field is absent.
        /// The setter uses static object.Equals, so it checks reference and null first and then
        /// relies on whatever Equals LocalizedString provides to skip an unchanged assignment.
        /// </summary>
        private LocalizedString _default_text;
        [ProtoMember(2)]
        public LocalizedString default_text
        {
            get { return _default_text; }
            set { if (Equals(_default_text, value)) return; _default_text = value; OnPropertyChanged(@"default_text"); }
        }

        private LocalizedString _initial_value;
        [ProtoMember(3)]
        public LocalizedString initial_value
        {
            get { return _initial_value; }
            set { if (Equals(_initial_value, value)) return; _initial_value = value; OnPropertyChanged(@"initial_value"); }
        }

        /// <summary>
        /// The nullable backing field lets the class tell "not sent" apart from "sent as 0". The
        /// getter still reports 0 in both cases, so callers who need that distinction must ask
        /// ShouldSerializemin_length.
        /// </summary>
        private int? __pbn__min_length;
        [ProtoMember(4)]
        public int min_length
        {
            get { return __pbn__min_length ?? default(int); }
            // The setter compares the backing field, not the getter. Assigning the default to an
            // unset field therefore stores it: min_length, unset and then set to 0, holds 0, raises
            // a notification and is written.
            set { if (__pbn__min_length == value) return; __pbn__min_length = value; OnPropertyChanged(@"min_length"); }
        }
        /// <summary>
        /// protobuf-net calls ShouldSerialize&lt;name&gt; to decide whether to emit the field. Here
        /// that means only when a value has been assigned, not when it is non-zero: an explicit 0
        /// is written.
        /// </summary>
        public bool ShouldSerializemin_length() => __pbn__min_length != null;

        /// <summary>
        /// Reset writes the backing field directly and raises no OnPropertyChanged, so listeners
        /// are not told that the value went back to 0. After the call the field is no longer
        /// serialized.
        /// </summary>
        public void Resetmin_length() => __pbn__min_length = null;

        /// <summary>
        /// Uses the same pattern as min_length. For example, setting 5 stores it and marks the
        /// field for output. Reset then makes the getter return 0 and the field is skipped on
        /// write. Nothing in this class checks that min_length ≤ max_length.
        /// </summary>
        private int? __pbn__max_length;
        [ProtoMember(5)]
        public int max_length
        {
            get { return __pbn__max_length ?? default(int); }
            set { if (__pbn__max_length == value) return; __pbn__max_length = value; OnPropertyChanged(@"max_length"); }
        }
        public bool ShouldSerializemax_length() => __pbn__max_length != null;

        public void Resetmax_length() => __pbn__max_length = null;

        private LocalizedString _restricted_characters;
        [ProtoMember(6)]
        public LocalizedString restricted_characters
        {
            get { return _restricted_characters; }
            set { if (Equals(_restricted_characters, value)) return; _restricted_characters = value; OnPropertyChanged(@"restricted_characters"); }
        }

        private LocalizedString _input_too_short_tooltip;
        [ProtoMember(10)]
        public LocalizedString input_too_short_tooltip
        {
            get { return _input_too_short_tooltip; }
            set { if (Equals(_input_too_short_tooltip, value)) return; _input_too_short_tooltip = value; OnPropertyChanged(@"input_too_short_tooltip"); }
        }

        private LocalizedString _title;
        [ProtoMember(11)]
        public LocalizedString title
        {
            get { return _title; }
            set { if (Equals(_title, value)) return; _title = value; OnPropertyChanged(@"title"); }
        }

        /// <summary>
        /// max_value and min_value are independent optional ints. Neither the setters nor the
        /// ShouldSerialize methods compare them, so min_value greater than max_value is stored and
        /// written without complaint.
        /// </summary>
        private int? __pbn__max_value;
        [ProtoMember(12)]
        public int max_value
        {
            get { return __pbn__max_value ?? default(int); }
            set { if (__pbn__max_value == value) return; __pbn__max_value = value; OnPropertyChanged(@"max_value"); }
        }
        public bool ShouldSerializemax_value() => __pbn__max_value != null;

        public void Resetmax_value() => __pbn__max_value = null;

        private LocalizedString _input_invalid_max_tooltip;
        [ProtoMember(13)]
        public LocalizedString input_invalid_max_tooltip
        {
            get { return _input_invalid_max_tooltip; }
            set { if (Equals(_input_invalid_max_tooltip, value)) return; _input_invalid_max_tooltip = value; OnPropertyChanged(@"input_invalid_max_tooltip"); }
        }

        private int? __pbn__min_value;
        [ProtoMember(14)]
        public int min_value
        {
            get { return __pbn__min_value ?? default(int); }
            set { if (__pbn__min_value == value) return; __pbn__min_value = value; OnPropertyChanged(@"min_value"); }
        }
        public bool ShouldSerializemin_value() => __pbn__min_value != null;

        public void Resetmin_value() => __pbn__min_value = null;

        private LocalizedString _input_invalid_min_tooltip;
        [ProtoMember(15)]
        public LocalizedString input_invalid_min_tooltip
        {
            get { return _input_invalid_min_tooltip; }
            set { if (Equals(_input_invalid_min_tooltip, value)) return; _input_invalid_min_tooltip = value; OnPropertyChanged(@"input_invalid_min_tooltip"); }
        }

        /// <summary>
        /// When unset the getter reads false. Assigning false to an unset field still stores it,
        /// because null == false is false for bool?. From then on the field is written as an
        /// explicit false until Resetcheck_profanity is called.
        /// </summary>
        private bool? __pbn__check_profanity;
        [ProtoMember(16)]
        public bool check_profanity
        {
            get { return __pbn__check_profanity ?? default(bool); }
            set { if (__pbn__check_profanity == value) return; __pbn__check_profanity = value; OnPropertyChanged(@"check_profanity"); }
        }
        public bool ShouldSerializecheck_profanity() => __pbn__check_profanity != null;

        public void Resetcheck_profanity() => __pbn__check_profanity = null;

        /// <summary>
        /// height is an optional int with the same unset and explicit-zero behaviour as the other
        /// nullable scalars in this class.
        /// </summary>
        private int? __pbn__height;
        [ProtoMember(17)]
        public int height
        {
            get { return __pbn__height ?? default(int); }
            set { if (__pbn__height == value) return; __pbn__height = value; OnPropertyChanged(@"height"); }
        }
        public bool ShouldSerializeheight() => __pbn__height != null;

        public void Resetheight() => __pbn__height = null;

    }
    /// <summary>
    /// The top-level dialog message. It holds scalar identifiers, localized texts, icons, style
    /// codes and nested picker or column payloads. Which nested payloads are filled is not enforced
    /// here: every sub-message property can be set or left null whatever dialog_type holds.
    /// </summary>
    [ProtoContract()]
    public class UiDialogMessage : SolneNia.Shared.BRADATOProtoBuf, IExtensible
    {
        private IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// dialog_id is a plain ulong and is required, so it is always emitted. A message whose id
        /// was never assigned goes out with id 0, with no "unset" state to catch it.
        /// </summary>
        private ulong _dialog_id;
        [ProtoMember(1, IsRequired = true)]
        public ulong dialog_id
        {
            get { return _dialog_id; }
            set { if (_dialog_id == value) return; _dialog_id = value; OnPropertyChanged(@"dialog_id"); }
        }

        /// <summary>
        /// choices is a get-only list created with the message, so it is never null. Deserialized
        /// entries are added into this instance. Adding to or removing from the list raises no
        /// OnPropertyChanged, because only the property setters notify.
        /// </summary>
        [ProtoMember(2)]
        public List<UiDialogChoiceMessage> choices { get; } = new List<UiDialogChoiceMessage>();

        private LocalizedString _text;
        [ProtoMember(3, IsRequired = true)]
        public LocalizedString text
        {
            get { return _text; }
            set { if (Equals(_text, value)) return; _text = value; OnPropertyChanged(@"text"); }
        }

        /// <summary>
        /// text_input is declared between tags 3 and 4 but uses tag 9. Only the tag number matters
        /// on the wire. Each element is a full UiDialogTextInputMessage with its own optional
        /// fields.
        /// </summary>
        [ProtoMember(9)]
        public List<UiDialogTextInputMessage> text_input { get; } = new List<UiDialogTextInputMessage>();

        /// <summary>
        /// The optional float follows the nullable pattern. Because NaN never equals NaN, assigning
        /// float.NaN again is always treated as a change, so it re-stores the value and raises a
        /// notification every time.
        /// </summary>
        private float? __pbn__timeout_duration;
        [ProtoMember(4)]
        public float timeout_duration
        {
            get { return __pbn__timeout_duration ?? default(float); }
            set { if (__pbn__timeout_duration == value) return; __pbn__timeout_duration = value; OnPropertyChanged(@"timeout_duration"); }
        }

        public bool ShouldSerializetimeout_duration() => __pbn__timeout_duration != null;

        public void Resettimeout_duration() => __pbn__timeout_duration = null;

        /// <summary>
        /// owner_id and target_id are optional ulongs. The getter reports 0 when they are unset, so
        /// a caller cannot tell an explicit 0 from absence without ShouldSerializeowner_id or
        /// ShouldSerializetarget_id.
        /// </summary>
        private ulong? __pbn__owner_id;
        [ProtoMember(5)]
        public ulong owner_id
        {
            get { return __pbn__owner_id ?? default(ulong); }
            set { if (__pbn__owner_id == value) return; __pbn__owner_id = value; OnPropertyChanged(@"owner_id"); }
        }

        public bool ShouldSerializeowner_id() => __pbn__owner_id != null;

        public void Resetowner_id() => __pbn__owner_id = null;

        private ulong? __pbn__target_id;
        [ProtoMember(6)]
        public ulong target_id
        {
            get { return __pbn__target_id ?? default(ulong); }
            set { if (__pbn__target_id == value) return; __pbn__target_id = value; OnPropertyChanged(@"target_id"); }
        }

        public bool ShouldSerializetarget_id() => __pbn__target_id != null;

        public void Resettarget_id() => __pbn__target_id = null;

        /// <summary>
        /// picker_data is an optional sub-message. Null means it is not written, and the setter's
        /// Equals check decides whether a new assignment notifies.
        /// </summary>
        private UiDialogPicker _picker_data;
        [ProtoMember(7)]
        public UiDialogPicker picker_data
        {
            get { return _picker_data; }
            set { if (Equals(_picker_data, value)) return; _picker_data = value; OnPropertyChanged(@"picker_data"); }
        }

        /// <summary>
        /// The initializer sets DEFAULT (1) because Type has no member with value 0. Without it the
        /// field would start as default(Type), which is 0 and not a named value. Since the field is
        /// required, that 0 would be written.
        /// </summary>
        private Type _dialog_type = Type.DEFAULT;
        [ProtoMember(8, IsRequired = true)]
        public Type dialog_type
        {
            get { return _dialog_type; }
            set { if (_dialog_type == value) return; _dialog_type = value; OnPropertyChanged(@"dialog_type"); }
        }
        /// <summary>
        /// The enum numbering starts at 1. A value outside 1–13 can still be cast and stored,
        /// because the setter does no range check.
        /// </summary>
        [ProtoContract()]
        public enum Type
        {
            DEFAULT = 1,
            OBJECT_PICKER = 2,
            NOTIFICATION = 3,
            OK_CANCEL_ICONS = 4,
            INFO_SETTING = 5,
            ICONS_LABELS = 6,
            MULTI_PICKER = 7,
            INFO_IN_COLUMNS = 8,
            CUSTOMIZE_OBJECT_MULTI_PICKER = 9,
            REVEAL_SEQUENCE = 10,
            CRAFTING_JEWELRY = 11,
            DEATH_OPTIONS = 12,
            FAMILY_RECIPE = 13
        }

        private LocalizedString _title;
        [ProtoMember(10)]
        public LocalizedString title
        {
            get { return _title; }
            set { if (Equals(_title, value)) return; _title = value; OnPropertyChanged(@"title"); }
        }

        /// <summary>
        /// dialog_options is a raw uint rather than an enum. The class gives no meaning to its bits
        /// and only stores, compares and emits the number.
        /// </summary>
        private uint? __pbn__dialog_options;
        [ProtoMember(11)]
        public uint dialog_options
        {
            get { return __pbn__dialog_options ?? default(uint); }
            set { if (__pbn__dialog_options == value) return; __pbn__dialog_options = value; OnPropertyChanged(@"dialog_options"); }
        }
        public bool ShouldSerializedialog_options() => __pbn__dialog_options != null;

        public void Resetdialog_options() => __pbn__dialog_options = null;

        /// <summary>
        /// icon is a ResourceKey sub-message. It is independent of icon_info and the other IconInfo
        /// fields, and no rule here says which of them should be set.
        /// </summary>
        private ResourceKey _icon;
        [ProtoMember(12)]
        public ResourceKey icon
        {
            get { return _icon; }
            set { if (Equals(_icon, value)) return; _icon = value; OnPropertyChanged(@"icon"); }
        }

        private IconInfo _icon_info;
        [ProtoMember(13)]
        public IconInfo icon_info
        {
            get { return _icon_info; }
            set { if (Equals(_icon_info, value)) return; _icon_info = value; OnPropertyChanged(@"icon_info"); }
        }

        private IconInfo _secondary_icon_info;
        [ProtoMember(14)]
        public IconInfo secondary_icon_info
        {
            get { return _secondary_icon_info; }
            set { if (Equals(_secondary_icon_info, value)) return; _secondary_icon_info = value; OnPropertyChanged(@"secondary_icon_info"); }
        }

        /// <summary>
        /// icon_infos uses tag 18 although it is declared before tags 15–17. Like the other
        /// repeated fields, it is a never-null list filled in place.
        /// </summary>
        [ProtoMember(18)]
        public List<IconInfo> icon_infos { get; } = new List<IconInfo>();

        /// <summary>
        /// timestamp is an optional ulong. The class does not define its unit or epoch and only
        /// keeps the set or unset state and the number.
        /// </summary>
        private ulong? __pbn__timestamp;
        [ProtoMember(15)]
        public ulong timestamp
        {
            get { return __pbn__timestamp ?? default(ulong); }
            set { if (__pbn__timestamp == value) return; __pbn__timestamp = value; OnPropertyChanged(@"timestamp"); }
        }

        public bool ShouldSerializetimestamp() => __pbn__timestamp != null;

        public void Resettimestamp() => __pbn__timestamp = null;

        private LocalizedString _lot_title;
        [ProtoMember(16)]
        public LocalizedString lot_title
        {
            get { return _lot_title; }
            set { if (Equals(_lot_title, value)) return; _lot_title = value; OnPropertyChanged(@"lot_title"); }
        }

        private IconInfo _venue_icon;
        [ProtoMember(17)]
        public IconInfo venue_icon
        {
            get { return _venue_icon; }
            set { if (Equals(_venue_icon, value)) return; _venue_icon = value; OnPropertyChanged(@"venue_icon"); }
        }

        /// <summary>
        /// The property is a uint even though the DialogStyle enum sits beside it, so callers cast.
        /// For example, (uint)DialogStyle.LARGE_ICON stores 4. An unset field reads as 0, which
        /// casts to DEFAULT_STYLE, but only an explicit assignment makes
        /// ShouldSerializedialog_style true.
        /// </summary>
        private uint? __pbn__dialog_style;
        [ProtoMember(19)]
        public uint dialog_style
        {
            get { return __pbn__dialog_style ?? default(uint); }
            set { if (__pbn__dialog_style == value) return; __pbn__dialog_style = value; OnPropertyChanged(@"dialog_style"); }
        }
        public bool ShouldSerializedialog_style() => __pbn__dialog_style != null;

        public void Resetdialog_style() => __pbn__dialog_style = null;

        [ProtoContract()]
        public enum DialogStyle
        {
            DEFAULT_STYLE = 0,
            CHANCE_CARDS = 1,
            CELEBRATION = 2,
            VET_CHECK_IN = 3,
            LARGE_ICON = 4,
            TRAIT_REASSIGNMENT = 5,
            LIFESTYLE_BRAND = 6,
            LARGE_ICON_TEXT_HORIZONTAL = 7,
            LIFESTYLE_TRAITS = 8,
            LARGE_ICON_WIDE = 9,
            NPC_DISPLAY = 10,
            GUIDANCE_WARNING = 11,
            ICON_SWAP = 12,
            DYNAMIC_SIGN = 13,
            JEWELRY_CRAFTING = 14,
            GEMSTONE_CUTTING = 15
        }

        /// <summary>
        /// override_sim_icon_id is an optional ulong. Its unset and zero cases are told apart only
        /// through ShouldSerializeoverride_sim_icon_id.
        /// </summary>
        private ulong? __pbn__override_sim_icon_id;
        [ProtoMember(20)]
        public ulong override_sim_icon_id
        {
            get { return __pbn__override_sim_icon_id ?? default(ulong); }
            set { if (__pbn__override_sim_icon_id == value) return; __pbn__override_sim_icon_id = value; OnPropertyChanged(@"override_sim_icon_id"); }
        }
        public bool ShouldSerializeoverride_sim_icon_id() => __pbn__override_sim_icon_id != null;

        public void Resetoverride_sim_icon_id() => __pbn__override_sim_icon_id = null;

        /// <summary>
        /// multi_picker_data is a separate optional sub-message from picker_data. Both can be set
        /// at once, because nothing here makes them exclusive.
        /// </summary>
        private UiDialogMultiPicker _multi_picker_data;
        [ProtoMember(21)]
        public UiDialogMultiPicker multi_picker_data
        {
            get { return _multi_picker_data; }
            set { if (Equals(_multi_picker_data, value)) return; _multi_picker_data = value; OnPropertyChanged(@"multi_picker_data"); }
        }

        /// <summary>
        /// This works like dialog_style but is tied to DialogBGStyle, whose values run from 0 to
        /// 17. For example, storing (uint)DialogBGStyle.BG_TAROT gives 17. Values past the enum are
        /// stored and sent unchanged.
        /// </summary>
        private uint? __pbn__dialog_bg_style;
        [ProtoMember(22)]
        public uint dialog_bg_style
        {
            get { return __pbn__dialog_bg_style ?? default(uint); }
            set { if (__pbn__dialog_bg_style == value) return; __pbn__dialog_bg_style = value; OnPropertyChanged(@"dialog_bg_style"); }
        }
        public bool ShouldSerializedialog_bg_style() => __pbn__dialog_bg_style != null;

        public void Resetdialog_bg_style() => __pbn__dialog_bg_style = null;

        [ProtoContract()]
        public enum DialogBGStyle
        {
            BG_DEFAULT_STYLE = 0,
            BG_CHANCE_CARDS = 1,
            BG_CELEBRATION = 2,
            BG_LIFESTYLE_BRAND = 3,
            BG_STYLE_CELEBRATION_LARGE = 4,
            BG_UNIVERSITY = 5,
            BG_DROIDS = 6,
            BG_VENDORS = 7,
            BG_CHANCE_CARDS_HAUNTED = 8,
            BG_MUSIC_FESTIVAL = 9,
            BG_DYNAMIC_IMAGE = 10,
            BG_MANI_PEDI = 11,
            BG_CAKE_TOPPER = 12,
            BG_TRENDI = 13,
            BG_GUIDANCE = 14,
            BG_FOOD_RECIPE_PICKER_ONLY = 15,
            BG_DEATH = 16,
            BG_TAROT = 17
        }

        /// <summary>
        /// is_special_dialog is an optional bool. Assigning false to an unset field makes it
        /// explicit, and it is then written as false.
        /// </summary>
        private bool? __pbn__is_special_dialog;
        [ProtoMember(23)]
        public bool is_special_dialog
        {
            get { return __pbn__is_special_dialog ?? default(bool); }
            set { if (__pbn__is_special_dialog == value) return; __pbn__is_special_dialog = value; OnPropertyChanged(@"is_special_dialog"); }
        }
        public bool ShouldSerializeis_special_dialog() => __pbn__is_special_dialog != null;

        public void Resetis_special_dialog() => __pbn__is_special_dialog = null;

        /// <summary>
        /// info_in_columns_data is an optional nested payload. Its presence is not checked against
        /// dialog_type or any other field.
        /// </summary>
        private UiDialogInfoInColumns _info_in_columns_data;
        [ProtoMember(24)]
        public UiDialogInfoInColumns info_in_columns_data
        {
            get { return _info_in_columns_data; }
            set { if (Equals(_info_in_columns_data, value)) return; _info_in_columns_data = value; OnPropertyChanged(@"info_in_columns_data"); }
        }

        /// <summary>
        /// additional_texts is an ordered, never-null list of LocalizedString entries.
        /// Deserialization appends to it, and mutating it raises no notification.
        /// </summary>
        [ProtoMember(25)]
        public List<LocalizedString> additional_texts { get; } = new List<LocalizedString>();

        /// <summary>
        /// anonymous_target_sim is an optional bool with the same explicit-false behaviour as
        /// is_special_dialog. It is stored apart from target_id and not checked against it.
        /// </summary>
        private bool? __pbn__anonymous_target_sim;
        [ProtoMember(26)]
        public bool anonymous_target_sim
        {
            get { return __pbn__anonymous_target_sim ?? default(bool); }
            set { if (__pbn__anonymous_target_sim == value) return; __pbn__anonymous_target_sim = value; OnPropertyChanged(@"anonymous_target_sim"); }
        }
        public bool ShouldSerializeanonymous_target_sim() => __pbn__anonymous_target_sim != null;

        public void Resetanonymous_target_sim() => __pbn__anonymous_target_sim = null;

        private string __pbn__background_audio_event;
        /// <summary>
        /// The DefaultValue attribute matches the getter's "" fallback. Emission is decided by
        /// ShouldSerializebackground_audio_event, which looks only at whether the backing field is
        /// null.
        /// </summary>
        [ProtoMember(27)]
        [DefaultValue("")]
        public string background_audio_event
        {
            get { return __pbn__background_audio_event ?? ""; }
            // Assigning "" to an unset field stores it, because String.Equals(null, "") is false.
            // The field is then written as an empty string. Only null makes it unset again.
            set { if (System.String.Equals(__pbn__background_audio_event, value)) return; __pbn__background_audio_event = value; OnPropertyChanged(@"background_audio_event"); }
        }
        public bool ShouldSerializebackground_audio_event() => __pbn__background_audio_event != null;

        public void Resetbackground_audio_event() => __pbn__background_audio_event = null;

        /// <summary>
        /// background_image is an optional ResourceKey sub-message. A null reference means it is
        /// not written.
        /// </summary>
        private ResourceKey _background_image;
        [ProtoMember(28)]
        public ResourceKey background_image
        {
            get { return _background_image; }
            set { if (Equals(_background_image, value)) return; _background_image = value; OnPropertyChanged(@"background_image"); }
        }

        /// <summary>
        /// footer_type is an optional raw uint with no enum tied to it here. Its meaning is left to
        /// the code that reads it.
        /// </summary>
        private uint? __pbn__footer_type;
        [ProtoMember(29)]
        public uint footer_type
        {
            get { return __pbn__footer_type ?? default(uint); }
            set { if (__pbn__footer_type == value) return; __pbn__footer_type = value; OnPropertyChanged(@"footer_type"); }
        }
        public bool ShouldSerializefooter_type() => __pbn__footer_type != null;

        public void Resetfooter_type() => __pbn__footer_type = null;

        private LocalizedString _subtitle;
        [ProtoMember(30)]
        public LocalizedString subtitle
        {
            get { return _subtitle; }
            set { if (Equals(_subtitle, value)) return; _subtitle = value; OnPropertyChanged(@"subtitle"); }
        }

        private IconInfo _mask_alert_icon;
        [ProtoMember(31)]
        public IconInfo mask_alert_icon
        {
            get { return _mask_alert_icon; }
            set { if (Equals(_mask_alert_icon, value)) return; _mask_alert_icon = value; OnPropertyChanged(@"mask_alert_icon"); }
        }

        private LocalizedString _mask_alert_sim_name;
        [ProtoMember(32)]
        public LocalizedString mask_alert_sim_name
        {
            get { return _mask_alert_sim_name; }
            set { if (Equals(_mask_alert_sim_name, value)) return; _mask_alert_sim_name = value; OnPropertyChanged(@"mask_alert_sim_name"); }
        }

        private IconInfo _mask_header_icon;
        [ProtoMember(33)]
        public IconInfo mask_header_icon
        {
            get { return _mask_header_icon; }
            set { if (Equals(_mask_header_icon, value)) return; _mask_header_icon = value; OnPropertyChanged(@"mask_header_icon"); }
        }

        private string __pbn__validation_command;
        /// <summary>
        /// validation_command follows the same string pattern as background_audio_event. Reading
        /// never returns null, but assigning "" makes the field explicit and emitted, while
        /// Resetvalidation_command or assigning null leaves it unset.
        /// </summary>
        [ProtoMember(34)]
        [DefaultValue("")]
        public string validation_command
        {
            get { return __pbn__validation_command ?? ""; }
            set { if (System.String.Equals(__pbn__validation_command, value)) return; __pbn__validation_command = value; OnPropertyChanged(@"validation_command"); }
        }
        public bool ShouldSerializevalidation_command() => __pbn__validation_command != null;

        public void Resetvalidation_command() => __pbn__validation_command = null;

    }
    #endregion
}
