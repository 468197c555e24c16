/*
 * Defines a protobuf-net request message holding a nested ExchangeFetchFromValue, an
 * ExchangeItemTypes value and a max_results count. The scalars sit in nullable backing fields, so
 * an unset field can be told apart from one set to its default. The getter returns the default,
 * ShouldSerialize reports HasValue, and Reset clears the field without calling OnPropertyChanged.
 * The nested message follows the same scheme for its counter_value and uuid fields.
 */
namespace EA.Draneto.Network
{
  using ProtoBuf;
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;

  [ProtoContract]
  public class ExchangeFetchByStatRequest : SolneNia.Shared.BRADATOProtoBuf, IExtensible
  {
    private IExtension __pbn__extensionData;
    /// <summary>
    /// This has no Reset or ShouldSerialize pair; assigning null clears the nested message.
    /// </summary>
    private ExchangeFetchByStatRequest.ExchangeFetchFromValue __pbn__value_fetch;
    /// <summary>
    /// Null means unset; the getter then returns default(ExchangeItemTypes), not necessarily the
    /// DefaultValue named on the property.
    /// </summary>
    private ExchangeItemTypes? __pbn__type;
    private uint? __pbn__max_results;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
    }

    [ProtoMember(1)]
    public ExchangeFetchByStatRequest.ExchangeFetchFromValue value_fetch
    {
      get
      {
        return this.__pbn__value_fetch;
      }
      set
      {
        if (object.Equals(this.__pbn__value_fetch, value))
          return;
        this.__pbn__value_fetch = value;
        this.OnPropertyChanged("value_fetch");
      }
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
        // Assigning default(ExchangeItemTypes) to an unset type stores it, so it is written, and a
        // notice is raised.
        if (this.__pbn__type == value)
          return;
        this.__pbn__type = new ExchangeItemTypes?(value);
        this.OnPropertyChanged("type");
      }
    }

    /// <summary>
    /// This is true after any assignment, even of the default, so a value set explicitly is written
    /// and one never touched is left out.
    /// </summary>
    public bool ShouldSerializetype()
    {
      return this.__pbn__type.HasValue;
    }

    public void Resettype()
    {
      // new ExchangeItemTypes?() is null, which returns type to unset; no OnPropertyChanged is
      // called here.
      this.__pbn__type = new ExchangeItemTypes?();
    }

    [ProtoMember(3)]
    public uint max_results
    {
      get
      {
        return this.__pbn__max_results.GetValueOrDefault();
      }
      set
      {
        // An unset max_results reads as 0; assigning 0 while unset stores it.
        if (this.__pbn__max_results == value)
          return;
        this.__pbn__max_results = new uint?(value);
        this.OnPropertyChanged("max_results");
      }
    }

    /// <summary>
    /// Example: a fresh request reads max_results as 0 and this returns false. After max_results =
    /// 0, it still reads 0, but this returns true and field 3 is written.
    /// </summary>
    public bool ShouldSerializemax_results()
    {
      return this.__pbn__max_results.HasValue;
    }

    /// <summary>
    /// Clears the field without a notice. After it, the getter returns 0 and
    /// ShouldSerializemax_results is false again.
    /// </summary>
    public void Resetmax_results()
    {
      this.__pbn__max_results = new uint?();
    }

    /// <summary>
    /// A nested message whose field numbers start again at 1, separate from the outer message's
    /// numbering.
    /// </summary>
    [ProtoContract]
    public class ExchangeFetchFromValue : SolneNia.Shared.BRADATOProtoBuf, IExtensible
    {
      private IExtension __pbn__extensionData;
      /// <summary>
      /// Null means counter_value was never assigned; the getter then reads 0.
      /// </summary>
      private uint? __pbn__counter_value;
      private byte[] __pbn__uuid;

      IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      {
        return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
      }

      [ProtoMember(1)]
      public uint counter_value
      {
        get
        {
          return this.__pbn__counter_value.GetValueOrDefault();
        }
        set
        {
          // Assigning 0 to an unset counter_value stores it, so it is written.
          if (this.__pbn__counter_value == value)
            return;
          this.__pbn__counter_value = new uint?(value);
          this.OnPropertyChanged("counter_value");
        }
      }

      public bool ShouldSerializecounter_value()
      {
        return this.__pbn__counter_value.HasValue;
      }

      /// <summary>
      /// Returns counter_value to unset without calling OnPropertyChanged.
      /// </summary>
      public void Resetcounter_value()
      {
        this.__pbn__counter_value = new uint?();
      }

      [ProtoMember(2)]
      public byte[] uuid
      {
        get
        {
          return this.__pbn__uuid;
        }
        set
        {
          // Compares array references, so a new array with the same bytes still counts as a change
          // and notifies.
          if (object.Equals(this.uuid, value))
            return;
          this.__pbn__uuid = value;
          this.OnPropertyChanged("uuid");
        }
      }

      /// <summary>
      /// Only null leaves field 2 out; an empty array is still written.
      /// </summary>
      public bool ShouldSerializeuuid()
      {
        return this.__pbn__uuid != null;
      }

      public void Resetuuid()
      {
        this.__pbn__uuid = null;
      }
    }
  }
}
