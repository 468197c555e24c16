/*
 * Holds one picker row as a protobuf-net contract with seventeen numbered members: a required
 * option id, localized texts, icons, two tag arrays and five optional flags. Each setter compares
 * the new value with its backing field and returns early when they are equal, so the base class's
 * OnPropertyChanged runs only on a real change. Each flag keeps a nullable backing field. Its
 * getter turns null into the member's default, its ShouldSerialize method tells protobuf-net
 * whether to write it, and its Reset method returns it to unset. Fields the contract does not know
 * are kept in the extension object.
 */
using ProtoBuf;
using SolneNia.Shared;
using System.ComponentModel;
using System.Runtime.CompilerServices;

#nullable disable
namespace EA.Draneto.Network
{
  /// <summary>
  /// One picker row. Optional flags read as their default when unset. Any value a setter stores,
  /// the default included, is written; untouched flags stay off the wire.
  /// </summary>
  [ProtoContract]
  public class PickerBaseRowData : BRADATOProtoBuf, IExtensible
  {
    /// <summary>
    /// Holds wire fields that match no ProtoMember here, so they can stay with the object.
    /// </summary>
    private IExtension __pbn__extensionData;
    /// <summary>
    /// A plain uint with no nullable wrapper, because member 1 is required and is written even when
    /// it is 0.
    /// </summary>
    private uint __pbn__option_id;
    /// <summary>
    /// Like the other bool? fields here, null means never set: the getter returns the member's
    /// default and ShouldSerialize reports false.
    /// </summary>
    private bool? __pbn__is_enable;
    private LocalizedString __pbn__name;
    private ResourceKey __pbn__icon;
    private LocalizedString __pbn__description;
    private IconInfo __pbn__icon_info;
    private LocalizedString __pbn__tooltip;
    private bool? __pbn__is_selected;
    private uint[] __pbn__tag_list;
    private uint[] __pbn__second_tag_list;
    private LocalizedString __pbn__description_only_prepped;
    private LocalizedString __pbn__description_both_fresh_prepped;
    private LocalizedString __pbn__tooltip_only_prepped;
    private LocalizedString __pbn__tooltip_both_fresh_prepped;
    private bool? __pbn__is_enable_fresh;
    private bool? __pbn__is_enable_prepped;
    private bool? __pbn__is_enable_both_fresh_prepped;

    /// <summary>
    /// Passes the extension field by ref, so the Extensible helper can create it and store it on
    /// first use when createIfMissing is true.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
    }

    [ProtoMember(1, IsRequired = true)]
    public uint option_id
    {
      get => this.__pbn__option_id;
      set
      {
        PickerBaseRowData pickerBaseRowData = this;
        // The int casts reinterpret the same 32 bits on both sides, so equality stays exact for
        // every uint; for example, 4294967295 becomes -1 on both sides and still matches.
        if ((int) this.__pbn__option_id == (int) value)
          return;
        this.__pbn__option_id = value;
        pickerBaseRowData.OnPropertyChanged(nameof (option_id));
      }
    }

    [ProtoMember(2)]
    [DefaultValue(true)]
    public bool is_enable
    {
      // Unset reads as true. Setting true or false on an unset row stores it, so it is written.
      get => this.__pbn__is_enable ?? true;
      set
      {
        PickerBaseRowData pickerBaseRowData = this;
        // Setting true stores it even on an unset row, so it is written although it matches the
        // default.
        if (this.__pbn__is_enable == value)
          return;
        this.__pbn__is_enable = new bool?(value);
        pickerBaseRowData.OnPropertyChanged(nameof (is_enable));
      }
    }

    /// <summary>
    /// Decides by HasValue alone, so after Resetis_enable the flag is left out even if the row had
    /// been set to false.
    /// </summary>
    public bool ShouldSerializeis_enable() => this.__pbn__is_enable.HasValue;

    /// <summary>
    /// Returns the flag to unset without calling OnPropertyChanged, so listeners are not told even
    /// when the getter's result changes, as from false to true.
    /// </summary>
    public void Resetis_enable() => this.__pbn__is_enable = new bool?();

