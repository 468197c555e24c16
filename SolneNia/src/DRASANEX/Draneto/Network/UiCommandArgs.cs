/*
 * Carries a command name and its RemoteArgs as a protobuf-net message. The name reads as "" while
 * unset but is written only once it holds a non-null value, and the arguments are written only
 * when non-null. Both setters call OnPropertyChanged only when the stored value changes.
 */
namespace DRASANEX.Draneto.Network
{
  [global::ProtoBuf.ProtoContract()]
  public class UiCommandArgs : global::SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Holds fields read from data that this class does not declare, so they are written back on a
    /// later serialization; GetExtensionObject creates it only when createIfMissing is true.
    /// </summary>
    private global::ProtoBuf.IExtension __pbn__extensionData;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"command_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string command_name
    {
      get { return __pbn__command_name ?? ""; }
      set { if (string.Equals(this.__pbn__command_name, value, global::System.StringComparison.Ordinal)) return; this.__pbn__command_name = value; this.OnPropertyChanged("command_name"); }
    }
    /// <summary>
    /// Lets protobuf-net skip field 1 while it is unset, even though the getter then reads as "";
    /// assigning "" marks it set, so it is written.
    /// </summary>
    public bool ShouldSerializecommand_name() => __pbn__command_name != null;
    public void Resetcommand_name() => __pbn__command_name = null;
    private string __pbn__command_name;

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"command_remote_args", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public DRASANEX.Draneto.Commands.RemoteArgs command_remote_args
    {
      get { return __pbn__command_remote_args; }
      set { if (object.Equals(this.__pbn__command_remote_args, value)) return; this.__pbn__command_remote_args = value; this.OnPropertyChanged("command_remote_args"); }
    }
    private DRASANEX.Draneto.Commands.RemoteArgs __pbn__command_remote_args;
  }
}
