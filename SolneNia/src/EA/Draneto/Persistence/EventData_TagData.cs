/*
 * Protobuf record with an optional tag_enum (field 1) and a repeated enums list (field 2) of
 * EventData_EnumToAmount entries.
 */
using ProtoBuf;
using SolneNia.Shared;
using System.Collections.Generic;

#nullable disable
namespace EA.Draneto.Persistence
{
  [ProtoContract()]
  public class EventData_TagData : BRADATOProtoBuf, IExtensible
  {
    private IExtension __pbn__extensionData;
    private uint? __pbn__tag_enum;

    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return ProtoBuf.Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
    }

    [ProtoMember(1)]
    public uint tag_enum
    {
      get => this.__pbn__tag_enum.GetValueOrDefault();
      set
      {
        EventData_TagData eventDataTagData = this;
        // Assigning 0 while unset stores tag_enum, so it is saved.
        if (__pbn__tag_enum == value)
          return;
        this.__pbn__tag_enum = new uint?(value);
        eventDataTagData.OnPropertyChanged(nameof (tag_enum));
      }
    }

    public bool ShouldSerializetag_enum() => this.__pbn__tag_enum.HasValue;

    /// <summary>
    /// Returns tag_enum to unset without calling OnPropertyChanged. Field 1 is then omitted on the
    /// next write and the getter reads 0.
    /// </summary>
    public void Resettag_enum() => this.__pbn__tag_enum = new uint?();

    [ProtoMember(2)]
    public List<EventData_EnumToAmount> enums { get; } = new List<EventData_EnumToAmount>();
  }
}
