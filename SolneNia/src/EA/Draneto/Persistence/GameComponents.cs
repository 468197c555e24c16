/*
 * Defines protobuf-net contracts for per-object save data: a ranked statistic record plus seven
 * component records, each attached to a PersistenceMaster.PersistableData message as an extension
 * field numbered 21043 to 21049 through its nested Extensions class. Optional scalars sit in
 * nullable backing fields. The getter gives the type default when a field is unset,
 * ShouldSerializeX tells the serializer to write the field only when it holds a value, and ResetX
 * returns it to unset. Each setter skips a value equal to the stored one; otherwise it stores the
 * value and calls the inherited OnPropertyChanged with the property name. Fields the contracts
 * don't declare are kept in each class's extension object, so they are carried through a read and
 * write.
 */
using ProtoBuf;
using SolneNia.Shared;
using System;
using System.Collections.Generic;
using System.ComponentModel;

#nullable disable
namespace EA.Draneto.Persistence
{
  /// <summary>
  /// Record of one statistic's value and rank state, with all seven members optional. A getter
  /// result of 0 or false can mean either unset or explicitly stored, and only the ShouldSerialize
  /// methods tell the two apart.
  /// </summary>
  [ProtoContract]
  public class RankedStatistic : BRADATOProtoBuf, IExtensible
  {
    /// <summary>
    /// Null means the field was never set or was reset, and the serializer then omits it.
    /// </summary>
    private ulong? __pbn__name_hash;
    private float? __pbn__value;
    private ulong? __pbn__rank_level;
    private ulong? __pbn__highest_level;
    private ulong? __pbn__time_of_last_value_change;
    private bool? __pbn__initial_loots_awarded;
    private bool? __pbn__inclusive_rank_threshold;
    private IExtension __pbn__extensionData;

    /// <summary>
    /// Lets protobuf-net keep fields this contract doesn't declare. With createIfMissing true the
    /// storage is made on first need; otherwise null comes back while nothing is stored.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

    /// <summary>
    /// Member number 1 is this field's identity on the wire. Renaming the property is harmless, but
    /// renumbering it would stop saved data from reading back into it.
    /// </summary>
    [ProtoMember(1)]
    public ulong name_hash
    {
      // Unset reads as 0, so a caller of the getter cannot tell a missing hash from a stored 0.
      get => this.__pbn__name_hash ?? 0UL;
      set
      {
        // The check runs against the backing field, so assigning 0 to an unset field stores it: the
        // field is present, an event is raised, and ShouldSerializename_hash turns true. The casts
        // to long keep every bit, so equality is unaffected.
        if ((long?) this.__pbn__name_hash == (long) value)
          return;
        this.__pbn__name_hash = new ulong?(value);
        this.OnPropertyChanged(nameof (name_hash));
      }
    }

    /// <summary>
    /// protobuf-net consults this before writing. False leaves the field out, so a reset or
    /// never-set field is absent from the output rather than written as 0.
    /// </summary>
    public bool ShouldSerializename_hash() => this.__pbn__name_hash.HasValue;

    /// <summary>
    /// Clears the field without raising a change event, unlike the setter. Afterwards the getter
    /// returns 0 and the field is not written.
    /// </summary>
    public void Resetname_hash() => this.__pbn__name_hash = new ulong?();

    [ProtoMember(2)]
    public float value
    {
      get => this.__pbn__value ?? 0.0f;
      set
      {
        float num = value;
        float? nullable = this.__pbn__value;
        // Since -0.0f == 0.0f holds, assigning -0.0f over a stored 0.0f counts as no change: the
        // old value is kept and no event is raised.
        float valueOrDefault = nullable.GetValueOrDefault();
        // This also checks HasValue, so an explicit 0.0f on an unset field is stored and written.
        // NaN never equals itself, so assigning NaN always stores it and raises the event, even
        // when the value is already NaN.
        if ((double) num == (double) valueOrDefault & nullable.HasValue)
          return;
        this.__pbn__value = new float?(value);
        this.OnPropertyChanged(nameof (value));
      }
    }

    public bool ShouldSerializevalue() => this.__pbn__value.HasValue;

    /// <summary>
    /// Makes the getter return 0.0f again and drops the field from output, with no change event.
    /// </summary>
    public void Resetvalue() => this.__pbn__value = new float?();

