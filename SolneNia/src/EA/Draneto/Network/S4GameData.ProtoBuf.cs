/*
 * Defines protobuf-net message contracts for inventory data. InventoryItemData pairs a required
 * definition id with a DynamicInventoryItemData, which may in turn carry an IconInfo and a list of
 * sort entries. InventoryUpdate carries a required sim id and size. Optional scalar and string
 * fields keep a nullable or null backing field so the serializer can tell unset from zero or
 * empty, using the ShouldSerialize and Reset method pairs it finds by name. Every setter returns
 * early when the new value equals the stored one; otherwise it stores the value and calls the
 * inherited OnPropertyChanged with the wire field name.
 */
using ProtoBuf;
using SolneNia.Shared;
using System.Collections.Generic;
using System.ComponentModel;

namespace EA.Draneto.Network;

/// <summary>
/// Describes an icon as a required ResourceKey plus optional localized texts, object references,
/// fixed-width 64-bit ids and a canvas state. Tags 1 to 15 are all used, and tag 13 is the
/// multicolor list declared at the end of the class.
/// </summary>
[ProtoContract]
public class IconInfo : BRADATOProtoBuf, IExtensible
{
    /// <summary>
    /// Holds fields read from the wire that match no ProtoMember tag, so they are kept and written
    /// back out; it is created lazily through GetExtensionObject.
    /// </summary>
    private IExtension __pbn__extensionData;

    private LocalizedString _name;
    private ResourceKey _icon;
    private LocalizedString _desc;
    private ManagerObjectId _iconObject;
    private DefinitionGeoPair _iconObjectDef;
    /// <summary>
    /// Nullable backing fields record whether an optional value was assigned, and the public
    /// getters turn null into the type's default.
    /// </summary>
    private ulong? __pbn__texture_id;
    private ulong? __pbn__object_instance_id;
    private ulong? __pbn__texture_effect;
    private uint? __pbn__control_id;
    private LocalizedString _tooltip;
    private CanvasStateType? __pbn__canvas_state_type;
    private LocalizedString _locationDesc;
    private LocalizedString _mainObjective;
    private ulong? __pbn__parent_id;

    /// <summary>
    /// protobuf-net calls this explicit interface member; with createIfMissing false it returns the
    /// current extension, which may be null, without allocating one.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    [ProtoMember(1)]
    public LocalizedString name
    {
        get => _name;
        set
        {
            var value2 = this;
            // object.Equals is true when both are null or the same reference and otherwise defers
            // to LocalizedString's Equals, so an equal but distinct instance raises no
            // notification.
            if (object.Equals(_name, value))
            {
                return;
            }
            _name = value;
            value2.OnPropertyChanged("name");
        }
    }

    /// <summary>
    /// This is the only required member of IconInfo; every other tag in the class is optional.
    /// </summary>
    [ProtoMember(2, IsRequired = true)]
    public ResourceKey icon
    {
        get => _icon;
        set
        {
            var value2 = this;
            if (object.Equals(_icon, value))
            {
                return;
            }
            _icon = value;
            value2.OnPropertyChanged("icon");
        }
    }

    [ProtoMember(3)]
    public LocalizedString desc
    {
        get => _desc;
        set
        {
            var value2 = this;
            if (object.Equals(_desc, value))
            {
                return;
            }
            _desc = value;
            value2.OnPropertyChanged("desc");
        }
    }

    [ProtoMember(4)]
    public ManagerObjectId icon_object
    {
        get => _iconObject;
        set
        {
            var value2 = this;
            if (object.Equals(_iconObject, value))
            {
                return;
            }
            _iconObject = value;
            value2.OnPropertyChanged("icon_object");
        }
    }

    [ProtoMember(5)]
    public DefinitionGeoPair icon_object_def
    {
        get => _iconObjectDef;
        set
        {
            var value2 = this;
            if (object.Equals(_iconObjectDef, value))
            {
                return;
            }
            _iconObjectDef = value;
            value2.OnPropertyChanged("icon_object_def");
        }
    }

