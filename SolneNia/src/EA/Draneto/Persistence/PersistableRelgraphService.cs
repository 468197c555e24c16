/*
 * Wraps one opaque byte array for protobuf as field 1, which is omitted from output when null. The
 * setter skips assignment when the new array is the same reference or both are null; otherwise it
 * stores it and calls OnPropertyChanged.
 */
using System;
using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Persistence;

[ProtoContract]
public class PersistableRelgraphService : BRADATOProtoBuf, IExtensible
{
  private IExtension __pbn__extensionData;
  private byte[] __pbn__relgraph_data;

  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
  {
    return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
  }

  [ProtoMember(1)]
  public byte[] relgraph_data
  {
    get
    {
      return this.__pbn__relgraph_data;
    }

    set
    {
      if (Object.Equals((object) this.relgraph_data, (object) value))
        return;
      this.__pbn__relgraph_data = value;
      this.OnPropertyChanged(nameof(relgraph_data));
    }
  }

  public bool ShouldSerializerelgraph_data()
  {
    // An empty non-null array is still written.
    return this.__pbn__relgraph_data != null;
  }

  public void Resetrelgraph_data()
  {
    this.__pbn__relgraph_data = (byte[]) null;
  }
}
