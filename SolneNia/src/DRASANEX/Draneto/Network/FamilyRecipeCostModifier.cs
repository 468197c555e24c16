/*
 * Holds one optional float sent as protobuf field 1. An unset value reads as 0 and is left off the
 * wire, and unknown incoming fields are kept in the extension object.
 */
using ProtoBuf;
using SolneNia.Shared;

namespace DRASANEX.Draneto.Network
{
  [ProtoContract]
  public class FamilyRecipeCostModifier : BRADATOProtoBuf, IExtensible
  {
    private IExtension __pbn__extensionData;
    private float? __pbn__cost_modifier_size;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

    [ProtoMember(1)]
    public float cost_modifier_size
    {
      get
      {
        return (this.__pbn__cost_modifier_size ?? 0.0f)!;
      }
      set
      {
        float? nullable1 = this.__pbn__cost_modifier_size;
        float num = value;
        // The casts to double compare exactly, so -0.0 assigned over a stored 0.0 is ignored,
        // while NaN never equals itself and is stored with a change call every time.
        if ((double) nullable1.GetValueOrDefault() == (double) num & nullable1.HasValue)
          return;
        __pbn__cost_modifier_size = value;
		OnPropertyChanged();
      }
    }

    public bool ShouldSerializecost_modifier_size() => this.__pbn__cost_modifier_size.HasValue;

    public void Resetcost_modifier_size() => this.__pbn__cost_modifier_size = new float?();
  }
}