    /// <summary>
    /// FixedSize encodes the ulong as a fixed 8-byte value instead of a varint, which changes the
    /// wire type, so both ends must agree on it.
    /// </summary>
    [ProtoMember(6, DataFormat = DataFormat.FixedSize)]
    public ulong texture_id
    {
        // Returns 0 both for an unset field and for an explicit 0; only ShouldSerializetexture_id
        // tells the two apart.
        get => __pbn__texture_id.GetValueOrDefault();
        set
        {
            var value2 = this;
            // The check reads the backing field, so on an unset field 0 does not compare equal.
            // Setting texture_id = 0 stores it and it is written. Call Resettexture_id to clear a
            // value that was set.
            if (__pbn__texture_id == value)
            {
                return;
            }
            __pbn__texture_id = value;
            value2.OnPropertyChanged("texture_id");
        }
    }

    /// <summary>
    /// protobuf-net looks up ShouldSerialize&lt;name&gt; by convention. The field is written only
    /// while it holds a value, including an explicit 0.
    /// </summary>
    public bool ShouldSerializetexture_id()
        => __pbn__texture_id.HasValue;

    /// <summary>
    /// Clears the field so the getter returns 0 and the field is not written; unlike the setter, it
    /// does not call OnPropertyChanged.
    /// </summary>
    public void Resettexture_id()
        => __pbn__texture_id = null;

    [ProtoMember(7, DataFormat = DataFormat.FixedSize)]
    public ulong object_instance_id
    {
        get => __pbn__object_instance_id.GetValueOrDefault();
        set
        {
            var value2 = this;
            // With a lifted comparison, null == value is false for every ulong, so the first
            // assignment, for example 7, stores and notifies, and assigning 7 again returns here.
            if (__pbn__object_instance_id == value)
            {
                return;
            }
            __pbn__object_instance_id = value;
            value2.OnPropertyChanged("object_instance_id");
        }
    }

    public bool ShouldSerializeobject_instance_id()
        => __pbn__object_instance_id.HasValue;

    public void Resetobject_instance_id()
        => __pbn__object_instance_id = null;

    [ProtoMember(8, DataFormat = DataFormat.FixedSize)]
    public ulong texture_effect
    {
        get => __pbn__texture_effect.GetValueOrDefault();
        set
        {
            var value2 = this;
            if (__pbn__texture_effect == value)
            {
                return;
            }
            __pbn__texture_effect = value;
            value2.OnPropertyChanged("texture_effect");
        }
    }

    public bool ShouldSerializetexture_effect()
        => __pbn__texture_effect.HasValue;

    public void Resettexture_effect()
        => __pbn__texture_effect = null;

    /// <summary>
    /// There is no DataFormat here, so control_id uses the default varint encoding, unlike the
    /// fixed-width ids around it.
    /// </summary>
    [ProtoMember(9)]
    public uint control_id
    {
        get => __pbn__control_id.GetValueOrDefault();
        set
        {
            var value2 = this;
            if (__pbn__control_id == value)
            {
                return;
            }
            __pbn__control_id = value;
            value2.OnPropertyChanged("control_id");
        }
    }

    public bool ShouldSerializecontrol_id()
        => __pbn__control_id.HasValue;

    public void Resetcontrol_id()
        => __pbn__control_id = null;

    [ProtoMember(10)]
    public LocalizedString tooltip
    {
        get => _tooltip;
        set
        {
            var value2 = this;
            if (object.Equals(_tooltip, value))
            {
                return;
            }
            _tooltip = value;
            value2.OnPropertyChanged("tooltip");
        }
    }

