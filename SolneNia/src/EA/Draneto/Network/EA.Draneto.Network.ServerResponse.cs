namespace EA.Draneto.Network
{
    /// <summary>
    /// Result code and text for a server operation.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
  public class ServerResponse : SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension __pbn__extensionData;

    [global::ProtoBuf.ProtoMember(1), global::System.ComponentModel.DefaultValue(EventOpResponse.EVOP_UNKNOWN)]
    public EventOpResponse response_code
    {
      // An unset code reads as the enum default. It is written once a value has been assigned, the
      // default included.
      get => __pbn__response_code ?? default;
      set {
        var that = this;
        // Setting the default on an unset field stores it, so the code is written.
        if (__pbn__response_code == value)
          return;
        this.__pbn__response_code = value;
        that.OnPropertyChanged("response_code");
      }
    }
    [global::ProtoBuf.ProtoMember(2), global::System.ComponentModel.DefaultValue("")]
    public string description
    {
      get => __pbn__description ?? "";
      set {
        var that = this;
        // Ordinal comparison against the raw field. "" on an unset description counts as a change.
        if (string.Equals(__pbn__description, value, global::System.StringComparison.Ordinal))
          return;
        this.__pbn__description = value;
        that.OnPropertyChanged("description");
      }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => global::ProtoBuf.Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
    /// <summary>
    /// These drive protobuf-net's choice to write each field, and Reset* makes a field unset again.
    /// </summary>
    public bool ShouldSerializeresponse_code() => __pbn__response_code != null;
    public void Resetresponse_code() => __pbn__response_code = null;
    public bool ShouldSerializedescription() => __pbn__description != null;
    public void Resetdescription() => __pbn__description = null;
    
    private EventOpResponse? __pbn__response_code;
    private string __pbn__description;
  }

}
