/*
 * Protobuf-net contract for a list of typed persistence records: PersistenceMaster holds a list of
 * PersistableData, and each entry is tagged with a DATA_TYPE value written as field 1. Both
 * classes keep unknown wire fields in an extension object, so data from fields they do not declare
 * is carried through rather than dropped. The type tag starts as SimInfoAttribute, and a change to
 * it raises OnPropertyChanged only when the value actually differs.
 */
using System.Collections.Generic;
using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Persistence {
    [ProtoContract]
    public class PersistenceMaster : BRADATOProtoBuf, IExtensible {
        /// <summary>
        /// Backing store for fields protobuf-net reads but cannot map to a declared member.
        /// </summary>
        private IExtension __pbn__extensionData;

        /// <summary>
        /// createIfMissing controls whether a missing extension object is allocated on this call.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        /// <summary>
        /// Getter-only list: protobuf-net appends deserialized entries to this same instance, and
        /// callers edit its contents in place, with no change notification for those edits.
        /// </summary>
        [ProtoMember(1)]
        public List<PersistenceMaster.PersistableData> data { get; } =
            new List<PersistenceMaster.PersistableData>();

        /// <summary>
        /// Nested contract, so each record in the master list carries its own type tag and its own
        /// unknown-field store.
        /// </summary>
        [ProtoContract]
        public class PersistableData : BRADATOProtoBuf, IExtensible {
            private IExtension __pbn__extensionData;

            /// <summary>
            /// Defaults to SimInfoAttribute (1), so a freshly built entry reports that type until
            /// it is set.
            /// </summary>
            private PersistenceMaster.PersistableData.DATA_TYPE dataType =
                PersistenceMaster.PersistableData.DATA_TYPE.SimInfoAttribute;

            IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
                return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
            }

            /// <summary>
            /// These values are the numbers on the wire, so renumbering an existing member changes
            /// what stored data means. Numbers 39 to 41 and 71 to 73 have no named member here.
            /// </summary>
            [ProtoContract]
            public enum DATA_TYPE {
                SimInfoAttribute = 1,
                StateComponent = 2,
                RelationshipTracker = 3,
                Relationship = 4,
                CommodityTracker = 5,
                StatisticsTracker = 6,
                ObjectPreferences = 7,
                CraftingComponent = 8,
                ObjectOwnership = 9,
                /// <summary>
                /// The trailing hex comments only restate each decimal value.
                /// </summary>
                Stereo = 10, // 0x0000000A
                InventoryItemComponent = 11, // 0x0000000B
                LightingComponent = 12, // 0x0000000C
                EventDataTracker = 13, // 0x0000000D
                NameComponent = 14, // 0x0000000E
                StoredSimInfoComponent = 15, // 0x0000000F
                PregnancyTracker = 16, // 0x00000010
                SimPermissions = 17, // 0x00000011
                TraitTracker = 18, // 0x00000012
                CanvasComponent = 19, // 0x00000013
                DeathTracker = 20, // 0x00000014
                OwnableComponent = 21, // 0x00000015
                FlowingPuddleComponent = 22, // 0x00000016
                AdventureTracker = 23, // 0x00000017
                StatisticComponent = 24, // 0x00000018
                GenealogyTracker = 25, // 0x00000019
                ObjectRelationshipComponent = 26, // 0x0000001A
                SimKnowledge = 27, // 0x0000001B
                ObjectAgeComponent = 28, // 0x0000001C
                GardeningComponent = 29, // 0x0000001D
                SpawnerComponent = 30, // 0x0000001E
                OccultTracker = 31, // 0x0000001F
                MannequinComponent = 32, // 0x00000020
                AppearanceTracker = 33, // 0x00000021
                RetailComponent = 34, // 0x00000022
                PortalLockingComponent = 35, // 0x00000023
                StoryProgressionTracker = 36, // 0x00000024
                ParentToSimHeadComponent = 37, // 0x00000025
                StolenComponent = 38, // 0x00000026
                RankedStatistic = 42, // 0x0000002A
                GameComponent = 43, // 0x0000002B
                SicknessTracker = 44, // 0x0000002C
                RelicTracker = 45, // 0x0000002D
                StoredObjectInfoComponent = 46, // 0x0000002E
                StoredAudioComponent = 47, // 0x0000002F
                SituationSchedulerComponent = 48, // 0x00000030
                LifestyleBrandTracker = 49, // 0x00000031
                SuntanTracker = 50, // 0x00000032
                ObjectClaimComponent = 51, // 0x00000033
                DegreeTracker = 52, // 0x00000034
                OrganizationTracker = 53, // 0x00000035
                ScholarshipLetterComponent = 54, // 0x00000036
                ObjectLockingComponent = 55, // 0x00000037
                FixupTracker = 56, // 0x00000038
                UtilitiesComponent = 57, // 0x00000039
                StoredInfoComponent = 58, // 0x0000003A
                ObjectMarketplaceComponent = 59, // 0x0000003B
                ModularObjectComponent = 60, // 0x0000003C
                StoredActorLocationComponent = 61, // 0x0000003D
                FishingLocationComponent = 62, // 0x0000003E
                AnimalPreferenceComponent = 63, // 0x0000003F
                AnimalObjectComponent = 64, // 0x00000040
                ObjectFashionMarketplaceComponent = 65, // 0x00000041
                LunarEffectTracker = 66, // 0x00000042
                BrandingIconComponent = 67, // 0x00000043
                PersistableJewelryTracker = 68, // 0x00000044
                PersistableJewelryComponent = 69, // 0x00000045
                PersistableChargeableComponent = 70, // 0x00000046
                HeirloomComponent = 74, // 0x0000004A
                PersistableFamilyRecipes = 75, // 0x0000004B
                PersistableTattooTracker = 76, // 0x0000004C
            }

            /// <summary>
            /// IsRequired makes protobuf-net write the type tag on every serialization.
            /// </summary>
            [ProtoMember(1, IsRequired = true)]
            public PersistenceMaster.PersistableData.DATA_TYPE type {
                get => this.dataType;
                // Equal values return early, so OnPropertyChanged fires only on a real change;
                // setting Stereo twice in a row notifies once.
                set {
                    if (this.dataType == value)
                        return;
                    this.dataType = value;
                OnPropertyChanged("type");
                }
            }
        }
    }
}
