/*
 * Describes a quest as a protobuf-net contract: ids, a name, XP, its objectives and a cancel flag.
 * Scalar and string members keep nullable backing fields. Getters substitute 0, false or "" when a
 * member is unassigned, ShouldSerialize methods report assignment to the serializer, and Reset
 * methods unassign without notifying. Setters call the base class's OnPropertyChanged with the
 * member name only when the new value differs from the backing field. The objectives list is fixed
 * at construction and filled in place.
 */
namespace EA.Draneto.Network
{
    [global::ProtoBuf.ProtoContract()]
  public class Quest : SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension __pbn__extensionData;

    [global::ProtoBuf.ProtoMember(1)]
    public uint quest_id
    {
      get => __pbn__quest_id ?? default;
      set {
        var that = this;
        if (__pbn__quest_id == value)
          return;
        this.__pbn__quest_id = value;
        that.OnPropertyChanged("quest_id");
      }
    }
    [global::ProtoBuf.ProtoMember(2)]
    public uint tuning_instance_id
    {
      // An unset tuning id reads as 0. Assigning 0 to it stores it.
      get => __pbn__tuning_instance_id ?? default;
      set{ 
        var that = this;
        if (__pbn__tuning_instance_id == value)
          return;
        this.__pbn__tuning_instance_id = value;
        that.OnPropertyChanged("tuning_instance_id");
      }
    }
    [global::ProtoBuf.ProtoMember(3), global::System.ComponentModel.DefaultValue("")]
    public string quest_name
    {
      // Null and "" both read as "", but only "" is written; assigning null after "" fires a
      // change and stops the name being written.
      get => __pbn__quest_name ?? "";
      set {
        var that = this;
        if (string.Equals(__pbn__quest_name, value, global::System.StringComparison.Ordinal))
          return;
        this.__pbn__quest_name = value;
        that.OnPropertyChanged("quest_name");
      }
    }
    [global::ProtoBuf.ProtoMember(4)]
    public long xp
    {
      get => __pbn__xp ?? default;
      set{ 
        var that = this;
        // Setting 0 on an unset xp stores it and fires a notification.
        if (__pbn__xp == value)
          return;
        this.__pbn__xp = value;
        that.OnPropertyChanged("xp");
      }
    }
    [global::ProtoBuf.ProtoMember(5)]
    public global::System.Collections.Generic.List<QuestObjective> objectives { get; } = new global::System.Collections.Generic.List<QuestObjective>();

    [global::ProtoBuf.ProtoMember(6)]
    public bool is_canceled
    {
      get => __pbn__is_canceled ?? default;
      set {
        var that = this;
        if (__pbn__is_canceled == value)
          return;
        this.__pbn__is_canceled = value;
        that.OnPropertyChanged("is_canceled");
      }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => global::ProtoBuf.Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
    public bool ShouldSerializequest_id() => __pbn__quest_id != null;
    /// <summary>
    /// Clears quest_id so ShouldSerializequest_id returns false; the getter then yields 0, and no
    /// notification is raised.
    /// </summary>
    public void Resetquest_id() => __pbn__quest_id = null;
    public bool ShouldSerializetuning_instance_id() => __pbn__tuning_instance_id != null;
    public void Resettuning_instance_id() => __pbn__tuning_instance_id = null;
    public bool ShouldSerializequest_name() => __pbn__quest_name != null;
    /// <summary>
    /// Sets the name back to null, so it reads "" and is skipped on write.
    /// </summary>
    public void Resetquest_name() => __pbn__quest_name = null;
    public bool ShouldSerializexp() => __pbn__xp != null;
    public void Resetxp() => __pbn__xp = null;
    public bool ShouldSerializeis_canceled() => __pbn__is_canceled != null;
    public void Resetis_canceled() => __pbn__is_canceled = null;
    
    private uint? __pbn__quest_id;
    private uint? __pbn__tuning_instance_id;
    private string __pbn__quest_name;
    private long? __pbn__xp;
    private bool? __pbn__is_canceled;
  }
}
