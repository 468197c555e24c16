/*
 * Protobuf message with one optional 64-bit id, field 1, written as a fixed 8 bytes instead of a
 * varint.
 */
namespace EA.Draneto.Network
{
  [global::ProtoBuf.ProtoContract]
  public class SocialContextUpdate : SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension __pbn__extensionData;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    private ulong? __pbn__bit_id;
    [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public ulong bit_id
    {
      get => __pbn__bit_id ?? default(ulong);
      set
      {
        var __this = this;
        // Assigning 0 while unset stores the id, so it is serialized.
        if (__pbn__bit_id == value) return;
        __pbn__bit_id = value;
        __this.OnPropertyChanged("bit_id");
      }
    }
    /// <summary>
    /// True only once bit_id has been assigned, so an unset id is omitted instead of sent as 0.
    /// </summary>
    public bool ShouldSerializebit_id()
      => __pbn__bit_id != null;
    /// <summary>
    /// Unsetting skips OnPropertyChanged.
    /// </summary>
    public void Resetbit_id()
      => __pbn__bit_id = default;
  }
}
