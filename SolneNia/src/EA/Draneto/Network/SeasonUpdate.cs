/*
 * Defines a protobuf-net message announcing a season: its type, a guid and a start time, all three
 * marked required. The backing fields are plain rather than nullable, so every field always has a
 * value and is written on each serialization. There is no ShouldSerialize or Reset pair. Setters
 * store only on change and call OnPropertyChanged.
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
  public class SeasonUpdate : BRADATOProtoBuf, IExtensible
  {
    private IExtension __pbn__extensionData;
    /// <summary>
    /// Holds the enum's first member, SUMMER (0), until assigned.
    /// </summary>
    private SeasonUpdate.SeasonType __pbn__season_type;
    private ulong __pbn__season_guid;
    private ulong __pbn__season_start_time;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
    }

    [ProtoMember(1, IsRequired = true)]
    public SeasonUpdate.SeasonType season_type
    {
      get
      {
        return this.__pbn__season_type;
      }
      set
      {
        // Since the field starts at SUMMER, assigning SUMMER to a new message changes nothing and
        // calls no OnPropertyChanged.
        if (this.__pbn__season_type == value)
          return;
        this.__pbn__season_type = value;
        this.OnPropertyChanged(nameof (season_type));
      }
    }

    [ProtoMember(2, IsRequired = true)]
    public ulong season_guid
    {
      get
      {
        return this.__pbn__season_guid;
      }
      set
      {
        // A new message already holds 0, so assigning 0 raises no change; the long casts keep all
        // 64 bits, so equality is exact.
        if ((long) this.__pbn__season_guid == (long) value)
          return;
        this.__pbn__season_guid = value;
        this.OnPropertyChanged(nameof (season_guid));
      }
    }

    [ProtoMember(3, IsRequired = true)]
    public ulong season_start_time
    {
      get
      {
        return this.__pbn__season_start_time;
      }
      set
      {
        if ((long) this.__pbn__season_start_time == (long) value)
          return;
        this.__pbn__season_start_time = value;
        this.OnPropertyChanged(nameof (season_start_time));
      }
    }

    /// <summary>
    /// The implicit values SUMMER = 0, FALL = 1, WINTER = 2, SPRING = 3 go on the wire, so the
    /// member order fixes the encoding.
    /// </summary>
    [ProtoContract]
    public enum SeasonType
    {
      SUMMER,
      FALL,
      WINTER,
      SPRING,
    }
  }
}
