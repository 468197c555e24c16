/*
 * Defines a protobuf-net message that bundles 37 optional per-sim sub-messages under wire tags 1
 * to 37, with one property per sub-message. Each property reads a private backing field. Its
 * setter does nothing when the new value is object.Equals to the stored one. Otherwise it stores
 * the value and then calls the inherited OnPropertyChanged with the property's name. Unknown wire
 * fields are kept in an IExtensible extension store. The nested Extensions class reads and writes
 * the whole message as extension field 21001 of PersistenceMaster.PersistableData, which is how it
 * is attached to a larger save record.
 */
using ProtoBuf;
using SolneNia.Shared;
using System;
using System.Runtime.CompilerServices;
namespace EA.Draneto.Persistence
{
  /// <summary>
  /// protobuf-net serializes only the members tagged with ProtoMember, and the numbers in those
  /// tags are the identity on the wire. Renumbering a property, or reusing a number for another
  /// type, makes data written under the old numbering decode into the wrong member or fail to
  /// decode.
  /// </summary>
  [ProtoContract]
  public class PersistableSimInfoAttributes : BRADATOProtoBuf, IExtensible
  {
    /// <summary>
    /// Holds any fields found on the wire that match no ProtoMember tag, so they survive a read and
    /// rewrite of the message. It is only reached through the explicit IExtensible implementation
    /// below.
    /// </summary>
    private IExtension __pbn__extensionData;
    /// <summary>
    /// The backing fields hold the sub-message objects themselves. A null field means that
    /// sub-message is absent, and protobuf-net writes nothing for a null reference member. The
    /// setters below are the only code shown that assigns these fields after construction.
    /// </summary>
    private PersistableRelationshipTracker relationshipTracker;
    private PersistableCommodityTracker commodityTracker;
    private PersistableStatisticsTracker statisticsTracker;
    private PersistableObjectPreferences objectPreferences;
    private PersistableObjectOwnership objectOwnership;
    private PersistableEventDataTracker eventDataTracker;
    private PersistableDeathTracker deathTracker;
    private PersistablePregnancyTracker pregnancyTracker;
    private PersistableSimPermissions simPermissions;
    private PersistableTraitTracker traitTracker;
    private PersistableAdventureTracker adventureTracker;
    private PersistableSimCareers simCareers;
    private PersistableSkillTracker skillTracker;
    private PersistableGenealogyTracker genealogyTracker;
    private PersistableUnlockTracker unlockTracker;
    private PersistableRoyaltyTracker royaltyTracker;
    private PersistableOccultTracker occultTracker;
    private PersistableNotebookTracker notebookTracker;
    private PersistableAppearanceTracker appearanceTracker;
    private PersistableStoryProgressionTracker storyProgressionTracker;
    private PersistableRankedStatisticTracker rankedStatisticTracker;
    private PersistableSicknessTracker sicknessTracker;
    private PersistableRelicTracker relicTracker;
    private PersistableStoredObjectInfoComponent storedObjectInfoComponent;
    private PersistableStoredAudioComponent storedAudioComponent;
    private PersistableLifestyleBrandTracker lifestyleBrandTracker;
    private PersistableSuntanTracker suntanTracker;
    private PersistableFamiliarTracker familiarTracker;
    private PersistableFavoritesTracker favoritesTracker;
    private PersistableDegreeTracker degreeTracker;
    private PersistableOrganizationTracker organizationTracker;
    private PersistableFixupTracker fixupTracker;
    private PersistableTraitStatisticTracker traitStatisticTracker;
    private PersistableLunarEffectTracker lunarEffectTracker;
    private PersistableJewelryTracker jewelryTracker;
    private PersistableFamilyRecipesTracker familyRecipesTracker;
    private PersistableTattooTracker tattooTracker;

    /// <summary>
    /// Explicit interface member that protobuf-net calls to reach the extension store. Passing the
    /// field by ref lets Extensible create the store in place when createIfMissing is true. With
    /// false, a message that never had unknown fields keeps no store at all.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

    /// <summary>
    /// Tag 1. The serializer goes through this property rather than the backing field, so the
    /// snake_case name here is both the public member and the text passed to OnPropertyChanged.
    /// </summary>
    [ProtoMember(1)]
    public PersistableRelationshipTracker relationship_tracker
    {
      get => this.relationshipTracker;
      set
      {
        PersistableSimInfoAttributes self = this;
        // object.Equals is true when both sides are null, when both are the same reference, or
        // when the tracker type's Equals reports a match. Example: assigning null while the field
        // is already null returns here with no notification. Assigning a new tracker over null
        // falls through, stores it, and notifies with "relationship_tracker".
        if (object.Equals((object) self.relationshipTracker, (object) value))
          return;
        self.relationshipTracker = value;
        // The store comes before the notification, so any handler that reads relationship_tracker
        // during OnPropertyChanged already sees the new value.
        self.OnPropertyChanged(nameof (relationship_tracker));
      }
    }