    [ProtoMember(3)]
    public LocalizedString name
    {
      get => this.__pbn__name;
      set
      {
        PickerBaseRowData pickerBaseRowData = this;
        // The static object.Equals returns true for the same reference or for two nulls and false
        // when only one side is null; otherwise it defers to the type's own Equals.
        if (object.Equals((object) this.__pbn__name, (object) value))
          return;
        this.__pbn__name = value;
        pickerBaseRowData.OnPropertyChanged(nameof (name));
      }
    }

    [ProtoMember(4)]
    public ResourceKey icon
    {
      get => this.__pbn__icon;
      set
      {
        PickerBaseRowData pickerBaseRowData = this;
        if (object.Equals((object) this.__pbn__icon, (object) value))
          return;
        this.__pbn__icon = value;
        pickerBaseRowData.OnPropertyChanged(nameof (icon));
      }
    }

    [ProtoMember(5)]
    public LocalizedString description
    {
      get => this.__pbn__description;
      set
      {
        PickerBaseRowData pickerBaseRowData = this;
        if (object.Equals((object) this.__pbn__description, (object) value))
          return;
        this.__pbn__description = value;
        pickerBaseRowData.OnPropertyChanged(nameof (description));
      }
    }

    [ProtoMember(6)]
    public IconInfo icon_info
    {
      get => this.__pbn__icon_info;
      set
      {
        PickerBaseRowData pickerBaseRowData = this;
        if (object.Equals((object) this.__pbn__icon_info, (object) value))
          return;
        this.__pbn__icon_info = value;
        pickerBaseRowData.OnPropertyChanged(nameof (icon_info));
      }
    }

    [ProtoMember(7)]
    public LocalizedString tooltip
    {
      get => this.__pbn__tooltip;
      set
      {
        PickerBaseRowData pickerBaseRowData = this;
        if (object.Equals((object) this.__pbn__tooltip, (object) value))
          return;
        this.__pbn__tooltip = value;
        pickerBaseRowData.OnPropertyChanged(nameof (tooltip));
      }
    }

    [ProtoMember(8)]
    [DefaultValue(false)]
    public bool is_selected
    {
      // Unset reads false. Storing either value puts the flag on the wire.
      get => this.__pbn__is_selected ?? false;
      set
      {
        PickerBaseRowData pickerBaseRowData = this;
        if (this.__pbn__is_selected == value)
          return;
        this.__pbn__is_selected = new bool?(value);
        pickerBaseRowData.OnPropertyChanged(nameof (is_selected));
      }
    }

    /// <summary>
    /// Like ShouldSerializeis_enable, this tests storage rather than value, so a stored false is
    /// written although it matches the default.
    /// </summary>
    public bool ShouldSerializeis_selected() => this.__pbn__is_selected.HasValue;

    /// <summary>
    /// Clears the flag with no change notification, so a row that was set to true reads false again
    /// without listeners being told.
    /// </summary>
    public void Resetis_selected() => this.__pbn__is_selected = new bool?();

    [ProtoMember(9)]
    public uint[] tag_list
    {
      get => this.__pbn__tag_list;
      set
      {
        PickerBaseRowData pickerBaseRowData = this;
        // uint[] does not override Equals, so this is a reference check: the same array instance
        // returns early, a copy with equal contents stores and notifies, and editing elements in
        // place raises nothing.
        if (object.Equals((object) this.__pbn__tag_list, (object) value))
          return;
        this.__pbn__tag_list = value;
        pickerBaseRowData.OnPropertyChanged(nameof (tag_list));
      }
    }

    [ProtoMember(10)]
    public uint[] second_tag_list
    {
      get => this.__pbn__second_tag_list;
      set
      {
        PickerBaseRowData pickerBaseRowData = this;
        // The same reference check as tag_list; the two arrays are stored independently, and
        // nothing here ties their lengths or contents together.
        if (object.Equals((object) this.__pbn__second_tag_list, (object) value))
          return;
        this.__pbn__second_tag_list = value;
        pickerBaseRowData.OnPropertyChanged(nameof (second_tag_list));
      }
    }

    [ProtoMember(11)]
    public LocalizedString description_only_prepped
    {
      get => this.__pbn__description_only_prepped;
      set
      {
        PickerBaseRowData pickerBaseRowData = this;
        if (object.Equals((object) this.__pbn__description_only_prepped, (object) value))
          return;
        this.__pbn__description_only_prepped = value;
        pickerBaseRowData.OnPropertyChanged(nameof (description_only_prepped));
      }
    }

