/*
 * Groups the saved career events with one optional situation seed for protobuf-net, keeping
 * unknown wire fields in extension data.
 */
namespace EA.Draneto.Persistence
{

  [global::ProtoBuf.ProtoContract()]
  public class CareerEventManagerData : SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension __pbn__extensionData;
    [global::ProtoBuf.ProtoMember(1)]
    public System.Collections.Generic.List<CareerEventData> career_events { get; } = new System.Collections.Generic.List<CareerEventData>();

    private SituationSeedData scorableSituationSeed;
    [global::ProtoBuf.ProtoMember(2)]
    public SituationSeedData scorable_situation_seed
    {
      get => scorableSituationSeed;
      set
      {
        if(Equals(scorableSituationSeed, value)) return;
        scorableSituationSeed = value;
        OnPropertyChanged(nameof(scorable_situation_seed));
      }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
  }

}
