/*
 * Defines protobuf-net message contracts for several persisted component records. Each optional
 * scalar sits in a nullable backing field, so a field is written only after it has been assigned
 * and not reset. Every setter skips an equal value; otherwise it stores the value and calls the
 * inherited OnPropertyChanged. The matching Reset method clears presence without raising that
 * call. Each top-level class keeps wire fields it does not recognise through IExtensible. Each
 * also has a nested Extensions class that reads or appends the record as an extension field of
 * PersistenceMaster.PersistableData under its own field number.
 */
namespace EA.Draneto.Persistence
{
  /// <summary>
  /// ProtoMember numbers are the wire tags, not the property order. Renumbering or reusing one
  /// makes previously saved bytes decode into the wrong property, so a new field needs a number not
  /// used before in this contract.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public class PersistableCanvasComponent : SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Holds fields read from the wire whose numbers no ProtoMember here claims, so they can be
    /// written back on the next save. It stays null until protobuf-net requests it with
    /// createIfMissing set to true.
    /// </summary>
    private global::ProtoBuf.IExtension __pbn__extensionData;
    /// <summary>
    /// Extensible.GetExtensionObject allocates the store into the ref field only when asked to
    /// create it, so an instance that never meets unknown fields carries no extension object.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    /// <summary>
    /// Null means never assigned or reset, which is distinct from a stored 0. The getter hides that
    /// difference and ShouldSerializetexture_id exposes it.
    /// </summary>
    private ulong? __pbn__texture_id;
    [global::ProtoBuf.ProtoMember(1)]
    public ulong texture_id
    {
      get => __pbn__texture_id ?? default;
      set
      {
          // The comparison reads the backing field, so assigning 0 while the field is unset stores
          // it: it is written and a change is raised.
          if (this.__pbn__texture_id == value) return;
          this.__pbn__texture_id = value;
          OnPropertyChanged();
      }
    }
    /// <summary>
    /// protobuf-net calls a ShouldSerialize method named after the member before writing it.
    /// Returning false omits field 1 from the output entirely.
    /// </summary>
    public bool ShouldSerializetexture_id() => __pbn__texture_id != null;
    /// <summary>
    /// Clearing through Reset calls no OnPropertyChanged, so observers are not told even though the
    /// getter's result may change. For example, a stored 42 silently becomes 0.
    /// </summary>
    public void Resettexture_id() => __pbn__texture_id = null;

    private uint? __pbn__reveal_level;
    [global::ProtoBuf.ProtoMember(2)]
    public uint reveal_level
    {
      get => __pbn__reveal_level ?? default;
      set
      {
          // This is a lifted comparison. While the field is null, null == value is false for every
          // value, so the first assignment always stores and notifies. After that, assigning the
          // same number returns early.
          if (this.__pbn__reveal_level == value) return;
          this.__pbn__reveal_level = value;
          OnPropertyChanged();
      }
    }
    public bool ShouldSerializereveal_level() => __pbn__reveal_level != null;
    public void Resetreveal_level() => __pbn__reveal_level = null;

    private uint? __pbn__effect;
    [global::ProtoBuf.ProtoMember(3), global::System.ComponentModel.DefaultValue(uint.MaxValue)]
    public uint effect
    {
      // An unset effect reads as uint.MaxValue, not 0. Assigning uint.MaxValue to an unset effect
      // stores it, so it is written. The DefaultValue attribute above must keep matching this
      // fallback.
      get => __pbn__effect ?? uint.MaxValue;
      set
      {
          if (this.__pbn__effect == value) return;
          this.__pbn__effect = value;
          OnPropertyChanged();
      }
    }
    /// <summary>
    /// Presence is checked here, not equality with the DefaultValue, so an explicitly stored
    /// uint.MaxValue is still written. After Reseteffect the field is omitted, and a reader's
    /// getter falls back to uint.MaxValue again.
    /// </summary>
    public bool ShouldSerializeeffect() => __pbn__effect != null;
    public void Reseteffect() => __pbn__effect = null;

