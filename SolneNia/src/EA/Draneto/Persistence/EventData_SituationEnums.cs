/*
 * Protobuf record with an optional result_enum (field 1) and a repeated enum_quality list (field
 * 2) of EventData_EnumToAmount entries.
 */
using ProtoBuf;
using SolneNia.Shared;
using System.Collections.Generic;

#nullable disable
namespace EA.Draneto.Persistence
{
  [ProtoContract()]
  public class EventData_SituationEnums : BRADATOProtoBuf, IExtensible
  {
    private IExtension __pbn__extensionData;
    private uint? __pbn__result_enum;

    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return ProtoBuf.Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
    }

    [ProtoMember(1)]
    public uint result_enum
    {
      // A 0 from this getter may mean unset; ShouldSerializeresult_enum tells the two apart.
      get => this.__pbn__result_enum.GetValueOrDefault();
      set
      {
        EventData_SituationEnums situationEnums = this;
        // The compare reads the backing field, so assigning 0 to an unset result_enum stores it and
        // field 1 is written.
        if (__pbn__result_enum == value)
          return;
        this.__pbn__result_enum = new uint?(value);
        situationEnums.OnPropertyChanged(nameof (result_enum));
      }
    }

    public bool ShouldSerializeresult_enum() => this.__pbn__result_enum.HasValue;

    public void Resetresult_enum() => this.__pbn__result_enum = new uint?();

    /// <summary>
    /// Get-only and created with the object, so it is never null. protobuf-net adds read entries
    /// into it, and changes to it call no OnPropertyChanged.
    /// </summary>
    [ProtoMember(2)]
    public List<EventData_EnumToAmount> enum_quality { get; } = new List<EventData_EnumToAmount>();
  }
}
