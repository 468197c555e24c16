/*
 * Defines protobuf-net message contracts for persisted data: neighborhoods, account settings,
 * gameplay counters, error feedback, save-slot metadata and custom colors. Optional scalars sit in
 * nullable or null-able backing fields whose getters report a default (0, false or ""), a
 * ShouldSerialize method tells the serializer whether a value was set, and a Reset method clears
 * it. Setters return early on an equal value and otherwise store it and call the base class's
 * OnPropertyChanged with the member name. Repeated message fields are get-only lists created with
 * the object, while repeated scalar fields are arrays that start null. Each class keeps unknown
 * wire fields in an extension object through IExtensible, so such fields survive a read followed
 * by a rewrite.
 */
using DRASANEX.Draneto.Persistence;
namespace EA.Draneto.Persistence
{

  /// <summary>
  /// Groups neighborhoods (tag 1), travel groups (tag 2) and region ids (tag 3). The two lists
  /// exist from construction and are never null, while the id array stays null until something
  /// assigns it.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public class NeighborhoodDataMessage : SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Holds wire fields that match no tag in this contract. It stays null until GetExtensionObject
    /// is called with createIfMissing set to true.
    /// </summary>
    private global::ProtoBuf.IExtension __pbn__extensionData;
    /// <summary>
    /// The list has no setter, so callers change it through Add, Remove or Clear. Only setters call
    /// OnPropertyChanged, so edits to the list's contents raise no notification.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1)]
    public System.Collections.Generic.List<NeighborhoodData> neighborhoods { get; } = new System.Collections.Generic.List<NeighborhoodData>();

    [global::ProtoBuf.ProtoMember(2)]
    public System.Collections.Generic.List<TravelGroupData> travel_groups { get; } = new System.Collections.Generic.List<TravelGroupData>();

    private ulong[] __pbn__uninstalled_region_ids;
    [global::ProtoBuf.ProtoMember(3)]
    public ulong[] uninstalled_region_ids
    {
      get => this.__pbn__uninstalled_region_ids;
      set
      {
        NeighborhoodDataMessage self = this;
        // object.Equals on arrays compares references. Assigning a new array with identical
        // contents therefore counts as a change and notifies, while changing elements of the
        // current array in place notifies nothing.
        if (object.Equals(this.__pbn__uninstalled_region_ids, value))
          return;
        this.__pbn__uninstalled_region_ids = value;
        self.OnPropertyChanged("uninstalled_region_ids");
      }
    }

