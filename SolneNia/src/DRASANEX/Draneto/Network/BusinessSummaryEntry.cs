/*
 * Holds one line of a business summary as a protobuf-net message: five LocalizedString texts, an
 * EntryType giving the line's kind, and a locked flag. Each setter compares the new value with the
 * stored one, and only when they differ does it store the value and call OnPropertyChanged. The
 * enum and the bool live in nullable fields so that the ShouldSerialize methods can tell an unset
 * field from an explicit default. The Reset methods return those fields to unset.
 */
using ProtoBuf;
using SolneNia.Shared;
using System;
using System.ComponentModel;
using System.Text.Json.Serialization;
using EA.Draneto.Network;

namespace DRASANEX.Draneto.Network
{
	[ProtoContract]
	public class BusinessSummaryEntry : BRADATOProtoBuf, IExtensible
	{
    /// <summary>
    /// Keeps fields that arrive with unknown tags, so they are written back out again. The explicit
    /// GetExtensionObject creates it only when createIfMissing is true.
    /// </summary>
    private IExtension __pbn__extensionData;
    private LocalizedString _entry_name;
    private LocalizedString _entry_value;
    private BusinessSummaryEntry.EntryType? __pbn__entry_type;
    private LocalizedString _entry_subtitle;
    private LocalizedString _entry_bucks;
    private LocalizedString _tooltip;
    private bool? __pbn__is_locked;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

    /// <summary>
    /// The numbers 1 to 7 are each field's identity on the wire. Renaming a property is harmless,
    /// but changing a number breaks exchange with the other side.
    /// </summary>
    [ProtoMember(1)]
    public LocalizedString entry_name
    {
      get => this._entry_name;
      set
      {
        // object.Equals counts two nulls as equal and one null as unequal. So setting null on a
        // null field does nothing, while any non-null value on a null field is stored.
        if (object.Equals((object) this._entry_name, (object) value))
          return;
        this._entry_name = value;
        this.OnPropertyChanged(nameof (entry_name));
      }
    }

    [ProtoMember(2)]
    public LocalizedString entry_value
    {
      get => this._entry_value;
      set
      {
        if (object.Equals((object) this._entry_value, (object) value))
          return;
        this._entry_value = value;
        this.OnPropertyChanged(nameof (entry_value));
      }
    }

    [ProtoMember(3)]
    [DefaultValue(BusinessSummaryEntry.EntryType.NORMAL)]
    public BusinessSummaryEntry.EntryType entry_type
    {
      // Unset reads as NORMAL, matching DefaultValue; assigning NORMAL while unset stores it, so it
      // is serialized.
      get => this.__pbn__entry_type ?? BusinessSummaryEntry.EntryType.NORMAL;
      set
      {
        if (this.__pbn__entry_type == value)
          return;
        this.__pbn__entry_type = new BusinessSummaryEntry.EntryType?(value);
        this.OnPropertyChanged(nameof (entry_type));
      }
    }

    /// <summary>
    /// Only a stored value is written. After Resetentry_type the getter reads NORMAL, this returns
    /// false, and no OnPropertyChanged is raised.
    /// </summary>
    public bool ShouldSerializeentry_type() => this.__pbn__entry_type.HasValue;

    public void Resetentry_type() => this.__pbn__entry_type = new BusinessSummaryEntry.EntryType?();

    [ProtoMember(4)]
    public LocalizedString entry_subtitle
    {
      get => this._entry_subtitle;
      set
      {
        if (object.Equals((object) this._entry_subtitle, (object) value))
          return;
        this._entry_subtitle = value;
        this.OnPropertyChanged(nameof (entry_subtitle));
      }
    }

    [ProtoMember(5)]
    public LocalizedString entry_bucks
    {
      get => this._entry_bucks;
      set
      {
        if (object.Equals((object) this._entry_bucks, (object) value))
          return;
        this._entry_bucks = value;
        this.OnPropertyChanged(nameof (entry_bucks));
      }
    }

    [ProtoMember(6)]
    public LocalizedString tooltip
    {
      get => this._tooltip;
      set
      {
        if (object.Equals((object) this._tooltip, (object) value))
          return;
        this._tooltip = value;
        this.OnPropertyChanged(nameof (tooltip));
      }
    }

    [ProtoMember(7)]
    public bool is_locked
    {
      // Assigning false while unset stores it, so an explicit false is written.
      get => this.__pbn__is_locked ?? false;
      set
      {
        if (this.__pbn__is_locked == value)
          return;
        this.__pbn__is_locked = new bool?(value);
        this.OnPropertyChanged(nameof (is_locked));
      }
    }

    public bool ShouldSerializeis_locked() => this.__pbn__is_locked.HasValue;

    public void Resetis_locked() => this.__pbn__is_locked = new bool?();

    /// <summary>
    /// Members take implicit values 0 to 6 in order, so NORMAL is 0 and CUSTOM_BACKGROUND_ITEM is
    /// 6. These numbers are what travels on the wire, so inserting or reordering members changes
    /// the meaning of received data.
    /// </summary>
    [ProtoContract]
    public enum EntryType
    {
      NORMAL,
      TOTAL,
      SUB_TOTAL,
      NORMAL_WITH_BEVEL,
      NORMAL_WITH_SUBTITLE,
      TOTAL_WITH_BUCKS,
      CUSTOM_BACKGROUND_ITEM,
    }
  }
}