    private string __pbn__time_stamp;
    [global::ProtoBuf.ProtoMember(4), global::System.ComponentModel.DefaultValue("")]
    public string time_stamp
    {
      // Callers never receive null from this getter: an unset field, or one assigned null, reads
      // as "".
      get => __pbn__time_stamp ?? "";
      set
      {
          // This compares the backing field, not the getter. Assigning "" to an unset field
          // therefore stores "", marks it set and makes it serialize. Assigning null clears it,
          // raises a change and stops it being written.
          if (string.Equals(this.__pbn__time_stamp, value, global::System.StringComparison.Ordinal)) return;
          this.__pbn__time_stamp = value;
          OnPropertyChanged();
      }
    }
    /// <summary>
    /// Only null suppresses writing, so an explicitly stored "" goes out as an empty string field.
    /// </summary>
    public bool ShouldSerializetime_stamp() => __pbn__time_stamp != null;
    public void Resettime_stamp() => __pbn__time_stamp = null;

    private ulong? __pbn__stage_texture_id;
    [global::ProtoBuf.ProtoMember(5)]
    public ulong stage_texture_id
    {
      get => __pbn__stage_texture_id ?? default;
      set
      {
          if (this.__pbn__stage_texture_id == value) return;
          this.__pbn__stage_texture_id = value;
          OnPropertyChanged();
      }
    }
    public bool ShouldSerializestage_texture_id() => __pbn__stage_texture_id != null;
    public void Resetstage_texture_id() => __pbn__stage_texture_id = null;

    /// <summary>
    /// Like the other texture ids, 0 is both the unset reading and a value that can be stored; only
    /// ShouldSerializeoverlay_texture_id tells them apart.
    /// </summary>
    private ulong? __pbn__overlay_texture_id;
    [global::ProtoBuf.ProtoMember(6)]
    public ulong overlay_texture_id
    {
      get => __pbn__overlay_texture_id ?? default;
      set
      {
          if (this.__pbn__overlay_texture_id == value) return;
          this.__pbn__overlay_texture_id = value;
          OnPropertyChanged();
      }
    }
    public bool ShouldSerializeoverlay_texture_id() => __pbn__overlay_texture_id != null;
    public void Resetoverlay_texture_id() => __pbn__overlay_texture_id = null;

    private ulong? __pbn__reveal_texture_id;
    [global::ProtoBuf.ProtoMember(7)]
    public ulong reveal_texture_id
    {
      get => __pbn__reveal_texture_id ?? default;
      set
      {
          if (this.__pbn__reveal_texture_id == value) return;
          this.__pbn__reveal_texture_id = value;
          OnPropertyChanged();
      }
    }
    public bool ShouldSerializereveal_texture_id() => __pbn__reveal_texture_id != null;
    public void Resetreveal_texture_id() => __pbn__reveal_texture_id = null;

    private uint? __pbn__outfit_category;
    [global::ProtoBuf.ProtoMember(8)]
    public uint outfit_category
    {
      get => __pbn__outfit_category ?? default;
      set
      {
          if (this.__pbn__outfit_category == value) return;
          this.__pbn__outfit_category = value;
          OnPropertyChanged();
      }
    }
    public bool ShouldSerializeoutfit_category() => __pbn__outfit_category != null;
    public void Resetoutfit_category() => __pbn__outfit_category = null;

    /// <summary>
    /// The nullable bool lets an explicit false differ from never assigned. Assigning false to an
    /// unset field stores it and makes field 9 serialize.
    /// </summary>
    private bool? __pbn__locked;
    [global::ProtoBuf.ProtoMember(9)]
    public bool locked
    {
      get => __pbn__locked ?? default;
      set
      {
          if (this.__pbn__locked == value) return;
          this.__pbn__locked = value;
          OnPropertyChanged();
      }
    }
    public bool ShouldSerializelocked() => __pbn__locked != null;
    public void Resetlocked() => __pbn__locked = null;

    /// <summary>
    /// Follows the same rules as the other uint fields: unset reads as 0 and is left out of the
    /// output until assigned.
    /// </summary>
    private uint? __pbn__no_op_version;
    [global::ProtoBuf.ProtoMember(10)]
    public uint no_op_version
    {
      get => __pbn__no_op_version ?? default;
      set
      {
          if (this.__pbn__no_op_version == value) return;
          this.__pbn__no_op_version = value;
          OnPropertyChanged();
      }
    }
    public bool ShouldSerializeno_op_version() => __pbn__no_op_version != null;
    public void Resetno_op_version() => __pbn__no_op_version = null;
    