    [ProtoMember(3)]
    public ulong rank_level
    {
      get => this.__pbn__rank_level ?? 0UL;
      set
      {
        // Same nullable comparison as name_hash: a null backing field never equals the assigned
        // value, so the first assignment always stores and notifies.
        if ((long?) this.__pbn__rank_level == (long) value)
          return;
        this.__pbn__rank_level = new ulong?(value);
        this.OnPropertyChanged(nameof (rank_level));
      }
    }

    public bool ShouldSerializerank_level() => this.__pbn__rank_level.HasValue;

    public void Resetrank_level() => this.__pbn__rank_level = new ulong?();

    [ProtoMember(4)]
    public ulong highest_level
    {
      get => this.__pbn__highest_level ?? 0UL;
      set
      {
        if ((long?) this.__pbn__highest_level == (long) value)
          return;
        this.__pbn__highest_level = new ulong?(value);
        this.OnPropertyChanged(nameof (highest_level));
      }
    }

    public bool ShouldSerializehighest_level() => this.__pbn__highest_level.HasValue;

    public void Resethighest_level() => this.__pbn__highest_level = new ulong?();

    [ProtoMember(5)]
    public ulong time_of_last_value_change
    {
      get => this.__pbn__time_of_last_value_change ?? 0UL;
      set
      {
        if ((long?) this.__pbn__time_of_last_value_change == (long) value)
          return;
        this.__pbn__time_of_last_value_change = new ulong?(value);
        this.OnPropertyChanged(nameof (time_of_last_value_change));
      }
    }

    public bool ShouldSerializetime_of_last_value_change() => this.__pbn__time_of_last_value_change.HasValue;

    public void Resettime_of_last_value_change() => this.__pbn__time_of_last_value_change = new ulong?();

    [ProtoMember(6)]
    public bool initial_loots_awarded
    {
      get => this.__pbn__initial_loots_awarded ?? false;
      set
      {
        bool flag = value;
        bool? nullable = this.__pbn__initial_loots_awarded;
        bool valueOrDefault = nullable.GetValueOrDefault();
        // The & with HasValue makes an explicit false on an unset flag count as a change. The
        // false is then stored, and ShouldSerializeinitial_loots_awarded returns true, so it is
        // written.
        if (flag == valueOrDefault & nullable.HasValue)
          return;
        this.__pbn__initial_loots_awarded = new bool?(value);
        this.OnPropertyChanged(nameof (initial_loots_awarded));
      }
    }

    public bool ShouldSerializeinitial_loots_awarded() => this.__pbn__initial_loots_awarded.HasValue;

    public void Resetinitial_loots_awarded() => this.__pbn__initial_loots_awarded = new bool?();

    [ProtoMember(7)]
    public bool inclusive_rank_threshold
    {
      get => this.__pbn__inclusive_rank_threshold ?? false;
      set
      {
        bool flag = value;
        bool? nullable = this.__pbn__inclusive_rank_threshold;
        bool valueOrDefault = nullable.GetValueOrDefault();
        // Same rule as initial_loots_awarded: false on an unset flag is stored and then written.
        if (flag == valueOrDefault & nullable.HasValue)
          return;
        this.__pbn__inclusive_rank_threshold = new bool?(value);
        this.OnPropertyChanged(nameof (inclusive_rank_threshold));
      }
    }

    public bool ShouldSerializeinclusive_rank_threshold() => this.__pbn__inclusive_rank_threshold.HasValue;

    public void Resetinclusive_rank_threshold() => this.__pbn__inclusive_rank_threshold = new bool?();
  }

  /// <summary>
  /// Component record holding an array of ids and a high score, attached to PersistableData under
  /// extension field 21043.
  /// </summary>
  [ProtoContract]
  public class PersistableGameComponent : BRADATOProtoBuf, IExtensible
  {
    /// <summary>
    /// Plain reference field with no presence flag. Null is allowed, the getter hands it back
    /// unchanged, and protobuf-net writes no elements for it.
    /// </summary>
    private ulong[] _high_score_sim_ids;
    private float? __pbn__high_score;
    private IExtension __pbn__extensionData;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

    [ProtoMember(1)]
    public ulong[] high_score_sim_ids
    {
      get => this._high_score_sim_ids;
      set
      {
        // object.Equals on arrays compares references. A new array with identical contents counts
        // as a change, while editing elements of the current array in place raises no event.
        if (object.Equals((object) this._high_score_sim_ids, (object) value))
          return;
        this._high_score_sim_ids = value;
        this.OnPropertyChanged(nameof (high_score_sim_ids));
      }
    }

