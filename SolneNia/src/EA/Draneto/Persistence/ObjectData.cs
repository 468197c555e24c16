/*
 * Holds one persisted object record as a protobuf-net message with 39 numbered members, and keeps
 * any unknown fields through IExtensible so that a read followed by a rewrite carries them along.
 * Each scalar member sits in a nullable backing field, where null means absent. The getter turns
 * absent into a default. The setter stores the value and raises OnPropertyChanged with the
 * property name when the new value does not compare equal to the stored one. ShouldSerialize tells
 * protobuf-net whether to write the field, and Reset makes it absent again. Message-typed and
 * array members keep the value as assigned and have no ShouldSerialize or Reset pair.
 */
using EA.Draneto.Network;
using ProtoBuf;
using BRADATO;
using SolneNia.Shared;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DRASANEX.Draneto.Persistence;

namespace EA.Draneto.Persistence;

[ProtoContract]
public class ObjectData : BRADATOProtoBuf, IExtensible
{
    /// <summary>
    /// Holds unknown fields for GetExtensionObject. It stays empty until the holder is created on
    /// request.
    /// </summary>
    private IExtension __pbn__extensionData;
    /// <summary>
    /// Each nullable backing field records presence as well as value. Null means never set or
    /// reset, which a plain ulong or uint could not tell apart from a stored 0.
    /// </summary>
    private ulong? __pbn__object_id;
    private ulong? __pbn__owner_id;
    private ulong? __pbn__parent_id;
    private uint? __pbn__slot_id;
    /// <summary>
    /// Message-typed and array members have no nullable wrapper. Their setters compare with
    /// object.Equals instead of ==.
    /// </summary>
    private LotCoord __pbn__position;
    private uint? __pbn__loc_type;
    private ulong? __pbn__container_id;
    private uint? __pbn__type;
    private int? __pbn__level;
    private float? __pbn__scale;
    private uint? __pbn__state_index;
    /// <summary>
    /// Arrays are kept as the reference that was assigned, and this class makes no copy of them.
    /// </summary>
    private byte[] __pbn__attributes;
    private uint? __pbn__cost;
    private ulong? __pbn__baby_sim_id;
    private UiObjectMetadata __pbn__ui_metadata;
    private bool? __pbn__has_been_depreciated;
    private bool? __pbn__needs_depreciation;
    private bool? __pbn__created_from_lot_template;
    private bool? __pbn__is_new;
    private ulong? __pbn__texture_id;
    private uint? __pbn__material_variant;
    private uint? __pbn__stack_sort_order;
    private Vector3 __pbn__light_color;
    private uint? __pbn__material_state;
    private uint? __pbn__geometry_state;
    private uint? __pbn__object_parent_type;
    private ulong? __pbn__encoded_parent_location;
    private float? __pbn__light_dimmer_value;
    private ResourceKey __pbn__model_override_resource_key;
    private ulong? __pbn__guid;
    private ObjectList __pbn__unique_inventory;
    private bool? __pbn__needs_post_bb_fixup;
    private uint? __pbn__buildbuy_use_flags;
    private uint? __pbn__texture_effect;
    private int? __pbn__inventory_plex_id;
    private bool? __pbn__is_new_object;
    private uint[] __pbn__persisted_tags;
    private IconInfo.CanvasStateType? __pbn__canvas_state_type;
    /// <summary>
    /// Lets protobuf-net store and fetch unknown fields. Extensible.GetExtensionObject creates the
    /// holder in __pbn__extensionData when createIfMissing is true and none exists yet, so fields
    /// this contract does not declare are written back on save instead of being dropped.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }
    /// <summary>
    /// FixedSize writes the ulong as a fixed 64-bit field of always 8 bytes. An id of 5 costs 8
    /// bytes here against 1 byte as a varint, while an id near 2^64 costs 8 bytes instead of 10.
    /// Tags 1, 2, 3, 7, 14 and 20 use this format, while guid and encoded_parent_location do not.
    /// </summary>
    [ProtoMember(1, DataFormat = DataFormat.FixedSize)]
    public ulong object_id
    {
        get
        {
            // Reads 0 both for an unset field and for a stored 0. ShouldSerializeobject_id is the
            // way to tell them apart.
            return __pbn__object_id.GetValueOrDefault();
        }
        set
        {
            ObjectData pbn__parent = this;
            // The comparison is against the backing field, not the getter that reads 0 when unset.
            // Assigning 0 to an unset field stores it: ShouldSerialize turns true and a
            // notification fires. Every setter in this class follows the same rule.
            if (__pbn__object_id == value)
            {
                return;
            }
            // The value is stored before OnPropertyChanged runs, so a handler that reads object_id
            // sees the new value.
            __pbn__object_id = value;
            pbn__parent.OnPropertyChanged("object_id");
        }
    }
    /// <summary>
    /// protobuf-net calls ShouldSerialize plus the member name by convention to decide whether to
    /// write the member. A stored 0 is written, and the field is skipped only when it is unset.
    /// </summary>
    public bool ShouldSerializeobject_id()
    {
        return __pbn__object_id.HasValue;
    }
    /// <summary>
    /// Returns the field to unset without raising a notification, unlike the setter. Afterwards the
    /// getter reads 0 and the field is no longer written.
    /// </summary>
    public void Resetobject_id()
    {
        __pbn__object_id = null;
    }
    [ProtoMember(2, DataFormat = DataFormat.FixedSize)]
    public ulong owner_id
    {
        get
        {
            return __pbn__owner_id.GetValueOrDefault();
        }
        set
        {
            ObjectData pbn__parent = this;
            // The comparison is a lifted nullable comparison. While the backing field is null it
            // is false for every value, so the first assignment always stores and notifies.
            if (__pbn__owner_id == value)
            {
                return;
            }
            __pbn__owner_id = value;
            pbn__parent.OnPropertyChanged("owner_id");
        }
    }
    public bool ShouldSerializeowner_id()
    {
        return __pbn__owner_id.HasValue;
    }
    public void Resetowner_id()
    {
        __pbn__owner_id = null;
    }
    [ProtoMember(3, DataFormat = DataFormat.FixedSize)]
    public ulong parent_id
    {
        get
        {
            return __pbn__parent_id.GetValueOrDefault();
        }
        set
        {
            ObjectData pbn__parent = this;
            if (__pbn__parent_id == value)
            {
                return;
            }
            __pbn__parent_id = value;
            pbn__parent.OnPropertyChanged("parent_id");
        }
    }
    public bool ShouldSerializeparent_id()
    {
        return __pbn__parent_id.HasValue;
    }
    public void Resetparent_id()
    {
        __pbn__parent_id = null;
    }
    /// <summary>
    /// Without FixedSize, a uint is written as a varint: 100 takes 1 byte, 300 takes 2 bytes, and
    /// values of 2^28 or more take 5 bytes.
    /// </summary>
    [ProtoMember(4)]
    public uint slot_id
    {
        get
        {
            return __pbn__slot_id.GetValueOrDefault();
        }
        set
        {
            ObjectData pbn__parent = this;
            if (__pbn__slot_id == value)
            {
                return;
            }
            __pbn__slot_id = value;
            pbn__parent.OnPropertyChanged("slot_id");
        }
    }
    public bool ShouldSerializeslot_id()
    {
        return __pbn__slot_id.HasValue;
    }
    public void Resetslot_id()
    {
        __pbn__slot_id = null;
    }
    /// <summary>
    /// Has no ShouldSerialize or Reset pair, so whether the member is written rests on the value
    /// alone.
    /// </summary>
    [ProtoMember(5)]
    public LotCoord position
    {
        get
        {
            return __pbn__position;
        }
        set
        {
            ObjectData pbn__parent = this;
            // object.Equals returns true when both sides are null or are the same reference, so
            // those assignments are skipped. Otherwise the result comes from calling Equals on the
            // stored value.
            if (object.Equals(__pbn__position, value))
            {
                return;
            }
            __pbn__position = value;
            pbn__parent.OnPropertyChanged("position");
        }
    }
    [ProtoMember(6)]
    public uint loc_type
    {
        get
        {
            return __pbn__loc_type.GetValueOrDefault();
        }
        set
        {
            ObjectData pbn__parent = this;
            if (__pbn__loc_type == value)
            {
                return;
            }
            __pbn__loc_type = value;
            pbn__parent.OnPropertyChanged("loc_type");
        }
    }
    public bool ShouldSerializeloc_type()
    {
        return __pbn__loc_type.HasValue;
    }
    public void Resetloc_type()
    {
        __pbn__loc_type = null;
    }
    [ProtoMember(7, DataFormat = DataFormat.FixedSize)]
    public ulong container_id
    {
        get
        {
            return __pbn__container_id.GetValueOrDefault();
        }
        set
        {
            ObjectData pbn__parent = this;
            if (__pbn__container_id == value)
            {
                return;
            }
            __pbn__container_id = value;
            pbn__parent.OnPropertyChanged("container_id");
        }
    }
    public bool ShouldSerializecontainer_id()
    {
        return __pbn__container_id.HasValue;
    }
    public void Resetcontainer_id()
    {
        __pbn__container_id = null;
    }
    [ProtoMember(8)]
    public uint type
    {
        get
        {
            return __pbn__type.GetValueOrDefault();
        }
        set
        {
            ObjectData pbn__parent = this;
            if (__pbn__type == value)
            {
                return;
            }
            __pbn__type = value;
            pbn__parent.OnPropertyChanged("type");
        }
    }
    public bool ShouldSerializetype()
    {
        return __pbn__type.HasValue;
    }
    public void Resettype()
    {
        __pbn__type = null;
    }
    /// <summary>
    /// A plain int varint. Negative values are sign-extended to 64 bits, so a level of -1 takes 10
    /// bytes while a level of 1 takes 1 byte.
    /// </summary>
    [ProtoMember(9)]
    public int level
    {
        get
        {
            return __pbn__level.GetValueOrDefault();
        }
        set
        {
            ObjectData pbn__parent = this;
            if (__pbn__level == value)
            {
                return;
            }
            __pbn__level = value;
            pbn__parent.OnPropertyChanged("level");
        }
    }
    public bool ShouldSerializelevel()
    {
        return __pbn__level.HasValue;
    }
    public void Resetlevel()
    {
        __pbn__level = null;
    }
    /// <summary>
    /// A float is written as a fixed 32-bit field, 4 bytes for any value.
    /// </summary>
    [ProtoMember(10)]
    public float scale
    {
        get
        {
            return __pbn__scale.GetValueOrDefault();
        }
        set
        {
            ObjectData pbn__parent = this;
            // Float ==, so NaN never equals itself. Assigning NaN always stores the value and
            // notifies, even when the field already holds NaN. Assigning -0.0 over a stored 0 is
            // skipped, because -0.0 == 0.
            if (__pbn__scale == value)
            {
                return;
            }
            __pbn__scale = value;
            pbn__parent.OnPropertyChanged("scale");
        }
    }
    public bool ShouldSerializescale()
    {
        return __pbn__scale.HasValue;
    }
    public void Resetscale()
    {
        __pbn__scale = null;
    }
    [ProtoMember(11)]
    public uint state_index
    {
        get
        {
            return __pbn__state_index.GetValueOrDefault();
        }
        set
        {
            ObjectData pbn__parent = this;
            if (__pbn__state_index == value)
            {
                return;
            }
            __pbn__state_index = value;
            pbn__parent.OnPropertyChanged("state_index");
        }
    }
    public bool ShouldSerializestate_index()
    {
        return __pbn__state_index.HasValue;
    }
    public void Resetstate_index()
    {
        __pbn__state_index = null;
    }
    [ProtoMember(12)]
    public byte[] attributes
    {
        get
        {
            return __pbn__attributes;
        }
        set
        {
            ObjectData pbn__parent = this;
            // Arrays do not override Equals, so this compares references. Assigning a new array
            // with the same bytes still notifies, and changing bytes inside the stored array
            // raises nothing.
            if (object.Equals(__pbn__attributes, value))
            {
                return;
            }
            __pbn__attributes = value;
            pbn__parent.OnPropertyChanged("attributes");
        }
    }
    /// <summary>
    /// Only null counts as absent. An empty array is still written, as a field of length zero.
    /// </summary>
    public bool ShouldSerializeattributes()
    {
        return __pbn__attributes != null;
    }
    /// <summary>
    /// Assigning null through the setter ends in the same state, but only the setter raises a
    /// notification.
    /// </summary>
    public void Resetattributes()
    {
        __pbn__attributes = null;
    }
    [ProtoMember(13)]
    public uint cost
    {
        get
        {
            return __pbn__cost.GetValueOrDefault();
        }
        set
        {
            ObjectData pbn__parent = this;
            if (__pbn__cost == value)
            {
                return;
            }
            __pbn__cost = value;
            pbn__parent.OnPropertyChanged("cost");
        }
    }
    public bool ShouldSerializecost()
    {
        return __pbn__cost.HasValue;
    }
    public void Resetcost()
    {
        __pbn__cost = null;
    }
    [ProtoMember(14, DataFormat = DataFormat.FixedSize)]
    public ulong baby_sim_id
    {
        get
        {
            return __pbn__baby_sim_id.GetValueOrDefault();
        }
        set
        {
            ObjectData pbn__parent = this;
            if (__pbn__baby_sim_id == value)
            {
                return;
            }
            __pbn__baby_sim_id = value;
            pbn__parent.OnPropertyChanged("baby_sim_id");
        }
    }
    public bool ShouldSerializebaby_sim_id()
    {
        return __pbn__baby_sim_id.HasValue;
    }
    public void Resetbaby_sim_id()
    {
        __pbn__baby_sim_id = null;
    }
    [ProtoMember(15)]
    public UiObjectMetadata ui_metadata
    {
        get
        {
            return __pbn__ui_metadata;
        }
        set
        {
            ObjectData pbn__parent = this;
            // When both values are non-null and are different references, whether this assignment
            // is skipped depends on UiObjectMetadata's Equals.
            if (object.Equals(__pbn__ui_metadata, value))
            {
                return;
            }
            __pbn__ui_metadata = value;
            pbn__parent.OnPropertyChanged("ui_metadata");
        }
    }
    /// <summary>
    /// The DefaultValue matches what the getter returns when the field is unset. Setting false on
    /// an unset field stores it.
    /// </summary>
    [ProtoMember(16)]
    [DefaultValue(false)]
    public bool has_been_depreciated
    {
        get
        {
            return __pbn__has_been_depreciated.GetValueOrDefault();
        }
        set
        {
            ObjectData pbn__parent = this;
            if (__pbn__has_been_depreciated == value)
            {
                return;
            }
            __pbn__has_been_depreciated = value;
            pbn__parent.OnPropertyChanged("has_been_depreciated");
        }
    }
    public bool ShouldSerializehas_been_depreciated()
    {
        return __pbn__has_been_depreciated.HasValue;
    }
    public void Resethas_been_depreciated()
    {
        __pbn__has_been_depreciated = null;
    }
    [ProtoMember(17)]
    [DefaultValue(false)]
    public bool needs_depreciation
    {
        get
        {
            return __pbn__needs_depreciation.GetValueOrDefault();
        }
        set
        {
            ObjectData pbn__parent = this;
            if (__pbn__needs_depreciation == value)
            {
                return;
            }
            __pbn__needs_depreciation = value;
            pbn__parent.OnPropertyChanged("needs_depreciation");
        }
    }
    public bool ShouldSerializeneeds_depreciation()
    {
        return __pbn__needs_depreciation.HasValue;
    }
    public void Resetneeds_depreciation()
    {
        __pbn__needs_depreciation = null;
    }
    [ProtoMember(18)]
    [DefaultValue(false)]
    public bool created_from_lot_template
    {
        get
        {
            return __pbn__created_from_lot_template.GetValueOrDefault();
        }
        set
        {
            ObjectData pbn__parent = this;
            if (__pbn__created_from_lot_template == value)
            {
                return;
            }
            __pbn__created_from_lot_template = value;
            pbn__parent.OnPropertyChanged("created_from_lot_template");
        }
    }
    public bool ShouldSerializecreated_from_lot_template()
    {
        return __pbn__created_from_lot_template.HasValue;
    }
    public void Resetcreated_from_lot_template()
    {
        __pbn__created_from_lot_template = null;
    }
    [ProtoMember(19)]
    [DefaultValue(false)]
    public bool is_new
    {
        get
        {
            return __pbn__is_new.GetValueOrDefault();
        }
        set
        {
            ObjectData pbn__parent = this;
            if (__pbn__is_new == value)
            {
                return;
            }
            __pbn__is_new = value;
            pbn__parent.OnPropertyChanged("is_new");
        }
    }
    public bool ShouldSerializeis_new()
    {
        return __pbn__is_new.HasValue;
    }
    public void Resetis_new()
    {
        __pbn__is_new = null;
    }
    [ProtoMember(20, DataFormat = DataFormat.FixedSize)]
    public ulong texture_id
    {
        get
        {
            return __pbn__texture_id.GetValueOrDefault();
        }
        set
        {
            ObjectData pbn__parent = this;
            if (__pbn__texture_id == value)
            {
                return;
            }
            __pbn__texture_id = value;
            pbn__parent.OnPropertyChanged("texture_id");
        }
    }
    public bool ShouldSerializetexture_id()
    {
        return __pbn__texture_id.HasValue;
    }
    public void Resettexture_id()
    {
        __pbn__texture_id = null;
    }
    [ProtoMember(21)]
    public uint material_variant
    {
        get
        {
            return __pbn__material_variant.GetValueOrDefault();
        }
        set
        {
            ObjectData pbn__parent = this;
            if (__pbn__material_variant == value)
            {
                return;
            }
            __pbn__material_variant = value;
            pbn__parent.OnPropertyChanged("material_variant");
        }
    }
    public bool ShouldSerializematerial_variant()
    {
        return __pbn__material_variant.HasValue;
    }
    public void Resetmaterial_variant()
    {
        __pbn__material_variant = null;
    }
    [ProtoMember(22)]
    public uint stack_sort_order
    {
        get
        {
            return __pbn__stack_sort_order.GetValueOrDefault();
        }
        set
        {
            ObjectData pbn__parent = this;
            if (__pbn__stack_sort_order == value)
            {
                return;
            }
            __pbn__stack_sort_order = value;
            pbn__parent.OnPropertyChanged("stack_sort_order");
        }
    }
    public bool ShouldSerializestack_sort_order()
    {
        return __pbn__stack_sort_order.HasValue;
    }
    public void Resetstack_sort_order()
    {
        __pbn__stack_sort_order = null;
    }
    /// <summary>
    /// Like position, this member has no presence methods, and its setter's skip rests on Vector3's
    /// Equals.
    /// </summary>
    [ProtoMember(23)]
    public Vector3 light_color
    {
        get
        {
            return __pbn__light_color;
        }
        set
        {
            ObjectData pbn__parent = this;
            if (object.Equals(__pbn__light_color, value))
            {
                return;
            }
            __pbn__light_color = value;
            pbn__parent.OnPropertyChanged("light_color");
        }
    }
    [ProtoMember(24)]
    public uint material_state
    {
        get
        {
            return __pbn__material_state.GetValueOrDefault();
        }
        set
        {
            ObjectData pbn__parent = this;
            if (__pbn__material_state == value)
            {
                return;
            }
            __pbn__material_state = value;
            pbn__parent.OnPropertyChanged("material_state");
        }
    }
    public bool ShouldSerializematerial_state()
    {
        return __pbn__material_state.HasValue;
    }
    public void Resetmaterial_state()
    {
        __pbn__material_state = null;
    }
    [ProtoMember(25)]
    public uint geometry_state
    {
        get
        {
            return __pbn__geometry_state.GetValueOrDefault();
        }
        set
        {
            ObjectData pbn__parent = this;
            if (__pbn__geometry_state == value)
            {
                return;
            }
            __pbn__geometry_state = value;
            pbn__parent.OnPropertyChanged("geometry_state");
        }
    }
    public bool ShouldSerializegeometry_state()
    {
        return __pbn__geometry_state.HasValue;
    }
    public void Resetgeometry_state()
    {
        __pbn__geometry_state = null;
    }
    [ProtoMember(26)]
    public uint object_parent_type
    {
        get
        {
            return __pbn__object_parent_type.GetValueOrDefault();
        }
        set
        {
            ObjectData pbn__parent = this;
            if (__pbn__object_parent_type == value)
            {
                return;
            }
            __pbn__object_parent_type = value;
            pbn__parent.OnPropertyChanged("object_parent_type");
        }
    }
    public bool ShouldSerializeobject_parent_type()
    {
        return __pbn__object_parent_type.HasValue;
    }
    public void Resetobject_parent_type()
    {
        __pbn__object_parent_type = null;
    }
    /// <summary>
    /// Unlike the id fields, this ulong has no FixedSize and is written as a varint. Small values
    /// take fewer than 8 bytes, but values from 2^56 take 9 bytes and values from 2^63 take 10.
    /// </summary>
    [ProtoMember(27)]
    public ulong encoded_parent_location
    {
        get
        {
            return __pbn__encoded_parent_location.GetValueOrDefault();
        }
        set
        {
            ObjectData pbn__parent = this;
            if (__pbn__encoded_parent_location == value)
            {
                return;
            }
            __pbn__encoded_parent_location = value;
            pbn__parent.OnPropertyChanged("encoded_parent_location");
        }
    }
    public bool ShouldSerializeencoded_parent_location()
    {
        return __pbn__encoded_parent_location.HasValue;
    }
    public void Resetencoded_parent_location()
    {
        __pbn__encoded_parent_location = null;
    }
    [ProtoMember(28)]
    public float light_dimmer_value
    {
        get
        {
            return __pbn__light_dimmer_value.GetValueOrDefault();
        }
        set
        {
            ObjectData pbn__parent = this;
            // Same float comparison as scale: NaN always notifies, and -0.0 over a stored 0 is
            // skipped.
            if (__pbn__light_dimmer_value == value)
            {
                return;
            }
            __pbn__light_dimmer_value = value;
            pbn__parent.OnPropertyChanged("light_dimmer_value");
        }
    }
    public bool ShouldSerializelight_dimmer_value()
    {
        return __pbn__light_dimmer_value.HasValue;
    }
    public void Resetlight_dimmer_value()
    {
        __pbn__light_dimmer_value = null;
    }
    [ProtoMember(29)]
    public ResourceKey model_override_resource_key
    {
        get
        {
            return __pbn__model_override_resource_key;
        }
        set
        {
            ObjectData pbn__parent = this;
            if (object.Equals(__pbn__model_override_resource_key, value))
            {
                return;
            }
            __pbn__model_override_resource_key = value;
            pbn__parent.OnPropertyChanged("model_override_resource_key");
        }
    }
    /// <summary>
    /// Also a plain varint, unlike object_id.
    /// </summary>
    [ProtoMember(30)]
    public ulong guid
    {
        get
        {
            return __pbn__guid.GetValueOrDefault();
        }
        set
        {
            ObjectData pbn__parent = this;
            if (__pbn__guid == value)
            {
                return;
            }
            __pbn__guid = value;
            pbn__parent.OnPropertyChanged("guid");
        }
    }
    public bool ShouldSerializeguid()
    {
        return __pbn__guid.HasValue;
    }
    public void Resetguid()
    {
        __pbn__guid = null;
    }
    [ProtoMember(31)]
    public ObjectList unique_inventory
    {
        get
        {
            return __pbn__unique_inventory;
        }
        set
        {
            ObjectData pbn__parent = this;
            if (object.Equals(__pbn__unique_inventory, value))
            {
                return;
            }
            __pbn__unique_inventory = value;
            pbn__parent.OnPropertyChanged("unique_inventory");
        }
    }
    /// <summary>
    /// Unlike tags 16 to 19, this member carries no DefaultValue attribute. The getter still reads
    /// false when unset, and ShouldSerialize still decides whether it is written.
    /// </summary>
    [ProtoMember(32)]
    public bool needs_post_bb_fixup
    {
        get
        {
            return __pbn__needs_post_bb_fixup.GetValueOrDefault();
        }
        set
        {
            ObjectData pbn__parent = this;
            if (__pbn__needs_post_bb_fixup == value)
            {
                return;
            }
            __pbn__needs_post_bb_fixup = value;
            pbn__parent.OnPropertyChanged("needs_post_bb_fixup");
        }
    }
    public bool ShouldSerializeneeds_post_bb_fixup()
    {
        return __pbn__needs_post_bb_fixup.HasValue;
    }
    public void Resetneeds_post_bb_fixup()
    {
        __pbn__needs_post_bb_fixup = null;
    }
    [ProtoMember(33)]
    public uint buildbuy_use_flags
    {
        get
        {
            return __pbn__buildbuy_use_flags.GetValueOrDefault();
        }
        set
        {
            ObjectData pbn__parent = this;
            if (__pbn__buildbuy_use_flags == value)
            {
                return;
            }
            __pbn__buildbuy_use_flags = value;
            pbn__parent.OnPropertyChanged("buildbuy_use_flags");
        }
    }
    public bool ShouldSerializebuildbuy_use_flags()
    {
        return __pbn__buildbuy_use_flags.HasValue;
    }
    public void Resetbuildbuy_use_flags()
    {
        __pbn__buildbuy_use_flags = null;
    }
    /// <summary>
    /// The only getter here whose unset value is not the zero of its type. It reads uint.MaxValue,
    /// which matches the DefaultValue attribute.
    /// </summary>
    [ProtoMember(34)]
    [DefaultValue(uint.MaxValue)]
    public uint texture_effect
    {
        get
        {
            // Example: unset reads 4294967295. Assigning 4294967295 or 0 then stores that value, so
            // it is written.
            uint? effect = __pbn__texture_effect;
            if (!effect.HasValue)
            {
                return uint.MaxValue;
            }
            return effect.GetValueOrDefault();
        }
        set
        {
            ObjectData pbn__parent = this;
            if (__pbn__texture_effect == value)
            {
                return;
            }
            __pbn__texture_effect = value;
            pbn__parent.OnPropertyChanged("texture_effect");
        }
    }
    /// <summary>
    /// Presence decides writing, not a comparison with uint.MaxValue. A stored uint.MaxValue is
    /// still written, as a 5-byte varint.
    /// </summary>
    public bool ShouldSerializetexture_effect()
    {
        return __pbn__texture_effect.HasValue;
    }
    /// <summary>
    /// Within this class the setter can never make the field unset, so this method is what returns
    /// the getter to its uint.MaxValue default.
    /// </summary>
    public void Resettexture_effect()
    {
        __pbn__texture_effect = null;
    }
    /// <summary>
    /// Get-only and created with each instance, so the list is never null and cannot be replaced.
    /// protobuf-net adds decoded entries to this same list when reading. Add or Remove calls raise
    /// no OnPropertyChanged, and an empty list writes nothing.
    /// </summary>
    [ProtoMember(35)]
    public List<Vector3> multicolor { get; } = new List<Vector3>();
    /// <summary>
    /// A plain int varint like level, so a negative id takes 10 bytes.
    /// </summary>
    [ProtoMember(36)]
    public int inventory_plex_id
    {
        get
        {
            return __pbn__inventory_plex_id.GetValueOrDefault();
        }
        set
        {
            ObjectData pbn__parent = this;
            if (__pbn__inventory_plex_id == value)
            {
                return;
            }
            __pbn__inventory_plex_id = value;
            pbn__parent.OnPropertyChanged("inventory_plex_id");
        }
    }
    public bool ShouldSerializeinventory_plex_id()
    {
        return __pbn__inventory_plex_id.HasValue;
    }
    public void Resetinventory_plex_id()
    {
        __pbn__inventory_plex_id = null;
    }
    [ProtoMember(37)]
    public bool is_new_object
    {
        get
        {
            return __pbn__is_new_object.GetValueOrDefault();
        }
        set
        {
            ObjectData pbn__parent = this;
            if (__pbn__is_new_object == value)
            {
                return;
            }
            __pbn__is_new_object = value;
            pbn__parent.OnPropertyChanged("is_new_object");
        }
    }
    public bool ShouldSerializeis_new_object()
    {
        return __pbn__is_new_object.HasValue;
    }
    public void Resetis_new_object()
    {
        __pbn__is_new_object = null;
    }
    /// <summary>
    /// Has no ShouldSerialize or Reset pair, so whether the tags are written rests on the array
    /// alone.
    /// </summary>
    [ProtoMember(38)]
    public uint[] persisted_tags
    {
        get
        {
            return __pbn__persisted_tags;
        }
        set
        {
            ObjectData pbn__parent = this;
            // Uses the same reference rule as attributes. In-place edits to the tags are not
            // reported, and a fresh array with equal contents still notifies.
            if (object.Equals(__pbn__persisted_tags, value))
            {
                return;
            }
            __pbn__persisted_tags = value;
            pbn__parent.OnPropertyChanged("persisted_tags");
        }
    }
    /// <summary>
    /// The getter returns the enum's zero-valued member when unset. Assigning that member to an
    /// unset field stores it.
    /// </summary>
    [ProtoMember(39)]
    [DefaultValue(IconInfo.CanvasStateType.PAINTING_CROSSSTITCH)]
    public IconInfo.CanvasStateType canvas_state_type
    {
        get
        {
            return __pbn__canvas_state_type.GetValueOrDefault();
        }
        set
        {
            ObjectData pbn__parent = this;
            if (__pbn__canvas_state_type == value)
            {
                return;
            }
            __pbn__canvas_state_type = value;
            pbn__parent.OnPropertyChanged("canvas_state_type");
        }
    }
    /// <summary>
    /// Whenever a value is stored the enum is written as its underlying integer, including the
    /// zero-valued member.
    /// </summary>
    public bool ShouldSerializecanvas_state_type()
    {
        return __pbn__canvas_state_type.HasValue;
    }
    public void Resetcanvas_state_type()
    {
        __pbn__canvas_state_type = null;
    }
    /// <summary>
    /// Builds a label by passing guid to the shared default name cache. With guid unset, the lookup
    /// receives 0.
    /// </summary>
    public override string ToString()
    {
        return "Object: " + ResourceNameCache.Default.GetObject(guid);
    }
}
