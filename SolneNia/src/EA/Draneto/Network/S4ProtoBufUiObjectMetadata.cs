/*
 * Defines protobuf-net message classes: UiObjectMetadata, a large message of optional scalars,
 * strings, nested messages and repeated lists, and HovertipCreated, a message with two flags. Each
 * optional scalar or string is kept in a nullable backing field, so whether a value is present is
 * tracked apart from the value itself. The getter returns a fallback when nothing is stored, the
 * ShouldSerialize method tells the serializer whether a value is present, and the Reset method
 * clears it. Setters compare with the raw field, store the new value and then call the inherited
 * OnPropertyChanged with the property name. Repeated fields are list instances created with the
 * object and filled in place, and both classes keep unknown wire fields in an extension object.
 */
using ProtoBuf;
using System.Collections.Generic;
using System.ComponentModel;
using System;
using SolneNia.Shared;

# pragma warning disable 1591

namespace EA.Draneto.Network
{
    /// <summary>
    /// Each public property maps to a protobuf field by its ProtoMember number, 1 through 46 with
    /// none skipped. Those numbers, not the property names, identify fields on the wire, so
    /// renumbering a property makes messages encoded earlier decode into the wrong property.
    /// Scalars and strings use the nullable-field, ShouldSerialize and Reset pattern. Nested
    /// messages are plain references that are null when absent. Lists exist from construction.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class UiObjectMetadata : BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Storage for buff_effects, field 7. Because the field is readonly and the property has
        /// only a getter, the list instance never changes; protobuf-net adds decoded items to it,
        /// and callers clear it or add to it in place. Adding or removing items does not call
        /// OnPropertyChanged.
        /// </summary>
        private readonly global::System.Collections.Generic.List<EA.Draneto.Network.LocalizedString> _buff_effects =
            new global::System.Collections.Generic.List<EA.Draneto.Network.LocalizedString>();

        /// <summary>
        /// Backs sub_icons, field 16. An empty list writes nothing at all, so a receiver cannot
        /// tell an empty list from one that was never filled.
        /// </summary>
        private readonly global::System.Collections.Generic.List<EA.Draneto.Network.ResourceKey> _sub_icons =
            new global::System.Collections.Generic.List<EA.Draneto.Network.ResourceKey>();

        /// <summary>
        /// Backs object_info_names, field 19, and follows the same in-place list rules as
        /// _buff_effects.
        /// </summary>
        private readonly global::System.Collections.Generic.List<EA.Draneto.Network.LocalizedString>
            _object_info_names =
                new global::System.Collections.Generic.List<EA.Draneto.Network.LocalizedString>();

        /// <summary>
        /// Backs object_info_descriptions, field 20. No code here keeps its length in step with
        /// _object_info_names.
        /// </summary>
        private readonly global::System.Collections.Generic.List<EA.Draneto.Network.LocalizedString>
            _object_info_descriptions =
                new global::System.Collections.Generic.List<EA.Draneto.Network.LocalizedString>();

        /// <summary>
        /// Backs icon_infos, field 34. Each IconInfo element is written as its own length-delimited
        /// entry under that field number.
        /// </summary>
        private readonly global::System.Collections.Generic.List<EA.Draneto.Network.IconInfo> _icon_infos =
            new global::System.Collections.Generic.List<EA.Draneto.Network.IconInfo>();

        /// <summary>
        /// Backs object_timers, field 40, which is the last list in the message.
        /// </summary>
        private readonly global::System.Collections.Generic.List<EA.Draneto.Network.ObjectTimer> _object_timers =
            new global::System.Collections.Generic.List<EA.Draneto.Network.ObjectTimer>();

        /// <summary>
        /// Holds fields read from the wire whose numbers this class does not declare, so they can
        /// be written back when the object is reserialized. It stays null until one is needed.
        /// </summary>
        private global::ProtoBuf.IExtension __pbn__extensionData;

        /// <summary>
        /// Explicit IExtensible implementation. Extensible.GetExtensionObject creates the extension
        /// object only when createIfMissing is true, and otherwise may return null while none is
        /// stored.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        /// <summary>
        /// A nested message reference with no Nullable wrapper and no ShouldSerialize method: null
        /// means absent, and protobuf-net writes nothing for a null member.
        /// </summary>
        private DRASANEX.Draneto.Network.SparseMessageData __pbn__sparse_data = null;

