/*
 * Bundles one update of a situation's goals as a protobuf-net message. It nests SituationGoal both
 * in the goals list and as major_goal, and SituationGoalButtonData as goal_button_data, so their
 * encodings are embedded inside this one. Scalar members use nullable backing fields and
 * ShouldSerialize methods, so only assigned values are written. Reference members are compared
 * with object.Equals in their setters and are left out while null.
 */
using System.Collections.Generic;
using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Network;

[ProtoContract]
public class SituationGoalsUpdate : BRADATOProtoBuf, IExtensible
{
    private IExtension __pbn__extensionData;
    private ulong? __pbn__situation_id;
    private uint? __pbn__completed_goal_id;
    private SituationGoal _majorGoal;
    private uint? __pbn__goal_status;
    private LocalizedString _goalSubText;
    private SituationGoalButtonData _goalButtonData;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) =>
        Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

    [ProtoMember(2)]
    public ulong situation_id
    {
        get => this.__pbn__situation_id.GetValueOrDefault();
        set
        {
            var self = this;
            bool flag = this.__pbn__situation_id == value;
            if (flag)
            {
                return;
            }

            this.__pbn__situation_id = new ulong?(value);
            self.OnPropertyChanged(nameof(situation_id));
        }
    }

    public bool ShouldSerializesituation_id() => this.__pbn__situation_id.HasValue;
    public void Resetsituation_id() => this.__pbn__situation_id = new ulong?();

    [ProtoMember(4)]
    public uint completed_goal_id
    {
        get => this.__pbn__completed_goal_id.GetValueOrDefault();
        set
        {
            var self = this;
            // Reads 0 while unset. Check ShouldSerializecompleted_goal_id to tell that case apart
            // from a goal whose id really is 0.
            bool flag = this.__pbn__completed_goal_id == value;
            if (flag)
            {
                return;
            }

            this.__pbn__completed_goal_id = new uint?(value);
            self.OnPropertyChanged(nameof(completed_goal_id));
        }
    }

    public bool ShouldSerializecompleted_goal_id() => this.__pbn__completed_goal_id.HasValue;
    public void Resetcompleted_goal_id() => this.__pbn__completed_goal_id = new uint?();

    [ProtoMember(5)]
    public SituationGoal major_goal
    {
        get => this._majorGoal;
        set
        {
            var self = this;
            // Assigning the same SituationGoal reference again is a no-op. Edits made to
            // properties inside the held SituationGoal never pass through this setter, so they
            // raise nothing here.
            bool flag = object.Equals(this._majorGoal, value);
            if (flag)
            {
                return;
            }

            this._majorGoal = value;
            self.OnPropertyChanged(nameof(major_goal));
        }
    }

    [ProtoMember(6)]
    public uint goal_status
    {
        get => this.__pbn__goal_status.GetValueOrDefault();
        set
        {
            var self = this;
            bool flag = this.__pbn__goal_status == value;
            if (flag)
            {
                return;
            }

            this.__pbn__goal_status = new uint?(value);
            self.OnPropertyChanged(nameof(goal_status));
        }
    }

    public bool ShouldSerializegoal_status() => this.__pbn__goal_status.HasValue;
    public void Resetgoal_status() => this.__pbn__goal_status = new uint?();

    [ProtoMember(7)]
    public LocalizedString goal_sub_text
    {
        get => this._goalSubText;
        set
        {
            var self = this;
            bool flag = object.Equals(this._goalSubText, value);
            if (flag)
            {
                return;
            }

            this._goalSubText = value;
            self.OnPropertyChanged(nameof(goal_sub_text));
        }
    }

    [ProtoMember(8)]
    public SituationGoalButtonData goal_button_data
    {
        get => this._goalButtonData;
        set
        {
            var self = this;
            bool flag = object.Equals(this._goalButtonData, value);
            if (flag)
            {
                return;
            }

            this._goalButtonData = value;
            self.OnPropertyChanged(nameof(goal_button_data));
        }
    }

    /// <summary>
    /// Get-only and created empty, so it is never null. protobuf-net fills it by adding items
    /// during deserialization, and adding or removing goals calls no OnPropertyChanged. Tag 3, not
    /// its position in the class, is what identifies it on the wire.
    /// </summary>
    [ProtoMember(3)]
    public List<SituationGoal> goals { get; } = new();
}
