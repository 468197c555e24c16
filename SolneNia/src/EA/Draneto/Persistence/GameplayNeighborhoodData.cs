/*
 * Persists a neighborhood's NPC population progress as one optional protobuf enum field. The
 * nullable backing field keeps "absent" apart from NOT_STARTED. ShouldSerialize lets protobuf-net
 * omit the field while it is absent, and Reset clears it back to that state without raising
 * OnPropertyChanged.
 */
using System.ComponentModel;
using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Persistence;

[ProtoContract]
public class GameplayNeighborhoodData : BRADATOProtoBuf, IExtensible
{
  private IExtension __pbn__extensionData;
  private GameplayNeighborhoodData.NpcPopulationState? __pbn__npc_population_state;

  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
  {
    return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
  }

  /// <summary>
  /// An absent value reads as NOT_STARTED, matching DefaultValue. Setting NOT_STARTED while absent
  /// stores it, so it is written.
  /// </summary>
  [DefaultValue(GameplayNeighborhoodData.NpcPopulationState.NOT_STARTED)]
  [ProtoMember(1)]
  public GameplayNeighborhoodData.NpcPopulationState npc_population_state
  {
    get
    {
      return this.__pbn__npc_population_state ?? GameplayNeighborhoodData.NpcPopulationState.NOT_STARTED;
    }

    set
    {
      // This compares lifted nullable values, so a change from absent to any state notifies once.
      if (this.__pbn__npc_population_state == value)
        return;
      this.__pbn__npc_population_state = new GameplayNeighborhoodData.NpcPopulationState?(value);
      this.OnPropertyChanged(nameof (npc_population_state));
    }
  }

  public bool ShouldSerializenpc_population_state()
  {
    return this.__pbn__npc_population_state.HasValue;
  }

  public void Resetnpc_population_state()
  {
    this.__pbn__npc_population_state = new GameplayNeighborhoodData.NpcPopulationState?();
  }

  [ProtoContract]
  public enum NpcPopulationState
  {
    /// <summary>
    /// These numbers are the values stored on the wire, so renumbering would change how saved data
    /// reads back.
    /// </summary>
    NOT_STARTED = 0,
    STARTED = 1,
    DIALOG_DISPLAYED = 2,
    COMPLETED = 3,
  }
}