        [global::ProtoBuf.ProtoMember(1)]
        public DRASANEX.Draneto.Network.SparseMessageData sparse_data
        {
            get => __pbn__sparse_data;
            set
            {
                var that = this;
                // Static object.Equals returns true for two nulls or for the same instance, and
                // otherwise defers to the value's own Equals. Assigning the same instance again
                // therefore does not notify. A different but equal-looking instance does notify
                // unless its type overrides Equals.
                if (Equals(__pbn__sparse_data, value))
                {
                    return;
                }

                __pbn__sparse_data = value;
                // The notification comes after the store, so a handler that reads sparse_data sees
                // the new value.
                that.OnPropertyChanged("sparse_data");
            }
        }

        /// <summary>
        /// Wire values for hover_tip and debug_hover_tip. The numbers, not the names, are encoded
        /// as varints, so changing a number changes how stored messages decode. HOVER_TIP_DISABLED,
        /// with value 0, is also the fallback both getters return when nothing is stored.
        /// </summary>
        [global::ProtoBuf.ProtoContract()]
        public enum HoverTipStyle
        {
            HOVER_TIP_DISABLED = 0,
            HOVER_TIP_DEFAULT = 1,
            HOVER_TIP_CONSUMABLE_CRAFTABLE = 2,
            HOVER_TIP_GARDENING = 3,
            HOVER_TIP_COLLECTION = 4,
            HOVER_TIP_CUSTOM_OBJECT = 5,
            HOVER_TIP_ICON_TITLE_DESCRIPTION = 6,
            HOVER_TIP_OBJECT_RELATIONSHIP = 7,
            HOVER_TIP_HEIRLOOM_OBJECT = 8
        }

        /// <summary>
        /// The Nullable wrapper gives hover_tip three states: absent (null), HOVER_TIP_DISABLED
        /// stored, and another value stored. The getter merges the first two.
        /// </summary>
        private global::System.Nullable<EA.Draneto.Network.UiObjectMetadata.HoverTipStyle>
            __pbn__hover_tip;

        /// <summary>
        /// DefaultValue names the same member the getter falls back to, so both report
        /// HOVER_TIP_DISABLED for an absent field.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2)]
        [global::System.ComponentModel.DefaultValue(EA.Draneto.Network.UiObjectMetadata.HoverTipStyle
        .HOVER_TIP_DISABLED)]
        public EA.Draneto.Network.UiObjectMetadata.HoverTipStyle hover_tip
        {
            get =>
                __pbn__hover_tip ?? EA.Draneto.Network.UiObjectMetadata.HoverTipStyle.HOVER_TIP_DISABLED;
            set
            {
                var that = this;
                // The guard reads the backing field, so an unset field never compares equal.
                // Assigning HOVER_TIP_DISABLED to an unset field stores it, a notification fires
                // and it is written. Every numeric and bool setter in this file behaves the same
                // way with its zero value.
                if (__pbn__hover_tip == value)
                {
                    return;
                }

                __pbn__hover_tip = value;
                that.OnPropertyChanged("hover_tip");
            }
        }

        /// <summary>
        /// protobuf-net calls this to decide whether to write field 2. It checks the backing field,
        /// not the getter, so a stored HOVER_TIP_DISABLED still returns true.
        /// </summary>
        public bool ShouldSerializehover_tip()
        {
            return __pbn__hover_tip != null;
        }

        /// <summary>
        /// Returns the field to absent without calling OnPropertyChanged, so listeners are not
        /// told. Afterwards the getter reads HOVER_TIP_DISABLED and ShouldSerializehover_tip
        /// returns false. Every Reset method in this file works this way for its own field.
        /// </summary>
        public void Resethover_tip()
        {
            __pbn__hover_tip = null;
        }

        /// <summary>
        /// Presence state kept separately from hover_tip's; field 3 is set, read and reset without
        /// touching field 2.
        /// </summary>
        private global::System.Nullable<EA.Draneto.Network.UiObjectMetadata.HoverTipStyle>
            __pbn__debug_hover_tip;

        [global::ProtoBuf.ProtoMember(3)]
        [global::System.ComponentModel.DefaultValue(EA.Draneto.Network.UiObjectMetadata.HoverTipStyle
        .HOVER_TIP_DISABLED)]
        public EA.Draneto.Network.UiObjectMetadata.HoverTipStyle debug_hover_tip
        {
            get =>
                __pbn__debug_hover_tip ??
                EA.Draneto.Network.UiObjectMetadata.HoverTipStyle.HOVER_TIP_DISABLED;
            set
            {
                var that = this;
                if (__pbn__debug_hover_tip == value)
                {
                    return;
                }

                __pbn__debug_hover_tip = value;
                that.OnPropertyChanged("debug_hover_tip");
            }
        }

        public bool ShouldSerializedebug_hover_tip()
        {
            return __pbn__debug_hover_tip != null;
        }

