/*
 * Protobuf record with an optional milestone_guid (field 1) and an optional completion_count
 * (field 2). Both are stored as nullables, so unset values read as 0 and are left out when
 * written. Unknown fields go to the extension object.
 */
using ProtoBuf;
using SolneNia.Shared;

#nullable disable
namespace EA.Draneto.Persistence
{
  [ProtoContract()]
  public class MilestoneCompletionCount : BRADATOProtoBuf, IExtensible
  {
    private IExtension __pbn__extensionData;
    private ulong? __pbn__milestone_guid;
    private uint? __pbn__completion_count;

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
        MilestoneCompletionCount completionCount = this;
        // The compare reads the backing field, so setting 0 on an unset guid stores it and field 1
        // is written.
        if (__pbn__milestone_guid == value)
          return;
        this.__pbn__milestone_guid = new ulong?(value);
        completionCount.OnPropertyChanged(nameof (milestone_guid));
      }
    }

    public bool ShouldSerializemilestone_guid() => this.__pbn__milestone_guid.HasValue;

    public void Resetmilestone_guid() => this.__pbn__milestone_guid = new ulong?();

    [ProtoMember(2)]
    public uint completion_count
    {
      // Because unset reads as 0, completion_count++ on a fresh record reads 0 and assigns 1. null
      // == 1 is false, so 1 is stored, OnPropertyChanged runs and field 2 will be written.
      get => this.__pbn__completion_count.GetValueOrDefault();
      set
      {
        MilestoneCompletionCount completionCount = this;
        if (__pbn__completion_count == value)
          return;
        this.__pbn__completion_count = new uint?(value);
        completionCount.OnPropertyChanged(nameof (completion_count));
      }
    }

    public bool ShouldSerializecompletion_count() => this.__pbn__completion_count.HasValue;

    /// <summary>
    /// Unlike the setter, Reset calls no OnPropertyChanged.
    /// </summary>
    public void Resetcompletion_count() => this.__pbn__completion_count = new uint?();
  }
}