    [ProtoMember(2)]
    public float high_score
    {
      get => this.__pbn__high_score ?? 0.0f;
      set
      {
        float num = value;
        float? nullable = this.__pbn__high_score;
        float valueOrDefault = nullable.GetValueOrDefault();
        // Same float rule as RankedStatistic.value: an explicit 0 on an unset score is stored, NaN
        // always counts as a change, and -0.0f matches 0.0f.
        if ((double) num == (double) valueOrDefault & nullable.HasValue)
          return;
        this.__pbn__high_score = new float?(value);
        this.OnPropertyChanged(nameof (high_score));
      }
    }

    public bool ShouldSerializehigh_score() => this.__pbn__high_score.HasValue;

    public void Resethigh_score() => this.__pbn__high_score = new float?();

    /// <summary>
    /// Typed accessors for this record's slot in PersistableData's extension data.
    /// </summary>
    public static class Extensions
    {
      /// <summary>
      /// Returns null for a null obj. Otherwise protobuf-net reads extension field 21043 from obj's
      /// extension data as this type, giving null when that field is absent.
      /// </summary>
      public static PersistableGameComponent Getpersistable_data(PersistenceMaster.PersistableData obj) => obj != null ? Extensible.GetValue<PersistableGameComponent>((IExtensible) obj, 21043) : (PersistableGameComponent) null;

      public static void Setpersistable_data(
        PersistenceMaster.PersistableData obj,
        PersistableGameComponent value)
      {
        // AppendValue adds a new occurrence of field 21043 rather than replacing an existing one,
        // so each call grows obj's extension data.
        Extensible.AppendValue<PersistableGameComponent>((IExtensible) obj, 21043, value);
      }
    }
  }

  /// <summary>
  /// Component record for sickness state: ids of past sicknesses and one SicknessData for the
  /// current one, stored under extension field 21044.
  /// </summary>
  [ProtoContract]
  public class PersistableSicknessTracker : BRADATOProtoBuf, IExtensible
  {
    private ulong[] _previous_sicknesses;
    /// <summary>
    /// When null, protobuf-net writes nothing for member 2.
    /// </summary>
    private PersistableSicknessTracker.SicknessData _current_sickness;
    private IExtension __pbn__extensionData;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

    [ProtoMember(1)]
    public ulong[] previous_sicknesses
    {
      get => this._previous_sicknesses;
      set
      {
        if (object.Equals((object) this._previous_sicknesses, (object) value))
          return;
        this._previous_sicknesses = value;
        this.OnPropertyChanged(nameof (previous_sicknesses));
      }
    }

    [ProtoMember(2)]
    public PersistableSicknessTracker.SicknessData current_sickness
    {
      get => this._current_sickness;
      set
      {
        // For a non-null current value, object.Equals calls SicknessData's own Equals. Whether a
        // different instance with the same contents counts as a change therefore depends on that
        // method.
        if (object.Equals((object) this._current_sickness, (object) value))
          return;
        this._current_sickness = value;
        this.OnPropertyChanged(nameof (current_sickness));
      }
    }

    /// <summary>
    /// Detail of one sickness. Its sickness id and is_discovered are required members with plain
    /// backing fields, so they have no unset state and are always written, even as 0 or false.
    /// </summary>
    [ProtoContract]
    public class SicknessData : BRADATOProtoBuf, IExtensible
    {
      private ulong _sickness;
      private ulong[] _symptoms_discovered;
      private ulong[] _exams_performed;
      private ulong[] _treatments_performed;
      private ulong[] _treatments_ruled_out;
      private bool _is_discovered;
      private IExtension __pbn__extensionData;

      IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

      [ProtoMember(1, IsRequired = true)]
      public ulong sickness
      {
        get => this._sickness;
        set
        {
          // Plain field compare: assigning the current value, including 0 on a fresh instance, is
          // skipped with no event.
          if ((long) this._sickness == (long) value)
            return;
          this._sickness = value;
          this.OnPropertyChanged(nameof (sickness));
        }
      }

