/*
 * Holds two optional progress counters as protobuf fields 1 and 2, each backed by a nullable int
 * so protobuf-net writes a field only when its ShouldSerialize method finds it set. The getters
 * report 0 for an unset field, and Reset returns a field to unset without calling
 * OnPropertyChanged.
 */
using ProtoBuf;
using SolneNia.Shared;

namespace DRASANEX.Draneto.Network
{
  [ProtoContract]
  public class GhostUltimateStatisticProgress : BRADATOProtoBuf, IExtensible
  {
    private IExtension __pbn__extensionData;
    private int? __pbn__good_ultimate_progress;
    private int? __pbn__evil_ultimate_progress;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

    [ProtoMember(1)]
    public int good_ultimate_progress
    {
      get
      {
        // Returns 0 when unset, so callers can't tell an unset counter from a stored 0 except
        // through ShouldSerializegood_ultimate_progress.
        return (this.__pbn__good_ultimate_progress ?? 0)!;
      }
      set
      {
        // Compares the backing field, so setting 0 on an unset field stores it and raises a change
        // event.
        if (this.__pbn__good_ultimate_progress == value)
          return;
        __pbn__good_ultimate_progress = value;
		OnPropertyChanged();
      }
    }

    public bool ShouldSerializegood_ultimate_progress() => this.__pbn__good_ultimate_progress.HasValue;

    public void Resetgood_ultimate_progress() => this.__pbn__good_ultimate_progress = new int?();

    [ProtoMember(2)]
    public int evil_ultimate_progress
    {
      get
      {
        return (this.__pbn__evil_ultimate_progress ?? 0)!;
      }
      set
      {
        if (this.__pbn__evil_ultimate_progress == value)
          return;
        __pbn__evil_ultimate_progress = value;
		OnPropertyChanged();
      }
    }

    public bool ShouldSerializeevil_ultimate_progress() => this.__pbn__evil_ultimate_progress.HasValue;

    /// <summary>
    /// Clears the field directly, skipping the setter, so no change call is made and the field is
    /// dropped from the next serialization.
    /// </summary>
    public void Resetevil_ultimate_progress() => this.__pbn__evil_ultimate_progress = new int?();
  }
}
