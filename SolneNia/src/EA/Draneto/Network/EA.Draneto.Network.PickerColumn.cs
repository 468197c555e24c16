/*
 * Describes one picker column as a protobuf-net contract: a required column type, the names of the
 * row data and icon it shows, a label, an icon, a tooltip, an optional width and a sortable flag.
 * Setters return early on an equal value and otherwise store it and call OnPropertyChanged.
 * Optional members keep null as the unset state and their getters substitute a default. Their
 * ShouldSerialize and Reset methods let protobuf-net skip unset members and let callers clear
 * them.
 */
using ProtoBuf;
using SolneNia.Shared;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

#nullable disable
namespace EA.Draneto.Network
{
  [ProtoContract]
  public class PickerColumn : BRADATOProtoBuf, IExtensible
  {
    /// <summary>
    /// Starts at ICON_AND_TEXT because ColumnType names no zero value; member 1 is required, so a
    /// new column writes 3.
    /// </summary>
    private PickerColumn.ColumnType __pbn__type = PickerColumn.ColumnType.ICON_AND_TEXT;
    private IExtension __pbn__extensionData;
    private string __pbn__column_data_name;
    private string __pbn__column_icon_name;
    private LocalizedString __pbn__label;
    private ResourceKey __pbn__icon;
    private LocalizedString __pbn__tooltip;
    private float? __pbn__width;
    private bool? __pbn__sortable;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
    }

    [ProtoMember(1, IsRequired = true)]
    public PickerColumn.ColumnType type
    {
      get => this.__pbn__type;
      set
      {
        PickerColumn pickerColumn = this;
        if (this.__pbn__type == value)
          return;
        this.__pbn__type = value;
        pickerColumn.OnPropertyChanged(nameof (type));
      }
    }

    [ProtoMember(2)]
    [DefaultValue("name")]
    public string column_data_name
    {
      // Unset reads "name". Setting "name" explicitly stores it, so ShouldSerialize turns true and
      // the value is written although it equals the default.
      get => this.__pbn__column_data_name ?? "name";
      set
      {
        PickerColumn pickerColumn = this;
        // The ordinal compare treats "Name" and "name" as different. Setting null on a set column
        // stores null, which reads "name" again and turns ShouldSerialize false, but unlike Reset
        // it notifies.
        if (string.Equals(this.__pbn__column_data_name, value, StringComparison.Ordinal))
          return;
        this.__pbn__column_data_name = value;
        pickerColumn.OnPropertyChanged(nameof (column_data_name));
      }
    }

    public bool ShouldSerializecolumn_data_name()
    {
      return this.__pbn__column_data_name != null;
    }

    public void Resetcolumn_data_name() => this.__pbn__column_data_name = (string) null;

    [ProtoMember(3)]
    [DefaultValue("icon")]
    public string column_icon_name
    {
      // Follows the same rules as column_data_name, with "icon" as the unset value.
      get => this.__pbn__column_icon_name ?? "icon";
      set
      {
        PickerColumn pickerColumn = this;
        if (string.Equals(this.__pbn__column_icon_name, value, StringComparison.Ordinal))
          return;
        this.__pbn__column_icon_name = value;
        pickerColumn.OnPropertyChanged(nameof (column_icon_name));
      }
    }

    public bool ShouldSerializecolumn_icon_name()
    {
      return this.__pbn__column_icon_name != null;
    }

    public void Resetcolumn_icon_name() => this.__pbn__column_icon_name = (string) null;

    [ProtoMember(4)]
    public LocalizedString label
    {
      get => this.__pbn__label;
      set
      {
        PickerColumn pickerColumn = this;
        if (object.Equals((object) this.__pbn__label, (object) value))
          return;
        this.__pbn__label = value;
        pickerColumn.OnPropertyChanged(nameof (label));
      }
    }

    [ProtoMember(5)]
    public ResourceKey icon
    {
      get => this.__pbn__icon;
      set
      {
        PickerColumn pickerColumn = this;
        if (object.Equals((object) this.__pbn__icon, (object) value))
          return;
        this.__pbn__icon = value;
        pickerColumn.OnPropertyChanged(nameof (icon));
      }
    }

    [ProtoMember(6)]
    public LocalizedString tooltip
    {
      get => this.__pbn__tooltip;
      set
      {
        PickerColumn pickerColumn = this;
        if (object.Equals((object) this.__pbn__tooltip, (object) value))
          return;
        this.__pbn__tooltip = value;
        pickerColumn.OnPropertyChanged(nameof (tooltip));
      }
    }

    [ProtoMember(7)]
    public float width
    {
      // This member has no DefaultValue attribute; an unset width reads 0 and ShouldSerializewidth
      // leaves it out.
      get => this.__pbn__width ?? 0.0f;
      set
      {
        PickerColumn pickerColumn = this;
        // Compares the backing field, so setting 0 on an unset width stores it and puts it on the
        // wire. NaN never equals itself, so setting NaN always stores and notifies.
        if ((double?) this.__pbn__width == (double) value)
          return;
        this.__pbn__width = new float?(value);
        pickerColumn.OnPropertyChanged(nameof (width));
      }
    }

    public bool ShouldSerializewidth() => this.__pbn__width.HasValue;

    public void Resetwidth() => this.__pbn__width = new float?();

    [ProtoMember(8)]
    public bool sortable
    {
      // Reads false when unset; like width, this member has no DefaultValue attribute.
      get => this.__pbn__sortable ?? false;
      set
      {
        PickerColumn pickerColumn = this;
        // Setting false on an unset column stores it, so it is written.
        if (this.__pbn__sortable == value)
          return;
        this.__pbn__sortable = new bool?(value);
        pickerColumn.OnPropertyChanged(nameof (sortable));
      }
    }

    public bool ShouldSerializesortable() => this.__pbn__sortable.HasValue;

    public void Resetsortable() => this.__pbn__sortable = new bool?();

    [ProtoContract]
    public enum ColumnType
    {
      TEXT = 1,
      ICON = 2,
      ICON_AND_TEXT = 3,
    }
  }
}
