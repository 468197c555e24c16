/*
 * Defines a protobuf-net message of optional numeric fields, repeated number lists, a nested
 * message and a list of unit trait entries. Each optional scalar keeps a nullable backing field,
 * so an unset field can be told apart from one holding its default value. The getter fills in the
 * default for an unset field, and the setter stores the value and raises OnPropertyChanged from
 * the base class. The ShouldSerialize methods let protobuf-net skip unset fields, and the Reset
 * methods return a field to unset. Fields the contract does not declare are kept in an extension
 * object, so they survive a read and a later write.
 */
using ProtoBuf;
using SolneNia.Shared;
using System.Collections.Generic;
using System.ComponentModel;
using DRASANEX.Draneto.Network;

namespace EA.Draneto.Network;

/// <summary>
/// Field numbers, not the order of declaration, identify members on the wire: field 21 is declared
/// before field 20 here, and both are read by number.
/// </summary>
[ProtoContract]
public class TrayBlueprintMetadata : BRADATOProtoBuf, IExtensible
{
    /// <summary>
    /// Example of the scalar pattern: a new instance reads venue_type as 0 and does not write it;
    /// setting 7 stores 7, raises a notification and writes the field; Resetvenue_type makes it
    /// read 0 again and drop from the output.
    /// </summary>
    [ProtoMember(1, IsRequired = false)]
    public ulong venue_type
    {
        get => __pbn__venue_type.GetValueOrDefault();
        // The setter compares the backing field, not the getter that reports 0 when the field is
        // unset. So assigning 0 to an unset field stores it, it is written and a notification is
        // raised. Every scalar property below behaves the same way.
        set { var t = this; if (__pbn__venue_type == value) return; __pbn__venue_type = value; t.OnPropertyChanged("venue_type"); }
    }
    /// <summary>
    /// protobuf-net calls this by its name pattern to decide whether to write the field, so only a
    /// set backing field is written, whatever its value.
    /// </summary>
    public bool ShouldSerializevenue_type() => __pbn__venue_type != null;
    /// <summary>
    /// Reset writes the backing field directly, so it raises no property change notification,
    /// unlike the setter.
    /// </summary>
    public void Resetvenue_type() => __pbn__venue_type = null;
    /// <summary>
    /// Null means absent; the getter turns it into 0 and ShouldSerialize into false.
    /// </summary>
    private ulong? __pbn__venue_type;

    [ProtoMember(2, IsRequired = false)]
    public uint size_x
    {
        get => __pbn__size_x.GetValueOrDefault();
        set { var t = this; if (__pbn__size_x == value) return; __pbn__size_x = value; t.OnPropertyChanged("size_x"); }
    }
    public bool ShouldSerializesize_x() => __pbn__size_x != null;
    public void Resetsize_x() => __pbn__size_x = null;
    private uint? __pbn__size_x;

    [ProtoMember(3, IsRequired = false)]
    public uint size_z
    {
        get => __pbn__size_z.GetValueOrDefault();
        set { var t = this; if (__pbn__size_z == value) return; __pbn__size_z = value; t.OnPropertyChanged("size_z"); }
    }
    public bool ShouldSerializesize_z() => __pbn__size_z != null;
    public void Resetsize_z() => __pbn__size_z = null;
    private uint? __pbn__size_z;

    [ProtoMember(4, IsRequired = false)]
    public uint price_level
    {
        get => __pbn__price_level.GetValueOrDefault();
        set { var t = this; if (__pbn__price_level == value) return; __pbn__price_level = value; t.OnPropertyChanged("price_level"); }
    }
    public bool ShouldSerializeprice_level() => __pbn__price_level != null;
    public void Resetprice_level() => __pbn__price_level = null;
    private uint? __pbn__price_level;

    [ProtoMember(5, IsRequired = false)]
    public uint price_value
    {
        get => __pbn__price_value.GetValueOrDefault();
        set { var t = this; if (__pbn__price_value == value) return; __pbn__price_value = value; t.OnPropertyChanged("price_value"); }
    }
    public bool ShouldSerializeprice_value() => __pbn__price_value != null;
    public void Resetprice_value() => __pbn__price_value = null;
    private uint? __pbn__price_value;

    [ProtoMember(6, IsRequired = false)]
    public uint num_bedrooms
    {
        get => __pbn__num_bedrooms.GetValueOrDefault();
        set { var t = this; if (__pbn__num_bedrooms == value) return; __pbn__num_bedrooms = value; t.OnPropertyChanged("num_bedrooms"); }
    }
    public bool ShouldSerializenum_bedrooms() => __pbn__num_bedrooms != null;
    public void Resetnum_bedrooms() => __pbn__num_bedrooms = null;
    private uint? __pbn__num_bedrooms;

