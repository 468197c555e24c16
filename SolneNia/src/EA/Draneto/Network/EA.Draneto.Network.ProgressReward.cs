/*
 * Reports, for one progress id, whether its reward is unlocked and whether it has been claimed, as
 * a protobuf-net contract. Both flags are nullable underneath, so a flag that was never assigned
 * is skipped on write and reads as false. The getter alone cannot tell that case from an explicit
 * false; ShouldSerialize can.
 */
namespace EA.Draneto.Network
{
    [global::ProtoBuf.ProtoContract()]
  public class ProgressReward : SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension __pbn__extensionData;

    [global::ProtoBuf.ProtoMember(1)]
    public uint progress_id
    {
      get => __pbn__progress_id ?? default;
      set {
        var that = this;
        // uint compared against uint?: an unset field never equals the value, so the first
        // assignment always notifies, even of 0.
        if (__pbn__progress_id == value)
          return;
        this.__pbn__progress_id = value;
        that.OnPropertyChanged("progress_id");
      }
    }
    [global::ProtoBuf.ProtoMember(2)]
    public bool reward_unlocked
    {
      // An unset flag reads as false. Assigning false to it stores it, so it is written.
      get => __pbn__reward_unlocked ?? default;
      set {
        var that = this;
        if (__pbn__reward_unlocked == value)
          return;
        this.__pbn__reward_unlocked = value;
        that.OnPropertyChanged("reward_unlocked");
      }
    }
    [global::ProtoBuf.ProtoMember(3)]
    public bool reward_claimed
    {
      get => __pbn__reward_claimed ?? default;
      set {
        var that = this;
        // Compares the backing field, so false on an unset field is stored and raises a
        // notification; false over a stored false raises none.
        if (__pbn__reward_claimed == value)
          return;
        this.__pbn__reward_claimed = value;
        that.OnPropertyChanged("reward_claimed");
      }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => global::ProtoBuf.Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
    public bool ShouldSerializeprogress_id() => __pbn__progress_id != null;
    public void Resetprogress_id() => __pbn__progress_id = null;
    public bool ShouldSerializereward_unlocked() => __pbn__reward_unlocked != null;
    /// <summary>
    /// Returns the flag to unassigned, so it reads false and is not written; unlike assigning
    /// false, this raises no notification.
    /// </summary>
    public void Resetreward_unlocked() => __pbn__reward_unlocked = null;
    public bool ShouldSerializereward_claimed() => __pbn__reward_claimed != null;
    public void Resetreward_claimed() => __pbn__reward_claimed = null;
    
    private uint? __pbn__progress_id;
    private bool? __pbn__reward_unlocked;
    private bool? __pbn__reward_claimed;
  }

}
