/*
 * Carries the id of a dialog to close as one required ulong, which is written even when it is 0.
 * Its setter notifies only on a change, and unknown fields go to the extension object.
 */
using ProtoBuf;
using SolneNia.Shared;
using System.Runtime.CompilerServices;

#nullable disable
namespace EA.Draneto.Network
{
  [ProtoContract]
  public class UiDialogCloseRequest : BRADATOProtoBuf, IExtensible
  {
    private IExtension __pbn__extensionData;
    private ulong __pbn__dialog_id;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
    }

    [ProtoMember(1, IsRequired = true)]
    public ulong dialog_id
    {
      get => this.__pbn__dialog_id;
      set
      {
        UiDialogCloseRequest dialogCloseRequest = this;
        // The long casts reinterpret all 64 bits on both sides, so ids above long.MaxValue still
        // compare exactly.
        if ((long) this.__pbn__dialog_id == (long) value)
          return;
        this.__pbn__dialog_id = value;
        dialogCloseRequest.OnPropertyChanged(nameof (dialog_id));
      }
    }
  }
}
