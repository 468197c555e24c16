/*
 * Holds an icon ResourceKey and a LocalizedString tooltip as tags 1 and 2 of a protobuf-net
 * message, with no ShouldSerialize pairs. Setters compare with object.Equals, so the Equals
 * defined by ResourceKey and LocalizedString decides whether an assignment counts as a change and
 * raises OnPropertyChanged.
 */
using System; 
using ProtoBuf; 
using SolneNia.Shared; 
using EA.Draneto.Network;

#pragma warning disable CS1591

#region Source: DRASANEX.Draneto.Network.SetAwayAction
namespace DRASANEX.Draneto.Network
{
  [ProtoContract]
  public class SetAwayAction : BRADATOProtoBuf, IExtensible
  {
    private IExtension __pbn__extensionData;
    private ResourceKey _icon;
    private LocalizedString _tooltip;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

    [ProtoMember(1)]
    public ResourceKey icon
    {
      get => _icon;
      set
      {
        if (object.Equals(this._icon, value))
          return;
        this._icon = value;
        this.OnPropertyChanged("icon");
      }
    }

    [ProtoMember(2)]
    public LocalizedString tooltip
    {
      get => _tooltip;
      set
      {
        if (object.Equals(this._tooltip, value))
          return;
        this._tooltip = value;
        this.OnPropertyChanged("tooltip");
      }
    }
  }
}
#endregion
