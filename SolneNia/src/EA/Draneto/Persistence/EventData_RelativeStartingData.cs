/*
 * Protobuf record that pairs an optional objective_guid64 (field 1) with a starting_values ulong
 * array (field 2). Unknown fields are kept in the extension object.
 */
using ProtoBuf;
using SolneNia.Shared;

#nullable disable
namespace EA.Draneto.Persistence
{
  [ProtoContract()]
  public class EventData_RelativeStartingData : BRADATOProtoBuf, IExtensible
  {
    private IExtension __pbn__extensionData;
    private ulong? __pbn__objective_guid64;
    private ulong[] __pbn__starting_values;

    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return ProtoBuf.Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
    }

    [ProtoMember(1)]
    public ulong objective_guid64
    {
      // Unset reads as 0 and ShouldSerialize keeps an unset id out of the output. Assigning 0 to an
      // unset id stores it.
      get => this.__pbn__objective_guid64.GetValueOrDefault();
      set
      {
        EventData_RelativeStartingData relativeStartingData = this;
        if (__pbn__objective_guid64 == value)
          return;
        this.__pbn__objective_guid64 = new ulong?(value);
        relativeStartingData.OnPropertyChanged(nameof (objective_guid64));
      }
    }

    public bool ShouldSerializeobjective_guid64() => this.__pbn__objective_guid64.HasValue;

    /// <summary>
    /// Clears the id to unset without calling OnPropertyChanged. The getter then reads 0 and field
    /// 1 is left out.
    /// </summary>
    public void Resetobjective_guid64() => this.__pbn__objective_guid64 = new ulong?();

    [ProtoMember(2)]
    public ulong[] starting_values
    {
      // Returns the stored array itself, so a caller that edits its elements changes this record
      // without any OnPropertyChanged call.
      get => this.__pbn__starting_values;
      set
      {
        EventData_RelativeStartingData relativeStartingData = this;
        // Reference compare: assigning the same array again does nothing, but a fresh array
        // holding identical values calls OnPropertyChanged.
        if (object.Equals((object) this.__pbn__starting_values, (object) value))
          return;
        this.__pbn__starting_values = value;
        relativeStartingData.OnPropertyChanged(nameof (starting_values));
      }
    }
  }
}
