/*
 * Defines a protobuf message with one bool field, is_messy, as field 1, and raises
 * OnPropertyChanged only when its value changes.
 */
using ProtoBuf;
using SolneNia.Shared;

#pragma warning disable IDE1006, IDE0060
namespace EA.Draneto.Network
{
  [ProtoContract]
  public class SetMessy : BRADATOProtoBuf, IExtensible
  {
    private IExtension __pbn__extensionData;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    private bool __pbn__is_messy;

    /// <summary>
    /// IsRequired makes protobuf-net write this field even when it is false, so a false value is
    /// still sent.
    /// </summary>
    [ProtoMember(1, IsRequired = true)]
    public bool is_messy
    {
      get => __pbn__is_messy;
      set
      {
        if (__pbn__is_messy == value) return;
        __pbn__is_messy = value;
        OnPropertyChanged();
      }
    }

  }
}
