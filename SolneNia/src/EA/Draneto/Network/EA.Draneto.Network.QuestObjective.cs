/*
 * Describes a single quest objective as a protobuf-net contract: an id, XP, name and cancel flag.
 * Each value is kept in a backing field that stays null until assigned, so the serializer writes
 * only assigned members while getters return 0, "" or false in their place.
 */
namespace EA.Draneto.Network
{
    [global::ProtoBuf.ProtoContract()]
  public class QuestObjective : SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Keeps wire fields this contract does not declare; GetExtensionObject creates it on demand.
    /// </summary>
    private global::ProtoBuf.IExtension __pbn__extensionData;

    [global::ProtoBuf.ProtoMember(1)]
    public uint objective_id
    {
      // An unset id reads as 0. Setting 0 on it stores it.
      get => __pbn__objective_id ?? default;
      set {
        var that = this;
        if (__pbn__objective_id == value)
          return;
        this.__pbn__objective_id = value;
        that.OnPropertyChanged("objective_id");
      }
    }
    [global::ProtoBuf.ProtoMember(2)]
    public long xp
    {
      get => __pbn__xp ?? default;
      set {
        var that = this;
        // The backing field is compared, so 0 on an unset field fires a change.
        if (__pbn__xp == value)
          return;
        this.__pbn__xp = value;
        that.OnPropertyChanged("xp");
      }
    }
    [global::ProtoBuf.ProtoMember(3), global::System.ComponentModel.DefaultValue("")]
    public string name
    {
      get => __pbn__name ?? "";
      set {
        var that = this;
        // Ordinal comparison: names that differ only in case, or are equivalent only under culture
        // rules, count as changes and notify.
        if (string.Equals(__pbn__name, value, global::System.StringComparison.Ordinal))
          return;
        this.__pbn__name = value;
        that.OnPropertyChanged("name");
      }
    }
    [global::ProtoBuf.ProtoMember(4)]
    public bool is_canceled
    {
      get => __pbn__is_canceled ?? default;
      set {
        var that = this;
        // Assigning false to an unset flag stores it, notifies and makes the flag written; a
        // second false does nothing.
        if (__pbn__is_canceled == value)
          return;
        this.__pbn__is_canceled = value;
        that.OnPropertyChanged("is_canceled");
      }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => global::ProtoBuf.Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
    public bool ShouldSerializeobjective_id() => __pbn__objective_id != null;
    /// <summary>
    /// Unassigns the objective id; it then reads 0 and is skipped on write, with no notification.
    /// </summary>
    public void Resetobjective_id() => __pbn__objective_id = null;
    public bool ShouldSerializexp() => __pbn__xp != null;
    public void Resetxp() => __pbn__xp = null;
    public bool ShouldSerializename() => __pbn__name != null;
    public void Resetname() => __pbn__name = null;
    public bool ShouldSerializeis_canceled() => __pbn__is_canceled != null;
    public void Resetis_canceled() => __pbn__is_canceled = null;
    
    private uint? __pbn__objective_id;
    private long? __pbn__xp;
    private string __pbn__name;
    private bool? __pbn__is_canceled;
  }
}