        public void Resetdebug_hover_tip()
        {
            __pbn__debug_hover_tip = null;
        }

        /// <summary>
        /// For strings, null means absent. The getter substitutes "", so callers never receive null
        /// from custom_name.
        /// </summary>
        private string __pbn__custom_name;

        [global::ProtoBuf.ProtoMember(4)]
        [global::System.ComponentModel.DefaultValue("")]
        public string custom_name
        {
            get => __pbn__custom_name ?? "";
            set
            {
                var that = this;
                // This compares the raw field, not the getter. Assigning "" to an unset field
                // stores "", raises a notification and makes ShouldSerializecustom_name true.
                // Assigning null to a stored "" clears presence and also notifies, though the
                // getter reads "" both times.
                if (string.Equals(__pbn__custom_name, value, StringComparison.Ordinal))
                {
                    return;
                }

                __pbn__custom_name = value;
                that.OnPropertyChanged("custom_name");
            }
        }

        /// <summary>
        /// Also true for a stored "", so a string field set to "" is written as a zero-length field
        /// rather than skipped.
        /// </summary>
        public bool ShouldSerializecustom_name()
        {
            return __pbn__custom_name != null;
        }

        public void Resetcustom_name()
        {
            __pbn__custom_name = null;
        }

        /// <summary>
        /// Absent by default, and the getter returns null as it stands. Unlike the string
        /// properties, callers must check recipe_name and the other LocalizedString properties for
        /// null.
        /// </summary>
        private EA.Draneto.Network.LocalizedString __pbn__recipe_name = null;

        [global::ProtoBuf.ProtoMember(5)]
        public EA.Draneto.Network.LocalizedString recipe_name
        {
            get => __pbn__recipe_name;
            set
            {
                var that = this;
                if (Equals(__pbn__recipe_name, value))
                {
                    return;
                }

                __pbn__recipe_name = value;
                that.OnPropertyChanged("recipe_name");
            }
        }

        /// <summary>
        /// Field 6 is encoded fixed-size, so every stored value takes 8 bytes. As a varint, 1 would
        /// take 1 byte, while values of 2^56 or more would take 9 or 10 bytes.
        /// </summary>
        private global::System.Nullable<ulong> __pbn__crafter_sim_id;

