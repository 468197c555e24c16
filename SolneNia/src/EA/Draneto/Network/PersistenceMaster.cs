/*
 * Protobuf root message for persisted data: a list of PersistableData records, each tagged with a
 * DATA_TYPE naming what it holds. A record carries its payload in extension fields, so other
 * contracts attach to it by field number, as the relationship tracker does with 21003.
 */
using System.Collections.Generic;
using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Network;

[ProtoContract]
public class PersistenceMaster : BRADATOProtoBuf, IExtensible
{
    private IExtension? extensionData;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        => Extensible.GetExtensionObject(ref extensionData, createIfMissing);

    [ProtoContract]
    public class PersistableData : BRADATOProtoBuf, IExtensible
    {
        /// <summary>
        /// Holds unknown and extension fields, which is where other contracts' Get/Set helpers
        /// store a record's payload.
        /// </summary>
        private IExtension? extensionData;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionData, createIfMissing);

        [ProtoContract]
        public enum DATA_TYPE
        {
            SimInfoAttribute = 1,
            StateComponent = 2,
            RelationshipTracker = 3,
            Relationship = 4,
            CommodityTracker = 5,
            StatisticsTracker = 6,
            ObjectPreferences = 7,
            CraftingComponent = 8,
            ObjectOwnership = 9,
            Stereo = 10,
            InventoryItemComponent = 11,
            LightingComponent = 12,
            EventDataTracker = 13,
            NameComponent = 14,
            StoredSimInfoComponent = 15,
            PregnancyTracker = 16,
            SimPermissions = 17,
            TraitTracker = 18,
            CanvasComponent = 19,
            DeathTracker = 20,
            OwnableComponent = 21
        }

        private DATA_TYPE _type = DATA_TYPE.SimInfoAttribute;
        /// <summary>
        /// Marked required, so the type is written even when it is the default SimInfoAttribute.
        /// The setter raises PropertyChanged only when the value differs.
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        public DATA_TYPE type { get => _type; set { if (Equals(_type, value)) return; _type = value; OnPropertyChanged(nameof(type)); } }
    }
    [ProtoMember(1, IsRequired = false)]
    public List<PersistableData> data { get; } = [];
}
