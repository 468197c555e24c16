using ProtoBuf;
using SolneNia.Shared;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace EA.Draneto.Persistence;
#pragma warning disable CS1591, CS0612, CS3021, IDE1006, CS1573
/// <summary>
/// Object preferences, attached to PersistableData as extension field 21007.
/// </summary>
[ProtoContract()]
public class PersistableObjectPreferences : BRADATOProtoBuf, IExtensible
{
    /// <summary>
    /// Holds fields this contract doesn't declare, so they are written back out after being read.
    /// </summary>
    private ProtoBuf.IExtension __pbn__extensionData;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    private readonly List<ObjectPreference> _preferences = new List<ObjectPreference>();
    [ProtoMember(1)]
    public List<ObjectPreference> preferences { get => _preferences; }
    public static class Extensions
    {
        /// <summary>
        /// Field number 21007 binds this type to the save format. Each component in this file has
        /// its own number, from 21007 to 21011, and changing one means existing data is no longer
        /// found. The method returns null when obj is null.
        /// </summary>
        public static PersistableObjectPreferences? Getpersistable_data(PersistenceMaster.PersistableData obj) =>
            obj is null ? null : Extensible.GetValue<PersistableObjectPreferences>(obj, 21007);
        /// <summary>
        /// AppendValue adds another occurrence of field 21007 to obj rather than replacing one that
        /// is already there.
        /// </summary>
        public static void Setpersistable_data(PersistenceMaster.PersistableData obj, PersistableObjectPreferences? value) =>
            Extensible.AppendValue(obj, 21007, value);
    }
}
/// <summary>
/// Crafting state for an object, attached as extension 21008. The recipe progress itself is held in
/// process.
/// </summary>
[ProtoContract()]
public class PersistableCraftingComponent : BRADATOProtoBuf, IExtensible
{
    private ProtoBuf.IExtension __pbn__extensionData;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    private CraftingProcess? _process = default;
    [ProtoMember(1)]
    public CraftingProcess? process
    {
        get => _process;
        set
        {
            // Assigning the current instance again raises nothing. Changes made inside the nested
            // CraftingProcess do not raise a notification through this property.
            if (Equals(_process, value)) return;
            _process = value;
            OnPropertyChanged("process");
        }
    }
    private bool? __pbn__use_base_recipe;
    [ProtoMember(2)]
    public bool use_base_recipe
    {
        get => __pbn__use_base_recipe ?? default;
        set
        {
            // The setter compares the backing field. Assigning false while the field is absent
            // therefore stores it, so the field is written and a notification is raised. Every bool
            // and numeric property in this file behaves the same way when it is assigned its
            // default while absent.
            if (__pbn__use_base_recipe == value) return;
            __pbn__use_base_recipe = value;
            OnPropertyChanged("use_base_recipe");
        }
    }
    /// <summary>
    /// Presence decides whether the field is written, not its value, so a stored false is still
    /// written.
    /// </summary>
    public bool ShouldSerializeuse_base_recipe() => __pbn__use_base_recipe != null;
    /// <summary>
    /// Clears presence so the field is omitted on write. It raises no change notification.
    /// </summary>
    public void Resetuse_base_recipe() => __pbn__use_base_recipe = null;
    private bool? __pbn__is_final_product;
    [ProtoMember(3)]
    public bool is_final_product
    {
        get => __pbn__is_final_product ?? default;
        set
        {
            if (__pbn__is_final_product == value) return;
            __pbn__is_final_product = value;
            OnPropertyChanged("is_final_product");
        }
    }
    public bool ShouldSerializeis_final_product() => __pbn__is_final_product != null;
    public void Resetis_final_product() => __pbn__is_final_product = null;
    public static class Extensions
    {
        public static PersistableCraftingComponent? Getpersistable_data(PersistenceMaster.PersistableData obj) =>
            obj is null ? null : Extensible.GetValue<PersistableCraftingComponent>(obj, 21008);
        public static void Setpersistable_data(PersistenceMaster.PersistableData obj, PersistableCraftingComponent? value) =>
            Extensible.AppendValue(obj, 21008, value);
    }
}
/// <summary>
/// One ingredient consumed by a craft, stored as a full nested PersistenceMaster.
/// </summary>
[ProtoContract()]
public class IngredientData : BRADATOProtoBuf, IExtensible
{
    private ProtoBuf.IExtension __pbn__extensionData;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    private PersistenceMaster? _ingredient_data = default;
    [ProtoMember(1)]
    public PersistenceMaster? ingredient_data
    {
        get => _ingredient_data;
        set
        {
            if (Equals(_ingredient_data, value)) return;
            _ingredient_data = value;
            OnPropertyChanged("ingredient_data");
        }
    }
    private bool? __pbn__in_sim_inventory;
    [ProtoMember(2)]
    public bool in_sim_inventory
    {
        get => __pbn__in_sim_inventory ?? default;
        set
        {
            if (__pbn__in_sim_inventory == value) return;
            __pbn__in_sim_inventory = value;
            OnPropertyChanged("in_sim_inventory");
        }
    }
    public bool ShouldSerializein_sim_inventory() => __pbn__in_sim_inventory != null;
    public void Resetin_sim_inventory() => __pbn__in_sim_inventory = null;
}
/// <summary>
/// A generic ingredient by id and count. Both read as 0 while absent.
/// </summary>
[ProtoContract()]
public class GenericIngredientData : BRADATOProtoBuf, IExtensible
{
    private ProtoBuf.IExtension __pbn__extensionData;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    private ulong? __pbn__ingredient_id;
    [ProtoMember(1)]
    public ulong ingredient_id
    {
        get => __pbn__ingredient_id ?? default;
        set
        {
            if (__pbn__ingredient_id == value) return;
            __pbn__ingredient_id = value;
            OnPropertyChanged("ingredient_id");
        }
    }
    public bool ShouldSerializeingredient_id() => __pbn__ingredient_id != null;
    public void Resetingredient_id() => __pbn__ingredient_id = null;
    private uint? __pbn__count;
    [ProtoMember(2)]
    public uint count
    {
        get => __pbn__count ?? default;
        set
        {
            if (__pbn__count == value) return;
            __pbn__count = value;
            OnPropertyChanged("count");
        }
    }
    public bool ShouldSerializecount() => __pbn__count != null;
    public void Resetcount() => __pbn__count = null;
}
/// <summary>
/// Progress of one craft. Scalar fields left unset read as 0 (inscription as "") and are omitted on
/// write.
/// </summary>
[ProtoContract()]
public class CraftingProcess : BRADATOProtoBuf, IExtensible
{
    private ProtoBuf.IExtension __pbn__extensionData;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    private ulong? __pbn__recipe_id;
    [ProtoMember(1)]
    public ulong recipe_id
    {
        get => __pbn__recipe_id ?? default;
        set
        {
            if (__pbn__recipe_id == value) return;
            __pbn__recipe_id = value;
            OnPropertyChanged("recipe_id");
        }
    }
    public bool ShouldSerializerecipe_id() => __pbn__recipe_id != null;
    public void Resetrecipe_id() => __pbn__recipe_id = null;
    private uint? __pbn__phase_id;
    [ProtoMember(2)]
    public uint phase_id
    {
        get => __pbn__phase_id ?? default;
        set
        {
            if (__pbn__phase_id == value) return;
            __pbn__phase_id = value;
            OnPropertyChanged("phase_id");
        }
    }
    public bool ShouldSerializephase_id() => __pbn__phase_id != null;
    public void Resetphase_id() => __pbn__phase_id = null;
    private uint? __pbn__previous_phase_id;
    [ProtoMember(3)]
    public uint previous_phase_id
    {
        get => __pbn__previous_phase_id ?? default;
        set
        {
            if (__pbn__previous_phase_id == value) return;
            __pbn__previous_phase_id = value;
            OnPropertyChanged("previous_phase_id");
        }
    }
    public bool ShouldSerializeprevious_phase_id() => __pbn__previous_phase_id != null;
    public void Resetprevious_phase_id() => __pbn__previous_phase_id = null;
    private ulong? __pbn__current_ico;
    /// <summary>
    /// This field is encoded as a fixed 8-byte value rather than a varint. The encoding has to
    /// match the save format, so changing DataFormat stops existing saves from reading correctly.
    /// </summary>
    [ProtoMember(4, DataFormat = DataFormat.FixedSize)]
    public ulong current_ico
    {
        get => __pbn__current_ico ?? default;
        set
        {
            if (__pbn__current_ico == value) return;
            __pbn__current_ico = value;
            OnPropertyChanged("current_ico");
        }
    }
    public bool ShouldSerializecurrent_ico() => __pbn__current_ico != null;
    public void Resetcurrent_ico() => __pbn__current_ico = null;
    private ulong? __pbn__crafter_sim_id;
    [ProtoMember(6)]
    public ulong crafter_sim_id
    {
        get => __pbn__crafter_sim_id ?? default;
        set
        {
            if (__pbn__crafter_sim_id == value) return;
            __pbn__crafter_sim_id = value;
            OnPropertyChanged("crafter_sim_id");
        }
    }
    public bool ShouldSerializecrafter_sim_id() => __pbn__crafter_sim_id != null;
    public void Resetcrafter_sim_id() => __pbn__crafter_sim_id = null;
    private PersistableStatisticsTracker? _statistic_tracker = default;
    [ProtoMember(7)]
    public PersistableStatisticsTracker? statistic_tracker
    {
        get => _statistic_tracker;
        set
        {
            if (Equals(_statistic_tracker, value)) return;
            _statistic_tracker = value;
            OnPropertyChanged("statistic_tracker");
        }
    }
    private readonly List<IngredientData> _used_ingredients = new List<IngredientData>();
    [ProtoMember(8)]
    public List<IngredientData> used_ingredients { get => _used_ingredients; }
    private string? __pbn__inscription;
    [DefaultValue("")]
    [ProtoMember(9)]
    public string inscription
    {
        // An absent inscription reads as "" here, matching the DefaultValue above.
        get => __pbn__inscription ?? "";
        set
        {
            // This compares the backing field directly. Assigning "" to an absent inscription marks
            // it present, so an empty string is written. Assigning null clears it, and it then
            // reads as "" again.
            if (string.Equals(__pbn__inscription, value, StringComparison.Ordinal)) return;
            __pbn__inscription = value;
            OnPropertyChanged("inscription");
        }
    }
    public bool ShouldSerializeinscription() => __pbn__inscription != null;
    public void Resetinscription() => __pbn__inscription = null;
    private uint? __pbn__crafted_value;
    [ProtoMember(10)]
    public uint crafted_value
    {
        get => __pbn__crafted_value ?? default;
        set
        {
            if (__pbn__crafted_value == value) return;
            __pbn__crafted_value = value;
            OnPropertyChanged("crafted_value");
        }
    }
    public bool ShouldSerializecrafted_value() => __pbn__crafted_value != null;
    public void Resetcrafted_value() => __pbn__crafted_value = null;
    private readonly List<BucksRefundData> _bucks_refund_on_cancel = new List<BucksRefundData>();
    [ProtoMember(12)]
    public List<BucksRefundData> bucks_refund_on_cancel { get => _bucks_refund_on_cancel; }
    private SimInfoNameData? _crafter_info = default;
    /// <summary>
    /// Tag 11 is declared after tag 12. The wire format is keyed by tag number, not declaration
    /// order, so moving members is harmless but renumbering them is not.
    /// </summary>
    [ProtoMember(11)]
    public SimInfoNameData? crafter_info
    {
        get => _crafter_info;
        set
        {
            if (Equals(_crafter_info, value)) return;
            _crafter_info = value;
            OnPropertyChanged("crafter_info");
        }
    }
    /// <summary>
    /// Get-only like the other lists here, so edits to its contents raise no notification.
    /// </summary>
    private readonly List<GenericIngredientData> _generic_recipe_ingredients = new List<GenericIngredientData>();
    [ProtoMember(13)]
    public List<GenericIngredientData> generic_recipe_ingredients { get => _generic_recipe_ingredients; }
    private ulong? __pbn__situation_id;
    [ProtoMember(14)]
    public ulong situation_id
    {
        get => __pbn__situation_id ?? default;
        set
        {
            if (__pbn__situation_id == value) return;
            __pbn__situation_id = value;
            OnPropertyChanged("situation_id");
        }
    }
    public bool ShouldSerializesituation_id() => __pbn__situation_id != null;
    public void Resetsituation_id() => __pbn__situation_id = null;
    private ulong[]? _executed_phases = default;
    [ProtoMember(15)]
    public ulong[]? executed_phases
    {
        get => _executed_phases;
        set
        {
            // Arrays compare by reference, so a new array with identical contents still raises a
            // notification. Changing elements of the current array in place raises none.
            if (Equals(_executed_phases, value)) return;
            _executed_phases = value;
            OnPropertyChanged("executed_phases");
        }
    }
    private readonly List<GenericIngredientData> _defined_ingredients = new List<GenericIngredientData>();
    [ProtoMember(16)]
    public List<GenericIngredientData> defined_ingredients { get => _defined_ingredients; }
    private float? __pbn__single_serving_value;
    [ProtoMember(17)]
    public float single_serving_value
    {
        get => __pbn__single_serving_value ?? default;
        set
        {
            // NaN never equals itself, so assigning NaN stores the value and raises a notification
            // on every call.
            if (__pbn__single_serving_value == value) return;
            __pbn__single_serving_value = value;
            OnPropertyChanged("single_serving_value");
        }
    }
    public bool ShouldSerializesingle_serving_value() => __pbn__single_serving_value != null;
    public void Resetsingle_serving_value() => __pbn__single_serving_value = null;
    private FamilyRecipe? _family_recipe = default;
    [ProtoMember(18)]
    public FamilyRecipe? family_recipe
    {
        get => _family_recipe;
        set
        {
            if (Equals(_family_recipe, value)) return;
            _family_recipe = value;
            OnPropertyChanged("family_recipe");
        }
    }
}
/// <summary>
/// Owned objects, attached as extension 21009. They reuse the ObjectPreference record used for
/// preferences.
/// </summary>
[ProtoContract()]
public class PersistableObjectOwnership : BRADATOProtoBuf, IExtensible
{
    private ProtoBuf.IExtension __pbn__extensionData;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    private readonly List<ObjectPreference> _owned_object = new List<ObjectPreference>();
    [ProtoMember(1)]
    public List<ObjectPreference> owned_object { get => _owned_object; }
    public static class Extensions
    {
        public static PersistableObjectOwnership? Getpersistable_data(PersistenceMaster.PersistableData obj) =>
            obj is null ? null : Extensible.GetValue<PersistableObjectOwnership>(obj, 21009);
        public static void Setpersistable_data(PersistenceMaster.PersistableData obj, PersistableObjectOwnership? value) =>
            Extensible.AppendValue(obj, 21009, value);
    }
}
/// <summary>
/// Stereo channel, attached as extension 21010. An absent channel reads as 0.
/// </summary>
[ProtoContract()]
public class PersistableStereo : BRADATOProtoBuf, IExtensible
{
    private ProtoBuf.IExtension __pbn__extensionData;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    private ulong? __pbn__channel;
    [ProtoMember(1)]
    public ulong channel
    {
        get => __pbn__channel ?? default;
        set
        {
            if (__pbn__channel == value) return;
            __pbn__channel = value;
            OnPropertyChanged("channel");
        }
    }
    public bool ShouldSerializechannel() => __pbn__channel != null;
    public void Resetchannel() => __pbn__channel = null;
    public static class Extensions
    {
        public static PersistableStereo? Getpersistable_data(PersistenceMaster.PersistableData obj) =>
            obj is null ? null : Extensible.GetValue<PersistableStereo>(obj, 21010);
        public static void Setpersistable_data(PersistenceMaster.PersistableData obj, PersistableStereo? value) =>
            Extensible.AppendValue(obj, 21010, value);
    }
}
/// <summary>
/// Inventory placement of an item, attached as extension 21011. Every field except stack_count
/// reads as 0 or false while absent.
/// </summary>
[ProtoContract()]
public class PersistableInventoryItemComponent : BRADATOProtoBuf, IExtensible
{
    private ProtoBuf.IExtension __pbn__extensionData;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    private uint? __pbn__inventory_type;
    [ProtoMember(1)]
    public uint inventory_type
    {
        get => __pbn__inventory_type ?? default;
        set
        {
            if (__pbn__inventory_type == value) return;
            __pbn__inventory_type = value;
            OnPropertyChanged("inventory_type");
        }
    }
    public bool ShouldSerializeinventory_type() => __pbn__inventory_type != null;
    public void Resetinventory_type() => __pbn__inventory_type = null;
    private ulong? __pbn__owner_id;
    [ProtoMember(2)]
    public ulong owner_id
    {
        get => __pbn__owner_id ?? default;
        set
        {
            if (__pbn__owner_id == value) return;
            __pbn__owner_id = value;
            OnPropertyChanged("owner_id");
        }
    }
    public bool ShouldSerializeowner_id() => __pbn__owner_id != null;
    public void Resetowner_id() => __pbn__owner_id = null;
    private uint? __pbn__stack_count;
    [DefaultValue(1u)]
    [ProtoMember(3)]
    public uint stack_count
    {
        get => __pbn__stack_count ?? 1;
        set
        {
            // An absent count reads as 1; assigning 1 to it stores it, so it is written, as
            // assigning 3 does. Resetstack_count makes it read 1 again and raises no notification.
            if (__pbn__stack_count == value) return;
            __pbn__stack_count = value;
            OnPropertyChanged("stack_count");
        }
    }
    public bool ShouldSerializestack_count() => __pbn__stack_count != null;
    public void Resetstack_count() => __pbn__stack_count = null;
    private bool? __pbn__requires_claiming;
    [ProtoMember(4)]
    public bool requires_claiming
    {
        get => __pbn__requires_claiming ?? default;
        set
        {
            if (__pbn__requires_claiming == value) return;
            __pbn__requires_claiming = value;
            OnPropertyChanged("requires_claiming");
        }
    }
    public bool ShouldSerializerequires_claiming() => __pbn__requires_claiming != null;
    public void Resetrequires_claiming() => __pbn__requires_claiming = null;
    private bool? __pbn__is_hidden;
    [ProtoMember(5)]
    public bool is_hidden
    {
        get => __pbn__is_hidden ?? default;
        set
        {
            if (__pbn__is_hidden == value) return;
            __pbn__is_hidden = value;
            OnPropertyChanged("is_hidden");
        }
    }
    public bool ShouldSerializeis_hidden() => __pbn__is_hidden != null;
    public void Resetis_hidden() => __pbn__is_hidden = null;
    public static class Extensions
    {
        public static PersistableInventoryItemComponent? Getpersistable_data(PersistenceMaster.PersistableData obj) =>
            obj is null ? null : Extensible.GetValue<PersistableInventoryItemComponent>(obj, 21011);
        public static void Setpersistable_data(PersistenceMaster.PersistableData obj, PersistableInventoryItemComponent? value) =>
            Extensible.AppendValue(obj, 21011, value);
    }
}