        [global::ProtoBuf.ProtoMember(6, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong crafter_sim_id
        {
            // default here is 0UL, so an absent id and a stored 0 read alike. Only
            // ShouldSerializecrafter_sim_id tells them apart.
            get => __pbn__crafter_sim_id ?? default;
            set
            {
                var that = this;
                if (__pbn__crafter_sim_id == value)
                {
                    return;
                }

                __pbn__crafter_sim_id = value;
                that.OnPropertyChanged("crafter_sim_id");
            }
        }

        public bool ShouldSerializecrafter_sim_id()
        {
            return __pbn__crafter_sim_id != null;
        }

        public void Resetcrafter_sim_id()
        {
            __pbn__crafter_sim_id = null;
        }

        /// <summary>
        /// There is no setter, so replacing the contents means Clear and then Add. Deserializing
        /// into an instance that already holds items appends to them, which is how protobuf-net
        /// merges repeated fields.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7)]
        public global::System.Collections.Generic.List<EA.Draneto.Network.LocalizedString> buff_effects
        {
            get => _buff_effects;
        }

        private EA.Draneto.Network.LocalizedString __pbn__recipe_description = null;

        [global::ProtoBuf.ProtoMember(8)]
        public EA.Draneto.Network.LocalizedString recipe_description
        {
            get => __pbn__recipe_description;
            set
            {
                var that = this;
                if (Equals(__pbn__recipe_description, value))
                {
                    return;
                }

                __pbn__recipe_description = value;
                that.OnPropertyChanged("recipe_description");
            }
        }

        /// <summary>
        /// A plain varint uint: 0 to 127 takes one byte, 300 takes two, and uint.MaxValue takes
        /// five.
        /// </summary>
        private global::System.Nullable<uint> __pbn__quality;

        [global::ProtoBuf.ProtoMember(9)]
        public uint quality
        {
            get => __pbn__quality ?? default;
            set
            {
                var that = this;
                if (__pbn__quality == value)
                {
                    return;
                }

                __pbn__quality = value;
                that.OnPropertyChanged("quality");
            }
        }

        public bool ShouldSerializequality()
        {
            return __pbn__quality != null;
        }

        public void Resetquality()
        {
            __pbn__quality = null;
        }

        /// <summary>
        /// Same presence pattern as quality: a stored 0 and an absent value read the same through
        /// the getter, but only the stored 0 is written.
        /// </summary>
        private global::System.Nullable<uint> __pbn__servings;

        [global::ProtoBuf.ProtoMember(10)]
        public uint servings
        {
            get => __pbn__servings ?? default;
            set
            {
                var that = this;
                if (__pbn__servings == value)
                {
                    return;
                }

                __pbn__servings = value;
                that.OnPropertyChanged("servings");
            }
        }

        public bool ShouldSerializeservings()
        {
            return __pbn__servings != null;
        }

        public void Resetservings()
        {
            __pbn__servings = null;
        }

        /// <summary>
        /// Unlike the two sim ids, this ulong is not fixed-size, so it goes out as a varint whose
        /// size grows with the value, from 1 byte for 0 up to 10 bytes for ulong.MaxValue.
        /// </summary>
        private global::System.Nullable<ulong> __pbn__spoiled_time;

        [global::ProtoBuf.ProtoMember(11)]
        public ulong spoiled_time
        {
            get => __pbn__spoiled_time ?? default;
            set
            {
                var that = this;
                if (__pbn__spoiled_time == value)
                {
                    return;
                }

                __pbn__spoiled_time = value;
                that.OnPropertyChanged("spoiled_time");
            }
        }

        public bool ShouldSerializespoiled_time()
        {
            return __pbn__spoiled_time != null;
        }

        public void Resetspoiled_time()
        {
            __pbn__spoiled_time = null;
        }

        /// <summary>
        /// A nested message, not a number. Its presence is only its null state, and it has no Reset
        /// method, so assigning null clears it.
        /// </summary>
        private EA.Draneto.Network.LocalizedString __pbn__percentage_left = null;

        [global::ProtoBuf.ProtoMember(12)]
        public EA.Draneto.Network.LocalizedString percentage_left
        {
            get => __pbn__percentage_left;
            set
            {
                var that = this;
                if (Equals(__pbn__percentage_left, value))
                {
                    return;
                }

                __pbn__percentage_left = value;
                that.OnPropertyChanged("percentage_left");
            }
        }

        private EA.Draneto.Network.LocalizedString __pbn__style_name = null;

        [global::ProtoBuf.ProtoMember(13)]
        public EA.Draneto.Network.LocalizedString style_name
        {
            get => __pbn__style_name;
            set
            {
                var that = this;
                if (Equals(__pbn__style_name, value))
                {
                    return;
                }

                __pbn__style_name = value;
                that.OnPropertyChanged("style_name");
            }
        }

        /// <summary>
        /// Stored separately from simoleon_text (field 28) and simoleon_custom_text (field 35);
        /// setting one of these never changes the others.
        /// </summary>
        private global::System.Nullable<uint> __pbn__simoleon_value;

        [global::ProtoBuf.ProtoMember(14)]
        public uint simoleon_value
        {
            get => __pbn__simoleon_value ?? default;
            set
            {
                var that = this;
                if (__pbn__simoleon_value == value)
                {
                    return;
                }

                __pbn__simoleon_value = value;
                that.OnPropertyChanged("simoleon_value");
            }
        }

        public bool ShouldSerializesimoleon_value()
        {
            return __pbn__simoleon_value != null;
        }

        public void Resetsimoleon_value()
        {
            __pbn__simoleon_value = null;
        }

        /// <summary>
        /// A single ResourceKey reference. The sub_icons list (field 16) is independent, so it may
        /// hold keys while this stays null, or the other way round.
        /// </summary>
        private EA.Draneto.Network.ResourceKey __pbn__main_icon = null;

        [global::ProtoBuf.ProtoMember(15)]
        public EA.Draneto.Network.ResourceKey main_icon
        {
            get => __pbn__main_icon;
            set
            {
                var that = this;
                if (Equals(__pbn__main_icon, value))
                {
                    return;
                }

                __pbn__main_icon = value;
                that.OnPropertyChanged("main_icon");
            }
        }

        /// <summary>
        /// Same in-place list rules as buff_effects; the getter always returns the instance created
        /// with the object, never null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(16)]
        public global::System.Collections.Generic.List<EA.Draneto.Network.ResourceKey> sub_icons
        {
            get => _sub_icons;
        }

        private EA.Draneto.Network.LocalizedString __pbn__quality_description = null;

        [global::ProtoBuf.ProtoMember(17)]
        public EA.Draneto.Network.LocalizedString quality_description
        {
            get => __pbn__quality_description;
            set
            {
                var that = this;
                if (Equals(__pbn__quality_description, value))
                {
                    return;
                }

                __pbn__quality_description = value;
                that.OnPropertyChanged("quality_description");
            }
        }

        /// <summary>
        /// FixedSize makes this a 4-byte fixed32. That is 3 bytes longer than a varint for a value
        /// of 1, but 1 byte shorter for values of 2^28 and above, which need 5 bytes as a varint.
        /// </summary>
        private global::System.Nullable<uint> __pbn__quality_color;

        [global::ProtoBuf.ProtoMember(18, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public uint quality_color
        {
            get => __pbn__quality_color ?? default;
            set
            {
                var that = this;
                if (__pbn__quality_color == value)
                {
                    return;
                }

                __pbn__quality_color = value;
                that.OnPropertyChanged("quality_color");
            }
        }

        public bool ShouldSerializequality_color()
        {
            return __pbn__quality_color != null;
        }

        public void Resetquality_color()
        {
            __pbn__quality_color = null;
        }

        /// <summary>
        /// An expression-bodied getter with the same behaviour as the other list properties.
        /// Nothing in this class ties its count to object_info_descriptions.
        /// </summary>
        [global::ProtoBuf.ProtoMember(19)]
        public global::System.Collections.Generic.List<EA.Draneto.Network.LocalizedString>
            object_info_names =>
            _object_info_names;

        [global::ProtoBuf.ProtoMember(20)]
        public global::System.Collections.Generic.List<EA.Draneto.Network.LocalizedString>
            object_info_descriptions
        {
            get => _object_info_descriptions;
        }

        /// <summary>
        /// Same string presence rules as custom_name, for field 21.
        /// </summary>
        private string __pbn__inscription;

        [global::ProtoBuf.ProtoMember(21)]
        [global::System.ComponentModel.DefaultValue("")]
        public string inscription
        {
            get => __pbn__inscription ?? "";
            set
            {
                var that = this;
                if (string.Equals(__pbn__inscription, value, StringComparison.Ordinal))
                {
                    return;
                }

                __pbn__inscription = value;
                that.OnPropertyChanged("inscription");
            }
        }

        public bool ShouldSerializeinscription()
        {
            return __pbn__inscription != null;
        }

        public void Resetinscription()
        {
            __pbn__inscription = null;
        }

        /// <summary>
        /// Field 22. An absent value and "" read alike, but only a stored value, "" included, is
        /// written.
        /// </summary>
        private string __pbn__custom_description;

        [global::ProtoBuf.ProtoMember(22)]
        [global::System.ComponentModel.DefaultValue("")]
        public string custom_description
        {
            get => __pbn__custom_description ?? "";
            set
            {
                var that = this;
                if (string.Equals(__pbn__custom_description, value, StringComparison.Ordinal))
                {
                    return;
                }

                __pbn__custom_description = value;
                that.OnPropertyChanged("custom_description");
            }
        }

        public bool ShouldSerializecustom_description()
        {
            return __pbn__custom_description != null;
        }

        public void Resetcustom_description()
        {
            __pbn__custom_description = null;
        }

        /// <summary>
        /// Text near the header is split across header (23), header_subtext (37) and header_status
        /// (38). Each is independently null or set.
        /// </summary>
        private EA.Draneto.Network.LocalizedString __pbn__header = null;

        [global::ProtoBuf.ProtoMember(23)]
        public EA.Draneto.Network.LocalizedString header
        {
            get => __pbn__header;
            set
            {
                var that = this;
                if (Equals(__pbn__header, value))
                {
                    return;
                }

                __pbn__header = value;
                that.OnPropertyChanged("header");
            }
        }

        private EA.Draneto.Network.LocalizedString __pbn__subtext = null;

        [global::ProtoBuf.ProtoMember(24)]
        public EA.Draneto.Network.LocalizedString subtext
        {
            get => __pbn__subtext;
            set
            {
                var that = this;
                if (Equals(__pbn__subtext, value))
                {
                    return;
                }

                __pbn__subtext = value;
                that.OnPropertyChanged("subtext");
            }
        }

        /// <summary>
        /// Independent of crafter_sim_id (field 6); the class does not keep the id and this text in
        /// step.
        /// </summary>
        private EA.Draneto.Network.LocalizedString __pbn__crafted_by_text = null;

        [global::ProtoBuf.ProtoMember(25)]
        public EA.Draneto.Network.LocalizedString crafted_by_text
        {
            get => __pbn__crafted_by_text;
            set
            {
                var that = this;
                if (Equals(__pbn__crafted_by_text, value))
                {
                    return;
                }

                __pbn__crafted_by_text = value;
                that.OnPropertyChanged("crafted_by_text");
            }
        }

        private EA.Draneto.Network.LocalizedString __pbn__stolen_from_text = null;

        [global::ProtoBuf.ProtoMember(26)]
        public EA.Draneto.Network.LocalizedString stolen_from_text
        {
            get => __pbn__stolen_from_text;
            set
            {
                var that = this;
                if (Equals(__pbn__stolen_from_text, value))
                {
                    return;
                }

                __pbn__stolen_from_text = value;
                that.OnPropertyChanged("stolen_from_text");
            }
        }

        private EA.Draneto.Network.LocalizedString __pbn__rarity_text = null;

        [global::ProtoBuf.ProtoMember(27)]
        public EA.Draneto.Network.LocalizedString rarity_text
        {
            get => __pbn__rarity_text;
            set
            {
                var that = this;
                if (Equals(__pbn__rarity_text, value))
                {
                    return;
                }

                __pbn__rarity_text = value;
                that.OnPropertyChanged("rarity_text");
            }
        }

        private EA.Draneto.Network.LocalizedString __pbn__simoleon_text = null;

        [global::ProtoBuf.ProtoMember(28)]
        public EA.Draneto.Network.LocalizedString simoleon_text
        {
            get => __pbn__simoleon_text;
            set
            {
                var that = this;
                if (Equals(__pbn__simoleon_text, value))
                {
                    return;
                }

                __pbn__simoleon_text = value;
                that.OnPropertyChanged("simoleon_text");
            }
        }

        private EA.Draneto.Network.LocalizedString __pbn__relic_description = null;

        [global::ProtoBuf.ProtoMember(29)]
        public EA.Draneto.Network.LocalizedString relic_description
        {
            get => __pbn__relic_description;
            set
            {
                var that = this;
                if (Equals(__pbn__relic_description, value))
                {
                    return;
                }

                __pbn__relic_description = value;
                that.OnPropertyChanged("relic_description");
            }
        }

        /// <summary>
        /// A protobuf float is written as a 4-byte fixed32, so any stored value, 0 included, costs
        /// 4 bytes plus the tag.
        /// </summary>
        private global::System.Nullable<float> __pbn__evolution_progress;

        [global::ProtoBuf.ProtoMember(30)]
        public float evolution_progress
        {
            get => __pbn__evolution_progress ?? default;
            set
            {
                var that = this;
                // float equality decides whether to store. NaN never equals itself, so each NaN
                // assignment stores the value and notifies again. -0.0 equals 0.0, so assigning
                // -0.0 over a stored 0.0 is ignored.
                if (__pbn__evolution_progress == value)
                {
                    return;
                }

                __pbn__evolution_progress = value;
                that.OnPropertyChanged("evolution_progress");
            }
        }

        public bool ShouldSerializeevolution_progress()
        {
            return __pbn__evolution_progress != null;
        }

        public void Resetevolution_progress()
        {
            __pbn__evolution_progress = null;
        }

        private EA.Draneto.Network.LocalizedString __pbn__season_text = null;

        [global::ProtoBuf.ProtoMember(31)]
        public EA.Draneto.Network.LocalizedString season_text
        {
            get => __pbn__season_text;
            set
            {
                var that = this;
                if (Equals(__pbn__season_text, value))
                {
                    return;
                }

                __pbn__season_text = value;
                that.OnPropertyChanged("season_text");
            }
        }

        private EA.Draneto.Network.LocalizedString __pbn__spoiled_time_text = null;

        [global::ProtoBuf.ProtoMember(32)]
        public EA.Draneto.Network.LocalizedString spoiled_time_text
        {
            get => __pbn__spoiled_time_text;
            set
            {
                var that = this;
                if (Equals(__pbn__spoiled_time_text, value))
                {
                    return;
                }

                __pbn__spoiled_time_text = value;
                that.OnPropertyChanged("spoiled_time_text");
            }
        }

        /// <summary>
        /// A varint ulong like spoiled_time, not fixed-size like crafter_sim_id and
        /// heirloom_sim_id.
        /// </summary>
        private global::System.Nullable<ulong> __pbn__rel_override_id;

        [global::ProtoBuf.ProtoMember(33)]
        public ulong rel_override_id
        {
            get => __pbn__rel_override_id ?? default;
            set
            {
                var that = this;
                if (__pbn__rel_override_id == value)
                {
                    return;
                }

                __pbn__rel_override_id = value;
                that.OnPropertyChanged("rel_override_id");
            }
        }

        public bool ShouldSerializerel_override_id()
        {
            return __pbn__rel_override_id != null;
        }

        public void Resetrel_override_id()
        {
            __pbn__rel_override_id = null;
        }

        /// <summary>
        /// Same in-place list rules as buff_effects. Items added through this getter are written in
        /// list order.
        /// </summary>
        [global::ProtoBuf.ProtoMember(34)]
        public global::System.Collections.Generic.List<EA.Draneto.Network.IconInfo> icon_infos
        {
            get => _icon_infos;
        }

        private EA.Draneto.Network.LocalizedString __pbn__simoleon_custom_text = null;

        [global::ProtoBuf.ProtoMember(35)]
        public EA.Draneto.Network.LocalizedString simoleon_custom_text
        {
            get => __pbn__simoleon_custom_text;
            set
            {
                var that = this;
                if (Equals(__pbn__simoleon_custom_text, value))
                {
                    return;
                }

                __pbn__simoleon_custom_text = value;
                that.OnPropertyChanged("simoleon_custom_text");
            }
        }

        /// <summary>
        /// A plain uint rather than a typed enum like hover_tip, so no named values restrict it;
        /// any uint is stored and written.
        /// </summary>
        private global::System.Nullable<uint> __pbn__creature_type;

        [global::ProtoBuf.ProtoMember(36)]
        public uint creature_type
        {
            get => __pbn__creature_type ?? default;
            set
            {
                var that = this;
                if (__pbn__creature_type == value)
                {
                    return;
                }

                __pbn__creature_type = value;
                that.OnPropertyChanged("creature_type");
            }
        }

        public bool ShouldSerializecreature_type()
        {
            return __pbn__creature_type != null;
        }

        public void Resetcreature_type()
        {
            __pbn__creature_type = null;
        }

        private EA.Draneto.Network.LocalizedString __pbn__header_subtext = null;

        [global::ProtoBuf.ProtoMember(37)]
        public EA.Draneto.Network.LocalizedString header_subtext
        {
            get => __pbn__header_subtext;
            set
            {
                var that = this;
                if (Equals(__pbn__header_subtext, value))
                {
                    return;
                }

                __pbn__header_subtext = value;
                that.OnPropertyChanged("header_subtext");
            }
        }

        private EA.Draneto.Network.LocalizedString __pbn__header_status = null;

        [global::ProtoBuf.ProtoMember(38)]
        public EA.Draneto.Network.LocalizedString header_status
        {
            get => __pbn__header_status;
            set
            {
                var that = this;
                if (Equals(__pbn__header_status, value))
                {
                    return;
                }

                __pbn__header_status = value;
                that.OnPropertyChanged("header_status");
            }
        }

        /// <summary>
        /// Unsigned, while mark_up_value_tooltip (field 46) is a signed int. The two are stored and
        /// reset separately.
        /// </summary>
        private global::System.Nullable<uint> __pbn__mark_up_value;

        [global::ProtoBuf.ProtoMember(39)]
        public uint mark_up_value
        {
            get => __pbn__mark_up_value ?? default;
            set
            {
                var that = this;
                if (__pbn__mark_up_value == value)
                {
                    return;
                }

                __pbn__mark_up_value = value;
                that.OnPropertyChanged("mark_up_value");
            }
        }

        public bool ShouldSerializemark_up_value()
        {
            return __pbn__mark_up_value != null;
        }

        public void Resetmark_up_value()
        {
            __pbn__mark_up_value = null;
        }

        /// <summary>
        /// Same in-place list rules as buff_effects. Appending a timer does not call
        /// OnPropertyChanged.
        /// </summary>
        [global::ProtoBuf.ProtoMember(40)]
        public global::System.Collections.Generic.List<EA.Draneto.Network.ObjectTimer> object_timers
        {
            get => _object_timers;
        }

        private EA.Draneto.Network.LocalizedString __pbn__footer_text = null;

        [global::ProtoBuf.ProtoMember(41)]
        public EA.Draneto.Network.LocalizedString footer_text
        {
            get => __pbn__footer_text;
            set
            {
                var that = this;
                if (Equals(__pbn__footer_text, value))
                {
                    return;
                }

                __pbn__footer_text = value;
                that.OnPropertyChanged("footer_text");
            }
        }

        /// <summary>
        /// Fixed-size like crafter_sim_id, so a stored value always takes 8 bytes, 0 included.
        /// </summary>
        private global::System.Nullable<ulong> __pbn__heirloom_sim_id;

        [global::ProtoBuf.ProtoMember(42, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong heirloom_sim_id
        {
            get => __pbn__heirloom_sim_id ?? default;
            set
            {
                var that = this;
                if (__pbn__heirloom_sim_id == value)
                {
                    return;
                }

                __pbn__heirloom_sim_id = value;
                that.OnPropertyChanged("heirloom_sim_id");
            }
        }

        public bool ShouldSerializeheirloom_sim_id()
        {
            return __pbn__heirloom_sim_id != null;
        }

        public void Resetheirloom_sim_id()
        {
            __pbn__heirloom_sim_id = null;
        }

        private EA.Draneto.Network.LocalizedString __pbn__heirloom_title = null;

        [global::ProtoBuf.ProtoMember(43)]
        public EA.Draneto.Network.LocalizedString heirloom_title
        {
            get => __pbn__heirloom_title;
            set
            {
                var that = this;
                if (Equals(__pbn__heirloom_title, value))
                {
                    return;
                }

                __pbn__heirloom_title = value;
                that.OnPropertyChanged("heirloom_title");
            }
        }

        private EA.Draneto.Network.LocalizedString __pbn__heirloom_owner = null;

        [global::ProtoBuf.ProtoMember(44)]
        public EA.Draneto.Network.LocalizedString heirloom_owner
        {
            get => __pbn__heirloom_owner;
            set
            {
                var that = this;
                if (Equals(__pbn__heirloom_owner, value))
                {
                    return;
                }

                __pbn__heirloom_owner = value;
                that.OnPropertyChanged("heirloom_owner");
            }
        }

        private EA.Draneto.Network.LocalizedString __pbn__engraved_message = null;

        [global::ProtoBuf.ProtoMember(45)]
        public EA.Draneto.Network.LocalizedString engraved_message
        {
            get => __pbn__engraved_message;
            set
            {
                var that = this;
                if (Equals(__pbn__engraved_message, value))
                {
                    return;
                }

                __pbn__engraved_message = value;
                that.OnPropertyChanged("engraved_message");
            }
        }

        /// <summary>
        /// Nullable so that an explicitly stored value, 0 included, is written, while an unset
        /// value reads 0 and is skipped.
        /// </summary>
        private global::System.Nullable<int> __pbn__mark_up_value_tooltip;

        /// <summary>
        /// A signed int encoded as a protobuf int32 varint. A negative value such as -1 is
        /// sign-extended to 64 bits and takes 10 bytes, while 5 takes 1.
        /// </summary>
        [global::ProtoBuf.ProtoMember(46)]
        public int mark_up_value_tooltip
        {
            get => __pbn__mark_up_value_tooltip ?? default;
            set
            {
                var that = this;
                if (__pbn__mark_up_value_tooltip == value)
                {
                    return;
                }

                __pbn__mark_up_value_tooltip = value;
                that.OnPropertyChanged("mark_up_value_tooltip");
            }
        }

        public bool ShouldSerializemark_up_value_tooltip()
        {
            return __pbn__mark_up_value_tooltip != null;
        }

        public void Resetmark_up_value_tooltip()
        {
            __pbn__mark_up_value_tooltip = null;
        }
    }

    /// <summary>
    /// Small message with two optional flags. Both read false when absent; setting false on an
    /// absent flag stores it.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class HovertipCreated :
        BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The same holder for unknown fields as in UiObjectMetadata, kept per instance of this
        /// class.
        /// </summary>
        private global::ProtoBuf.IExtension __pbn__extensionData;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        private global::System.Nullable<bool> __pbn__is_from_ui;

        /// <summary>
        /// On the wire a bool is a varint 0 or 1, one byte after the tag.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1)]
        public bool is_from_ui
        {
            get => __pbn__is_from_ui ?? default;
            set
            {
                var that = this;
                // An unset flag reads false; assigning false stores it, so false is written.
                if (__pbn__is_from_ui == value)
                {
                    return;
                }

                __pbn__is_from_ui = value;
                that.OnPropertyChanged("is_from_ui");
            }
        }

        /// <summary>
        /// protobuf-net uses this to skip the field when no value has been stored.
        /// </summary>
        public bool ShouldSerializeis_from_ui()
        {
            return __pbn__is_from_ui != null;
        }

        public void Resetis_from_ui()
        {
            __pbn__is_from_ui = null;
        }

        /// <summary>
        /// Presence of is_success is independent of is_from_ui; either one may be set without the
        /// other.
        /// </summary>
        private global::System.Nullable<bool> __pbn__is_success;

        [global::ProtoBuf.ProtoMember(2)]
        public bool is_success
        {
            get => __pbn__is_success ?? default;
            set
            {
                var that = this;
                if (__pbn__is_success == value)
                {
                    return;
                }

                __pbn__is_success = value;
                that.OnPropertyChanged("is_success");
            }
        }

        public bool ShouldSerializeis_success()
        {
            return __pbn__is_success != null;
        }

        /// <summary>
        /// Clears presence without notifying, so is_success reads false again and is left out of
        /// the next write.
        /// </summary>
        public void Resetis_success()
        {
            __pbn__is_success = null;
        }
    }
}