    /// <summary>
    /// This uses field 11, after no_op_version's 10. The number, not its place beside
    /// reveal_texture_id (field 7), decides how it is matched on the wire.
    /// </summary>
    private ulong? __pbn__reveal_texture_id_B;
    [global::ProtoBuf.ProtoMember(11)]
    public ulong reveal_texture_id_B
    {
      get => __pbn__reveal_texture_id_B ?? default;
      set
      {
          if (this.__pbn__reveal_texture_id_B == value) return;
          this.__pbn__reveal_texture_id_B = value;
          OnPropertyChanged();
      }
    }
    public bool ShouldSerializereveal_texture_id_B() => __pbn__reveal_texture_id_B != null;
    public void Resetreveal_texture_id_B() => __pbn__reveal_texture_id_B = null;

    /// <summary>
    /// Works like locked: a false assigned explicitly is written, but a false that only comes from
    /// the unset fallback is not.
    /// </summary>
    private bool? __pbn__is_linked_canvas;
    [global::ProtoBuf.ProtoMember(12)]
    public bool is_linked_canvas
    {
      get => __pbn__is_linked_canvas ?? default;
      set
      {
          if (this.__pbn__is_linked_canvas == value) return;
          this.__pbn__is_linked_canvas = value;
          OnPropertyChanged();
      }
    }
    public bool ShouldSerializeis_linked_canvas() => __pbn__is_linked_canvas != null;
    public void Resetis_linked_canvas() => __pbn__is_linked_canvas = null;
    
    /// <summary>
    /// These helpers attach a canvas record to a PersistableData as extension field 21019. The
    /// number picks the record type, so it must stay distinct from the 21020–21023 and 21036 used
    /// by the other classes here.
    /// </summary>
    public static class Extensions
    {
      /// <summary>
      /// A null container gives null; otherwise field 21019 is read from the container's extension
      /// data as a PersistableCanvasComponent.
      /// </summary>
      public static PersistableCanvasComponent Getpersistable_data(global::EA.Draneto.Persistence.PersistenceMaster.PersistableData obj)
        => obj == null ? default : global::ProtoBuf.Extensible.GetValue<PersistableCanvasComponent>(obj, 21019);

