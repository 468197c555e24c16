/*
 * Carries the fields of a blueprint-apply message as a protobuf-net contract, with each property
 * bound to a fixed field tag from 1 to 23. Values sit in nullable or reference backing fields, so
 * the message can tell a field that was never set from one set to its default. Getters fold the
 * unset state into the default, ShouldSerializeX reports presence to the serializer, and ResetX
 * returns a field to unset. Every setter skips a value equal to the stored one; otherwise it
 * stores the value and calls OnPropertyChanged with the property's name.
 */
using DRASANEX.Draneto.Network;
namespace EA.Draneto.Network
{
  [global::ProtoBuf.ProtoContract()]
  public class ApplyBlueprintData : SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Holds whatever the serializer keeps for the IExtensible contract, such as fields read from
    /// the wire that no ProtoMember here declares. It stays null until an extension object is
    /// requested with createIfMissing set.
    /// </summary>
    private global::ProtoBuf.IExtension __pbn__extensionData;
    private byte[] __pbn__blueprint_data;
    /// <summary>
    /// A null in any of these nullable fields means the field is absent. That is separate from
    /// holding false or 0, which the getters alone cannot show.
    /// </summary>
    private bool? __pbn__furnished;
    private bool? __pbn__sell_old_furniture;
    private ulong? __pbn__zone_id;
    private ulong? __pbn__blueprint_id;
    private long? __pbn__delta_funds;
    private int? __pbn__size_x;
    private int? __pbn__size_z;
    private int? __pbn__bedroom_count;
    private int? __pbn__bathroom_count;
    private int? __pbn__front_side;
    private ulong? __pbn__region_id;
    private bool? __pbn__allow_custom_textures;
    private byte[] __pbn__creator_uuid;
    private ulong? __pbn__creator_id;
    private string __pbn__creator_name;
    private ulong? __pbn__modifier_id;
    private string __pbn__modifier_name;
    private string __pbn__zone_name;
    private ulong[] __pbn__lot_traits;
    private UniversityHousingConfiguration __pbn__university_housing_configuration;
    private bool? __pbn__keep_venue_type;
    private bool? __pbn__clear_dynamic_areas;

    /// <summary>
    /// Hands the backing field by ref, so the helper can create the extension object lazily and
    /// store it here. Later calls then reuse that same instance.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    [global::ProtoBuf.ProtoMember(1)]
    public byte[] blueprint_data
    {
      get {
        return __pbn__blueprint_data;
      }
      set {
        var _this = this;
        // Arrays do not override Equals, so this is a reference check. A new array with identical
        // bytes counts as a change, stores the new reference and notifies. Assigning null while
        // the field is already null returns early with no notification.
        if (object.Equals(this.blueprint_data, value))
          return;
        
        __pbn__blueprint_data = value;
        _this.OnPropertyChanged("blueprint_data");
      }
    }
    /// <summary>
    /// protobuf-net looks up this ShouldSerialize method by name. A non-null array, even an empty
    /// one, is written; null is left out.
    /// </summary>
    public bool ShouldSerializeblueprint_data() => __pbn__blueprint_data != null;
    /// <summary>
    /// Reset writes the backing field directly, bypassing the setter, so it raises no
    /// OnPropertyChanged.
    /// </summary>
    public void Resetblueprint_data() => __pbn__blueprint_data = null;

    [global::ProtoBuf.ProtoMember(2)]
    public bool furnished
    {
      get => __pbn__furnished ?? default(bool);
      set {
        var _this = this;
        // The check reads the backing field, so assigning false to an unset field stores it; any
        // assigned value is recorded.
        if (this.__pbn__furnished == value)
          return;
        
        __pbn__furnished = value;
        _this.OnPropertyChanged("furnished");
      }
    }
    public bool ShouldSerializefurnished() => __pbn__furnished != null;
    public void Resetfurnished() => __pbn__furnished = null;

    [global::ProtoBuf.ProtoMember(3)]
    public bool sell_old_furniture
    {
      get => __pbn__sell_old_furniture ?? default(bool);
      set {
        var _this = this;
        if (this.__pbn__sell_old_furniture == value)
          return;
        
        __pbn__sell_old_furniture = value;
        _this.OnPropertyChanged("sell_old_furniture");
      }
    }
    public bool ShouldSerializesell_old_furniture() => __pbn__sell_old_furniture != null;
    public void Resetsell_old_furniture() => __pbn__sell_old_furniture = null;