      [ProtoMember(2)]
      public ulong[] symptoms_discovered
      {
        get => this._symptoms_discovered;
        set
        {
          // Reference comparison, as with the other arrays. The three array members below follow
          // the same rule.
          if (object.Equals((object) this._symptoms_discovered, (object) value))
            return;
          this._symptoms_discovered = value;
          this.OnPropertyChanged(nameof (symptoms_discovered));
        }
      }

      [ProtoMember(3)]
      public ulong[] exams_performed
      {
        get => this._exams_performed;
        set
        {
          if (object.Equals((object) this._exams_performed, (object) value))
            return;
          this._exams_performed = value;
          this.OnPropertyChanged(nameof (exams_performed));
        }
      }

      [ProtoMember(4)]
      public ulong[] treatments_performed
      {
        get => this._treatments_performed;
        set
        {
          if (object.Equals((object) this._treatments_performed, (object) value))
            return;
          this._treatments_performed = value;
          this.OnPropertyChanged(nameof (treatments_performed));
        }
      }

      [ProtoMember(5)]
      public ulong[] treatments_ruled_out
      {
        get => this._treatments_ruled_out;
        set
        {
          if (object.Equals((object) this._treatments_ruled_out, (object) value))
            return;
          this._treatments_ruled_out = value;
          this.OnPropertyChanged(nameof (treatments_ruled_out));
        }
      }

      [ProtoMember(6, IsRequired = true)]
      public bool is_discovered
      {
        get => this._is_discovered;
        set
        {
          if (this._is_discovered == value)
            return;
          this._is_discovered = value;
          this.OnPropertyChanged(nameof (is_discovered));
        }
      }
    }

    /// <summary>
    /// Reads and appends extension field 21044 on PersistableData. Null obj and repeated calls
    /// behave as in the game component accessors.
    /// </summary>
    public static class Extensions
    {
      public static PersistableSicknessTracker Getpersistable_data(
        PersistenceMaster.PersistableData obj)
      {
        return obj != null ? Extensible.GetValue<PersistableSicknessTracker>((IExtensible) obj, 21044) : (PersistableSicknessTracker) null;
      }

      public static void Setpersistable_data(
        PersistenceMaster.PersistableData obj,
        PersistableSicknessTracker value)
      {
        Extensible.AppendValue<PersistableSicknessTracker>((IExtensible) obj, 21044, value);
      }
    }
  }

  /// <summary>
  /// Component record listing known relic ids, stored under extension field 21045.
  /// </summary>
  [ProtoContract]
  public class PersistableRelicTracker : BRADATOProtoBuf, IExtensible
  {
    private ulong[] _known_relics;
    private IExtension __pbn__extensionData;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

    [ProtoMember(1)]
    public ulong[] known_relics
    {
      get => this._known_relics;
      set
      {
        // To raise a change event, assign a different array instance. Changing elements of the
        // current array goes unnoticed by this setter.
        if (object.Equals((object) this._known_relics, (object) value))
          return;
        this._known_relics = value;
        this.OnPropertyChanged(nameof (known_relics));
      }
    }

    public static class Extensions
    {
      public static PersistableRelicTracker Getpersistable_data(
        PersistenceMaster.PersistableData obj)
      {
        return obj != null ? Extensible.GetValue<PersistableRelicTracker>((IExtensible) obj, 21045) : (PersistableRelicTracker) null;
      }

      public static void Setpersistable_data(
        PersistenceMaster.PersistableData obj,
        PersistableRelicTracker value)
      {
        Extensible.AppendValue<PersistableRelicTracker>((IExtensible) obj, 21045, value);
      }
    }
  }

  /// <summary>
  /// Component record for a brand: two unsigned codes, a logo resource key, a name and a day count,
  /// stored under extension field 21049.
  /// </summary>
  [ProtoContract]
  public class PersistableLifestyleBrandTracker : BRADATOProtoBuf, IExtensible
  {
    private uint? __pbn__product;
    private uint? __pbn__target_market;
    private EA.Draneto.Network.ResourceKey _logo;
    private string __pbn__brand_name;
    private ulong? __pbn__days_active;
    private IExtension __pbn__extensionData;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

    [ProtoMember(1)]
    public uint product
    {
      get => this.__pbn__product ?? 0U;
      set
      {
        // The casts to int reinterpret the uint bits, so a value such as 4000000000 still compares
        // correctly. As with the other nullable fields, the first assignment always stores.
        if ((int?) this.__pbn__product == (int) value)
          return;
        this.__pbn__product = new uint?(value);
        this.OnPropertyChanged(nameof (product));
      }
    }