    /// <summary>
    /// DefaultValue names PAINTING_CROSSSTITCH, which is also what GetValueOrDefault yields for an
    /// unset field because it is the enum's 0 member.
    /// </summary>
    [ProtoMember(11), System.ComponentModel.DefaultValue(CanvasStateType.PAINTING_CROSSSTITCH)]
    public CanvasStateType canvas_state_type
    {
        get => __pbn__canvas_state_type.GetValueOrDefault();
        set
        {
            var value2 = this;
            // For example, an unset field given PUZZLE stores and notifies because null != PUZZLE.
            // An explicit PAINTING_CROSSSTITCH likewise stores and makes
            // ShouldSerializecanvas_state_type return true.
            if (__pbn__canvas_state_type == value)
            {
                return;
            }
            __pbn__canvas_state_type = value;
            value2.OnPropertyChanged("canvas_state_type");
        }
    }

    public bool ShouldSerializecanvas_state_type()
        => __pbn__canvas_state_type.HasValue;

    /// <summary>
    /// Afterwards the getter reports PAINTING_CROSSSTITCH again and the field is not written, with
    /// no notification.
    /// </summary>
    public void Resetcanvas_state_type()
        => __pbn__canvas_state_type = null;

    [ProtoMember(12)]
    public LocalizedString location_desc
    {
        get => _locationDesc;
        set
        {
            var value2 = this;
            if (object.Equals(_locationDesc, value))
            {
                return;
            }
            _locationDesc = value;
            value2.OnPropertyChanged("location_desc");
        }
    }

    /// <summary>
    /// Tag 14 follows tag 12 here; the tag, not the declaration order, identifies the field on the
    /// wire.
    /// </summary>
    [ProtoMember(14)]
    public LocalizedString main_objective
    {
        get => _mainObjective;
        set
        {
            var value2 = this;
            if (object.Equals(_mainObjective, value))
            {
                return;
            }
            _mainObjective = value;
            value2.OnPropertyChanged("main_objective");
        }
    }

    [ProtoMember(15, DataFormat = DataFormat.FixedSize)]
    public ulong parent_id
    {
        get => __pbn__parent_id.GetValueOrDefault();
        set
        {
            var value2 = this;
            if (__pbn__parent_id == value)
            {
                return;
            }
            __pbn__parent_id = value;
            value2.OnPropertyChanged("parent_id");
        }
    }

    public bool ShouldSerializeparent_id()
        => __pbn__parent_id.HasValue;

    public void Resetparent_id()
        => __pbn__parent_id = null;

    /// <summary>
    /// This list is getter-only and initialized here, so it is never null. protobuf-net adds
    /// decoded items to this instance, and adding or removing items raises no OnPropertyChanged.
    /// </summary>
    [ProtoMember(13)]
    public List<Vector3> multicolor { get; } = new List<Vector3>();

    /// <summary>
    /// Enum values are written as their numbers, so renumbering a member changes how existing data
    /// decodes.
    /// </summary>
    [ProtoContract]
    public enum CanvasStateType
    {
        PAINTING_CROSSSTITCH = 0,
        PUZZLE = 1,
    }
}

/// <summary>
/// Reports a sim's inventory size. Both fields are required and non-nullable, so there is no unset
/// state and no ShouldSerialize or Reset pair.
/// </summary>
[ProtoContract]
public class InventoryUpdate : BRADATOProtoBuf, IExtensible
{
    private IExtension __pbn__extensionData;
    private ulong _simId;
    private uint _size;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    [ProtoMember(1, IsRequired = true)]
    public ulong sim_id
    {
        get => _simId;
        set
        {
            var value2 = this;
            // A fresh instance already holds 0, so assigning 0 returns here without a
            // notification, while assigning 42 stores and notifies.
            if (_simId == value)
            {
                return;
            }
            _simId = value;
            value2.OnPropertyChanged("sim_id");
        }
    }

    [ProtoMember(2, IsRequired = true)]
    public uint size
    {
        get => _size;
        set
        {
            var value2 = this;
            if (_size == value)
            {
                return;
            }
            _size = value;
            value2.OnPropertyChanged("size");
        }
    }
}

