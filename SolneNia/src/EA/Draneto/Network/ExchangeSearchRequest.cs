/*
 * Defines a protobuf-net request message carrying a match_term string, an ExchangeItemTypes value,
 * a last_uuid byte array and a max_results count, numbered 1 to 4. Its backing fields are nullable
 * or null when unset, and the getters then return "", the default or 0. ShouldSerialize methods
 * test whether a value is stored, and Reset methods clear it without calling OnPropertyChanged.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace EA.Draneto.Network
{
  [ProtoContract]
  public class ExchangeSearchRequest : SolneNia.Shared.BRADATOProtoBuf, IExtensible
  {
    private IExtension __pbn__extensionData;
    private string __pbn__match_term;
    private ExchangeItemTypes? __pbn__type;
    private byte[] __pbn__last_uuid;
    private uint? __pbn__max_results;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
    }

    [ProtoMember(1)]
    [DefaultValue("")]
    public string match_term
    {
      get
      {
        // Unset reads as "". Assigning "" then stores it and makes ShouldSerializematch_term true,
        // so field 1 is written as an empty string.
        return this.__pbn__match_term ?? "";
      }
      set
      {
        if (string.Equals(this.__pbn__match_term, value, StringComparison.Ordinal))
          return;
        this.__pbn__match_term = value;
        this.OnPropertyChanged("match_term");
      }
    }

    public bool ShouldSerializematch_term()
    {
      return this.__pbn__match_term != null;
    }

    /// <summary>
    /// Clears the term without a notice; the getter keeps reading "".
    /// </summary>
    public void Resetmatch_term()
    {
      this.__pbn__match_term = null;
    }

    [ProtoMember(2)]
    [DefaultValue(ExchangeItemTypes.EXCHANGE_INVALIDTYPE)]
    public ExchangeItemTypes type
    {
      get
      {
        return this.__pbn__type.GetValueOrDefault();
      }
      set
      {
        // Assigning default(ExchangeItemTypes) while unset stores it, so type is written.
        if (this.__pbn__type == value)
          return;
        this.__pbn__type = new ExchangeItemTypes?(value);
        this.OnPropertyChanged("type");
      }
    }

    public bool ShouldSerializetype()
    {
      return this.__pbn__type.HasValue;
    }

    /// <summary>
    /// Returns type to unset without a notice, so field 2 is left out again.
    /// </summary>
    public void Resettype()
    {
      this.__pbn__type = new ExchangeItemTypes?();
    }

    [ProtoMember(3)]
    public byte[] last_uuid
    {
      get
      {
        return this.__pbn__last_uuid;
      }
      set
      {
        // Uses a reference compare: a new array with the same bytes is stored and notifies.
        if (object.Equals(this.last_uuid, value))
          return;
        this.__pbn__last_uuid = value;
        this.OnPropertyChanged("last_uuid");
      }
    }

    /// <summary>
    /// Only null leaves field 3 out; an empty array is still written.
    /// </summary>
    public bool ShouldSerializelast_uuid()
    {
      return this.__pbn__last_uuid != null;
    }

    public void Resetlast_uuid()
    {
      this.__pbn__last_uuid = null;
    }

    [ProtoMember(4)]
    public uint max_results
    {
      get
      {
        return this.__pbn__max_results.GetValueOrDefault();
      }
      set
      {
        // Assigning 0 to an unset max_results stores it, so it is written.
        if (this.__pbn__max_results == value)
          return;
        this.__pbn__max_results = new uint?(value);
        this.OnPropertyChanged("max_results");
      }
    }

    public bool ShouldSerializemax_results()
    {
      return this.__pbn__max_results.HasValue;
    }

    /// <summary>
    /// Returns max_results to unset without a notice; the getter reads 0 as before.
    /// </summary>
    public void Resetmax_results()
    {
      this.__pbn__max_results = new uint?();
    }
  }
}
