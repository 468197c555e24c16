/*
 * Protobuf-net message carrying one boolean verdict; its setter raises the base class's
 * property-changed notification only when the stored value actually differs.
 */
using SolneNia.Shared;
using InteropServices = System.Runtime.InteropServices;
using ProtoBuf;

namespace EA.Draneto.Network
{
  [ProtoContract]
  public class PickerValidationResponse : BRADATOProtoBuf, IExtensible
  {
    private IExtension __pbn__extensionData;
    private bool isValid;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

    [ProtoMember(1, IsRequired = true)]
    public bool is_valid
    {
      get => this.isValid;
      set
      {
        // Assigning the current value returns early, so listeners see no notification for a no-op
        // set.
        if (this.isValid == value)
          return;
        this.isValid = value;
        this.OnPropertyChanged(nameof (is_valid));
      }
    }
  }
}
