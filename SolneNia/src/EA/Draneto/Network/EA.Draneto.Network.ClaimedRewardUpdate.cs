/*
 * Carries an event id and the progress ids claimed for it as a protobuf-net contract, and each
 * setter notifies through the base class when the value changes.
 */
namespace EA.Draneto.Network
{
    [global::ProtoBuf.ProtoContract()]
  public class ClaimedRewardUpdate : SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension __pbn__extensionData;

    [global::ProtoBuf.ProtoMember(1), global::System.ComponentModel.DefaultValue("")]
    public string event_id
    {
      // A null backing field reads as an empty string; assigning "" stores it and makes
      // ShouldSerializeevent_id true, while assigning null unsets it again.
      get => __pbn__event_id ?? "";
      set {
        var that = this;
        if (string.Equals(__pbn__event_id, value, global::System.StringComparison.Ordinal))
          return;
        this.__pbn__event_id = value;
        that.OnPropertyChanged("event_id");
      }
    }
    [global::ProtoBuf.ProtoMember(2)]
    public uint[] claimed_progress_id
    {
      get => __pbn__claimed_progress_id;
      set {
        var that = this;
        // Arrays compare by reference, so a new array with the same contents still notifies, and
        // editing the current array in place notifies nothing.
        if (object.Equals((object) __pbn__claimed_progress_id, (object) value))
          return;
        __pbn__claimed_progress_id = value;
        that.OnPropertyChanged("claimed_progress_id");
      }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => global::ProtoBuf.Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
    public bool ShouldSerializeevent_id() => __pbn__event_id != null;
    public void Resetevent_id() => __pbn__event_id = null;
    
    private string __pbn__event_id;
    
    private uint[] __pbn__claimed_progress_id;
  }

}
