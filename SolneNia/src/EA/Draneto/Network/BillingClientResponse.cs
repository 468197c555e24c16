using ProtoBuf;
using SolneNia.Shared;
using System.ComponentModel;

namespace EA.Draneto.Network
{
  [ProtoContract]
  public class BillingClientResponse : BRADATOProtoBuf, IExtensible
  {
    private IExtension __pbn__extensionData;
    private BillingClientResponseType? __pbn__response_code;

    [ProtoMember(1)]
    [DefaultValue(BillingClientResponseType.BcrSuccess)]
    public BillingClientResponseType response_code
    {
      get => this.__pbn__response_code.GetValueOrDefault();
      set
      {
        // This compares the backing field, so assigning the value an unset field already reports
        // stores it, raises a change event, and is written.
        if (this.__pbn__response_code == value)
          return;
        this.__pbn__response_code = new BillingClientResponseType?(value);
        this.OnPropertyChanged(nameof (response_code));
      }
    }

    /// <summary>
    /// protobuf-net calls this to decide whether to write field 1, so only an explicitly assigned
    /// code is emitted.
    /// </summary>
    public bool ShouldSerializeresponse_code() => this.__pbn__response_code.HasValue;

    public void Resetresponse_code() => this.__pbn__response_code = new BillingClientResponseType?();

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => 
      Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
  }
}
