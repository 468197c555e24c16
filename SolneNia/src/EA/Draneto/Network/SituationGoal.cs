/*
 * Describes one goal as a protobuf-net message, where each ProtoMember tag fixes the field's
 * number on the wire, so renumbering a member breaks messages exchanged with existing peers. Every
 * setter returns early when the new value equals the stored one, and otherwise stores it and
 * passes the property name to the inherited OnPropertyChanged. Scalar members other than goal_id
 * keep a nullable backing field whose HasValue drives the matching ShouldSerialize method, so such
 * a field is written only after a value has been assigned. The Reset methods clear the field
 * without any change call. Reference members have no such pair: protobuf-net leaves them out while
 * they are null.
 */
using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Network;

[ProtoContract]
public class SituationGoal : BRADATOProtoBuf, IExtensible
{
    /// <summary>
    /// Holds fields read from the wire whose tags this contract does not declare, so protobuf-net
    /// can write them back out when the object is serialized again. It is created only when
    /// GetExtensionObject is called with createIfMissing true.
    /// </summary>
    private IExtension __pbn__extensionData;
    private uint _goalId;
    private IconInfo _iconInfo;
    private LocalizedString _goalName;
    /// <summary>
    /// Nullable backing fields like this one record whether a value was ever assigned. Null keeps
    /// the field off the wire even though the getter reads 0.
    /// </summary>
    private uint? __pbn__max_iterations;
    private uint? __pbn__current_iterations;
    private LocalizedString _goalTooltip;
    /// <summary>
    /// As with the other reference members, there is no nullable wrapper here, so null is this
    /// field's only unset state.
    /// </summary>
    private ResourceKey _audioSting;
    private uint? __pbn__display_type;
    private bool? __pbn__highlight_goal;
    private uint? __pbn__goal_preference;
    private LocalizedString _goalPreferenceTooltip;
    private IconInfo _secondaryIconInfo;
    private ulong? __pbn__tutorial_tip_group_guid;
    private bool? __pbn__is_complete;
    private bool? __pbn__is_mandatory;
    private ulong? __pbn__expiration_time;
    private ulong? __pbn__ui_element;

    /// <summary>
    /// protobuf-net calls this explicit interface member to reach the stored unknown fields.
    /// Passing false returns the current object, which may be null, without allocating one.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => 
        Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
    /// <summary>
    /// IsRequired makes goal_id serialize even when it is 0, which is why it has no ShouldSerialize
    /// or Reset pair.
    /// </summary>
    [ProtoMember(1, IsRequired = true)]
    public uint goal_id
    {
        get => this._goalId;
        set
        {
            var self = this;
            // This is plain equality on a non-nullable value. Assigning 0 to a fresh object is a
            // no-op, since the field already holds 0, so nothing is stored or announced, yet 0 is
            // still written because the member is required.
            bool flag = this._goalId == value;
            if (flag)
            {
                return;
            }

            this._goalId = value;
            self.OnPropertyChanged(nameof(goal_id));
        }
    }

    [ProtoMember(2)]
    public IconInfo icon_info
    {
        get => this._iconInfo;
        set
        {
            var self = this;
            // The static object.Equals treats two nulls as equal and otherwise defers to the
            // stored IconInfo's Equals. An incoming instance that compares equal is therefore
            // dropped, and the old reference is kept.
            bool flag = object.Equals(this._iconInfo, value);
            if (flag)
            {
                return;
            }

            this._iconInfo = value;
            self.OnPropertyChanged(nameof(icon_info));
        }
    }

    [ProtoMember(3)]
    public LocalizedString goal_name
    {
        get => this._goalName;
        set
        {
            var self = this;
            bool flag = object.Equals(this._goalName, value);
            if (flag)
            {
                return;
            }

            this._goalName = value;
            self.OnPropertyChanged(nameof(goal_name));
        }
    }