    /// <summary>
    /// Tag 2 follows the same compare, store, notify steps as tag 1. Only the field and the
    /// notified name differ, and every other property in the class keeps this shape.
    /// </summary>
    [ProtoMember(2)]
    public PersistableCommodityTracker commodity_tracker
    {
      get => this.commodityTracker;
      set
      {
        PersistableSimInfoAttributes self = this;
        if (object.Equals((object) self.commodityTracker, (object) value))
          return;
        self.commodityTracker = value;
        self.OnPropertyChanged(nameof (commodity_tracker));
      }
    }

    [ProtoMember(3)]
    public PersistableStatisticsTracker statistics_tracker
    {
      get => this.statisticsTracker;
      set
      {
        PersistableSimInfoAttributes self = this;
        if (object.Equals((object) self.statisticsTracker, (object) value))
          return;
        self.statisticsTracker = value;
        self.OnPropertyChanged(nameof (statistics_tracker));
      }
    }

    /// <summary>
    /// Tags 4 and 5 carry preference and ownership data rather than a tracker, but they are
    /// serialized and change-checked exactly like the trackers.
    /// </summary>
    [ProtoMember(4)]
    public PersistableObjectPreferences object_preferences
    {
      get => this.objectPreferences;
      set
      {
        PersistableSimInfoAttributes self = this;
        if (object.Equals((object) self.objectPreferences, (object) value))
          return;
        self.objectPreferences = value;
        self.OnPropertyChanged(nameof (object_preferences));
      }
    }

    [ProtoMember(5)]
    public PersistableObjectOwnership object_ownership
    {
      get => this.objectOwnership;
      set
      {
        PersistableSimInfoAttributes self = this;
        if (object.Equals((object) self.objectOwnership, (object) value))
          return;
        self.objectOwnership = value;
        self.OnPropertyChanged(nameof (object_ownership));
      }
    }

    /// <summary>
    /// Tag 6. Reassigning the same instance after changing its contents does not notify, because
    /// object.Equals sees the same reference and the setter returns early.
    /// </summary>
    [ProtoMember(6)]
    public PersistableEventDataTracker event_data_tracker
    {
      get => this.eventDataTracker;
      set
      {
        PersistableSimInfoAttributes self = this;
        if (object.Equals((object) self.eventDataTracker, (object) value))
          return;
        self.eventDataTracker = value;
        self.OnPropertyChanged(nameof (event_data_tracker));
      }
    }

    [ProtoMember(7)]
    public PersistableDeathTracker death_tracker
    {
      get => this.deathTracker;
      set
      {
        PersistableSimInfoAttributes self = this;
        if (object.Equals((object) self.deathTracker, (object) value))
          return;
        self.deathTracker = value;
        self.OnPropertyChanged(nameof (death_tracker));
      }
    }

    [ProtoMember(8)]
    public PersistablePregnancyTracker pregnancy_tracker
    {
      get => this.pregnancyTracker;
      set
      {
        PersistableSimInfoAttributes self = this;
        if (object.Equals((object) self.pregnancyTracker, (object) value))
          return;
        self.pregnancyTracker = value;
        self.OnPropertyChanged(nameof (pregnancy_tracker));
      }
    }

    /// <summary>
    /// Tag 9. Clearing the member by setting null over a non-null value does notify, because null
    /// and a live object are never equal under object.Equals.
    /// </summary>
    [ProtoMember(9)]
    public PersistableSimPermissions sim_permissions
    {
      get => this.simPermissions;
      set
      {
        PersistableSimInfoAttributes self = this;
        if (object.Equals((object) self.simPermissions, (object) value))
          return;
        self.simPermissions = value;
        self.OnPropertyChanged(nameof (sim_permissions));
      }
    }

    [ProtoMember(10)]
    public PersistableTraitTracker trait_tracker
    {
      get => this.traitTracker;
      set
      {
        PersistableSimInfoAttributes self = this;
        if (object.Equals((object) self.traitTracker, (object) value))
          return;
        self.traitTracker = value;
        self.OnPropertyChanged(nameof (trait_tracker));
      }
    }

