/*
 * Holds a title, a description and an icon for a review entry as a protobuf-net contract with tags
 * 1 to 3. Each setter skips an assignment that object.Equals finds equal to the current value;
 * otherwise it stores the value and calls OnPropertyChanged with the property's name.
 */
using SolneNia.Core;

namespace EA.Draneto.Network
{
  [global::ProtoBuf.ProtoContract()]
  public class ReviewIconData : SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension __pbn__extensionData;
    private LocalizedString __pbn__title;
    private LocalizedString __pbn__desc;
    private ResourceKey __pbn__icon;

    /// <summary>
    /// Lets the IExtensible support create and keep its extension object in __pbn__extensionData on
    /// demand.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    /// <summary>
    /// None of these three members has a ShouldSerialize or Reset pair, so nothing here tracks
    /// presence apart from the stored value.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1)]
    public LocalizedString title
    {
      get {
        return __pbn__title;
      }
      set {
        var _this = this;
        // object.Equals calls the Equals defined by LocalizedString. The result therefore depends
        // on that type and not on this class.
        if (object.Equals(this.title, value))
          return;
        
        __pbn__title = value;
        _this.OnPropertyChanged("title");
      }
    }

    [global::ProtoBuf.ProtoMember(2)]
    public LocalizedString desc
    {
      get {
        return __pbn__desc;
      }
      set {
        var _this = this;
        if (object.Equals(this.desc, value))
          return;
        
        __pbn__desc = value;
        _this.OnPropertyChanged("desc");
      }
    }

    [global::ProtoBuf.ProtoMember(3)]
    public ResourceKey icon
    {
      get {
        return __pbn__icon;
      }
      set {
        var _this = this;
        if (object.Equals(this.icon, value))
          return;
        
        __pbn__icon = value;
        _this.OnPropertyChanged("icon");
      }
    }
  }
}
