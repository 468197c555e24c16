/*
 * Protobuf message pairing an optional lot_id (field 1) with a repeated list of LotObject entries
 * (field 2). The nullable backing field records whether lot_id was ever set, and protobuf-net
 * calls ShouldSerializelot_id so that field 1 is written only in that case.
 */
using ProtoBuf;
using SolneNia.Shared;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using EA.Draneto.Network;

#nullable enable
namespace EA.Draneto.Network
{
  [ProtoContract]
  public class LotObjectList : BRADATOProtoBuf, IExtensible
  {
    private IExtension __pbn__extensionData;
    /// <summary>
    /// Null means absent, so an explicitly set 0 is still serialized while a never-set id is not.
    /// </summary>
    private uint? __pbn__lot_id;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
    }

    [ProtoMember(1)]
    public uint lot_id
    {
      get
      {
        uint? nullable = this.__pbn__lot_id;
        if (!nullable.HasValue)
          return 0;
        return nullable.GetValueOrDefault();
      }
      set
      {
        // Reading an unset lot_id gives 0; setting 0 on a fresh object still stores it and raises a
        // change notification.
        if (this.__pbn__lot_id == value)
          return;
        this.__pbn__lot_id = new uint?(value);
        this.OnPropertyChanged(nameof (lot_id));
      }
    }

    public bool ShouldSerializelot_id()
    {
      return this.__pbn__lot_id.HasValue;
    }

    public void Resetlot_id()
    {
      // Clears lot_id back to absent without raising a change notification, unlike the setter.
      this.__pbn__lot_id = new uint?();
    }

    [ProtoMember(2)]
    public List<LotObject> lot_objects { get; } = new List<LotObject>();
  }
}