    public bool ShouldSerializeproduct() => this.__pbn__product.HasValue;

    public void Resetproduct() => this.__pbn__product = new uint?();

    [ProtoMember(2)]
    public uint target_market
    {
      get => this.__pbn__target_market ?? 0U;
      set
      {
        if ((int?) this.__pbn__target_market == (int) value)
          return;
        this.__pbn__target_market = new uint?(value);
        this.OnPropertyChanged(nameof (target_market));
      }
    }

    public bool ShouldSerializetarget_market() => this.__pbn__target_market.HasValue;

    public void Resettarget_market() => this.__pbn__target_market = new uint?();

    [ProtoMember(3)]
    public EA.Draneto.Network.ResourceKey logo
    {
      get => this._logo;
      set
      {
        // Compares with the key type's own Equals. A null current value is replaced by any
        // non-null value, and null over null is skipped.
        if (object.Equals((object) this._logo, (object) value))
          return;
        this._logo = value;
        this.OnPropertyChanged(nameof (logo));
      }
    }

    [ProtoMember(4)]
    [DefaultValue("")]
    public string brand_name
    {
      // A null backing field means unset and reads as an empty string.
      get => this.__pbn__brand_name ?? "";
      set
      {
        // Ordinal compare against the raw field. Assigning "" to an unset name stores "", so
        // ShouldSerializebrand_name turns true. Assigning null clears it like Resetbrand_name but
        // also raises the event.
        if (string.Equals(this.__pbn__brand_name, value, StringComparison.Ordinal))
          return;
        this.__pbn__brand_name = value;
        this.OnPropertyChanged(nameof (brand_name));
      }
    }

    public bool ShouldSerializebrand_name() => this.__pbn__brand_name != null;

    public void Resetbrand_name() => this.__pbn__brand_name = (string) null;

    [ProtoMember(5)]
    public ulong days_active
    {
      // Unset reads as 0 and, like the other optional numbers, is left out of the output until a
      // value is assigned.
      get => this.__pbn__days_active ?? 0UL;
      set
      {
        if ((long?) this.__pbn__days_active == (long) value)
          return;
        this.__pbn__days_active = new ulong?(value);
        this.OnPropertyChanged(nameof (days_active));
      }
    }

    public bool ShouldSerializedays_active() => this.__pbn__days_active.HasValue;

    public void Resetdays_active() => this.__pbn__days_active = new ulong?();

    public static class Extensions
    {
      public static PersistableLifestyleBrandTracker Getpersistable_data(
        PersistenceMaster.PersistableData obj)
      {
        return obj != null ? Extensible.GetValue<PersistableLifestyleBrandTracker>((IExtensible) obj, 21049) : (PersistableLifestyleBrandTracker) null;
      }

      public static void Setpersistable_data(
        PersistenceMaster.PersistableData obj,
        PersistableLifestyleBrandTracker value)
      {
        Extensible.AppendValue<PersistableLifestyleBrandTracker>((IExtensible) obj, 21049, value);
      }
    }
  }

  /// <summary>
  /// Component record for an object held in storage: its definition id, custom name, id and states,
  /// plus a list of StoredObjectData entries, under extension field 21046.
  /// </summary>
  [ProtoContract]
  public class PersistableStoredObjectInfoComponent : BRADATOProtoBuf, IExtensible
  {
    private ulong? __pbn__object_definition_id;
    private string __pbn__custom_name;
    private ulong? __pbn__object_id;
    private IExtension __pbn__extensionData;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

    /// <summary>
    /// Get-only and created empty, so it is never null. protobuf-net fills it in place on read, and
    /// adding or removing items raises no change event. It is member 3 on the wire though declared
    /// first.
    /// </summary>
    [ProtoMember(3)]
    public List<StateComponentState> states { get; } = new List<StateComponentState>();

    [ProtoMember(1)]
    public ulong object_definition_id
    {
      get => this.__pbn__object_definition_id ?? 0UL;
      set
      {
        if ((long?) this.__pbn__object_definition_id == (long) value)
          return;
        this.__pbn__object_definition_id = new ulong?(value);
        this.OnPropertyChanged(nameof (object_definition_id));
      }
    }

    public bool ShouldSerializeobject_definition_id() => this.__pbn__object_definition_id.HasValue;

