/*
 * Wraps one CalendarEntry together with the kind of change, add, remove or update, as a
 * protobuf-net message. update_type keeps a nullable backing field so its presence is tracked
 * apart from its ADD default, and updated_entry is absent when null. Both setters store only on
 * change and call OnPropertyChanged, and unknown wire fields are kept in the extension object.
 */
using global::System;
using global::System.Collections;
using global::System.Collections.Concurrent;
using global::System.Collections.Generic;
using global::System.ComponentModel;
using global::System.IO;
using global::System.Runtime.CompilerServices;
using global::System.Runtime.InteropServices;
using global::System.Threading;
using global::System.Threading.Tasks;
using global::ProtoBuf;
using global::ProtoBuf.Meta;
using global::SolneNia.Shared;

namespace EA.Draneto.Network
{
  [ProtoContract]
  public class CalendarUpdate : BRADATOProtoBuf, IExtensible
  {
    private IExtension __pbn__extensionData;
    /// <summary>
    /// Null means update_type is absent; the getter then reports ADD.
    /// </summary>
    private CalendarUpdate.CalendarUpdateType? __pbn__update_type;
    private CalendarEntry __pbn__updated_entry;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
    }

    /// <summary>
    /// An unset update_type reads as ADD, matching the DefaultValue attribute. Assigning ADD to an
    /// unset field stores it, so the field is written.
    /// </summary>
    [DefaultValue(CalendarUpdate.CalendarUpdateType.ADD)]
    [ProtoMember(1)]
    public CalendarUpdate.CalendarUpdateType update_type
    {
      get
      {
        CalendarUpdate.CalendarUpdateType? nullable = this.__pbn__update_type;
        if (!nullable.HasValue)
          return CalendarUpdate.CalendarUpdateType.ADD;
        return nullable.GetValueOrDefault();
      }
      set
      {
        // The lifted enum comparison treats null as unequal to every member, so the first
        // assignment, ADD included, stores and notifies.
        if (this.__pbn__update_type == value)
          return;
        this.__pbn__update_type = new CalendarUpdate.CalendarUpdateType?(value);
        this.OnPropertyChanged(nameof (update_type));
      }
    }

    public bool ShouldSerializeupdate_type()
    {
      return this.__pbn__update_type.HasValue;
    }

    public void Resetupdate_type()
    {
      this.__pbn__update_type = new CalendarUpdate.CalendarUpdateType?();
    }

    /// <summary>
    /// The setter stores the given reference, so later edits to that CalendarEntry object show
    /// through this update.
    /// </summary>
    [ProtoMember(2)]
    public CalendarEntry updated_entry
    {
      get
      {
        return this.__pbn__updated_entry;
      }
      set
      {
        if (object.Equals((object) this.__pbn__updated_entry, (object) value))
          return;
        this.__pbn__updated_entry = value;
        this.OnPropertyChanged(nameof (updated_entry));
      }
    }

    /// <summary>
    /// Members take the implicit numbers ADD = 0, REMOVE = 1, UPDATE = 2, which are the values on
    /// the wire, so reordering them changes what is sent.
    /// </summary>
    [ProtoContract]
    public enum CalendarUpdateType
    {
      ADD,
      REMOVE,
      UPDATE,
    }
  }
}