    [ProtoMember(7, IsRequired = false)]
    public uint num_bathrooms
    {
        get => __pbn__num_bathrooms.GetValueOrDefault();
        set { var t = this; if (__pbn__num_bathrooms == value) return; __pbn__num_bathrooms = value; t.OnPropertyChanged("num_bathrooms"); }
    }
    public bool ShouldSerializenum_bathrooms() => __pbn__num_bathrooms != null;
    public void Resetnum_bathrooms() => __pbn__num_bathrooms = null;
    private uint? __pbn__num_bathrooms;

    [ProtoMember(8, IsRequired = false)]
    public uint architecture_value
    {
        get => __pbn__architecture_value.GetValueOrDefault();
        set { var t = this; if (__pbn__architecture_value == value) return; __pbn__architecture_value = value; t.OnPropertyChanged("architecture_value"); }
    }
    public bool ShouldSerializearchitecture_value() => __pbn__architecture_value != null;
    public void Resetarchitecture_value() => __pbn__architecture_value = null;
    private uint? __pbn__architecture_value;

    [ProtoMember(9, IsRequired = false)]
    [DefaultValue(1u)]
    public uint num_thumbnails
    {
        // When unset, this reads as 1 and matches the declared default. Assigning 1 to an unset
        // field still stores it, so it is written.
        get => __pbn__num_thumbnails ?? 1;
        set { var t = this; if (__pbn__num_thumbnails == value) return; __pbn__num_thumbnails = value; t.OnPropertyChanged("num_thumbnails"); }
    }
    public bool ShouldSerializenum_thumbnails() => __pbn__num_thumbnails != null;
    public void Resetnum_thumbnails() => __pbn__num_thumbnails = null;
    private uint? __pbn__num_thumbnails;

    [ProtoMember(10, IsRequired = false)]
    [DefaultValue(0u)]
    public uint front_side
    {
        // The declared default of 0 is also what GetValueOrDefault returns, so an unset field and
        // the attribute agree.
        get => __pbn__front_side.GetValueOrDefault();
        set { var t = this; if (__pbn__front_side == value) return; __pbn__front_side = value; t.OnPropertyChanged("front_side"); }
    }
    public bool ShouldSerializefront_side() => __pbn__front_side != null;
    public void Resetfront_side() => __pbn__front_side = null;
    private uint? __pbn__front_side;

    [ProtoMember(11, IsRequired = false)]
    public uint venue_type_stringkey
    {
        get => __pbn__venue_type_stringkey.GetValueOrDefault();
        set { var t = this; if (__pbn__venue_type_stringkey == value) return; __pbn__venue_type_stringkey = value; t.OnPropertyChanged("venue_type_stringkey"); }
    }
    public bool ShouldSerializevenue_type_stringkey() => __pbn__venue_type_stringkey != null;
    public void Resetvenue_type_stringkey() => __pbn__venue_type_stringkey = null;
    private uint? __pbn__venue_type_stringkey;

    [ProtoMember(12, IsRequired = false)]
    [DefaultValue(2u)]
    public uint ground_floor_index
    {
        // When unset, this reads as 2, not 0. Assigning 2 to an unset field stores it, so the field
        // is in the output.
        get => __pbn__ground_floor_index ?? 2;
        set { var t = this; if (__pbn__ground_floor_index == value) return; __pbn__ground_floor_index = value; t.OnPropertyChanged("ground_floor_index"); }
    }
    public bool ShouldSerializeground_floor_index() => __pbn__ground_floor_index != null;
    public void Resetground_floor_index() => __pbn__ground_floor_index = null;
    private uint? __pbn__ground_floor_index;

    /// <summary>
    /// Repeated fields have no ShouldSerialize or Reset pair: a null array is simply not written,
    /// and an empty one writes no elements.
    /// </summary>
    [ProtoMember(13)]
    public uint[] optional_rule_satisfied_stringkeys
    {
        get => this.optionalRuleSatisfiedStringkeys;
        // object.Equals on two arrays compares references, not contents. A different array with
        // equal elements still raises a notification, while changing elements of the stored array
        // in place raises none.
        set { var t = this; if (object.Equals((object)this.optionalRuleSatisfiedStringkeys, (object)value)) return; this.optionalRuleSatisfiedStringkeys = value; t.OnPropertyChanged("optional_rule_satisfied_stringkeys"); }
    }
    private uint[] optionalRuleSatisfiedStringkeys;


