/*
 * Defines a protobuf-net request message with a keyword string, an ExchangeItemTypes value, a uuid
 * byte array and a max_results count, numbered 1 to 4. Each field has a ShouldSerialize method
 * that is true only once the field has been assigned. It also has a Reset method that returns the
 * field to unset. The getters hide the unset state by returning "", the enum default, null or 0.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace EA.Draneto.Network
{
  [ProtoContract]
  public class ExchangeFetchKeywordRequest : SolneNia.Shared.BRADATOProtoBuf, IExtensible
  {
    private IExtension __pbn__extensionData;
    private string __pbn__keyword;
    private ExchangeItemTypes? __pbn__type;
    private byte[] __pbn__uuid;
    private uint? __pbn__max_results;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
    }

    [ProtoMember(1)]
    [DefaultValue("")]
    public string keyword
    {
      get
      {
        return this.__pbn__keyword ?? "";
      }
      set
      {
        // The ordinal compare is case-sensitive: "Abc" replacing "abc" is stored and notifies.
        // Null and "" also count as different values.
        if (string.Equals(this.__pbn__keyword, value, StringComparison.Ordinal))
          return;
        this.__pbn__keyword = value;
        this.OnPropertyChanged("keyword");
      }
    }

    /// <summary>
    /// Reading keyword gives "" both when it is unset and when it was set to ""; only this method
    /// tells the two apart.
    /// </summary>
    public bool ShouldSerializekeyword()
    {
      return this.__pbn__keyword != null;
    }

    public void Resetkeyword()
    {
      // Clears the keyword without a notice, after which it is left out when serialized.
      this.__pbn__keyword = null;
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
        // Assigning default(ExchangeItemTypes) to an unset type stores it, so the type is written.
        if (this.__pbn__type == value)
          return;
        this.__pbn__type = new ExchangeItemTypes?(value);
        this.OnPropertyChanged("type");
      }
    }

    /// <summary>
    /// True after any assignment to type, including one of the default value.
    /// </summary>
    public bool ShouldSerializetype()
    {
      return this.__pbn__type.HasValue;
    }

    public void Resettype()
    {
      // Returns type to unset without calling OnPropertyChanged; the getter then reads
      // default(ExchangeItemTypes).
      this.__pbn__type = new ExchangeItemTypes?();
    }

    [ProtoMember(3)]
    public byte[] uuid
    {
      get
      {
        return this.__pbn__uuid;
      }
      set
      {
        // Compares array references, so equal contents in a new array still count as a change.
        if (object.Equals(this.uuid, value))
          return;
        this.__pbn__uuid = value;
        this.OnPropertyChanged("uuid");
      }
    }

    /// <summary>
    /// Only null leaves field 3 out; an empty array is still written.
    /// </summary>
    public bool ShouldSerializeuuid()
    {
      return this.__pbn__uuid != null;
    }

    public void Resetuuid()
    {
      this.__pbn__uuid = null;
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
        // Assigning 0 to an unset max_results stores it. Resetmax_results returns the field to
        // unset without a notice.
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

    public void Resetmax_results()
    {
      this.__pbn__max_results = new uint?();
    }
  }
}
