/*
 * Protobuf message holding one layer id and an array of policy ids. The layer follows the nullable
 * presence pattern, while the array has no presence tracking or Reset and is kept exactly as
 * assigned.
 */
using System;
using ProtoBuf;
using
#nullable disable
SolneNia.Shared;

#nullable enable
namespace EA.Draneto.Persistence;

[ProtoContract]
public class PersistableDefaultConditionalLayerData : BRADATOProtoBuf, IExtensible
{
    private IExtension __pbn__extensionData;
    private ulong? __pbn__layer;
    private ulong[] ccs;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

    [ProtoMember(1)]
    public ulong layer
    {
        get => this.__pbn__layer ?? 0UL;
        set
        {
            PersistableDefaultConditionalLayerData conditionalLayerData = this;
            if (this.__pbn__layer == value)
                return;
            this.__pbn__layer = new ulong?(value);
            conditionalLayerData.OnPropertyChanged(nameof (layer));
        }
    }

    public bool ShouldSerializelayer() => this.__pbn__layer.HasValue;

    public void Resetlayer() => this.__pbn__layer = new ulong?();

    [ProtoMember(2)]
    public ulong[] policies
    {
        // Returns null until an array has been assigned, so readers must handle null.
        get => this.ccs;
        set
        {
            PersistableDefaultConditionalLayerData conditionalLayerData = this;
            // object.Equals compares array references here, so a new array with the same contents
            // counts as a change, while editing the stored array in place raises no notification.
            if (object.Equals((object) this.ccs, (object) value))
                return;
            this.ccs = value;
            conditionalLayerData.OnPropertyChanged(nameof (policies));
        }
    }
}