    [ProtoMember(4)]
    public uint max_iterations
    {
        // GetValueOrDefault reads 0 while unset, so callers of the getter cannot tell unset from a
        // stored 0; ShouldSerializemax_iterations is the way to check.
        get => this.__pbn__max_iterations.GetValueOrDefault();
        set
        {
            var self = this;
            // This compares the nullable field, not the defaulted getter. Assigning 0 to an unset
            // field stores it, so it is written.
            bool flag = this.__pbn__max_iterations == value;
            if (flag)
            {
                return;
            }

            this.__pbn__max_iterations = new uint?(value);
            self.OnPropertyChanged(nameof(max_iterations));
        }
    }

    /// <summary>
    /// protobuf-net consults this method by name before writing tag 4. It returns false until a
    /// setter stores a value, and again after Resetmax_iterations.
    /// </summary>
    public bool ShouldSerializemax_iterations() => this.__pbn__max_iterations.HasValue;
    /// <summary>
    /// Clears back to unset without calling OnPropertyChanged, so listeners see no change even if
    /// the getter's reading moves, for example from 5 to 0.
    /// </summary>
    public void Resetmax_iterations() => this.__pbn__max_iterations = new uint?();

    [ProtoMember(5)]
    public uint current_iterations
    {
        get => this.__pbn__current_iterations.GetValueOrDefault();
        set
        {
            var self = this;
            // The lifted comparison of uint? with uint never finds null equal to a number, so the
            // first assignment always stores. Later assignments store only when the number
            // differs: assigning 3 and then 3 again stores once and announces once.
            bool flag = this.__pbn__current_iterations == value;
            if (flag)
            {
                return;
            }

            this.__pbn__current_iterations = new uint?(value);
            self.OnPropertyChanged(nameof(current_iterations));
        }
    }

    public bool ShouldSerializecurrent_iterations() => this.__pbn__current_iterations.HasValue;
    public void Resetcurrent_iterations() => this.__pbn__current_iterations = new uint?();

    [ProtoMember(6)]
    public LocalizedString goal_tooltip
    {
        get => this._goalTooltip;
        set
        {
            var self = this;
            bool flag = object.Equals(this._goalTooltip, value);
            if (flag)
            {
                return;
            }

            this._goalTooltip = value;
            self.OnPropertyChanged(nameof(goal_tooltip));
        }
    }

    [ProtoMember(7)]
    public ResourceKey audio_sting
    {
        get => this._audioSting;
        set
        {
            var self = this;
            bool flag = object.Equals(this._audioSting, value);
            if (flag)
            {
                return;
            }

            this._audioSting = value;
            self.OnPropertyChanged(nameof(audio_sting));
        }
    }

    [ProtoMember(8)]
    public uint display_type
    {
        get => this.__pbn__display_type.GetValueOrDefault();
        set
        {
            var self = this;
            bool flag = this.__pbn__display_type == value;
            if (flag)
            {
                return;
            }

            this.__pbn__display_type = new uint?(value);
            self.OnPropertyChanged(nameof(display_type));
        }
    }

    public bool ShouldSerializedisplay_type() => this.__pbn__display_type.HasValue;
    public void Resetdisplay_type() => this.__pbn__display_type = new uint?();

    [ProtoMember(9)]
    public bool highlight_goal
    {
        get => this.__pbn__highlight_goal.GetValueOrDefault();
        set
        {
            var self = this;
            // Assigning false to an unset value stores it, so the field is written.
            bool flag = this.__pbn__highlight_goal == value;
            if (flag)
            {
                return;
            }

            this.__pbn__highlight_goal = new bool?(value);
            self.OnPropertyChanged(nameof(highlight_goal));
        }
    }

    public bool ShouldSerializehighlight_goal() => this.__pbn__highlight_goal.HasValue;
    public void Resethighlight_goal() => this.__pbn__highlight_goal = new bool?();

    [ProtoMember(10)]
    public uint goal_preference
    {
        get => this.__pbn__goal_preference.GetValueOrDefault();
        set
        {
            var self = this;
            bool flag = this.__pbn__goal_preference == value;
            if (flag)
            {
                return;
            }

            this.__pbn__goal_preference = new uint?(value);
            self.OnPropertyChanged(nameof(goal_preference));
        }
    }

    public bool ShouldSerializegoal_preference() => this.__pbn__goal_preference.HasValue;
    public void Resetgoal_preference() => this.__pbn__goal_preference = new uint?();

