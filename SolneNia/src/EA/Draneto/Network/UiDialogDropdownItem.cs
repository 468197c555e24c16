/*
 * A protobuf-net message for one dropdown entry, holding localized text, an icon and a numeric id.
 * Each setter skips an equal value and otherwise stores it, then calls OnPropertyChanged with the
 * property name. Only id tracks whether it was set, so it is written only once assigned.
 */
namespace EA.Draneto.Network
{
  [ProtoBuf.ProtoContract()]
  public class UiDialogDropdownItem : global::SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Holds wire fields that match no member here. GetExtensionObject passes it by reference and
    /// creates it only when createIfMissing is true.
    /// </summary>
    private global::ProtoBuf.IExtension __pbn__extensionData;
    private global::EA.Draneto.Network.LocalizedString dfe;
    private global::EA.Draneto.Network.IconInfo dff;
    private uint? __pbn__id;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

    [global::ProtoBuf.ProtoMember(1)]
    public global::EA.Draneto.Network.LocalizedString text
    {
      get { return this.dfe; }
      set
      {
        if (global::System.Object.Equals(this.dfe, value))
          return;
        this.dfe = value;
        this.OnPropertyChanged(nameof(text));
      }
    }

    [global::ProtoBuf.ProtoMember(2)]
    public global::EA.Draneto.Network.IconInfo icon_info
    {
      get { return this.dff; }
      set
      {
        if (global::System.Object.Equals(this.dff, value))
          return;
        this.dff = value;
        this.OnPropertyChanged(nameof(icon_info));
      }
    }

    [global::ProtoBuf.ProtoMember(3)]
    public uint id
    {
      get { return this.__pbn__id ?? default; }
      set
      {
        // Unset reads as 0, but this check compares the backing field. Assigning 0 to an unset id
        // therefore stores it: a change event fires and it is written.
        if (this.__pbn__id == value)
          return;
        this.__pbn__id = value;
        this.OnPropertyChanged(nameof(id));
      }
    }
    public bool ShouldSerializeid() => this.__pbn__id != null;
    /// <summary>
    /// Clears the field directly rather than through the setter, so no change event fires. id then
    /// reads 0 and is not written.
    /// </summary>
    public void Resetid() => this.__pbn__id = null;
  }

}