      /// <summary>
      /// AppendValue adds an occurrence of field 21019 to the container's extension data without
      /// removing any occurrence written earlier.
      /// </summary>
      public static void Setpersistable_data(global::EA.Draneto.Persistence.PersistenceMaster.PersistableData obj, PersistableCanvasComponent value)
        => global::ProtoBuf.Extensible.AppendValue(obj, 21019, value);
    }
  }
  
  /// <summary>
  /// Holds three optional scalars, stored in PersistableData under extension field 21020.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public class PersistableDeathTracker : SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension __pbn__extensionData;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    /// <summary>
    /// An unset type reads as 0, which the getter cannot tell apart from a stored 0; check
    /// ShouldSerializedeath_type for that.
    /// </summary>
    private uint? __pbn__death_type;
    [global::ProtoBuf.ProtoMember(1)]
    public uint death_type
    {
      get => __pbn__death_type ?? default;
      set
      {
          if (this.__pbn__death_type == value) return;
          this.__pbn__death_type = value;
          OnPropertyChanged();
      }
    }
    public bool ShouldSerializedeath_type() => __pbn__death_type != null;
    public void Resetdeath_type() => __pbn__death_type = null;

    /// <summary>
    /// The code fixes no unit for this ulong; 0 is both the unset fallback and a value that can be
    /// stored.
    /// </summary>
    private ulong? __pbn__death_time;
    [global::ProtoBuf.ProtoMember(2)]
    public ulong death_time
    {
      get => __pbn__death_time ?? default;
      set
      {
          if (this.__pbn__death_time == value) return;
          this.__pbn__death_time = value;
          OnPropertyChanged();
      }
    }
    public bool ShouldSerializedeath_time() => __pbn__death_time != null;
    public void Resetdeath_time() => __pbn__death_time = null;
    
    private ulong? __pbn__death_object_id;
    [global::ProtoBuf.ProtoMember(3)]
    public ulong death_object_id
    {
      get => __pbn__death_object_id ?? default;
      set
      {
          if (this.__pbn__death_object_id == value) return;
          this.__pbn__death_object_id = value;
          OnPropertyChanged();
      }
    }
    public bool ShouldSerializedeath_object_id() => __pbn__death_object_id != null;
    public void Resetdeath_object_id() => __pbn__death_object_id = null;
    
    public static class Extensions
    {
      /// <summary>
      /// Same read and append pattern as the canvas helpers, keyed on field 21020.
      /// </summary>
      public static PersistableDeathTracker Getpersistable_data(global::EA.Draneto.Persistence.PersistenceMaster.PersistableData obj)
        => obj == null ? default : global::ProtoBuf.Extensible.GetValue<PersistableDeathTracker>(obj, 21020);

      public static void Setpersistable_data(global::EA.Draneto.Persistence.PersistenceMaster.PersistableData obj, PersistableDeathTracker value)
        => global::ProtoBuf.Extensible.AppendValue(obj, 21020, value);
    }
  }
  
  /// <summary>
  /// Holds two owner ids and an optional custom name, stored under extension field 21021.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public class PersistableOwnableComponent : SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension __pbn__extensionData;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    /// <summary>
    /// Code that treats 0 as having no owner cannot tell an unset id from an explicitly stored 0
    /// without ShouldSerializesim_owner_id.
    /// </summary>
    private ulong? __pbn__sim_owner_id;
    [global::ProtoBuf.ProtoMember(1)]
    public ulong sim_owner_id
    {
      get => __pbn__sim_owner_id ?? default;
      set
      {
          if (this.__pbn__sim_owner_id == value) return;
          this.__pbn__sim_owner_id = value;
          OnPropertyChanged();
      }
    }
    public bool ShouldSerializesim_owner_id() => __pbn__sim_owner_id != null;
    public void Resetsim_owner_id() => __pbn__sim_owner_id = null;

    private ulong? __pbn__household_owner_id;
    [global::ProtoBuf.ProtoMember(2)]
    public ulong household_owner_id
    {
      get => __pbn__household_owner_id ?? default;
      set
      {
          if (this.__pbn__household_owner_id == value) return;
          this.__pbn__household_owner_id = value;
          OnPropertyChanged();
      }
    }
    public bool ShouldSerializehousehold_owner_id() => __pbn__household_owner_id != null;
    public void Resethousehold_owner_id() => __pbn__household_owner_id = null;

    private string __pbn__custom_name;
    [global::ProtoBuf.ProtoMember(3), global::System.ComponentModel.DefaultValue("")]
    public string custom_name
    {
      // An unset name reads as "", so display code never gets null from this getter.
      get => __pbn__custom_name ?? "";
      set
      {
          // Assigning "" to an unset name stores it and marks it set, as assigning 0 does for the
          // numeric setters.
          if (string.Equals(this.__pbn__custom_name, value, global::System.StringComparison.Ordinal)) return;
          this.__pbn__custom_name = value;
          OnPropertyChanged();
      }
    }
    public bool ShouldSerializecustom_name() => __pbn__custom_name != null;
    public void Resetcustom_name() => __pbn__custom_name = null;
    
    public static class Extensions
    {
      /// <summary>
      /// A null container gives null; otherwise extension field 21021 is read.
      /// </summary>
      public static PersistableOwnableComponent Getpersistable_data(global::EA.Draneto.Persistence.PersistenceMaster.PersistableData obj)
        => obj == null ? default : global::ProtoBuf.Extensible.GetValue<PersistableOwnableComponent>(obj, 21021);

      public static void Setpersistable_data(global::EA.Draneto.Persistence.PersistenceMaster.PersistableData obj, PersistableOwnableComponent value)
        => global::ProtoBuf.Extensible.AppendValue(obj, 21021, value);
    }
  }
  
  /// <summary>
  /// Stored under extension field 21022.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public class PersistableFlowingPuddleComponent : SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension __pbn__extensionData;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    /// <summary>
    /// This is a plain array with no nullable wrapper and no ShouldSerialize method, so presence is
    /// not tracked apart from the array reference itself.
    /// </summary>
    private ulong[] _puddle_ids;
    [global::ProtoBuf.ProtoMember(1)]
    public ulong[] puddle_ids
    {
      get => _puddle_ids;
      set
      {
          // The comparison is by reference. Assigning a different array with identical contents
          // still stores it and notifies, while changing elements inside the current array raises
          // nothing.
          if (this._puddle_ids == value) return;
          this._puddle_ids = value;
          OnPropertyChanged();
      }
    }

    private bool? __pbn__is_active;
    /// <summary>
    /// An unset is_active reads as false; assigning false to it stores it, so it is written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2), global::System.ComponentModel.DefaultValue(false)]
    public bool is_active
    {
      get => __pbn__is_active ?? default;
      set
      {
          if (this.__pbn__is_active == value) return;
          this.__pbn__is_active = value;
          OnPropertyChanged();
      }
    }
    public bool ShouldSerializeis_active() => __pbn__is_active != null;
    public void Resetis_active() => __pbn__is_active = null;
    
    public static class Extensions
    {
      /// <summary>
      /// A null container gives null; otherwise extension field 21022 is read.
      /// </summary>
      public static PersistableFlowingPuddleComponent Getpersistable_data(global::EA.Draneto.Persistence.PersistenceMaster.PersistableData obj)
        => obj == null ? default : global::ProtoBuf.Extensible.GetValue<PersistableFlowingPuddleComponent>(obj, 21022);

      public static void Setpersistable_data(global::EA.Draneto.Persistence.PersistenceMaster.PersistableData obj, PersistableFlowingPuddleComponent value)
        => global::ProtoBuf.Extensible.AppendValue(obj, 21022, value);
    }
  }
  
  /// <summary>
  /// Holds two repeated lists of nested entry messages, stored under extension field 21023.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public class PersistableAdventureTracker : SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension __pbn__extensionData;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    /// <summary>
    /// Both ids are marked IsRequired and backed by plain ulong fields, so protobuf-net writes them
    /// even when 0. There is no presence tracking and no Reset for them.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class AdventureMomentPair : SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
      private global::ProtoBuf.IExtension __pbn__extensionData;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

      /// <summary>
      /// A non-nullable field has no unset state: a new pair starts with 0 here.
      /// </summary>
      private ulong _adventure_id;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
      public ulong adventure_id
      {
        get => _adventure_id;
        set
        {
            // This is a plain value comparison. Assigning 0 to a new pair returns early without
            // notifying, because the field already holds 0; this differs from the nullable setters
            // elsewhere in the file.
            if (this._adventure_id == value) return;
            this._adventure_id = value;
            OnPropertyChanged();
        }
      }

      private ulong _adventure_moment_id;
      [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
      public ulong adventure_moment_id
      {
        get => _adventure_moment_id;
        set
        {
            if (this._adventure_moment_id == value) return;
            this._adventure_moment_id = value;
            OnPropertyChanged();
        }
      }
    }

    /// <summary>
    /// Unlike AdventureMomentPair, all three fields are optional. An absent field reads as 0 and is
    /// omitted when writing.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class AdventureMomentCooldowns : SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
      private global::ProtoBuf.IExtension __pbn__extensionData;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

      private ulong? __pbn__adventure_id;
      [global::ProtoBuf.ProtoMember(1)]
      public ulong adventure_id
      {
        get => __pbn__adventure_id ?? default;
        set
        {
            if (this.__pbn__adventure_id == value) return;
            this.__pbn__adventure_id = value;
            OnPropertyChanged();
        }
      }
      public bool ShouldSerializeadventure_id() => __pbn__adventure_id != null;
      public void Resetadventure_id() => __pbn__adventure_id = null;

      private ulong? __pbn__adventure_moment_id;
      [global::ProtoBuf.ProtoMember(2)]
      public ulong adventure_moment_id
      {
        get => __pbn__adventure_moment_id ?? default;
        set
        {
            if (this.__pbn__adventure_moment_id == value) return;
            this.__pbn__adventure_moment_id = value;
            OnPropertyChanged();
        }
      }
      public bool ShouldSerializeadventure_moment_id() => __pbn__adventure_moment_id != null;
      public void Resetadventure_moment_id() => __pbn__adventure_moment_id = null;

      /// <summary>
      /// 0 is both what an unset cooldown reads as and a value that can be stored;
      /// ShouldSerializeadventure_cooldown tells which applies.
      /// </summary>
      private ulong? __pbn__adventure_cooldown;
      [global::ProtoBuf.ProtoMember(3)]
      public ulong adventure_cooldown
      {
        get => __pbn__adventure_cooldown ?? default;
        set
        {
            if (this.__pbn__adventure_cooldown == value) return;
            this.__pbn__adventure_cooldown = value;
            OnPropertyChanged();
        }
      }
      public bool ShouldSerializeadventure_cooldown() => __pbn__adventure_cooldown != null;
      public void Resetadventure_cooldown() => __pbn__adventure_cooldown = null;
    }

    /// <summary>
    /// The list is created with the object and has no setter. protobuf-net fills it by adding items
    /// on read, and adding or removing entries raises no OnPropertyChanged.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1)]
    public global::System.Collections.Generic.List<AdventureMomentPair> adventures { get; } = new global::System.Collections.Generic.List<AdventureMomentPair>();

    /// <summary>
    /// Nothing here ties these entries to the adventures list; any pairing by adventure_id is left
    /// to callers.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2)]
    public global::System.Collections.Generic.List<AdventureMomentCooldowns> adventure_cooldowns { get; } = new global::System.Collections.Generic.List<AdventureMomentCooldowns>();
    
    public static class Extensions
    {
      /// <summary>
      /// A null container gives null; otherwise extension field 21023 is read.
      /// </summary>
      public static PersistableAdventureTracker Getpersistable_data(global::EA.Draneto.Persistence.PersistenceMaster.PersistableData obj)
        => obj == null ? default : global::ProtoBuf.Extensible.GetValue<PersistableAdventureTracker>(obj, 21023);

      public static void Setpersistable_data(global::EA.Draneto.Persistence.PersistenceMaster.PersistableData obj, PersistableAdventureTracker value)
        => global::ProtoBuf.Extensible.AppendValue(obj, 21023, value);
    }
  }
  
  /// <summary>
  /// Holds one repeated list of modifier entries, stored under extension field 21036.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public class PersistableAppearanceTracker : SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible {
    
    private global::ProtoBuf.IExtension __pbn__extensionData;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    /// <summary>
    /// Both fields are optional and presence-tracked, unlike the required ids of
    /// AdventureMomentPair.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class AppearanceTrackerModifier : SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible {
      
      private global::ProtoBuf.IExtension __pbn__extensionData;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

      private ulong? __pbn__guid;
      [global::ProtoBuf.ProtoMember(1)]
      public ulong guid {
        get => __pbn__guid ?? default;
        set {
          // The comparison reads the backing field, so assigning 0 to an unset guid stores it and
          // it is written.
          if (this.__pbn__guid == value) return;
          this.__pbn__guid = value;
          OnPropertyChanged();
        }
      }
      public bool ShouldSerializeguid() => __pbn__guid != null;
      public void Resetguid() => __pbn__guid = null;

      private uint? __pbn__seed;
      [global::ProtoBuf.ProtoMember(2)]
      public uint seed {
        get => __pbn__seed ?? default;
        set {
          // Assigning 0 to an unset seed stores it, so a seed of 0 is written explicitly.
          if (this.__pbn__seed == value) return;
          this.__pbn__seed = value;
          OnPropertyChanged();
        }
      }
      public bool ShouldSerializeseed() => __pbn__seed != null;
      public void Resetseed() => __pbn__seed = null;
    }

    /// <summary>
    /// Like the adventure lists, this is created once and changed in place; modifying it raises no
    /// notification.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1)]
    public global::System.Collections.Generic.List<AppearanceTrackerModifier> appearance_modifiers { get; } = new global::System.Collections.Generic.List<AppearanceTrackerModifier>();
    
    public static class Extensions
    {
      /// <summary>
      /// A null container gives null; otherwise extension field 21036 is read.
      /// </summary>
      public static PersistableAppearanceTracker Getpersistable_data(global::EA.Draneto.Persistence.PersistenceMaster.PersistableData obj)
        => obj == null ? default : global::ProtoBuf.Extensible.GetValue<PersistableAppearanceTracker>(obj, 21036);

      /// <summary>
      /// Appends another occurrence of field 21036 and leaves earlier ones in the container's
      /// extension data.
      /// </summary>
      public static void Setpersistable_data(global::EA.Draneto.Persistence.PersistenceMaster.PersistableData obj, PersistableAppearanceTracker value)
        => global::ProtoBuf.Extensible.AppendValue(obj, 21036, value);
    }
  }
}
#pragma warning restore CS1591, CS0612, CS3021