    [ProtoMember(11)]
    public LocalizedString goal_preference_tooltip
    {
        get => this._goalPreferenceTooltip;
        set
        {
            var self = this;
            bool flag = object.Equals(this._goalPreferenceTooltip, value);
            if (flag)
            {
                return;
            }

            this._goalPreferenceTooltip = value;
            self.OnPropertyChanged(nameof(goal_preference_tooltip));
        }
    }

    [ProtoMember(12)]
    public IconInfo secondary_icon_info
    {
        get => this._secondaryIconInfo;
        set
        {
            var self = this;
            // Uses the same null-aware comparison as icon_info, so assigning null while the field
            // is already null returns early and announces nothing.
            bool flag = object.Equals(this._secondaryIconInfo, value);
            if (flag)
            {
                return;
            }

            this._secondaryIconInfo = value;
            self.OnPropertyChanged(nameof(secondary_icon_info));
        }
    }

    [ProtoMember(13)]
    public ulong tutorial_tip_group_guid
    {
        // Reads 0 while unset. This is a 64-bit varint, so large ids can take up to ten bytes on
        // the wire.
        get => this.__pbn__tutorial_tip_group_guid.GetValueOrDefault();
        set
        {
            var self = this;
            bool flag = this.__pbn__tutorial_tip_group_guid == value;
            if (flag)
            {
                return;
            }

            this.__pbn__tutorial_tip_group_guid = new ulong?(value);
            self.OnPropertyChanged(nameof(tutorial_tip_group_guid));
        }
    }

    public bool ShouldSerializetutorial_tip_group_guid() => this.__pbn__tutorial_tip_group_guid.HasValue;
    public void Resettutorial_tip_group_guid() => this.__pbn__tutorial_tip_group_guid = new ulong?();

    [ProtoMember(14)]
    public bool is_complete
    {
        // Reads false while unset. ShouldSerializeis_complete tells an unset flag apart from a
        // stored false, and only the stored false is written explicitly.
        get => this.__pbn__is_complete.GetValueOrDefault();
        set
        {
            var self = this;
            bool flag = this.__pbn__is_complete == value;
            if (flag)
            {
                return;
            }

            this.__pbn__is_complete = new bool?(value);
            self.OnPropertyChanged(nameof(is_complete));
        }
    }

    public bool ShouldSerializeis_complete() => this.__pbn__is_complete.HasValue;
    public void Resetis_complete() => this.__pbn__is_complete = new bool?();

    [ProtoMember(15)]
    public bool is_mandatory
    {
        get => this.__pbn__is_mandatory.GetValueOrDefault();
        set
        {
            var self = this;
            bool flag = this.__pbn__is_mandatory == value;
            if (flag)
            {
                return;
            }

            this.__pbn__is_mandatory = new bool?(value);
            self.OnPropertyChanged(nameof(is_mandatory));
        }
    }

    public bool ShouldSerializeis_mandatory() => this.__pbn__is_mandatory.HasValue;
    public void Resetis_mandatory() => this.__pbn__is_mandatory = new bool?();

    [ProtoMember(16)]
    public ulong expiration_time
    {
        get => this.__pbn__expiration_time.GetValueOrDefault();
        set
        {
            var self = this;
            bool flag = this.__pbn__expiration_time == value;
            if (flag)
            {
                return;
            }

            this.__pbn__expiration_time = new ulong?(value);
            self.OnPropertyChanged(nameof(expiration_time));
        }
    }

    public bool ShouldSerializeexpiration_time() => this.__pbn__expiration_time.HasValue;
    public void Resetexpiration_time() => this.__pbn__expiration_time = new ulong?();

    [ProtoMember(17)]
    public ulong ui_element
    {
        get => this.__pbn__ui_element.GetValueOrDefault();
        set
        {
            var self = this;
            bool flag = this.__pbn__ui_element == value;
            if (flag)
            {
                return;
            }

            this.__pbn__ui_element = new ulong?(value);
            self.OnPropertyChanged(nameof(ui_element));
        }
    }

    public bool ShouldSerializeui_element() => this.__pbn__ui_element.HasValue;
    public void Resetui_element() => this.__pbn__ui_element = new ulong?();
}