    [ProtoMember(11)]
    public PersistableAdventureTracker adventure_tracker
    {
      get => this.adventureTracker;
      set
      {
        PersistableSimInfoAttributes self = this;
        if (object.Equals((object) self.adventureTracker, (object) value))
          return;
        self.adventureTracker = value;
        self.OnPropertyChanged(nameof (adventure_tracker));
      }
    }

    /// <summary>
    /// Tag 12's type is named for careers rather than as a tracker, but the wire tag and the setter
    /// logic follow the same scheme as its neighbours.
    /// </summary>
    [ProtoMember(12)]
    public PersistableSimCareers sim_careers
    {
      get => this.simCareers;
      set
      {
        PersistableSimInfoAttributes self = this;
        if (object.Equals((object) self.simCareers, (object) value))
          return;
        self.simCareers = value;
        self.OnPropertyChanged(nameof (sim_careers));
      }
    }

    [ProtoMember(13)]
    public PersistableSkillTracker skill_tracker
    {
      get => this.skillTracker;
      set
      {
        PersistableSimInfoAttributes self = this;
        if (object.Equals((object) self.skillTracker, (object) value))
          return;
        self.skillTracker = value;
        self.OnPropertyChanged(nameof (skill_tracker));
      }
    }

    /// <summary>
    /// Tag 14. Each property's tag matches its position in the field list above, counting from 1,
    /// and that list order is the only link between the two.
    /// </summary>
    [ProtoMember(14)]
    public PersistableGenealogyTracker genealogy_tracker
    {
      get => this.genealogyTracker;
      set
      {
        PersistableSimInfoAttributes self = this;
        if (object.Equals((object) self.genealogyTracker, (object) value))
          return;
        self.genealogyTracker = value;
        self.OnPropertyChanged(nameof (genealogy_tracker));
      }
    }

    [ProtoMember(15)]
    public PersistableUnlockTracker unlock_tracker
    {
      get => this.unlockTracker;
      set
      {
        PersistableSimInfoAttributes self = this;
        if (object.Equals((object) self.unlockTracker, (object) value))
          return;
        self.unlockTracker = value;
        self.OnPropertyChanged(nameof (unlock_tracker));
      }
    }

    [ProtoMember(16)]
    public PersistableRoyaltyTracker royalty_tracker
    {
      get => this.royaltyTracker;
      set
      {
        PersistableSimInfoAttributes self = this;
        if (object.Equals((object) self.royaltyTracker, (object) value))
          return;
        self.royaltyTracker = value;
        self.OnPropertyChanged(nameof (royalty_tracker));
      }
    }

    [ProtoMember(17)]
    public PersistableOccultTracker occult_tracker
    {
      get => this.occultTracker;
      set
      {
        PersistableSimInfoAttributes self = this;
        if (object.Equals((object) self.occultTracker, (object) value))
          return;
        self.occultTracker = value;
        self.OnPropertyChanged(nameof (occult_tracker));
      }
    }

    [ProtoMember(18)]
    public PersistableNotebookTracker notebook_tracker
    {
      get => this.notebookTracker;
      set
      {
        PersistableSimInfoAttributes self = this;
        if (object.Equals((object) self.notebookTracker, (object) value))
          return;
        self.notebookTracker = value;
        self.OnPropertyChanged(nameof (notebook_tracker));
      }
    }

    [ProtoMember(19)]
    public PersistableAppearanceTracker appearance_tracker
    {
      get => this.appearanceTracker;
      set
      {
        PersistableSimInfoAttributes self = this;
        if (object.Equals((object) self.appearanceTracker, (object) value))
          return;
        self.appearanceTracker = value;
        self.OnPropertyChanged(nameof (appearance_tracker));
      }
    }

    /// <summary>
    /// Tag 20. Whether two distinct instances count as equal depends on the sub-message type's
    /// Equals. With reference equality, any new instance assigned here triggers a notification even
    /// if its contents are identical.
    /// </summary>
    [ProtoMember(20)]
    public PersistableStoryProgressionTracker story_progression_tracker
    {
      get => this.storyProgressionTracker;
      set
      {
        PersistableSimInfoAttributes self = this;
        if (object.Equals((object) self.storyProgressionTracker, (object) value))
          return;
        self.storyProgressionTracker = value;
        self.OnPropertyChanged(nameof (story_progression_tracker));
      }
    }

