using ProtoBuf; 
using SolneNia.Shared; 

#pragma warning disable CS1591

#region Source: DRASANEX.Draneto.Network.SetCanLiveDrag
namespace DRASANEX.Draneto.Network
{
  [ProtoContract]
  public class SetCanLiveDrag : BRADATOProtoBuf, IExtensible
  {
    private IExtension __pbn__extensionData;
    private bool? __pbn__can_live_drag;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

    /// <summary>
    /// The only field is optional. With it unset the message carries no fields and reads back as
    /// false. Setting false while unset stores it, so it is written.
    /// </summary>
    [ProtoMember(1)]
    public bool can_live_drag
    {
      get => this.__pbn__can_live_drag ?? false;
      set
      {
        if (this.__pbn__can_live_drag == value)
          return;
        this.__pbn__can_live_drag = new bool?(value);
        this.OnPropertyChanged("can_live_drag");
      }
    }

    public bool ShouldSerializecan_live_drag() => this.__pbn__can_live_drag.HasValue;

    public void Resetcan_live_drag() => this.__pbn__can_live_drag = new bool?();
  }
}
#endregion
