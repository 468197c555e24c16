/*
 * Defines a protobuf-net message with a required ulong nucleusid as field 2, followed by owner, a
 * TrayMetadata, an optional quantity and a feedid byte array; no member uses field number 1.
 * nucleusid is a plain ulong with no unset state. quantity, owner and feedid have ShouldSerialize
 * and Reset pairs that tell unset apart from a stored default.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace EA.Draneto.Network
{
  [ProtoContract]
  public class ExchangeSocialEnvelope : SolneNia.Shared.BRADATOProtoBuf, IExtensible
  {
    private IExtension __pbn__extensionData;
    /// <summary>
    /// This field is not nullable, so 0 is both its starting value and a valid value. A first
    /// assignment of 0 hits the change check and calls no OnPropertyChanged.
    /// </summary>
    private ulong __pbn__nucleusid;
    private string __pbn__owner;
    private TrayMetadata __pbn__metadata;
    private ulong? __pbn__quantity;
    private byte[] __pbn__feedid;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
    }

    /// <summary>
    /// IsRequired makes the serializer write this field every time, 0 included, so it has no
    /// ShouldSerialize method.
    /// </summary>
    [ProtoMember(2, IsRequired = true)]
    public ulong nucleusid
    {
      get
      {
        return this.__pbn__nucleusid;
      }
      set
      {
        if (this.__pbn__nucleusid == value)
          return;
        this.__pbn__nucleusid = value;
        this.OnPropertyChanged("nucleusid");
      }
    }

    [ProtoMember(3)]
    [DefaultValue("")]
    public string owner
    {
      get
      {
        return this.__pbn__owner ?? "";
      }
      set
      {
        // Unset reads as "". Assigning "" stores it, since null and "" differ under the ordinal
        // compare, so field 3 is then written.
        if (string.Equals(this.__pbn__owner, value, StringComparison.Ordinal))
          return;
        this.__pbn__owner = value;
        this.OnPropertyChanged("owner");
      }
    }

    public bool ShouldSerializeowner()
    {
      return this.__pbn__owner != null;
    }

    public void Resetowner()
    {
      this.__pbn__owner = null;
    }

    /// <summary>
    /// This has no Reset or ShouldSerialize pair; assigning null clears the metadata.
    /// </summary>
    [ProtoMember(4)]
    public TrayMetadata metadata
    {
      get
      {
        return this.__pbn__metadata;
      }
      set
      {
        if (object.Equals(this.__pbn__metadata, value))
          return;
        this.__pbn__metadata = value;
        this.OnPropertyChanged("metadata");
      }
    }

    [ProtoMember(5)]
    public ulong quantity
    {
      get
      {
        return this.__pbn__quantity.GetValueOrDefault();
      }
      set
      {
        // The setter compares the backing field, so assigning 0 while unset stores it and it is
        // written.
        if (this.__pbn__quantity == value)
          return;
        this.__pbn__quantity = new ulong?(value);
        this.OnPropertyChanged("quantity");
      }
    }

    /// <summary>
    /// True once quantity has been assigned, even to 0.
    /// </summary>
    public bool ShouldSerializequantity()
    {
      return this.__pbn__quantity.HasValue;
    }

    /// <summary>
    /// Returns quantity to unset without calling OnPropertyChanged; the getter then reads 0.
    /// </summary>
    public void Resetquantity()
    {
      this.__pbn__quantity = new ulong?();
    }

    [ProtoMember(6)]
    public byte[] feedid
    {
      get
      {
        return this.__pbn__feedid;
      }
      set
      {
        // Compares array references, so a new array with identical bytes still counts as a change.
        if (object.Equals(this.feedid, value))
          return;
        this.__pbn__feedid = value;
        this.OnPropertyChanged("feedid");
      }
    }

    public bool ShouldSerializefeedid()
    {
      return this.__pbn__feedid != null;
    }

    /// <summary>
    /// Clears feedid without a notice; field 6 is then left out.
    /// </summary>
    public void Resetfeedid()
    {
      this.__pbn__feedid = null;
    }
  }
}
