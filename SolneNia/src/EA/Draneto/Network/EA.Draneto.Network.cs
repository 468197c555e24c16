/*
 * Pairs a dialog id with the choice picked in that dialog as a protobuf-net contract. Both members
 * are required, so both are written even when they are 0. Each setter compares through a signed
 * cast of the same width, which keeps equality exact, and calls OnPropertyChanged only when the
 * value changes. Unknown fields are held in the extension object.
 */
using ProtoBuf;
using SolneNia.Shared;
using System.Runtime.CompilerServices;

#nullable disable
namespace EA.Draneto.Network
{
  [ProtoContract]
  public class UiDialogResponseMessage : BRADATOProtoBuf, IExtensible
  {
    private IExtension __pbn__extensionData;
    private ulong __pbn__dialog_id;
    private uint __pbn__choice_id;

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
        UiDialogResponseMessage responseMessage = this;
        if ((long) this.__pbn__dialog_id == (long) value)
          return;
        this.__pbn__dialog_id = value;
        responseMessage.OnPropertyChanged(nameof (dialog_id));
      }
    }

    [ProtoMember(2, IsRequired = true)]
    public uint choice_id
    {
      get => this.__pbn__choice_id;
      set
      {
        UiDialogResponseMessage responseMessage = this;
        // Setting the same choice again raises no notification, so listeners see a repeated pick
        // of one choice only once.
        if ((int) this.__pbn__choice_id == (int) value)
          return;
        this.__pbn__choice_id = value;
        responseMessage.OnPropertyChanged(nameof (choice_id));
      }
    }
  }
}