    [ProtoMember(21)]
    public PersistableRankedStatisticTracker ranked_statistic_tracker
    {
      get => this.rankedStatisticTracker;
      set
      {
        PersistableSimInfoAttributes self = this;
        if (object.Equals((object) self.rankedStatisticTracker, (object) value))
          return;
        self.rankedStatisticTracker = value;
        self.OnPropertyChanged(nameof (ranked_statistic_tracker));
      }
    }

    [ProtoMember(22)]
    public PersistableSicknessTracker sickness_tracker
    {
      get => this.sicknessTracker;
      set
      {
        PersistableSimInfoAttributes self = this;
        if (object.Equals((object) self.sicknessTracker, (object) value))
          return;
        self.sicknessTracker = value;
        self.OnPropertyChanged(nameof (sickness_tracker));
      }
    }

    [ProtoMember(23)]
    public PersistableRelicTracker relic_tracker
    {
      get => this.relicTracker;
      set
      {
        PersistableSimInfoAttributes self = this;
        if (object.Equals((object) self.relicTracker, (object) value))
          return;
        self.relicTracker = value;
        self.OnPropertyChanged(nameof (relic_tracker));
      }
    }

    /// <summary>
    /// Tags 24 and 25 hold stored-object and stored-audio components. They sit in the same
    /// numbering sequence, so inserting a member between them would require renumbering and break
    /// existing data.
    /// </summary>
    [ProtoMember(24)]
    public PersistableStoredObjectInfoComponent stored_object_info_component
    {
      get => this.storedObjectInfoComponent;
      set
      {
        PersistableSimInfoAttributes self = this;
        if (object.Equals((object) self.storedObjectInfoComponent, (object) value))
          return;
        self.storedObjectInfoComponent = value;
        self.OnPropertyChanged(nameof (stored_object_info_component));
      }
    }

    [ProtoMember(25)]
    public PersistableStoredAudioComponent stored_audio_component
    {
      get => this.storedAudioComponent;
      set
      {
        PersistableSimInfoAttributes self = this;
        if (object.Equals((object) self.storedAudioComponent, (object) value))
          return;
        self.storedAudioComponent = value;
        self.OnPropertyChanged(nameof (stored_audio_component));
      }
    }

    [ProtoMember(26)]
    public PersistableLifestyleBrandTracker lifestyle_brand_tracker
    {
      get => this.lifestyleBrandTracker;
      set
      {
        PersistableSimInfoAttributes self = this;
        if (object.Equals((object) self.lifestyleBrandTracker, (object) value))
          return;
        self.lifestyleBrandTracker = value;
        self.OnPropertyChanged(nameof (lifestyle_brand_tracker));
      }
    }

    [ProtoMember(27)]
    public PersistableSuntanTracker suntan_tracker
    {
      get => this.suntanTracker;
      set
      {
        PersistableSimInfoAttributes self = this;
        if (object.Equals((object) self.suntanTracker, (object) value))
          return;
        self.suntanTracker = value;
        self.OnPropertyChanged(nameof (suntan_tracker));
      }
    }

    /// <summary>
    /// Tag 28, typed as a familiar tracker, follows the same compare, store, notify steps as the
    /// rest.
    /// </summary>
    [ProtoMember(28)]
    public PersistableFamiliarTracker familiar_tracker
    {
      get => this.familiarTracker;
      set
      {
        PersistableSimInfoAttributes self = this;
        if (object.Equals((object) self.familiarTracker, (object) value))
          return;
        self.familiarTracker = value;
        self.OnPropertyChanged(nameof (familiar_tracker));
      }
    }

    [ProtoMember(29)]
    public PersistableFavoritesTracker favorites_tracker
    {
      get => this.favoritesTracker;
      set
      {
        PersistableSimInfoAttributes self = this;
        if (object.Equals((object) self.favoritesTracker, (object) value))
          return;
        self.favoritesTracker = value;
        self.OnPropertyChanged(nameof (favorites_tracker));
      }
    }

    [ProtoMember(30)]
    public PersistableDegreeTracker degree_tracker
    {
      get => this.degreeTracker;
      set
      {
        PersistableSimInfoAttributes self = this;
        if (object.Equals((object) self.degreeTracker, (object) value))
          return;
        self.degreeTracker = value;
        self.OnPropertyChanged(nameof (degree_tracker));
      }
    }

    [ProtoMember(31)]
    public PersistableOrganizationTracker organization_tracker
    {
      get => this.organizationTracker;
      set
      {
        PersistableSimInfoAttributes self = this;
        if (object.Equals((object) self.organizationTracker, (object) value))
          return;
        self.organizationTracker = value;
        self.OnPropertyChanged(nameof (organization_tracker));
      }
    }