/// <summary>
/// Holds per-item state: counts, flags, quality, naming and visual states, an optional IconInfo and
/// sort entries. Tags 1 to 17 are used, with 12 declared last as sort_data.
/// </summary>
[ProtoContract]
public class DynamicInventoryItemData : BRADATOProtoBuf, IExtensible
{
    private IExtension __pbn__extensionData;
    private uint? __pbn__value;
    private bool? __pbn__locked;
    private bool? __pbn__in_use;
    private int? __pbn__crafting_quality;
    private uint? __pbn__count;
    private ulong? __pbn__new_object_id;
    private bool? __pbn__is_new;
    private uint? __pbn__sort_order;
    private IconInfo _iconInfo;
    private string __pbn__custom_name;
    private LocalizedString _recipeName;
    private bool? __pbn__is_favorite;
    private uint[] _dynamicTags;
    private string __pbn__visual_state;
    private string __pbn__visual_icon_state;
    private bool? __pbn__is_sell_disabled_from_component;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    [ProtoMember(1)]
    public uint value
    {
        get => __pbn__value.GetValueOrDefault();
        set
        {
            var value2 = this;
            // The backing field is compared with the setter parameter named value.
            if (this.__pbn__value == value)
            {
                return;
            }
            __pbn__value = value;
            value2.OnPropertyChanged("value");
        }
    }

    public bool ShouldSerializevalue()
        => __pbn__value.HasValue;

    public void Resetvalue()
        => __pbn__value = null;

    [ProtoMember(2)]
    public bool locked
    {
        get => __pbn__locked.GetValueOrDefault();
        set
        {
            var value2 = this;
            // When the field is unset and false is assigned, null == false is false, so false is
            // stored, notified and later written, even though the getter already returned false.
            if (__pbn__locked == value)
            {
                return;
            }
            __pbn__locked = value;
            value2.OnPropertyChanged("locked");
        }
    }

    public bool ShouldSerializelocked()
        => __pbn__locked.HasValue;

    /// <summary>
    /// Clearing makes locked read as false again and stops it from being written; no notification
    /// is raised.
    /// </summary>
    public void Resetlocked()
        => __pbn__locked = null;

    [ProtoMember(3)]
    public bool in_use
    {
        get => __pbn__in_use.GetValueOrDefault();
        set
        {
            var value2 = this;
            if (__pbn__in_use == value)
            {
                return;
            }
            __pbn__in_use = value;
            value2.OnPropertyChanged("in_use");
        }
    }

    public bool ShouldSerializein_use()
        => __pbn__in_use.HasValue;

    public void Resetin_use()
        => __pbn__in_use = null;

    [ProtoMember(4)]
    public int crafting_quality
    {
        get => __pbn__crafting_quality.GetValueOrDefault();
        set
        {
            var value2 = this;
            if (__pbn__crafting_quality == value)
            {
                return;
            }
            __pbn__crafting_quality = value;
            value2.OnPropertyChanged("crafting_quality");
        }
    }

    public bool ShouldSerializecrafting_quality()
        => __pbn__crafting_quality.HasValue;

    public void Resetcrafting_quality()
        => __pbn__crafting_quality = null;

    [ProtoMember(5)]
    public uint count
    {
        get => __pbn__count.GetValueOrDefault();
        set
        {
            var value2 = this;
            // For example, count unset and count = 0: the getter already returns 0, but the field
            // is set and then written, as it is for count = 3.
            if (__pbn__count == value)
            {
                return;
            }
            __pbn__count = value;
            value2.OnPropertyChanged("count");
        }
    }

    public bool ShouldSerializecount()
        => __pbn__count.HasValue;

    public void Resetcount()
        => __pbn__count = null;