    public void Resetobject_definition_id() => this.__pbn__object_definition_id = new ulong?();

    [ProtoMember(2)]
    [DefaultValue("")]
    public string custom_name
    {
      get => this.__pbn__custom_name ?? "";
      set
      {
        // Same ordinal rule as brand_name: "" on an unset name is stored and written, and null
        // clears it with an event.
        if (string.Equals(this.__pbn__custom_name, value, StringComparison.Ordinal))
          return;
        this.__pbn__custom_name = value;
        this.OnPropertyChanged(nameof (custom_name));
      }
    }

    public bool ShouldSerializecustom_name() => this.__pbn__custom_name != null;

    public void Resetcustom_name() => this.__pbn__custom_name = (string) null;

    [ProtoMember(4)]
    public ulong object_id
    {
      get => this.__pbn__object_id ?? 0UL;
      set
      {
        if ((long?) this.__pbn__object_id == (long) value)
          return;
        this.__pbn__object_id = new ulong?(value);
        this.OnPropertyChanged(nameof (object_id));
      }
    }

    public bool ShouldSerializeobject_id() => this.__pbn__object_id.HasValue;

    public void Resetobject_id() => this.__pbn__object_id = new ulong?();

    /// <summary>
    /// Same get-only list pattern as states: entries are added in place when reading, and list
    /// edits raise no event.
    /// </summary>
    [ProtoMember(5)]
    public List<PersistableStoredObjectInfoComponent.StoredObjectData> stored_object_data { get; } = new List<PersistableStoredObjectInfoComponent.StoredObjectData>();

    /// <summary>
    /// One stored entry. stored_object_type and object_id are required and always written, while
    /// the definition id and name are optional with presence tracking.
    /// </summary>
    [ProtoContract]
    public class StoredObjectData : BRADATOProtoBuf, IExtensible
    {
      private uint _stored_object_type;
      private ulong? __pbn__object_definition_id;
      private string __pbn__custom_name;
      private ulong _object_id;
      private IExtension __pbn__extensionData;

      IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

      [ProtoMember(1, IsRequired = true)]
      public uint stored_object_type
      {
        get => this._stored_object_type;
        set
        {
          // The int casts keep all 32 bits, and with a plain field, assigning 0 to a fresh
          // instance is skipped with no event.
          if ((int) this._stored_object_type == (int) value)
            return;
          this._stored_object_type = value;
          this.OnPropertyChanged(nameof (stored_object_type));
        }
      }

      [ProtoMember(2)]
      public ulong object_definition_id
      {
        get => this.__pbn__object_definition_id ?? 0UL;
        set
        {
          if ((long?) this.__pbn__object_definition_id == (long) value)
            return;
          this.__pbn__object_definition_id = new ulong?(value);
          this.OnPropertyChanged(nameof (object_definition_id));
        }
      }

      public bool ShouldSerializeobject_definition_id() => this.__pbn__object_definition_id.HasValue;

      public void Resetobject_definition_id() => this.__pbn__object_definition_id = new ulong?();

      /// <summary>
      /// Member 4 although declared before custom_name, which is member 3. Member numbers, not
      /// order in the class, decide the wire layout.
      /// </summary>
      [ProtoMember(4)]
      public List<StateComponentState> states { get; } = new List<StateComponentState>();

      [ProtoMember(3)]
      [DefaultValue("")]
      public string custom_name
      {
        get => this.__pbn__custom_name ?? "";
        set
        {
          if (string.Equals(this.__pbn__custom_name, value, StringComparison.Ordinal))
            return;
          this.__pbn__custom_name = value;
          this.OnPropertyChanged(nameof (custom_name));
        }
      }

      public bool ShouldSerializecustom_name() => this.__pbn__custom_name != null;

      public void Resetcustom_name() => this.__pbn__custom_name = (string) null;

      /// <summary>
      /// FixedSize writes this id as eight raw bytes rather than a varint, so every value takes the
      /// same space. Changing the format would make previously saved data no longer match this
      /// field's wire type.
      /// </summary>
      [ProtoMember(5, DataFormat = DataFormat.FixedSize, IsRequired = true)]
      public ulong object_id
      {
        get => this._object_id;
        set
        {
          // The long casts keep all 64 bits, so ids above long.MaxValue compare correctly.
          if ((long) this._object_id == (long) value)
            return;
          this._object_id = value;
          this.OnPropertyChanged(nameof (object_id));
        }
      }
    }