    /// <summary>
    /// TwosComplement asks for plain varint encoding of each element, not zigzag or fixed-width, so
    /// large values take up to ten bytes each.
    /// </summary>
    [ProtoMember(14, DataFormat = DataFormat.TwosComplement)]
    public ulong[] lot_traits
    {
        get => this.lotTraits;
        set { var t = this; if (object.Equals((object)this.lotTraits, (object)value)) return; this.lotTraits = value; t.OnPropertyChanged("lot_traits"); }
    }
    private ulong[] lotTraits;


    [ProtoMember(15, IsRequired = false)]
    public uint building_type
    {
        get => __pbn__building_type.GetValueOrDefault();
        set { var t = this; if (__pbn__building_type == value) return; __pbn__building_type = value; t.OnPropertyChanged("building_type"); }
    }
    public bool ShouldSerializebuilding_type() => __pbn__building_type != null;
    public void Resetbuilding_type() => __pbn__building_type = null;
    private uint? __pbn__building_type;

    [ProtoMember(16, IsRequired = false)]
    public ulong lot_template_id
    {
        get => __pbn__lot_template_id.GetValueOrDefault();
        set { var t = this; if (__pbn__lot_template_id == value) return; __pbn__lot_template_id = value; t.OnPropertyChanged("lot_template_id"); }
    }
    public bool ShouldSerializelot_template_id() => __pbn__lot_template_id != null;
    public void Resetlot_template_id() => __pbn__lot_template_id = null;
    private ulong? __pbn__lot_template_id;

    /// <summary>
    /// The nested message is written only when this reference is non-null; there is no separate
    /// presence flag for it.
    /// </summary>
    [ProtoMember(17)]
    public UniversityHousingConfiguration university_housing_configuration
    {
        get => this.universityHousingConfiguration;
        // Equality goes through the nested type's Equals, which is reference equality unless that
        // type overrides it, so assigning the same instance again raises nothing.
        set { var t = this; if (object.Equals((object)this.universityHousingConfiguration, (object)value)) return; this.universityHousingConfiguration = value; t.OnPropertyChanged("university_housing_configuration"); }
    }
    private UniversityHousingConfiguration universityHousingConfiguration;


    [ProtoMember(18, IsRequired = false)]
    public uint tile_count
    {
        get => __pbn__tile_count.GetValueOrDefault();
        set { var t = this; if (__pbn__tile_count == value) return; __pbn__tile_count = value; t.OnPropertyChanged("tile_count"); }
    }
    public bool ShouldSerializetile_count() => __pbn__tile_count != null;
    public void Resettile_count() => __pbn__tile_count = null;
    private uint? __pbn__tile_count;

    [ProtoMember(19, IsRequired = false)]
    public uint unit_count
    {
        get => __pbn__unit_count.GetValueOrDefault();
        set { var t = this; if (__pbn__unit_count == value) return; __pbn__unit_count = value; t.OnPropertyChanged("unit_count"); }
    }
    public bool ShouldSerializeunit_count() => __pbn__unit_count != null;
    public void Resetunit_count() => __pbn__unit_count = null;
    private uint? __pbn__unit_count;

    /// <summary>
    /// Same rules as the other arrays: null is not written, and notification depends on reference
    /// equality of the arrays.
    /// </summary>
    [ProtoMember(21)]
    public uint[] dynamic_areas
    {
        get => this.dynamicAreas;
        set { var t = this; if (object.Equals((object)this.dynamicAreas, (object)value)) return; this.dynamicAreas = value; t.OnPropertyChanged("dynamic_areas"); }
    }
    private uint[] dynamicAreas;


    /// <summary>
    /// Get-only and created with the instance, so it is never null and cannot be swapped out;
    /// deserialization adds entries to it, and changes to its contents raise no property
    /// notification.
    /// </summary>
    [ProtoMember(20)]
    public List<UnitTraitData> unitTraits { get; } = new();


    /// <summary>
    /// Implemented explicitly, so it is reached only through the IExtensible interface.
    /// protobuf-net stores fields it does not recognise here while reading and writes them back
    /// out, and the field is created only when createIfMissing is true.
    /// </summary>
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    /// <summary>
    /// Stays null until an unknown field is read or an extension object is requested with
    /// createIfMissing set.
    /// </summary>
    private ProtoBuf.IExtension __pbn__extensionData;
}