    /// <summary>
    /// Unlike the ulong ids in IconInfo, this one has no DataFormat and is encoded as a varint.
    /// </summary>
    [ProtoMember(6)]
    public ulong new_object_id
    {
        get => __pbn__new_object_id.GetValueOrDefault();
        set
        {
            var value2 = this;
            if (__pbn__new_object_id == value)
            {
                return;
            }
            __pbn__new_object_id = value;
            value2.OnPropertyChanged("new_object_id");
        }
    }

    public bool ShouldSerializenew_object_id()
        => __pbn__new_object_id.HasValue;

    public void Resetnew_object_id()
        => __pbn__new_object_id = null;

    [ProtoMember(7)]
    public bool is_new
    {
        get => __pbn__is_new.GetValueOrDefault();
        set
        {
            var value2 = this;
            if (__pbn__is_new == value)
            {
                return;
            }
            __pbn__is_new = value;
            value2.OnPropertyChanged("is_new");
        }
    }

    public bool ShouldSerializeis_new()
        => __pbn__is_new.HasValue;

    public void Resetis_new()
        => __pbn__is_new = null;

    [ProtoMember(8)]
    public uint sort_order
    {
        get => __pbn__sort_order.GetValueOrDefault();
        set
        {
            var value2 = this;
            if (__pbn__sort_order == value)
            {
                return;
            }
            __pbn__sort_order = value;
            value2.OnPropertyChanged("sort_order");
        }
    }

    public bool ShouldSerializesort_order()
        => __pbn__sort_order.HasValue;

    public void Resetsort_order()
        => __pbn__sort_order = null;

    /// <summary>
    /// Replacing the instance notifies here, but property changes inside the held IconInfo call
    /// OnPropertyChanged only on that IconInfo.
    /// </summary>
    [ProtoMember(9)]
    public IconInfo icon_info
    {
        get => _iconInfo;
        set
        {
            var value2 = this;
            if (object.Equals(_iconInfo, value))
            {
                return;
            }
            _iconInfo = value;
            value2.OnPropertyChanged("icon_info");
        }
    }

    [ProtoMember(10), System.ComponentModel.DefaultValue("")]
    public string custom_name
    {
        // An unset field reads as "" to callers. ShouldSerializecustom_name checks the raw field,
        // so readers cannot tell unset from an explicit empty string, but the serializer can.
        get => __pbn__custom_name ?? "";
        set
        {
            var value2 = this;
            // This compares the raw backing field. Setting "" on an unset field marks it set, and
            // it is written as an empty string. Setting null clears it and raises a notification.
            if (string.Equals(__pbn__custom_name, value, System.StringComparison.Ordinal))
            {
                return;
            }
            __pbn__custom_name = value;
            value2.OnPropertyChanged("custom_name");
        }
    }

    public bool ShouldSerializecustom_name()
        => __pbn__custom_name != null;

    public void Resetcustom_name()
        => __pbn__custom_name = null;

    [ProtoMember(11)]
    public LocalizedString recipe_name
    {
        get => _recipeName;
        set
        {
            var value2 = this;
            if (object.Equals(_recipeName, value))
            {
                return;
            }
            _recipeName = value;
            value2.OnPropertyChanged("recipe_name");
        }
    }

    /// <summary>
    /// Tag 13 follows 11 in this class because tag 12 is sort_data at the end.
    /// </summary>
    [ProtoMember(13)]
    public bool is_favorite
    {
        get => __pbn__is_favorite.GetValueOrDefault();
        set
        {
            var value2 = this;
            if (__pbn__is_favorite == value)
            {
                return;
            }
            __pbn__is_favorite = value;
            value2.OnPropertyChanged("is_favorite");
        }
    }

    public bool ShouldSerializeis_favorite()
        => __pbn__is_favorite.HasValue;

    public void Resetis_favorite()
        => __pbn__is_favorite = null;

