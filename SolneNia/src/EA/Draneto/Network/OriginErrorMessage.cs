namespace EA.Draneto.Network
{
  using global::ProtoBuf;
  using global::SolneNia.Shared;
  using System;
  using System.ComponentModel;

  /// <summary>
  /// Error reply from the social service. Each field stores null when unset, so a code of 0 or an
  /// empty message read back does not show whether it was sent.
  /// </summary>
  [ProtoContract]
  public class OriginErrorMessage : BRADATOProtoBuf, IExtensible
  {
    private uint? __pbn__errorcode;
    private string __pbn__errormessage;
    private IExtension __pbn__extensionData;

    [ProtoMember(1)]
    public uint errorcode
    {
      get { return this.__pbn__errorcode ?? 0U; }
      set
      {
        OriginErrorMessage err = this;
        // Compares the backing field, so assigning 0 to an unset code stores it and the code is
        // serialized.
        if ((err.__pbn__errorcode == value)) return;
        err.__pbn__errorcode = value;
        err.OnPropertyChanged("errorcode");
      }
    }

    public bool ShouldSerializeerrorcode() { return __pbn__errorcode != null; }
    public void Reseterrorcode() { __pbn__errorcode = null; }

    [ProtoMember(2), DefaultValue("")]
    public string errormessage
    {
      get { return null == __pbn__errormessage ? "" : __pbn__errormessage; }
      set
      {
        OriginErrorMessage err = this;
        if ((string.Equals(err.__pbn__errormessage, value, StringComparison.Ordinal))) return;
        err.__pbn__errormessage = value;
        err.OnPropertyChanged("errormessage");
      }
    }

    public bool ShouldSerializeerrormessage() { return __pbn__errormessage != null; }
    public void Reseterrormessage() { __pbn__errormessage = null; }

    #region IExtensible Members

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    #endregion
  }
}
