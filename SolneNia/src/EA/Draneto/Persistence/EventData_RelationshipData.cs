/*
 * Protobuf record that ties an optional relationship_id (field 1) to a list of
 * EventData_EnumToAmount entries (field 2). The id sits behind a getter that reads 0, so
 * ShouldSerializerelationship_id can leave it out when unset.
 */
using ProtoBuf;
using SolneNia.Shared;
using System.Collections.Generic;

#nullable disable
namespace EA.Draneto.Persistence
{
  [ProtoContract()]
  public class EventData_RelationshipData : BRADATOProtoBuf, IExtensible
  {
    private IExtension __pbn__extensionData;
    private uint? __pbn__relationship_id;

    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return ProtoBuf.Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
    }

    [ProtoMember(1)]
    public uint relationship_id
    {
      get => this.__pbn__relationship_id.GetValueOrDefault();
      set
      {
        EventData_RelationshipData relationshipData = this;
        // Comparing the backing field keeps 0 and unset apart here. Resetrelationship_id is the
        // only way back to unset, and it raises no notice.
        if (__pbn__relationship_id == value)
          return;
        this.__pbn__relationship_id = new uint?(value);
        relationshipData.OnPropertyChanged(nameof (relationship_id));
      }
    }

    public bool ShouldSerializerelationship_id() => this.__pbn__relationship_id.HasValue;

    public void Resetrelationship_id() => this.__pbn__relationship_id = new uint?();

    /// <summary>
    /// The list is get-only, never null, and filled in place on read. Adding or removing entries
    /// calls no OnPropertyChanged; only the id setter does.
    /// </summary>
    [ProtoMember(2)]
    public List<EventData_EnumToAmount> enums { get; } = new List<EventData_EnumToAmount>();
  }
}
