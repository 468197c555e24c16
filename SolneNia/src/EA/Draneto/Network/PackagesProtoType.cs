/*
 * Declares protobuf-net message contracts: a Catalog holding a timestamp and a list of Product, a
 * Country holding a code and a list of Price, and a ListOfEntitlements holding nested Entitlement
 * records. Each scalar setter compares the new value with the stored one and calls the inherited
 * OnPropertyChanged only when it differs. Collection members are getter-only lists created with
 * the object, so the serializer and callers add items to the existing instance rather than
 * replacing it. Each class keeps its own extension store so that fields not declared here can
 * survive a read and write round trip.
 */
namespace EA.Draneto.Network
{
  using global::System;
  using global::System.Collections;
  using global::System.Collections.Generic;
  using global::System.ComponentModel;
  using global::System.Diagnostics.CodeAnalysis;
  using global::System.IO;
  using global::System.Threading;
  using global::System.Threading.Tasks;
  using global::ProtoBuf;
  using global::ProtoBuf.Meta;

  [global::ProtoBuf.ProtoContractAttribute()]
  public class Catalog : SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
  {
    private ulong _timestamp;
    private readonly global::System.Collections.Generic.List<EA.Draneto.Network.Product> _products = new global::System.Collections.Generic.List<EA.Draneto.Network.Product>();

    /// <summary>
    /// Created lazily by the serializer's extension helper; stays null until unknown fields arrive
    /// or an extension object is requested with createIfMissing set.
    /// </summary>
    private global::ProtoBuf.IExtension __pbn__extensionData;

    /// <summary>
    /// Explicit interface implementation, so the store is reached only through IExtensible; passing
    /// the field by ref lets the helper assign a new store into it when createIfMissing is true.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
    }

    /// <summary>
    /// IsRequired makes protobuf-net write tag 1 even when the value is zero, which it would
    /// otherwise skip as a default.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
    public ulong timestamp
    {
      get { return this._timestamp; }
      set
      {
        // Equal assignments return early, so a deserializer or caller writing the same value
        // raises no change notification.
        if (this._timestamp == value)
        {
          return;
        }
        this._timestamp = value;
        this.OnPropertyChanged(nameof(timestamp));
      }
    }

    /// <summary>
    /// No setter: on deserialization protobuf-net appends decoded items to this existing list, so
    /// items already present before a merge are kept.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2)]
    public global::System.Collections.Generic.List<EA.Draneto.Network.Product> products { get { return this._products; } }
  }

  [global::ProtoBuf.ProtoContractAttribute()]
  public class Country : SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
  {
    private string _countryCode;
    private readonly global::System.Collections.Generic.List<EA.Draneto.Network.Price> _prices = new global::System.Collections.Generic.List<EA.Draneto.Network.Price>();

    private global::ProtoBuf.IExtension __pbn__extensionData;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
    }

    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
    public string countryCode
    {
      get { return this._countryCode; }
      set
      {
        // Ordinal comparison treats two nulls as equal and differs on case, so changing only the
        // letter case still notifies.
        if (string.Equals(this._countryCode, value, global::System.StringComparison.Ordinal))
        {
          return;
        }
        this._countryCode = value;
        this.OnPropertyChanged(nameof(countryCode));
      }
    }

    [global::ProtoBuf.ProtoMemberAttribute(2)]
    public global::System.Collections.Generic.List<EA.Draneto.Network.Price> prices { get { return this._prices; } }
  }

  [global::ProtoBuf.ProtoContractAttribute()]
  public class ListOfEntitlements : SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Readonly and initialized here, so Entitlements is never null, even for an empty message.
    /// </summary>
    private readonly global::System.Collections.Generic.List<EA.Draneto.Network.ListOfEntitlements.Entitlement> _Entitlements = new global::System.Collections.Generic.List<EA.Draneto.Network.ListOfEntitlements.Entitlement>();

    private global::ProtoBuf.IExtension __pbn__extensionData;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
    }

    [global::ProtoBuf.ProtoMemberAttribute(1)]
    public global::System.Collections.Generic.List<EA.Draneto.Network.ListOfEntitlements.Entitlement> Entitlements { get { return this._Entitlements; } }

    /// <summary>
    /// Nested contract whose four members are all marked required, so each is always written even
    /// when its value is zero.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute()]
    public class Entitlement : SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
      private ulong _id;
      private uint _useCount;
      private ulong _entitlementId;
      private uint _entitlementVersion;

      private global::ProtoBuf.IExtension __pbn__extensionData;

      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      {
        return global::ProtoBuf.Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
      }

      /// <summary>
      /// Id and entitlementId are separate 64-bit fields with tags 1 and 3, while UseCount and
      /// entitlementVersion are 32-bit unsigned, so none of them can be negative.
      /// </summary>
      [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
      public ulong Id
      {
        get { return this._id; }
        set
        {
          if (this._id == value)
          {
            return;
          }
          this._id = value;
          this.OnPropertyChanged(nameof(Id));
        }
      }

      [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
      public uint UseCount
      {
        get { return this._useCount; }
        set
        {
          if (this._useCount == value)
          {
            return;
          }
          this._useCount = value;
          this.OnPropertyChanged(nameof(UseCount));
        }
      }

      [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true)]
      public ulong entitlementId
      {
        get { return this._entitlementId; }
        set
        {
          if (this._entitlementId == value)
          {
            return;
          }
          this._entitlementId = value;
          this.OnPropertyChanged(nameof(entitlementId));
        }
      }

      /// <summary>
      /// Like the other setters, this one notifies with nameof, so renaming the property also
      /// changes the name that change listeners receive.
      /// </summary>
      [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true)]
      public uint entitlementVersion
      {
        get { return this._entitlementVersion; }
        set
        {
          if (this._entitlementVersion == value)
          {
            return;
          }
          this._entitlementVersion = value;
          this.OnPropertyChanged(nameof(entitlementVersion));
        }
      }
    }
  }
}
