/*
 * Defines a protobuf-net message for a festival activity, with a name, an icon and a description
 * as fields 1 to 3. Each setter calls the inherited OnPropertyChanged only when object.Equals
 * finds that the new value differs from the stored one. Fields the contract does not define are
 * kept so they are not lost.
 */
using ProtoBuf;
using SolneNia.Shared;
using System;

namespace EA.Draneto.Network
{
  [ProtoContract]
  public class FestivalActivityData : BRADATOProtoBuf, IExtensible
  {
    /// <summary>
    /// Holds unrecognised wire fields. GetExtensionObject creates it only when createIfMissing is
    /// true.
    /// </summary>
    private IExtension __pbn__extensionData;
    private LocalizedString _name;
    private IconInfo _icon;
    private LocalizedString _description;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
    }

    [ProtoMember(1)]
    public LocalizedString name
    {
      get => this._name;
      set
      {
        FestivalActivityData festivalActivityData = this;
        // The static object.Equals accepts null on either side, so assigning null over null
        // returns early without a notification.
        if (object.Equals((object) this._name, (object) value))
          return;
        this._name = value;
        festivalActivityData.OnPropertyChanged(nameof (name));
      }
    }

    [ProtoMember(2)]
    public IconInfo icon
    {
      get => this._icon;
      set
      {
        FestivalActivityData festivalActivityData = this;
        if (object.Equals((object) this._icon, (object) value))
          return;
        this._icon = value;
        festivalActivityData.OnPropertyChanged(nameof (icon));
      }
    }

    [ProtoMember(3)]
    public LocalizedString description
    {
      get => this._description;
      set
      {
        FestivalActivityData festivalActivityData = this;
        if (object.Equals((object) this._description, (object) value))
          return;
        this._description = value;
        festivalActivityData.OnPropertyChanged(nameof (description));
      }
    }
  }
}
