/*
 * Root record of a save game, with each member mapped to a fixed protobuf tag. The guid keeps a
 * nullable backing field with ShouldSerialize and Reset methods. Message and array members are
 * plain references, and null means nothing is written for them. List members are get-only and
 * start empty, so protobuf-net adds decoded items to them in place. Every setter calls
 * OnPropertyChanged only when the new value differs from the stored one, so edits made inside a
 * list, array or nested message are not reported here.
 */
using System.Collections.Generic;
using ProtoBuf;
using SolneNia.Shared;
using DRASANEX.Draneto.Persistence;

namespace EA.Draneto.Persistence;

[ProtoContract]
public class SaveGameData : BRADATOProtoBuf, IExtensible
{
    /// <summary>
    /// Input fields that match no declared tag, such as tag 13, are kept here so they survive a
    /// read and a later write.
    /// </summary>
    private IExtension __pbn__extensionData;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    private uint? __pbn__guid;

    [ProtoMember(1)]
    public uint guid
    {
        get { return __pbn__guid.GetValueOrDefault(); }
        set
        {
            // This compares the backing field, so assigning 0 while the field is absent stores it
            // and the field is written.
            if (__pbn__guid == value) return;
            __pbn__guid = value;
            OnPropertyChanged(nameof(guid));
        }
    }
    public bool ShouldSerializeguid() => __pbn__guid.HasValue;
    public void Resetguid() => __pbn__guid = null;

    /// <summary>
    /// object.Equals treats two nulls or the same instance as equal and otherwise calls the stored
    /// object's Equals, so reassigning the current instance raises no notification.
    /// </summary>
    private SaveSlotData __pbn__save_slot;
    [ProtoMember(2)]
    public SaveSlotData save_slot
    {
        get { return __pbn__save_slot; }
        set
        {
            if (object.Equals(__pbn__save_slot, value)) return;
            __pbn__save_slot = value;
            OnPropertyChanged(nameof(save_slot));
        }
    }

    private AccountData __pbn__account;
    [ProtoMember(3)]
    public AccountData account
    {
        get { return __pbn__account; }
        set
        {
            if (object.Equals(__pbn__account, value)) return;
            __pbn__account = value;
            OnPropertyChanged(nameof(account));
        }
    }

    /// <summary>
    /// Get-only and created empty, so the list can be cleared or filled but never replaced or set
    /// to null; an empty list writes no elements.
    /// </summary>
    [ProtoMember(4)]
    public List<NeighborhoodData> neighborhoods { get; } = new List<NeighborhoodData>();

    [ProtoMember(5)]
    public List<HouseholdData> households { get; } = new List<HouseholdData>();

    [ProtoMember(6)]
    public List<SimData> sims { get; } = new List<SimData>();

    [ProtoMember(7)]
    public List<ZoneData> zones { get; } = new List<ZoneData>();

    [ProtoMember(8)]
    public List<OpenStreetsData> streets { get; } = new List<OpenStreetsData>();

    [ProtoMember(9)]
    public List<TravelGroupData> travel_groups { get; } = new List<TravelGroupData>();

    /// <summary>
    /// Stays null until assigned. Arrays compare by reference in object.Equals, so a new array with
    /// equal contents still notifies, while changing an element in place does not.
    /// </summary>
    private ulong[] __pbn__uninstalled_region_ids;
    [ProtoMember(10)]
    public ulong[] uninstalled_region_ids
    {
        get { return __pbn__uninstalled_region_ids; }
        set
        {
            if (object.Equals(__pbn__uninstalled_region_ids, value)) return;
            __pbn__uninstalled_region_ids = value;
            OnPropertyChanged(nameof(uninstalled_region_ids));
        }
    }

    private ObjectFallbackDataList __pbn__object_fallbacks;
    [ProtoMember(11)]
    public ObjectFallbackDataList object_fallbacks
    {
        get { return __pbn__object_fallbacks; }
        set
        {
            if (object.Equals(__pbn__object_fallbacks, value)) return;
            __pbn__object_fallbacks = value;
            OnPropertyChanged(nameof(object_fallbacks));
        }
    }

    [ProtoMember(12)]
    public List<GameplayDestinationCleanUpData> destination_clean_up_data { get; } = new List<GameplayDestinationCleanUpData>();

