/*
 * Defines a protobuf-net message holding a single baseuri string (field 1), a foldermodulos count
 * (field 2) and a list of BaseUri messages (field 3). The string and the count keep an unset
 * state, read through ShouldSerialize and cleared by Reset methods. The list is created with the
 * object and filled in place.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace EA.Draneto.Network
{
  [ProtoContract]
  public class ExchangeWebserverUri : SolneNia.Shared.BRADATOProtoBuf, IExtensible
  {
    private IExtension __pbn__extensionData;
    private string __pbn__baseuri;
    private uint? __pbn__foldermodulos;

    /// <summary>
    /// It is get-only and never null. Entries read from the wire are added here, and changes to the
    /// list call no OnPropertyChanged.
    /// </summary>
    [ProtoMember(3)]
    public List<BaseUri> baseuris { get; } = new List<BaseUri>();

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
    }

    [ProtoMember(1)]
    [DefaultValue("")]
    public string baseuri
    {
      get
      {
        // Unset reads as "", so only ShouldSerializebaseuri shows whether a value was assigned.
        return this.__pbn__baseuri ?? "";
      }
      set
      {
        if (string.Equals(this.__pbn__baseuri, value, StringComparison.Ordinal))
          return;
        this.__pbn__baseuri = value;
        this.OnPropertyChanged("baseuri");
      }
    }

    public bool ShouldSerializebaseuri()
    {
      return this.__pbn__baseuri != null;
    }

    /// <summary>
    /// Clears baseuri without a notice; the getter keeps reading "".
    /// </summary>
    public void Resetbaseuri()
    {
      this.__pbn__baseuri = null;
    }

    [ProtoMember(2)]
    public uint foldermodulos
    {
      get
      {
        return this.__pbn__foldermodulos.GetValueOrDefault();
      }
      set
      {
        // Assigning 0 while unset stores it, so 0 is written.
        if (this.__pbn__foldermodulos == value)
          return;
        this.__pbn__foldermodulos = new uint?(value);
        this.OnPropertyChanged("foldermodulos");
      }
    }

    public bool ShouldSerializefoldermodulos()
    {
      return this.__pbn__foldermodulos.HasValue;
    }

    public void Resetfoldermodulos()
    {
      // Clears foldermodulos without a notice; the getter reads 0 again and field 2 is left out.
      this.__pbn__foldermodulos = new uint?();
    }
  }
}