    [global::ProtoBuf.ProtoMember(4)]
    public ulong zone_id
    {
      // A zone_id of 0 read here may mean either unset or explicitly 0. ShouldSerializezone_id is
      // what tells the two apart.
      get => __pbn__zone_id ?? default(ulong);
      set {
        var _this = this;
        if (this.__pbn__zone_id == value)
          return;
        
        __pbn__zone_id = value;
        _this.OnPropertyChanged("zone_id");
      }
    }
    public bool ShouldSerializezone_id() => __pbn__zone_id != null;
    public void Resetzone_id() => __pbn__zone_id = null;

    [global::ProtoBuf.ProtoMember(5)]
    public ulong blueprint_id
    {
      get => __pbn__blueprint_id ?? default(ulong);
      set {
        var _this = this;
        if (this.__pbn__blueprint_id == value)
          return;
        
        __pbn__blueprint_id = value;
        _this.OnPropertyChanged("blueprint_id");
      }
    }
    public bool ShouldSerializeblueprint_id() => __pbn__blueprint_id != null;
    public void Resetblueprint_id() => __pbn__blueprint_id = null;

    [global::ProtoBuf.ProtoMember(6)]
    public long delta_funds
    {
      get => __pbn__delta_funds ?? default(long);
      set {
        var _this = this;
        // delta_funds is signed, so negative amounts round-trip. As with the other numeric fields,
        // an explicit 0 is kept present and is serialized.
        if (this.__pbn__delta_funds == value)
          return;
        
        __pbn__delta_funds = value;
        _this.OnPropertyChanged("delta_funds");
      }
    }
    public bool ShouldSerializedelta_funds() => __pbn__delta_funds != null;
    public void Resetdelta_funds() => __pbn__delta_funds = null;

    [global::ProtoBuf.ProtoMember(7)]
    public int size_x
    {
      // An unset size reads as 0, as every numeric field here does. Assigning 0 to an unset numeric
      // field stores it, the same way false is above.
      get => __pbn__size_x ?? default(int);
      set {
        var _this = this;
        if (this.__pbn__size_x == value)
          return;
        
        __pbn__size_x = value;
        _this.OnPropertyChanged("size_x");
      }
    }
    public bool ShouldSerializesize_x() => __pbn__size_x != null;
    public void Resetsize_x() => __pbn__size_x = null;

    [global::ProtoBuf.ProtoMember(8)]
    public int size_z
    {
      get => __pbn__size_z ?? default(int);
      set {
        var _this = this;
        if (this.__pbn__size_z == value)
          return;
        
        __pbn__size_z = value;
        _this.OnPropertyChanged("size_z");
      }
    }
    public bool ShouldSerializesize_z() => __pbn__size_z != null;
    public void Resetsize_z() => __pbn__size_z = null;

    [global::ProtoBuf.ProtoMember(9)]
    public int bedroom_count
    {
      get => __pbn__bedroom_count ?? default(int);
      set {
        var _this = this;
        if (this.__pbn__bedroom_count == value)
          return;
        
        __pbn__bedroom_count = value;
        _this.OnPropertyChanged("bedroom_count");
      }
    }
    public bool ShouldSerializebedroom_count() => __pbn__bedroom_count != null;
    public void Resetbedroom_count() => __pbn__bedroom_count = null;

    [global::ProtoBuf.ProtoMember(10)]
    public int bathroom_count
    {
      get => __pbn__bathroom_count ?? default(int);
      set {
        var _this = this;
        if (this.__pbn__bathroom_count == value)
          return;
        
        __pbn__bathroom_count = value;
        _this.OnPropertyChanged("bathroom_count");
      }
    }
    public bool ShouldSerializebathroom_count() => __pbn__bathroom_count != null;
    public void Resetbathroom_count() => __pbn__bathroom_count = null;