    [ProtoMember(14)]
    public uint[] dynamic_tags
    {
        get => _dynamicTags;
        set
        {
            var value2 = this;
            // Arrays do not override Equals, so this compares references. A new array with the
            // same elements still stores and notifies, and editing elements in place raises
            // nothing.
            if (object.Equals(_dynamicTags, value))
            {
                return;
            }
            _dynamicTags = value;
            value2.OnPropertyChanged("dynamic_tags");
        }
    }

    [ProtoMember(15), System.ComponentModel.DefaultValue("")]
    public string visual_state
    {
        get => __pbn__visual_state ?? "";
        set
        {
            var value2 = this;
            // The same rules as custom_name apply: setting null on a set field notifies and clears
            // it, while Resetvisual_state clears it silently.
            if (string.Equals(__pbn__visual_state, value, System.StringComparison.Ordinal))
            {
                return;
            }
            __pbn__visual_state = value;
            value2.OnPropertyChanged("visual_state");
        }
    }

    public bool ShouldSerializevisual_state()
        => __pbn__visual_state != null;

    public void Resetvisual_state()
        => __pbn__visual_state = null;

    [ProtoMember(16), System.ComponentModel.DefaultValue("")]
    public string visual_icon_state
    {
        get => __pbn__visual_icon_state ?? "";
        set
        {
            var value2 = this;
            // This is an ordinal comparison of the raw field, so "" on an unset field counts as a
            // change and is stored.
            if (string.Equals(__pbn__visual_icon_state, value, System.StringComparison.Ordinal))
            {
                return;
            }
            __pbn__visual_icon_state = value;
            value2.OnPropertyChanged("visual_icon_state");
        }
    }

    public bool ShouldSerializevisual_icon_state()
        => __pbn__visual_icon_state != null;

    public void Resetvisual_icon_state()
        => __pbn__visual_icon_state = null;

    [ProtoMember(17)]
    public bool is_sell_disabled_from_component
    {
        get => __pbn__is_sell_disabled_from_component.GetValueOrDefault();
        set
        {
            var value2 = this;
            if (__pbn__is_sell_disabled_from_component == value)
            {
                return;
            }
            __pbn__is_sell_disabled_from_component = value;
            value2.OnPropertyChanged("is_sell_disabled_from_component");
        }
    }

    public bool ShouldSerializeis_sell_disabled_from_component()
        => __pbn__is_sell_disabled_from_component.HasValue;

    public void Resetis_sell_disabled_from_component()
        => __pbn__is_sell_disabled_from_component = null;

    /// <summary>
    /// This list carries tag 12 though it is declared last. Like multicolor, it is getter-only,
    /// never null, and filled in place by the deserializer.
    /// </summary>
    [ProtoMember(12)]
    public List<InventoryItemSortData> sort_data { get; } = new List<InventoryItemSortData>();
}

/// <summary>
/// A top-level inventory entry: a required definition id plus the required dynamic state for that
/// item.
/// </summary>
[ProtoContract]
public class InventoryItemData : BRADATOProtoBuf, IExtensible
{
    private IExtension __pbn__extensionData;
    private ulong _definitionId;
    private DynamicInventoryItemData _dynamicData;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    [ProtoMember(1, IsRequired = true)]
    public ulong definition_id
    {
        get => _definitionId;
        set
        {
            var value2 = this;
            // A fresh instance holds 0, so assigning 0 returns here without notifying; the field
            // is still written because it is required.
            if (_definitionId == value)
            {
                return;
            }
            _definitionId = value;
            value2.OnPropertyChanged("definition_id");
        }
    }

    [ProtoMember(2, IsRequired = true)]
    public DynamicInventoryItemData dynamic_data
    {
        get => _dynamicData;
        set
        {
            var value2 = this;
            // Only the reference is compared here; edits inside the held DynamicInventoryItemData
            // notify on that object, not on this one.
            if (object.Equals(_dynamicData, value))
            {
                return;
            }
            _dynamicData = value;
            value2.OnPropertyChanged("dynamic_data");
        }
    }
}
