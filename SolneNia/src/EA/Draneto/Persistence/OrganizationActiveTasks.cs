/*
 * Serializable protobuf message pairing an optional organization id (field 1) with a list of timed
 * aspirations (field 2); it raises change notifications when the id changes and keeps unrecognized
 * fields in an extension object.
 */
#pragma warning disable CS1591
namespace EA.Draneto.Persistence
{

		[global::ProtoBuf.ProtoContract()]
public class OrganizationActiveTasks : SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
{
  /// <summary>
  /// Keeps fields without a matching member, so they survive deserialize-then-serialize.
  /// </summary>
  private global::ProtoBuf.IExtension __pbn__extensionData;
  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
  private ulong? __pbn__org_id;
  [global::ProtoBuf.ProtoMember(1)]
  public ulong org_id
  {
    get => __pbn__org_id ?? default(ulong);
    set
    {
      // Compares the backing field, so assigning 0 while unset stores it: it is serialized and a
      // change is raised.
      if (__pbn__org_id == value)
        return;
      __pbn__org_id = value;
      this.OnPropertyChanged(nameof(org_id));
    }
  }
  /// <summary>
  /// protobuf-net uses this pattern to omit field 1 while unset; Resetorg_id returns it to unset.
  /// </summary>
  public bool ShouldSerializeorg_id() => __pbn__org_id != null;
  public void Resetorg_id() => __pbn__org_id = null;

  /// <summary>
  /// Readonly with no setter: callers and deserialization fill this one list, which is never null.
  /// </summary>
  private readonly global::System.Collections.Generic.List<TimedAspiration> _active_tasks = new global::System.Collections.Generic.List<TimedAspiration>();
  [global::ProtoBuf.ProtoMember(2)]
  public global::System.Collections.Generic.List<TimedAspiration> active_tasks
  {
    get => _active_tasks;
  }
}

}

#pragma warning restore CS1591