    /// <summary>
    /// The declared default 0 matches what the getter returns for an unset field. Whether the field
    /// is written still follows ShouldSerializefront_side, which checks presence and not the value.
    /// </summary>
    [global::ProtoBuf.ProtoMember(11)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int front_side
    {
      get => __pbn__front_side ?? default(int);
      set {
        var _this = this;
        if (this.__pbn__front_side == value)
          return;
        
        __pbn__front_side = value;
        _this.OnPropertyChanged("front_side");
      }
    }
    public bool ShouldSerializefront_side() => __pbn__front_side != null;
    public void Resetfront_side() => __pbn__front_side = null;

    [global::ProtoBuf.ProtoMember(12)]
    public ulong region_id
    {
      get => __pbn__region_id ?? default(ulong);
      set {
        var _this = this;
        if (this.__pbn__region_id == value)
          return;
        
        __pbn__region_id = value;
        _this.OnPropertyChanged("region_id");
      }
    }
    public bool ShouldSerializeregion_id() => __pbn__region_id != null;
    public void Resetregion_id() => __pbn__region_id = null;

    [global::ProtoBuf.ProtoMember(13)]
    public bool allow_custom_textures
    {
      get => __pbn__allow_custom_textures ?? default(bool);
      set {
        var _this = this;
        if (this.__pbn__allow_custom_textures == value)
          return;
        
        __pbn__allow_custom_textures = value;
        _this.OnPropertyChanged("allow_custom_textures");
      }
    }
    public bool ShouldSerializeallow_custom_textures() => __pbn__allow_custom_textures != null;
    public void Resetallow_custom_textures() => __pbn__allow_custom_textures = null;

    [global::ProtoBuf.ProtoMember(14)]
    public byte[] creator_uuid
    {
      get {
        return __pbn__creator_uuid;
      }
      set {
        var _this = this;
        // This is the same reference comparison as blueprint_data. Replacing creator_uuid with a
        // copy of the same bytes notifies, and mutating the existing array in place does not
        // notify at all.
        if (object.Equals(this.creator_uuid, value))
          return;
        
        __pbn__creator_uuid = value;
        _this.OnPropertyChanged("creator_uuid");
      }
    }
    public bool ShouldSerializecreator_uuid() => __pbn__creator_uuid != null;
    public void Resetcreator_uuid() => __pbn__creator_uuid = null;

    [global::ProtoBuf.ProtoMember(15)]
    public ulong creator_id
    {
      get => __pbn__creator_id ?? default(ulong);
      set {
        var _this = this;
        if (this.__pbn__creator_id == value)
          return;
        
        __pbn__creator_id = value;
        _this.OnPropertyChanged("creator_id");
      }
    }
    public bool ShouldSerializecreator_id() => __pbn__creator_id != null;
    public void Resetcreator_id() => __pbn__creator_id = null;

    [global::ProtoBuf.ProtoMember(16)]
    [global::System.ComponentModel.DefaultValue("")]
    public string creator_name
    {
      // Reading an unset name gives "", so callers never get null from this getter. Checking
      // ShouldSerializecreator_name shows whether a name was actually assigned.
      get => __pbn__creator_name ?? "";
      set {
        var _this = this;
        // This compares the backing field rather than the getter. Assigning "" to an unset name
        // therefore stores it, notifies and makes the field present. The comparison is ordinal, so
        // a change in case alone counts as a change.
        if (string.Equals(__pbn__creator_name, value, global::System.StringComparison.Ordinal))
          return;
        
        __pbn__creator_name = value;
        _this.OnPropertyChanged("creator_name");
      }
    }
    /// <summary>
    /// Presence here is a null test, not an emptiness test. A name explicitly set to "" counts as
    /// present.
    /// </summary>
    public bool ShouldSerializecreator_name() => __pbn__creator_name != null;
    public void Resetcreator_name() => __pbn__creator_name = null;

    [global::ProtoBuf.ProtoMember(17)]
    public ulong modifier_id
    {
      get => __pbn__modifier_id ?? default(ulong);
      set {
        var _this = this;
        if (this.__pbn__modifier_id == value)
          return;
        
        __pbn__modifier_id = value;
        _this.OnPropertyChanged("modifier_id");
      }
    }
    public bool ShouldSerializemodifier_id() => __pbn__modifier_id != null;
    public void Resetmodifier_id() => __pbn__modifier_id = null;

    [global::ProtoBuf.ProtoMember(18)]
    [global::System.ComponentModel.DefaultValue("")]
    public string modifier_name
    {
      get => __pbn__modifier_name ?? "";
      set {
        var _this = this;
        // This is the same ordinal, backing-field comparison as creator_name. Example: with
        // modifier_name unset, assigning "" stores it and notifies, and assigning "" a second time
        // returns early.
        if (string.Equals(__pbn__modifier_name, value, global::System.StringComparison.Ordinal))
          return;
        
        __pbn__modifier_name = value;
        _this.OnPropertyChanged("modifier_name");
      }
    }
    public bool ShouldSerializemodifier_name() => __pbn__modifier_name != null;
    public void Resetmodifier_name() => __pbn__modifier_name = null;

    [global::ProtoBuf.ProtoMember(19)]
    [global::System.ComponentModel.DefaultValue("")]
    public string zone_name
    {
      get => __pbn__zone_name ?? "";
      set {
        var _this = this;
        if (string.Equals(__pbn__zone_name, value, global::System.StringComparison.Ordinal))
          return;
        
        __pbn__zone_name = value;
        _this.OnPropertyChanged("zone_name");
      }
    }
    public bool ShouldSerializezone_name() => __pbn__zone_name != null;
    public void Resetzone_name() => __pbn__zone_name = null;

    /// <summary>
    /// lot_traits has no ShouldSerialize or Reset pair. Assigning null is the only way to clear it,
    /// and reads give back the stored array itself, not a copy.
    /// </summary>
    [global::ProtoBuf.ProtoMember(20)]
    public ulong[] lot_traits
    {
      get {
        return __pbn__lot_traits;
      }
      set {
        var _this = this;
        // The check compares references, so replacing the array with an equal-content copy still
        // notifies.
        if (object.Equals(this.lot_traits, value))
          return;
        
        __pbn__lot_traits = value;
        _this.OnPropertyChanged("lot_traits");
      }
    }

    /// <summary>
    /// university_housing_configuration also lacks a ShouldSerialize and Reset pair, so null is its
    /// unset state.
    /// </summary>
    [global::ProtoBuf.ProtoMember(21)]
    public UniversityHousingConfiguration university_housing_configuration
    {
      get {
        return __pbn__university_housing_configuration;
      }
      set {
        var _this = this;
        // object.Equals falls back to the type's own Equals. Whether two distinct instances
        // compare equal depends on that type, and only the same instance or two nulls are sure to
        // short-circuit.
        if (object.Equals(this.university_housing_configuration, value))
          return;
        
        __pbn__university_housing_configuration = value;
        _this.OnPropertyChanged("university_housing_configuration");
      }
    }

    /// <summary>
    /// The declared default false matches the getter's value when unset. Presence is still tracked
    /// separately through the nullable backing field.
    /// </summary>
    [global::ProtoBuf.ProtoMember(22)]
    [global::System.ComponentModel.DefaultValue(false)]
    public bool keep_venue_type
    {
      get => __pbn__keep_venue_type ?? default(bool);
      set {
        var _this = this;
        if (this.__pbn__keep_venue_type == value)
          return;
        
        __pbn__keep_venue_type = value;
        _this.OnPropertyChanged("keep_venue_type");
      }
    }
    public bool ShouldSerializekeep_venue_type() => __pbn__keep_venue_type != null;
    public void Resetkeep_venue_type() => __pbn__keep_venue_type = null;

    [global::ProtoBuf.ProtoMember(23)]
    [global::System.ComponentModel.DefaultValue(false)]
    public bool clear_dynamic_areas
    {
      get => __pbn__clear_dynamic_areas ?? default(bool);
      set {
        var _this = this;
        if (this.__pbn__clear_dynamic_areas == value)
          return;
        
        __pbn__clear_dynamic_areas = value;
        _this.OnPropertyChanged("clear_dynamic_areas");
      }
    }
    public bool ShouldSerializeclear_dynamic_areas() => __pbn__clear_dynamic_areas != null;
    /// <summary>
    /// As with every Reset here, this clears presence without notifying. The getter then reads
    /// false again, and the field is dropped from serialization.
    /// </summary>
    public void Resetclear_dynamic_areas() => __pbn__clear_dynamic_areas = null;
  }
}