    [ProtoMember(12)]
    public LocalizedString description_both_fresh_prepped
    {
      get => this.__pbn__description_both_fresh_prepped;
      set
      {
        PickerBaseRowData pickerBaseRowData = this;
        if (object.Equals((object) this.__pbn__description_both_fresh_prepped, (object) value))
          return;
        this.__pbn__description_both_fresh_prepped = value;
        pickerBaseRowData.OnPropertyChanged(nameof (description_both_fresh_prepped));
      }
    }

    [ProtoMember(13)]
    public LocalizedString tooltip_only_prepped
    {
      get => this.__pbn__tooltip_only_prepped;
      set
      {
        PickerBaseRowData pickerBaseRowData = this;
        if (object.Equals((object) this.__pbn__tooltip_only_prepped, (object) value))
          return;
        this.__pbn__tooltip_only_prepped = value;
        pickerBaseRowData.OnPropertyChanged(nameof (tooltip_only_prepped));
      }
    }

    [ProtoMember(14)]
    public LocalizedString tooltip_both_fresh_prepped
    {
      get => this.__pbn__tooltip_both_fresh_prepped;
      set
      {
        PickerBaseRowData pickerBaseRowData = this;
        if (object.Equals((object) this.__pbn__tooltip_both_fresh_prepped, (object) value))
          return;
        this.__pbn__tooltip_both_fresh_prepped = value;
        pickerBaseRowData.OnPropertyChanged(nameof (tooltip_both_fresh_prepped));
      }
    }

    [ProtoMember(15)]
    [DefaultValue(true)]
    public bool is_enable_fresh
    {
      // The three fresh and prepped flags follow is_enable: unset reads true, and setting true
      // stores it.
      get => this.__pbn__is_enable_fresh ?? true;
      set
      {
        PickerBaseRowData pickerBaseRowData = this;
        if (this.__pbn__is_enable_fresh == value)
          return;
        this.__pbn__is_enable_fresh = new bool?(value);
        pickerBaseRowData.OnPropertyChanged(nameof (is_enable_fresh));
      }
    }

    public bool ShouldSerializeis_enable_fresh() => this.__pbn__is_enable_fresh.HasValue;

    public void Resetis_enable_fresh() => this.__pbn__is_enable_fresh = new bool?();

    [ProtoMember(16)]
    [DefaultValue(true)]
    public bool is_enable_prepped
    {
      // Reads true when unset, matching DefaultValue(true); it shares no state with is_enable or
      // is_enable_fresh, so each flag is set and read on its own.
      get => this.__pbn__is_enable_prepped ?? true;
      set
      {
        PickerBaseRowData pickerBaseRowData = this;
        if (this.__pbn__is_enable_prepped == value)
          return;
        this.__pbn__is_enable_prepped = new bool?(value);
        pickerBaseRowData.OnPropertyChanged(nameof (is_enable_prepped));
      }
    }

    public bool ShouldSerializeis_enable_prepped() => this.__pbn__is_enable_prepped.HasValue;

    /// <summary>
    /// Clears only this flag; the fresh and both variants keep whatever they stored.
    /// </summary>
    public void Resetis_enable_prepped() => this.__pbn__is_enable_prepped = new bool?();

    [ProtoMember(17)]
    [DefaultValue(true)]
    public bool is_enable_both_fresh_prepped
    {
      get => this.__pbn__is_enable_both_fresh_prepped ?? true;
      set
      {
        PickerBaseRowData pickerBaseRowData = this;
        if (this.__pbn__is_enable_both_fresh_prepped == value)
          return;
        this.__pbn__is_enable_both_fresh_prepped = new bool?(value);
        pickerBaseRowData.OnPropertyChanged(nameof (is_enable_both_fresh_prepped));
      }
    }

    public bool ShouldSerializeis_enable_both_fresh_prepped()
    {
      return this.__pbn__is_enable_both_fresh_prepped.HasValue;
    }

    public void Resetis_enable_both_fresh_prepped()
    {
      // Afterwards the getter reads true and ShouldSerialize reports false, so member 17 is
      // omitted on the next write, and no change notification is raised.
      this.__pbn__is_enable_both_fresh_prepped = new bool?();
    }
  }
}