    /// <summary>
    /// Passes the backing field by reference, so the library can create the extension store on
    /// demand and keep it in this object. When createIfMissing is false and nothing has been stored
    /// yet, the result is null.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => global::ProtoBuf.Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

  }
  /// <summary>
  /// Carries one required string at tag 1. Unlike the optional strings in the other messages, it
  /// has no ShouldSerialize or Reset pair, and its getter returns the raw field, so it can return
  /// null.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public class AccountSettingsData : SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension __pbn__extensionData;
    private string __pbn__data;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public string data
    {
      get => this.__pbn__data;
      set
      {
        AccountSettingsData self = this;
        // Ordinal comparison treats null and "" as different values, so switching between them
        // raises a change.
        if (string.Equals(this.__pbn__data, value, System.StringComparison.Ordinal))
          return;
        this.__pbn__data = value;
        self.OnPropertyChanged("data");
      }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => global::ProtoBuf.Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

  }
  /// <summary>
  /// Holds premade lot statuses (tag 1) and an optional daily counter (tag 2).
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public class GameplayData : SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension __pbn__extensionData;
    [global::ProtoBuf.ProtoMember(1)]
    public System.Collections.Generic.List<PremadeLotStatus> premade_lot_status { get; } = new System.Collections.Generic.List<PremadeLotStatus>();

    /// <summary>
    /// Null means never set. The getter maps null to 0, and ShouldSerialize uses HasValue to keep
    /// an unset counter apart from an explicit 0.
    /// </summary>
    private uint? __pbn__daily_sim_info_creation_count;
    [global::ProtoBuf.ProtoMember(2)]
    public uint daily_sim_info_creation_count
    {
      get => this.__pbn__daily_sim_info_creation_count.GetValueOrDefault();
      set
      {
        GameplayData self = this;
        // The comparison reads the backing field, not the getter that reports 0 for an unset field.
        // Assigning 0 to a never-set counter therefore stores it, so ShouldSerialize turns true and
        // 0 is written.
        if (this.__pbn__daily_sim_info_creation_count == value)
          return;
        this.__pbn__daily_sim_info_creation_count = new uint?(value);
        self.OnPropertyChanged("daily_sim_info_creation_count");
      }
    }

    public bool ShouldSerializedaily_sim_info_creation_count() => this.__pbn__daily_sim_info_creation_count.HasValue;
    /// <summary>
    /// Clears the field directly without going through the setter, so OnPropertyChanged is not
    /// called. Afterwards the getter reads 0 and the counter is left out of the output.
    /// </summary>
    public void Resetdaily_sim_info_creation_count() => this.__pbn__daily_sim_info_creation_count = new uint?();

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => global::ProtoBuf.Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

  }
  /// <summary>
  /// Describes one failure entry. It has a required failure code, optional element, function and
  /// file names that read as "" when unset, and three optional numeric codes that read as 0 when
  /// unset.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public class ErrorFeedback : SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension __pbn__extensionData;
    /// <summary>
    /// A plain enum field, not a nullable one, so a new object holds the enum's zero value and
    /// nothing tells "unset" apart from that value. IsRequired makes the serializer write the code
    /// even when it equals that zero value.
    /// </summary>
    private ActionFailureCodes __pbn__failure_code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public ActionFailureCodes failure_code
    {
      get => this.__pbn__failure_code;
      set
      {
        ErrorFeedback self = this;
        if (this.__pbn__failure_code == value)
          return;
        this.__pbn__failure_code = value;
        self.OnPropertyChanged("failure_code");
      }
    }

    private string __pbn__element_name;
    /// <summary>
    /// DefaultValue("") records the empty default for tools that read attributes. Whether the value
    /// is written depends on ShouldSerializeelement_name.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false), global::System.ComponentModel.DefaultValue("")]
    public string element_name
    {
      get => this.__pbn__element_name ?? "";
      set
      {
        ErrorFeedback self = this;
        // This compares against the raw backing field, not the getter. Assigning "" to an unset
        // field stores "", raises a change and makes ShouldSerializeelement_name true, so an empty
        // string is written. Assigning null returns it to unset.
        if (string.Equals(this.__pbn__element_name, value, System.StringComparison.Ordinal))
          return;
        this.__pbn__element_name = value;
        self.OnPropertyChanged("element_name");
      }
    }

    public bool ShouldSerializeelement_name() => this.__pbn__element_name != null;
    /// <summary>
    /// Setting the field back to null makes the getter return "" and drops the field from the
    /// output, and no change notification is raised.
    /// </summary>
    public void Resetelement_name() => this.__pbn__element_name = null;

    private string __pbn__function;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false), global::System.ComponentModel.DefaultValue("")]
    public string function
    {
      get => this.__pbn__function ?? "";
      set
      {
        ErrorFeedback self = this;
        // Follows the same rules as element_name: an ordinal compare against the raw field, so
        // null and "" stay distinct states.
        if (string.Equals(this.__pbn__function, value, System.StringComparison.Ordinal))
          return;
        this.__pbn__function = value;
        self.OnPropertyChanged("function");
      }
    }

    public bool ShouldSerializefunction() => this.__pbn__function != null;
    public void Resetfunction() => this.__pbn__function = null;

    private string __pbn__filename;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false), global::System.ComponentModel.DefaultValue("")]
    public string filename
    {
      // Reads "" both when the field was never set and when "" was assigned. Only
      // ShouldSerializefilename tells the two apart.
      get => this.__pbn__filename ?? "";
      set
      {
        ErrorFeedback self = this;
        if (string.Equals(this.__pbn__filename, value, System.StringComparison.Ordinal))
          return;
        this.__pbn__filename = value;
        self.OnPropertyChanged("filename");
      }
    }

    public bool ShouldSerializefilename() => this.__pbn__filename != null;
    public void Resetfilename() => this.__pbn__filename = null;

    private uint? __pbn__linenumber;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false)]
    public uint linenumber
    {
      get => this.__pbn__linenumber.GetValueOrDefault();
      set
      {
        ErrorFeedback self = this;
        // The lifted comparison gives false whenever the field is null, whatever the value. The
        // first assignment therefore always stores a value, even 0, and after that
        // ShouldSerializelinenumber reports true.
        if (this.__pbn__linenumber == value)
          return;
        this.__pbn__linenumber = new uint?(value);
        self.OnPropertyChanged("linenumber");
      }
    }

    public bool ShouldSerializelinenumber() => this.__pbn__linenumber.HasValue;
    public void Resetlinenumber() => this.__pbn__linenumber = new uint?();

    private uint? __pbn__last_error;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false)]
    public uint last_error
    {
      // Tag 6 has the same null-means-unset rule. For example, after Resetlast_error the getter
      // returns 0 and ShouldSerializelast_error returns false, whereas after last_error = 0 it
      // returns true.
      get => this.__pbn__last_error.GetValueOrDefault();
      set
      {
        ErrorFeedback self = this;
        if (this.__pbn__last_error == value)
          return;
        this.__pbn__last_error = new uint?(value);
        self.OnPropertyChanged("last_error");
      }
    }

    public bool ShouldSerializelast_error() => this.__pbn__last_error.HasValue;
    public void Resetlast_error() => this.__pbn__last_error = new uint?();

    private uint? __pbn__system_error_code;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false)]
    public uint system_error_code
    {
      // Tag 7 is the third optional numeric code and behaves the same way as tags 5 and 6.
      get => this.__pbn__system_error_code.GetValueOrDefault();
      set
      {
        ErrorFeedback self = this;
        if (this.__pbn__system_error_code == value)
          return;
        this.__pbn__system_error_code = new uint?(value);
        self.OnPropertyChanged("system_error_code");
      }
    }

    public bool ShouldSerializesystem_error_code() => this.__pbn__system_error_code.HasValue;
    public void Resetsystem_error_code() => this.__pbn__system_error_code = new uint?();

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => global::ProtoBuf.Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

  }
  /// <summary>
  /// Bundles a required response code (tag 1), a list of ErrorFeedback entries (tag 2), an optional
  /// source action (tag 3) and a list of SourceFunctionFileLine items (tag 4).
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public class FeedbackContext : SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension __pbn__extensionData;
    /// <summary>
    /// This member is declared before the tag 1 member, but field identity on the wire comes from
    /// tag numbers, not from source order. protobuf-net writes fields in tag order.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2)]
    public System.Collections.Generic.List<ErrorFeedback> error_list { get; } = new System.Collections.Generic.List<ErrorFeedback>();

    /// <summary>
    /// The backing field is not nullable and the tag is required, so the code is written even when
    /// it is 0, and there is no unset state.
    /// </summary>
    private uint __pbn__action_response_code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public uint action_response_code
    {
      get => this.__pbn__action_response_code;
      set
      {
        FeedbackContext self = this;
        if (this.__pbn__action_response_code == value)
          return;
        this.__pbn__action_response_code = value;
        self.OnPropertyChanged("action_response_code");
      }
    }

    private PersistenceActions? __pbn__source_action;
    /// <summary>
    /// When unset, the getter returns the enum's zero value. ShouldSerializesource_action alone
    /// decides whether the field is written. As with the other nullable members, setting the zero
    /// value on an unset field stores it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false), global::System.ComponentModel.DefaultValue(PersistenceActions.BASE_ACTION)]
    public PersistenceActions source_action
    {
      get => this.__pbn__source_action.GetValueOrDefault();
      set
      {
        FeedbackContext self = this;
        if (this.__pbn__source_action == value)
          return;
        this.__pbn__source_action = new PersistenceActions?(value);
        self.OnPropertyChanged("source_action");
      }
    }

    /// <summary>
    /// Returns true once any value, including BASE_ACTION, has been assigned since construction or
    /// the last Resetsource_action.
    /// </summary>
    public bool ShouldSerializesource_action() => this.__pbn__source_action.HasValue;
    public void Resetsource_action() => this.__pbn__source_action = new PersistenceActions?();

    /// <summary>
    /// Tag 4 is another get-only list. It is never null, and items added to it raise no
    /// notification.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4)]
    public System.Collections.Generic.List<SourceFunctionFileLine> source_lines { get; } = new System.Collections.Generic.List<SourceFunctionFileLine>();

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => global::ProtoBuf.Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

  }

  /// <summary>
  /// Holds one save slot's metadata across tags 1 to 14. Tags 1 to 10 and tag 13 are optional
  /// scalars or strings that follow the nullable, ShouldSerialize and Reset pattern. Tags 11, 12
  /// and 14 are arrays that are compared by reference and have no ShouldSerialize method.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public class SaveGameSlotMetaData : SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension __pbn__extensionData;
    private uint? __pbn__slot_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
    public uint slot_id
    {
      // Reads 0 both when unset and when 0 was assigned. ShouldSerializeslot_id is the only way to
      // tell which case applies.
      get => this.__pbn__slot_id.GetValueOrDefault();
      set
      {
        SaveGameSlotMetaData self = this;
        if (this.__pbn__slot_id == value)
          return;
        this.__pbn__slot_id = new uint?(value);
        self.OnPropertyChanged(nameof (slot_id));
      }
    }

    public bool ShouldSerializeslot_id() => this.__pbn__slot_id.HasValue;
    public void Resetslot_id() => this.__pbn__slot_id = new uint?();

    private string __pbn__slot_name;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false), global::System.ComponentModel.DefaultValue("")]
    public string slot_name
    {
      // Reads "" when unset. An explicit "" is still stored and written, because the setter
      // compares against the raw field.
      get => this.__pbn__slot_name ?? "";
      set
      {
        SaveGameSlotMetaData self = this;
        if (string.Equals(this.__pbn__slot_name, value, System.StringComparison.Ordinal))
          return;
        this.__pbn__slot_name = value;
        self.OnPropertyChanged(nameof (slot_name));
      }
    }

    public bool ShouldSerializeslot_name() => this.__pbn__slot_name != null;
    public void Resetslot_name() => this.__pbn__slot_name = null;

    /// <summary>
    /// The bool? has three states: unset, false and true. On a new object, force_override reads
    /// false and ShouldSerializeforce_override is false. After force_override = false, the property
    /// still reads false, but ShouldSerializeforce_override becomes true.
    /// </summary>
    private bool? __pbn__force_override;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false)]
    public bool force_override
    {
      get => this.__pbn__force_override.GetValueOrDefault();
      set
      {
        SaveGameSlotMetaData self = this;
        if (this.__pbn__force_override == value)
          return;
        this.__pbn__force_override = new bool?(value);
        self.OnPropertyChanged(nameof (force_override));
      }
    }

    public bool ShouldSerializeforce_override() => this.__pbn__force_override.HasValue;
    public void Resetforce_override() => this.__pbn__force_override = new bool?();

    private bool? __pbn__include_backups;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false)]
    public bool include_backups
    {
      get => this.__pbn__include_backups.GetValueOrDefault();
      set
      {
        SaveGameSlotMetaData self = this;
        if (this.__pbn__include_backups == value)
          return;
        this.__pbn__include_backups = new bool?(value);
        self.OnPropertyChanged(nameof (include_backups));
      }
    }

    public bool ShouldSerializeinclude_backups() => this.__pbn__include_backups.HasValue;
    public void Resetinclude_backups() => this.__pbn__include_backups = new bool?();

    private ulong? __pbn__timestamp;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false)]
    public ulong timestamp
    {
      // The ulong is stored as is, with no conversion in this class. Unset and 0 read the same
      // way.
      get => this.__pbn__timestamp.GetValueOrDefault();
      set
      {
        SaveGameSlotMetaData self = this;
        if (this.__pbn__timestamp == value)
          return;
        this.__pbn__timestamp = new ulong?(value);
        self.OnPropertyChanged(nameof (timestamp));
      }
    }

    public bool ShouldSerializetimestamp() => this.__pbn__timestamp.HasValue;
    public void Resettimestamp() => this.__pbn__timestamp = new ulong?();

    private string __pbn__last_household_name;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false), global::System.ComponentModel.DefaultValue("")]
    public string last_household_name
    {
      // Follows the same string rules as slot_name: null reads as "" and is not written, and an
      // assigned "" is written.
      get => this.__pbn__last_household_name ?? "";
      set
      {
        SaveGameSlotMetaData self = this;
        if (string.Equals(this.__pbn__last_household_name, value, System.StringComparison.Ordinal))
          return;
        this.__pbn__last_household_name = value;
        self.OnPropertyChanged(nameof (last_household_name));
      }
    }

    public bool ShouldSerializelast_household_name() => this.__pbn__last_household_name != null;
    public void Resetlast_household_name() => this.__pbn__last_household_name = null;

    private bool? __pbn__isValid;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false)]
    public bool isValid
    {
      get => this.__pbn__isValid.GetValueOrDefault();
      set
      {
        SaveGameSlotMetaData self = this;
        if (this.__pbn__isValid == value)
          return;
        this.__pbn__isValid = new bool?(value);
        self.OnPropertyChanged(nameof (isValid));
      }
    }

    public bool ShouldSerializeisValid() => this.__pbn__isValid.HasValue;
    public void ResetisValid() => this.__pbn__isValid = new bool?();

    /// <summary>
    /// A signed int field. With the default protobuf varint encoding, a negative value such as -1
    /// takes ten bytes on the wire.
    /// </summary>
    private int? __pbn__scratch_id;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false)]
    public int scratch_id
    {
      get => this.__pbn__scratch_id.GetValueOrDefault();
      set
      {
        SaveGameSlotMetaData self = this;
        if (this.__pbn__scratch_id == value)
          return;
        this.__pbn__scratch_id = new int?(value);
        self.OnPropertyChanged(nameof (scratch_id));
      }
    }

    public bool ShouldSerializescratch_id() => this.__pbn__scratch_id.HasValue;
    public void Resetscratch_id() => this.__pbn__scratch_id = new int?();

    private int? __pbn__slot_version;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false)]
    public int slot_version
    {
      // Tag 9 follows the same nullable pattern. An explicit 0 is written, while an unset value is
      // skipped.
      get => this.__pbn__slot_version.GetValueOrDefault();
      set
      {
        SaveGameSlotMetaData self = this;
        if (this.__pbn__slot_version == value)
          return;
        this.__pbn__slot_version = new int?(value);
        self.OnPropertyChanged(nameof (slot_version));
      }
    }

    public bool ShouldSerializeslot_version() => this.__pbn__slot_version.HasValue;
    public void Resetslot_version() => this.__pbn__slot_version = new int?();

    private bool? __pbn__incompatible;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false)]
    public bool incompatible
    {
      // Tag 10 is a bool with three states, like force_override. Its getter folds unset into
      // false.
      get => this.__pbn__incompatible.GetValueOrDefault();
      set
      {
        SaveGameSlotMetaData self = this;
        if (this.__pbn__incompatible == value)
          return;
        this.__pbn__incompatible = new bool?(value);
        self.OnPropertyChanged(nameof (incompatible));
      }
    }

    public bool ShouldSerializeincompatible() => this.__pbn__incompatible.HasValue;
    public void Resetincompatible() => this.__pbn__incompatible = new bool?();

    private uint[] __pbn__required_pack_ids;
    [global::ProtoBuf.ProtoMember(11)]
    public uint[] required_pack_ids
    {
      // Returns null until an array is assigned. Callers reading it must allow for null and not
      // assume an empty array.
      get => this.__pbn__required_pack_ids;
      set
      {
        SaveGameSlotMetaData self = this;
        if (object.Equals(this.__pbn__required_pack_ids, value))
          return;
        this.__pbn__required_pack_ids = value;
        self.OnPropertyChanged(nameof (required_pack_ids));
      }
    }

    private uint[] __pbn__cds_patch_base_changelists;
    [global::ProtoBuf.ProtoMember(12)]
    public uint[] cds_patch_base_changelists
    {
      get => this.__pbn__cds_patch_base_changelists;
      set
      {
        SaveGameSlotMetaData self = this;
        // Uses the same reference comparison as the other arrays, so replacing the array with an
        // equal copy still raises a change.
        if (object.Equals(this.__pbn__cds_patch_base_changelists, value))
          return;
        this.__pbn__cds_patch_base_changelists = value;
        self.OnPropertyChanged(nameof (cds_patch_base_changelists));
      }
    }

    private bool? __pbn__cds_content_patch_mounted;
    [global::ProtoBuf.ProtoMember(13, IsRequired = false)]
    public bool cds_content_patch_mounted
    {
      // Tag 13 sits between the array tags but is an optional bool with its own ShouldSerialize
      // and Reset pair.
      get => this.__pbn__cds_content_patch_mounted.GetValueOrDefault();
      set
      {
        SaveGameSlotMetaData self = this;
        if (this.__pbn__cds_content_patch_mounted == value)
          return;
        this.__pbn__cds_content_patch_mounted = new bool?(value);
        self.OnPropertyChanged(nameof (cds_content_patch_mounted));
      }
    }

    public bool ShouldSerializecds_content_patch_mounted() => this.__pbn__cds_content_patch_mounted.HasValue;
    public void Resetcds_content_patch_mounted() => this.__pbn__cds_content_patch_mounted = new bool?();

    private ulong[] __pbn__scenario_ids;
    [global::ProtoBuf.ProtoMember(14)]
    public ulong[] scenario_ids
    {
      get => this.__pbn__scenario_ids;
      set
      {
        SaveGameSlotMetaData self = this;
        // Reference comparison again: only assigning a different array object, or switching
        // between null and an array, gets past this check.
        if (object.Equals(this.__pbn__scenario_ids, value))
          return;
        this.__pbn__scenario_ids = value;
        self.OnPropertyChanged(nameof (scenario_ids));
      }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => global::ProtoBuf.Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
  }

  /// <summary>
  /// Wraps a list of slot metadata entries (tag 1) and one optional flag (tag 2).
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public class SaveGameSlotList : SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension __pbn__extensionData;
    /// <summary>
    /// Created with the object, so it is never null. An empty list means no slots.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1)]
    public System.Collections.Generic.List<SaveGameSlotMetaData> slots { get; } = new System.Collections.Generic.List<SaveGameSlotMetaData>();

    private bool? __pbn__allow_incompatible;
    /// <summary>
    /// Assigning false to an unset field stores it, so it is written, even though the getter
    /// already returns false.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
    public bool allow_incompatible
    {
      get => this.__pbn__allow_incompatible.GetValueOrDefault();
      set
      {
        SaveGameSlotList self = this;
        if (this.__pbn__allow_incompatible == value)
          return;
        this.__pbn__allow_incompatible = new bool?(value);
        self.OnPropertyChanged(nameof (allow_incompatible));
      }
    }

    public bool ShouldSerializeallow_incompatible() => this.__pbn__allow_incompatible.HasValue;
    /// <summary>
    /// Clearing the flag makes the getter return false again and removes the flag from the output,
    /// without a change notification.
    /// </summary>
    public void Resetallow_incompatible() => this.__pbn__allow_incompatible = new bool?();

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => global::ProtoBuf.Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
  }

  /// <summary>
  /// Pairs a required part key (tag 1) with an optional array of ulong color shifts (tag 2).
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public class PlayerCustomColorList : SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension __pbn__extensionData;
    private EA.Draneto.Network.ResourceKey __pbn__part_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public EA.Draneto.Network.ResourceKey part_id
    {
      get => this.__pbn__part_id;
      set
      {
        PlayerCustomColorList self = this;
        // Static object.Equals returns true when both values are null. Otherwise it defers to
        // ResourceKey's own Equals, so whether an equal but distinct key counts as a change
        // depends on that type.
        if (object.Equals(this.__pbn__part_id, value))
          return;
        this.__pbn__part_id = value;
        self.OnPropertyChanged("part_id");
      }
    }

    private ulong[] __pbn__color_shifts;
    [global::ProtoBuf.ProtoMember(2)]
    public ulong[] color_shifts
    {
      // Null until assigned. As with the other arrays, in-place edits bypass the setter and raise
      // no notification.
      get => this.__pbn__color_shifts;
      set
      {
        PlayerCustomColorList self = this;
        if (object.Equals(this.__pbn__color_shifts, value))
          return;
        this.__pbn__color_shifts = value;
        self.OnPropertyChanged("color_shifts");
      }
    }

    /// <summary>
    /// Keeps unknown wire fields for this message in the same way as the other contracts, creating
    /// the store only on request.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => global::ProtoBuf.Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
  }
}
