/*
 * Describes one reward as a protobuf-net contract: an id, a reward type and an amount. Each scalar
 * is nullable underneath, so a member is written only after it has been assigned. When it has not
 * been assigned, the getters supply 0 or the enum's zero value.
 */
namespace EA.Draneto.Network
{
  [global::ProtoBuf.ProtoContract()]
  public class Reward : SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension __pbn__extensionData;

    [global::ProtoBuf.ProtoMember(1)]
    public long reward_id
    {
      get => __pbn__reward_id ?? default;
      set {
        var that = this;
        // long compared with long?: the first assignment on an unset id always stores and
        // notifies, whatever its value.
        if (__pbn__reward_id == value)
          return;
        this.__pbn__reward_id = value;
        that.OnPropertyChanged("reward_id");
      }
    }
    [global::ProtoBuf.ProtoMember(2), global::System.ComponentModel.DefaultValue(RewardType.REWARD_TYPE_UNKNOWN)]
    public RewardType reward_type
    {
      get => __pbn__reward_type ?? default;
      set
      {
        var that = this;
        // Setting the default on an unset field stores it, so the field is written.
        if (__pbn__reward_type == value)
          return;
        this.__pbn__reward_type = value;
        that.OnPropertyChanged("reward_type");
      }
    }
    [global::ProtoBuf.ProtoMember(3)]
    public long amount
    {
      get => __pbn__amount ?? default;
      set {
        var that = this;
        // For example, setting amount to 0 on an unset field fires a change and writes 0.
        if (__pbn__amount == value)
          return;
        this.__pbn__amount = value;
        that.OnPropertyChanged("amount");
      }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => global::ProtoBuf.Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
    public bool ShouldSerializereward_id() => __pbn__reward_id != null;
    /// <summary>
    /// Clears reward_id without notification; ShouldSerializereward_id then returns false and the
    /// getter returns 0.
    /// </summary>
    public void Resetreward_id() => __pbn__reward_id = null;
    public bool ShouldSerializereward_type() => __pbn__reward_type != null;
    public void Resetreward_type() => __pbn__reward_type = null;
    public bool ShouldSerializeamount() => __pbn__amount != null;
    /// <summary>
    /// The same holds for amount: after a reset it reads 0 and is omitted on write.
    /// </summary>
    public void Resetamount() => __pbn__amount = null;
    
    private long? __pbn__reward_id;
    private RewardType? __pbn__reward_type;
    private long? __pbn__amount;
  }
}