    public static class Extensions
    {
      /// <summary>
      /// Returns null for a null obj, otherwise the value of extension field 21046, which is null
      /// when absent.
      /// </summary>
      public static PersistableStoredObjectInfoComponent Getpersistable_data(
        PersistenceMaster.PersistableData obj)
      {
        return obj != null ? Extensible.GetValue<PersistableStoredObjectInfoComponent>((IExtensible) obj, 21046) : (PersistableStoredObjectInfoComponent) null;
      }

      public static void Setpersistable_data(
        PersistenceMaster.PersistableData obj,
        PersistableStoredObjectInfoComponent value)
      {
        Extensible.AppendValue<PersistableStoredObjectInfoComponent>((IExtensible) obj, 21046, value);
      }
    }
  }

  /// <summary>
  /// Component record for a stored sound: a sound resource and one unsigned channel value, under
  /// extension field 21047.
  /// </summary>
  [ProtoContract]
  public class PersistableStoredAudioComponent : BRADATOProtoBuf, IExtensible
  {
    private EA.Draneto.Network.SoundResource _sound_resource;
    /// <summary>
    /// The getter gives 0 when unset; assigning 0 to an unset field stores it.
    /// </summary>
    private uint? __pbn__channel_values_int;
    private IExtension __pbn__extensionData;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

    [ProtoMember(1)]
    public EA.Draneto.Network.SoundResource sound_resource
    {
      get => this._sound_resource;
      set
      {
        // Relies on the sound resource type's Equals for non-null values. Replacing null with any
        // non-null value counts as a change.
        if (object.Equals((object) this._sound_resource, (object) value))
          return;
        this._sound_resource = value;
        this.OnPropertyChanged(nameof (sound_resource));
      }
    }

    [ProtoMember(2)]
    public uint channel_values_int
    {
      get => this.__pbn__channel_values_int ?? 0U;
      set
      {
        if ((int?) this.__pbn__channel_values_int == (int) value)
          return;
        this.__pbn__channel_values_int = new uint?(value);
        this.OnPropertyChanged(nameof (channel_values_int));
      }
    }

    public bool ShouldSerializechannel_values_int() => this.__pbn__channel_values_int.HasValue;

    public void Resetchannel_values_int() => this.__pbn__channel_values_int = new uint?();

    public static class Extensions
    {
      public static PersistableStoredAudioComponent Getpersistable_data(
        PersistenceMaster.PersistableData obj)
      {
        return obj != null ? Extensible.GetValue<PersistableStoredAudioComponent>((IExtensible) obj, 21047) : (PersistableStoredAudioComponent) null;
      }

      public static void Setpersistable_data(
        PersistenceMaster.PersistableData obj,
        PersistableStoredAudioComponent value)
      {
        Extensible.AppendValue<PersistableStoredAudioComponent>((IExtensible) obj, 21047, value);
      }
    }
  }

  /// <summary>
  /// Component record holding situation ids, under extension field 21048.
  /// </summary>
  [ProtoContract]
  public class PersistableSituationSchedulerComponent : BRADATOProtoBuf, IExtensible
  {
    private ulong[] _situation_ids;
    private IExtension __pbn__extensionData;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

    [ProtoMember(1)]
    public ulong[] situation_ids
    {
      get => this._situation_ids;
      set
      {
        // Reference comparison: only a different array instance, or null, triggers a store and
        // event.
        if (object.Equals((object) this._situation_ids, (object) value))
          return;
        this._situation_ids = value;
        this.OnPropertyChanged(nameof (situation_ids));
      }
    }

    public static class Extensions
    {
      public static PersistableSituationSchedulerComponent Getpersistable_data(
        PersistenceMaster.PersistableData obj)
      {
        return obj != null ? Extensible.GetValue<PersistableSituationSchedulerComponent>((IExtensible) obj, 21048) : (PersistableSituationSchedulerComponent) null;
      }

      public static void Setpersistable_data(
        PersistenceMaster.PersistableData obj,
        PersistableSituationSchedulerComponent value)
      {
        // Appends under 21048. A second call adds another occurrence instead of overwriting the
        // first.
        Extensible.AppendValue<PersistableSituationSchedulerComponent>((IExtensible) obj, 21048, value);
      }
    }
  }
}