    private GameplayData __pbn__gameplay_data;
    /// <summary>
    /// Tag 14 follows tag 12 here. The tag number, not the declaration order, fixes the field on
    /// the wire, so renumbering it would send previously written data to the extension object.
    /// </summary>
    [ProtoMember(14)]
    public GameplayData gameplay_data
    {
        get { return __pbn__gameplay_data; }
        set
        {
            if (object.Equals(__pbn__gameplay_data, value)) return;
            __pbn__gameplay_data = value;
            OnPropertyChanged(nameof(gameplay_data));
        }
    }

    [ProtoMember(15)]
    public List<MannequinSimData> mannequins { get; } = new List<MannequinSimData>();

    private SimRelationshipGraphData __pbn__relgraph;
    [ProtoMember(16)]
    public SimRelationshipGraphData relgraph
    {
        get { return __pbn__relgraph; }
        set
        {
            if (object.Equals(__pbn__relgraph, value)) return;
            __pbn__relgraph = value;
            OnPropertyChanged(nameof(relgraph));
        }
    }

    private ulong[] __pbn__tutorial_tips;
    /// <summary>
    /// FixedSize writes each element as an 8-byte fixed64 value instead of a varint, so every id
    /// costs 8 bytes whatever its size; writer and reader must agree on this wire format.
    /// </summary>
    [ProtoMember(17, DataFormat = DataFormat.FixedSize)]
    public ulong[] tutorial_tips
    {
        get { return __pbn__tutorial_tips; }
        set
        {
            if (object.Equals(__pbn__tutorial_tips, value)) return;
            __pbn__tutorial_tips = value;
            OnPropertyChanged(nameof(tutorial_tips));
        }
    }

    private ulong[] __pbn__sims_removed_from_travel_groups;
    [ProtoMember(18)]
    public ulong[] sims_removed_from_travel_groups
    {
        get { return __pbn__sims_removed_from_travel_groups; }
        set
        {
            if (object.Equals(__pbn__sims_removed_from_travel_groups, value)) return;
            __pbn__sims_removed_from_travel_groups = value;
            OnPropertyChanged(nameof(sims_removed_from_travel_groups));
        }
    }

    private PlayerCustomColors __pbn__custom_colors;
    [ProtoMember(19)]
    public PlayerCustomColors custom_colors
    {
        get { return __pbn__custom_colors; }
        set
        {
            if (object.Equals(__pbn__custom_colors, value)) return;
            __pbn__custom_colors = value;
            OnPropertyChanged(nameof(custom_colors));
        }
    }

    [ProtoMember(20)]
    public List<GigObjectsTrackingData> gig_start_objects_tracking_data { get; } = new List<GigObjectsTrackingData>();

    /// <summary>
    /// Same element type as the start list above but under its own tag, so the two sets of tracking
    /// data stay apart when read back.
    /// </summary>
    [ProtoMember(21)]
    public List<GigObjectsTrackingData> gig_end_objects_tracking_data { get; } = new List<GigObjectsTrackingData>();

    [ProtoMember(22)]
    public List<GigRestrictionsData> gig_restrictions_data { get; } = new List<GigRestrictionsData>();

    private StoryProgressionRuleSet __pbn__protected_households_story_progression_rule_set;
    [ProtoMember(23)]
    public StoryProgressionRuleSet protected_households_story_progression_rule_set
    {
        get { return __pbn__protected_households_story_progression_rule_set; }
        set
        {
            if (object.Equals(__pbn__protected_households_story_progression_rule_set, value)) return;
            __pbn__protected_households_story_progression_rule_set = value;
            OnPropertyChanged(nameof(protected_households_story_progression_rule_set));
        }
    }

    /// <summary>
    /// Shares its type with the protected rule set under tag 23; only the tag tells the two apart
    /// in the saved bytes.
    /// </summary>
    private StoryProgressionRuleSet __pbn__unprotected_households_story_progression_rule_set;
    [ProtoMember(24)]
    public StoryProgressionRuleSet unprotected_households_story_progression_rule_set
    {
        get { return __pbn__unprotected_households_story_progression_rule_set; }
        set
        {
            if (object.Equals(__pbn__unprotected_households_story_progression_rule_set, value)) return;
            __pbn__unprotected_households_story_progression_rule_set = value;
            OnPropertyChanged(nameof(unprotected_households_story_progression_rule_set));
        }
    }
}