    /// <summary>
    /// Tag 32. As with every member here, a null value is simply absent on the wire, so readers
    /// must treat a null result as "no data" rather than as an empty tracker.
    /// </summary>
    [ProtoMember(32)]
    public PersistableFixupTracker fixup_tracker
    {
      get => this.fixupTracker;
      set
      {
        PersistableSimInfoAttributes self = this;
        if (object.Equals((object) self.fixupTracker, (object) value))
          return;
        self.fixupTracker = value;
        self.OnPropertyChanged(nameof (fixup_tracker));
      }
    }

    [ProtoMember(33)]
    public PersistableTraitStatisticTracker trait_statistic_tracker
    {
      get => this.traitStatisticTracker;
      set
      {
        PersistableSimInfoAttributes self = this;
        if (object.Equals((object) self.traitStatisticTracker, (object) value))
          return;
        self.traitStatisticTracker = value;
        self.OnPropertyChanged(nameof (trait_statistic_tracker));
      }
    }

    [ProtoMember(34)]
    public PersistableLunarEffectTracker lunar_effect_tracker
    {
      get => this.lunarEffectTracker;
      set
      {
        PersistableSimInfoAttributes self = this;
        if (object.Equals((object) self.lunarEffectTracker, (object) value))
          return;
        self.lunarEffectTracker = value;
        self.OnPropertyChanged(nameof (lunar_effect_tracker));
      }
    }

    [ProtoMember(35)]
    public PersistableJewelryTracker jewelry_tracker
    {
      get => this.jewelryTracker;
      set
      {
        PersistableSimInfoAttributes self = this;
        if (object.Equals((object) self.jewelryTracker, (object) value))
          return;
        self.jewelryTracker = value;
        self.OnPropertyChanged(nameof (jewelry_tracker));
      }
    }

    /// <summary>
    /// Tag 36. The notified name comes from nameof, so renaming the property changes the string
    /// that listeners receive without changing the wire tag.
    /// </summary>
    [ProtoMember(36)]
    public PersistableFamilyRecipesTracker family_recipes_tracker
    {
      get => this.familyRecipesTracker;
      set
      {
        PersistableSimInfoAttributes self = this;
        if (object.Equals((object) self.familyRecipesTracker, (object) value))
          return;
        self.familyRecipesTracker = value;
        self.OnPropertyChanged(nameof (family_recipes_tracker));
      }
    }

    /// <summary>
    /// Tag 37 is the highest tag in use, so a new member needs an unused number such as 38. Field
    /// 21001 in Extensions is a tag on PersistableData, not on this message, so it does not
    /// constrain this numbering.
    /// </summary>
    [ProtoMember(37)]
    public PersistableTattooTracker tattoo_tracker
    {
      get => this.tattooTracker;
      set
      {
        PersistableSimInfoAttributes self = this;
        if (object.Equals((object) self.tattooTracker, (object) value))
          return;
        self.tattooTracker = value;
        self.OnPropertyChanged(nameof (tattoo_tracker));
      }
    }

    /// <summary>
    /// Static helper pair that stores this message inside a PersistenceMaster.PersistableData as
    /// extension field 21001, instead of as a declared member of that type. The getter and setter
    /// must use the same number to see each other's data.
    /// </summary>
    public static class Extensions
    {
      public static PersistableSimInfoAttributes Getpersistable_data(
        PersistenceMaster.PersistableData obj)
      {
        // A null obj yields null without calling protobuf-net. Otherwise Extensible.GetValue
        // decodes field 21001 from obj's extension data as PersistableSimInfoAttributes, and
        // returns null when obj holds no such field.
        return obj == null ? (PersistableSimInfoAttributes) null : Extensible.GetValue<PersistableSimInfoAttributes>((IExtensible) obj, 21001);
      }

      public static void Setpersistable_data(
        PersistenceMaster.PersistableData obj,
        PersistableSimInfoAttributes value)
      {
        // AppendValue adds another occurrence of field 21001 to obj's extension data; it does not
        // remove one written earlier. For a message-typed field, protobuf merges repeated
        // occurrences on read. Calling this twice on the same obj therefore makes a later
        // Getpersistable_data return a merge of both values, where members set in the second value
        // win.
        Extensible.AppendValue<PersistableSimInfoAttributes>((IExtensible) obj, 21001, value);
      }
    }
  }
}
