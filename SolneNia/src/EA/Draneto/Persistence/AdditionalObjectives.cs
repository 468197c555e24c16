/*
 * Holds one protobuf record that pairs an optional milestone_guid (field 1) with an array of
 * objective_guids (field 2). Unknown fields are kept in the extension object.
 */
using ProtoBuf;
using SolneNia.Shared;
using System.Collections.Generic;

#nullable disable
namespace EA.Draneto.Persistence
{
  [ProtoContract()]
  public class AdditionalObjectives : BRADATOProtoBuf, IExtensible
  {
    private IExtension __pbn__extensionData;
    private ulong? __pbn__milestone_guid;
    private ulong[] __pbn__objective_guids;

    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return ProtoBuf.Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
    }

    [ProtoMember(1)]
    public ulong milestone_guid
    {
      get => this.__pbn__milestone_guid.GetValueOrDefault();
      set
      {
        AdditionalObjectives additionalObjectives = this;
        // Unset reads as 0. The compare uses the nullable field, so storing 0 on an unset guid
        // still counts as a change and makes ShouldSerializemilestone_guid return true.
        if (__pbn__milestone_guid == value)
          return;
        this.__pbn__milestone_guid = new ulong?(value);
        additionalObjectives.OnPropertyChanged(nameof (milestone_guid));
      }
    }

    public bool ShouldSerializemilestone_guid() => this.__pbn__milestone_guid.HasValue;

    public void Resetmilestone_guid() => this.__pbn__milestone_guid = new ulong?();

    [ProtoMember(2)]
    public ulong[] objective_guids
    {
      get => this.__pbn__objective_guids;
      set
      {
        AdditionalObjectives additionalObjectives = this;
        // object.Equals compares array references. A new array with equal contents counts as a
        // change, but editing the current array's elements in place calls nothing.
        if (object.Equals((object) this.__pbn__objective_guids, (object) value))
          return;
        this.__pbn__objective_guids = value;
        additionalObjectives.OnPropertyChanged(nameof (objective_guids));
      }
    }
  }
}
