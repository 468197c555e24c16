/*
 * Carries one required bool under tag 1, which protobuf-net writes even when it is false, so a
 * false value still produces a field on the wire. The setter raises OnPropertyChanged only when
 * the flag flips.
 */
using ProtoBuf; 
using SolneNia.Shared; 

#pragma warning disable CS1591

#region Source: DRASANEX.Draneto.Network.SetPhoneSilence
namespace DRASANEX.Draneto.Network
{
  [ProtoContract]
  public class SetPhoneSilence : BRADATOProtoBuf, IExtensible
  {
    private IExtension __pbn__extensionData;
    private bool _silence;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

    [ProtoMember(1, IsRequired = true)]
    public bool silence
    {
      get => _silence;
      set
      {
        if (_silence == value)
          return;
        _silence = value;
        this.OnPropertyChanged("silence");
      }
    }
  }
}
#endregion
