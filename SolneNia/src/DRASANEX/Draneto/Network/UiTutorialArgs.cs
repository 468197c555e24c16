namespace DRASANEX.Draneto.Network
{
  /// <summary>
  /// Holds one optional tutorial_id. Unset reads as 0; assigning 0 while unset stores it.
  /// Resettutorial_id is the only way back to unset, and it raises no notification.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public class UiTutorialArgs : global::SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension __pbn__extensionData;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"tutorial_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong tutorial_id
    {
      get { return __pbn__tutorial_id ?? default(ulong); }
      set { if (this.__pbn__tutorial_id == value) return; this.__pbn__tutorial_id = value; this.OnPropertyChanged("tutorial_id"); }
    }
    public bool ShouldSerializetutorial_id() => __pbn__tutorial_id != null;
    public void Resettutorial_id() => __pbn__tutorial_id = null;
    private ulong? __pbn__tutorial_id;
  }
}
