/*
 * Protobuf record that pairs a uint tag (field 1) with a ulong object_id (field 2). Both are
 * optional nullables whose getters read 0 when unset and whose ShouldSerialize methods leave unset
 * ones out of the output.
 */
using ProtoBuf;
using SolneNia.Shared;


namespace EA.Draneto.Persistence
{
  [ProtoContract()]
  public class ObjectPreference : BRADATOProtoBuf, IExtensible
  {
    private IExtension __pbn__extensionData;
    private uint? __pbn__tag;
    private ulong? __pbn__object_id;
    /// <summary>
    /// Unknown fields met while reading are kept in this store, so a record that is read and
    /// written back keeps them.
    /// </summary>
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => ProtoBuf.Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
    [ProtoMember(1)]
    public uint tag
    {
      get => this.__pbn__tag.GetValueOrDefault();
      set
      {
        ObjectPreference objectPreference = this;
        // The compare reads the backing field, so assigning 0 to an unset tag stores it and it is
        // written.
        if (__pbn__tag == value)
          return;
        this.__pbn__tag = new uint?(value);
        objectPreference.OnPropertyChanged(nameof (tag));
      }
    }

    public bool ShouldSerializetag() => this.__pbn__tag.HasValue;

    public void Resettag() => this.__pbn__tag = new uint?();

    [ProtoMember(2)]
    public ulong object_id
    {
      get => this.__pbn__object_id.GetValueOrDefault();
      set
      {
        ObjectPreference objectPreference = this;
        // As with tag, the compare is on the nullable field. Assigning 0 to an unset object_id
        // stores it, calls OnPropertyChanged, and the field is then written.
        if (__pbn__object_id == value)
          return;
        this.__pbn__object_id = new ulong?(value);
        objectPreference.OnPropertyChanged(nameof (object_id));
      }
    }

    public bool ShouldSerializeobject_id() => this.__pbn__object_id.HasValue;

    public void Resetobject_id() => this.__pbn__object_id = new ulong?();
  }
}
