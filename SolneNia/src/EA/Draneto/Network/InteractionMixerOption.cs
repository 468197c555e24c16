/*
 * Defines protobuf-net message contracts for interaction mixer options and interaction queue
 * changes. Each class derives from BRADATOProtoBuf and keeps fields it does not declare in an
 * IExtensible extension object. Every setter stores a value and calls OnPropertyChanged only when
 * the new value differs from the one held. Required members sit in plain fields, while optional
 * scalars sit in nullable fields whose presence drives the matching ShouldSerialize and Reset
 * methods. Messages nest: option lists go into InteractionMixerOptionsAdd,
 * InteractionMixerOptionsUpdate and InteractionMixerOptionCommands, and InteractionQueueViewAdd
 * pairs an InteractionsAdd with lists of InteractionMixerOptionsAdd.
 */
using SolneNia.Shared;
using System.Collections.Generic;

namespace EA.Draneto.Network
{
    /// <summary>
    /// Describes one mixer option being added. The id, icon and state are required; the other
    /// members are optional and are sent only once assigned. The numbers in ProtoMember are the
    /// wire tags, so peers match fields by number, not by name. Renaming a property is harmless on
    /// the wire, but changing or reusing a number breaks decoding against the other side.
    /// </summary>
    [ProtoBuf.ProtoContract()]
    public class InteractionMixerOptionAdd : BRADATOProtoBuf, ProtoBuf.IExtensible
    {
        /// <summary>
        /// Holds fields read from the wire under tags this class does not declare. protobuf-net
        /// fills it while decoding and writes it back while encoding, so unknown data survives a
        /// decode and re-encode round trip.
        /// </summary>
        private ProtoBuf.IExtension __pbn__extensionData;

        /// <summary>
        /// Explicit interface member through which protobuf-net reaches the extension store. The
        /// ref argument lets the helper create and assign the backing field in place when
        /// createIfMissing asks for it.
        /// </summary>
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        private uint _mixer_id;

        /// <summary>
        /// IsRequired makes protobuf-net write tag 1 even when mixer_id is 0, so a freshly built
        /// message still sends the field.
        /// </summary>
        [ProtoBuf.ProtoMember(1, IsRequired = true)]
        public uint mixer_id
        {
            get { return _mixer_id; }
            set
            {
                // The guard keeps a repeated assignment of the same id from calling
                // OnPropertyChanged; only a real change notifies.
                if (_mixer_id == value)
                    return;
                _mixer_id = value;
                OnPropertyChanged("mixer_id");
            }
        }

        private IconInfo _icon_info;

        /// <summary>
        /// Required reference member that is null until assigned. object.Equals in the setter
        /// accepts null on either side. Whether two separate IconInfo instances count as equal
        /// depends on that type's Equals, so an equal but distinct instance is dropped without
        /// notification.
        /// </summary>
        [ProtoBuf.ProtoMember(2, IsRequired = true)]
        public IconInfo icon_info
        {
            get { return _icon_info; }
            set
            {
                if (object.Equals(_icon_info, value))
                    return;
                _icon_info = value;
                OnPropertyChanged("icon_info");
            }
        }

        private MixerStateTypes _state;

        /// <summary>
        /// An untouched message holds the enum's zero value, and because the member is required
        /// that value is still written.
        /// </summary>
        [ProtoBuf.ProtoMember(3, IsRequired = true)]
        public MixerStateTypes state
        {
            get { return _state; }
            set
            {
                if (_state == value)
                    return;
                _state = value;
                OnPropertyChanged("state");
            }
        }

        /// <summary>
        /// A null backing field means the member was never set. The public getter hides that by
        /// returning 0, so a caller that must tell an explicit 0 from an absent value has to ask
        /// ShouldSerializeinteraction_id.
        /// </summary>
        private ulong? __pbn__interaction_id;

        [ProtoBuf.ProtoMember(4)]
        public ulong interaction_id
        {
            get { return __pbn__interaction_id.GetValueOrDefault(); }
            set
            {
                // The value parameter is never null, so HasValue is always true here and only the
                // comparison with the backing field decides. An unset field never equals a value,
                // so assigning 0 while unset stores it: ShouldSerializeinteraction_id turns true
                // and a change is raised.
                ulong? nullable = value;
                ulong num = nullable.GetValueOrDefault();
                if (!(num == __pbn__interaction_id) || !nullable.HasValue)
                {
                    __pbn__interaction_id = value;
                    OnPropertyChanged("interaction_id");
                }
            }
        }

        /// <summary>
        /// protobuf-net calls ShouldSerialize followed by the property name before writing a
        /// member. Returning false omits tag 4 entirely, which is how an unset id differs on the
        /// wire from an explicit 0.
        /// </summary>
        public bool ShouldSerializeinteraction_id()
        {
            return __pbn__interaction_id.HasValue;
        }

        /// <summary>
        /// Returns the member to the unset state, so the getter reads 0 again and the tag is no
        /// longer written. No OnPropertyChanged is raised, so listeners are not told of the
        /// clearing. Example: after setting 7 and then calling Reset, ShouldSerializeinteraction_id
        /// is false and interaction_id reads 0.
        /// </summary>
        public void Resetinteraction_id()
        {
            __pbn__interaction_id = new ulong?();
        }

        private ulong? __pbn__autonomy_pick;

        /// <summary>
        /// Uses the same presence scheme as interaction_id under tag 5: an explicitly assigned 0 is
        /// sent, and an unassigned value is not.
        /// </summary>
        [ProtoBuf.ProtoMember(5)]
        public ulong autonomy_pick
        {
            get { return __pbn__autonomy_pick.GetValueOrDefault(); }
            set
            {
                ulong? nullable = value;
                ulong num = nullable.GetValueOrDefault();
                if (!(num == __pbn__autonomy_pick) || !nullable.HasValue)
                {
                    __pbn__autonomy_pick = value;
                    OnPropertyChanged("autonomy_pick");
                }
            }
        }

        public bool ShouldSerializeautonomy_pick()
        {
            return __pbn__autonomy_pick.HasValue;
        }

        public void Resetautonomy_pick()
        {
            __pbn__autonomy_pick = new ulong?();
        }

        private ulong? __pbn__skill_id;

        /// <summary>
        /// Optional under tag 6. A received message that omits the tag leaves the field null, so
        /// skill_id reads 0.
        /// </summary>
        [ProtoBuf.ProtoMember(6)]
        public ulong skill_id
        {
            get { return __pbn__skill_id.GetValueOrDefault(); }
            set
            {
                ulong? nullable = value;
                ulong num = nullable.GetValueOrDefault();
                if (!(num == __pbn__skill_id) || !nullable.HasValue)
                {
                    __pbn__skill_id = value;
                    OnPropertyChanged("skill_id");
                }
            }
        }

        public bool ShouldSerializeskill_id()
        {
            return __pbn__skill_id.HasValue;
        }

        public void Resetskill_id()
        {
            __pbn__skill_id = new ulong?();
        }

        private ulong? __pbn__mixer_target;

        /// <summary>
        /// Tag 12. Tags 7 to 11, 15 and 17 are not declared in this class, so data arriving under
        /// them lands in the extension store.
        /// </summary>
        [ProtoBuf.ProtoMember(12)]
        public ulong mixer_target
        {
            get { return __pbn__mixer_target.GetValueOrDefault(); }
            set
            {
                ulong? nullable = value;
                ulong num = nullable.GetValueOrDefault();
                if (!(num == __pbn__mixer_target) || !nullable.HasValue)
                {
                    __pbn__mixer_target = value;
                    OnPropertyChanged("mixer_target");
                }
            }
        }

        public bool ShouldSerializemixer_target()
        {
            return __pbn__mixer_target.HasValue;
        }

        public void Resetmixer_target()
        {
            __pbn__mixer_target = new ulong?();
        }

        private bool? __pbn__target_is_social_group;

        /// <summary>
        /// Reads false both when it is unset and when false was assigned; only
        /// ShouldSerializetarget_is_social_group separates the two cases.
        /// </summary>
        [ProtoBuf.ProtoMember(13)]
        public bool target_is_social_group
        {
            get { return __pbn__target_is_social_group.GetValueOrDefault(); }
            set
            {
                bool? nullable = value;
                // Same rule for a bool: assigning false while unset stores it, so it is written.
                bool num = nullable.GetValueOrDefault();
                if (!(num == __pbn__target_is_social_group) || !nullable.HasValue)
                {
                    __pbn__target_is_social_group = value;
                    OnPropertyChanged("target_is_social_group");
                }
            }
        }

        public bool ShouldSerializetarget_is_social_group()
        {
            return __pbn__target_is_social_group.HasValue;
        }

        public void Resettarget_is_social_group()
        {
            __pbn__target_is_social_group = new bool?();
        }

        /// <summary>
        /// Optional uint under tag 14. An unset value reads 0, so check
        /// ShouldSerializeinsert_after_id to tell an assigned 0 from no value at all.
        /// </summary>
        private uint? __pbn__insert_after_id;

        [ProtoBuf.ProtoMember(14)]
        public uint insert_after_id
        {
            get { return __pbn__insert_after_id.GetValueOrDefault(); }
            set
            {
                uint? nullable = value;
                uint num = nullable.GetValueOrDefault();
                if (!(num == __pbn__insert_after_id) || !nullable.HasValue)
                {
                    __pbn__insert_after_id = value;
                    OnPropertyChanged("insert_after_id");
                }
            }
        }

        public bool ShouldSerializeinsert_after_id()
        {
            return __pbn__insert_after_id.HasValue;
        }

        public void Resetinsert_after_id()
        {
            __pbn__insert_after_id = new uint?();
        }

        private float? __pbn__success_chance;

        /// <summary>
        /// Optional float under tag 16. The setter has no range check, so negative values or values
        /// above 1 are stored and sent exactly as given.
        /// </summary>
        [ProtoBuf.ProtoMember(16)]
        public float success_chance
        {
            get { return __pbn__success_chance.GetValueOrDefault(); }
            set
            {
                float? nullable = value;
                // The comparison uses float ==, so NaN never equals the current value. Assigning
                // NaN stores it and raises a change on every assignment, even a repeat. Assigning
                // 0f while unset stores it, as with the integer fields.
                float num = nullable.GetValueOrDefault();
                if (!(num == __pbn__success_chance) || !nullable.HasValue)
                {
                    __pbn__success_chance = value;
                    OnPropertyChanged("success_chance");
                }
            }
        }

        public bool ShouldSerializesuccess_chance()
        {
            return __pbn__success_chance.HasValue;
        }

        /// <summary>
        /// After clearing, the getter returns 0f, the same value an unset chance reports.
        /// </summary>
        public void Resetsuccess_chance()
        {
            __pbn__success_chance = new float?();
        }

        private ulong? __pbn__affordance_id;

        /// <summary>
        /// Optional under tag 18 and handled like the other 64-bit ids: it is written only after an
        /// assignment and is cleared by Resetaffordance_id.
        /// </summary>
        [ProtoBuf.ProtoMember(18)]
        public ulong affordance_id
        {
            get { return __pbn__affordance_id.GetValueOrDefault(); }
            set
            {
                ulong? nullable = value;
                ulong num = nullable.GetValueOrDefault();
                if (!(num == __pbn__affordance_id) || !nullable.HasValue)
                {
                    __pbn__affordance_id = value;
                    OnPropertyChanged("affordance_id");
                }
            }
        }

        public bool ShouldSerializeaffordance_id()
        {
            return __pbn__affordance_id.HasValue;
        }

        public void Resetaffordance_id()
        {
            __pbn__affordance_id = new ulong?();
        }

        /// <summary>
        /// Optional reference member without a nullable wrapper. protobuf-net leaves it out while
        /// it is null, so null plays the role that HasValue plays for the scalar members. That is
        /// why it has no ShouldSerialize or Reset pair.
        /// </summary>
        private LocalizedString _display_name_multi_target;

        [ProtoBuf.ProtoMember(19)]
        public LocalizedString display_name_multi_target
        {
            get { return _display_name_multi_target; }
            set
            {
                if (object.Equals(_display_name_multi_target, value))
                    return;
                _display_name_multi_target = value;
                OnPropertyChanged("display_name_multi_target");
            }
        }

        private bool? __pbn__target_is_group;

        /// <summary>
        /// Tag 20 is separate from target_is_social_group at tag 13. Nothing in the setters links
        /// the two, so both can be set at once.
        /// </summary>
        [ProtoBuf.ProtoMember(20)]
        public bool target_is_group
        {
            get { return __pbn__target_is_group.GetValueOrDefault(); }
            set
            {
                bool? nullable = value;
                bool num = nullable.GetValueOrDefault();
                if (!(num == __pbn__target_is_group) || !nullable.HasValue)
                {
                    __pbn__target_is_group = value;
                    OnPropertyChanged("target_is_group");
                }
            }
        }

        public bool ShouldSerializetarget_is_group()
        {
            return __pbn__target_is_group.HasValue;
        }

        public void Resettarget_is_group()
        {
            __pbn__target_is_group = new bool?();
        }
    }

    /// <summary>
    /// Batch of new options for one interaction. interaction_id and server_reference_id are
    /// required and always written. Here interaction_id is required, whereas each
    /// InteractionMixerOptionAdd in the list carries its own optional interaction_id under tag 4.
    /// </summary>
    [ProtoBuf.ProtoContract()]
    public class InteractionMixerOptionsAdd : BRADATOProtoBuf, ProtoBuf.IExtensible
    {
        private ProtoBuf.IExtension __pbn__extensionData;

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        private ulong _interaction_id;

        [ProtoBuf.ProtoMember(1, IsRequired = true)]
        public ulong interaction_id
        {
            get { return _interaction_id; }
            set
            {
                if (_interaction_id == value)
                    return;
                _interaction_id = value;
                OnPropertyChanged("interaction_id");
            }
        }

        private uint _server_reference_id;

        [ProtoBuf.ProtoMember(2, IsRequired = true)]
        public uint server_reference_id
        {
            get { return _server_reference_id; }
            set
            {
                if (_server_reference_id == value)
                    return;
                _server_reference_id = value;
                OnPropertyChanged("server_reference_id");
            }
        }

        /// <summary>
        /// The list is created with the object and has no setter, so it is never null and
        /// protobuf-net decodes by adding to this same list. Adding or removing items calls no
        /// OnPropertyChanged. An empty list puts nothing on the wire.
        /// </summary>
        private List<InteractionMixerOptionAdd> _mixer_option = new List<InteractionMixerOptionAdd>();

        [ProtoBuf.ProtoMember(3)]
        public List<InteractionMixerOptionAdd> mixer_option
        {
            get { return _mixer_option; }
        }
    }

    /// <summary>
    /// Update counterpart keyed by a required interaction_id. Unlike the add batch, it carries no
    /// server_reference_id.
    /// </summary>
    [ProtoBuf.ProtoContract()]
    public class InteractionMixerOptionsUpdate : BRADATOProtoBuf, ProtoBuf.IExtensible
    {
        private ProtoBuf.IExtension __pbn__extensionData;

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        private ulong _interaction_id;

        [ProtoBuf.ProtoMember(1, IsRequired = true)]
        public ulong interaction_id
        {
            get { return _interaction_id; }
            set
            {
                if (_interaction_id == value)
                    return;
                _interaction_id = value;
                OnPropertyChanged("interaction_id");
            }
        }

        /// <summary>
        /// Follows the same rule as the add batch: the list is getter-only and never null, so fill
        /// it in place before encoding.
        /// </summary>
        private List<InteractionMixerOptionUpdate> _mixer_option = new List<InteractionMixerOptionUpdate>();

        [ProtoBuf.ProtoMember(2)]
        public List<InteractionMixerOptionUpdate> mixer_option
        {
            get { return _mixer_option; }
        }
    }

    /// <summary>
    /// Changes to an existing option. mixer_id and state are required, and the rest follow the
    /// nullable presence scheme. Fields with the same names carry different tags than in
    /// InteractionMixerOptionAdd (mixer_target is 6 here and 12 there), so the two classes cannot
    /// decode each other's bytes.
    /// </summary>
    [ProtoBuf.ProtoContract()]
    public class InteractionMixerOptionUpdate : BRADATOProtoBuf, ProtoBuf.IExtensible
    {
        private ProtoBuf.IExtension __pbn__extensionData;

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        private uint _mixer_id;

        [ProtoBuf.ProtoMember(1, IsRequired = true)]
        public uint mixer_id
        {
            get { return _mixer_id; }
            set
            {
                if (_mixer_id == value)
                    return;
                _mixer_id = value;
                OnPropertyChanged("mixer_id");
            }
        }

        private MixerStateTypes _state;

        [ProtoBuf.ProtoMember(2, IsRequired = true)]
        public MixerStateTypes state
        {
            get { return _state; }
            set
            {
                if (_state == value)
                    return;
                _state = value;
                OnPropertyChanged("state");
            }
        }

        /// <summary>
        /// Tag 3 here, while InteractionMixerOptionAdd uses tag 4; the set-versus-unset rule is the
        /// same.
        /// </summary>
        private ulong? __pbn__interaction_id;

        [ProtoBuf.ProtoMember(3)]
        public ulong interaction_id
        {
            get { return __pbn__interaction_id.GetValueOrDefault(); }
            set
            {
                ulong? nullable = value;
                ulong num = nullable.GetValueOrDefault();
                if (!(num == __pbn__interaction_id) || !nullable.HasValue)
                {
                    __pbn__interaction_id = value;
                    OnPropertyChanged("interaction_id");
                }
            }
        }

        public bool ShouldSerializeinteraction_id()
        {
            return __pbn__interaction_id.HasValue;
        }

        public void Resetinteraction_id()
        {
            __pbn__interaction_id = new ulong?();
        }

        private ulong? __pbn__mixer_target;

        /// <summary>
        /// Optional under tag 6. A peer reading it as tag 12 would not see it, because the tags
        /// here are specific to this class.
        /// </summary>
        [ProtoBuf.ProtoMember(6)]
        public ulong mixer_target
        {
            get { return __pbn__mixer_target.GetValueOrDefault(); }
            set
            {
                ulong? nullable = value;
                ulong num = nullable.GetValueOrDefault();
                if (!(num == __pbn__mixer_target) || !nullable.HasValue)
                {
                    __pbn__mixer_target = value;
                    OnPropertyChanged("mixer_target");
                }
            }
        }

        public bool ShouldSerializemixer_target()
        {
            return __pbn__mixer_target.HasValue;
        }

        public void Resetmixer_target()
        {
            __pbn__mixer_target = new ulong?();
        }

        private bool? __pbn__target_is_social_group;

        [ProtoBuf.ProtoMember(7)]
        public bool target_is_social_group
        {
            get { return __pbn__target_is_social_group.GetValueOrDefault(); }
            set
            {
                bool? nullable = value;
                bool num = nullable.GetValueOrDefault();
                if (!(num == __pbn__target_is_social_group) || !nullable.HasValue)
                {
                    __pbn__target_is_social_group = value;
                    OnPropertyChanged("target_is_social_group");
                }
            }
        }

        public bool ShouldSerializetarget_is_social_group()
        {
            return __pbn__target_is_social_group.HasValue;
        }

        public void Resettarget_is_social_group()
        {
            __pbn__target_is_social_group = new bool?();
        }

        /// <summary>
        /// Tag 8, compared with float == exactly as in the add message, and with no range check in
        /// the setter.
        /// </summary>
        private float? __pbn__success_chance;

        [ProtoBuf.ProtoMember(8)]
        public float success_chance
        {
            get { return __pbn__success_chance.GetValueOrDefault(); }
            set
            {
                float? nullable = value;
                float num = nullable.GetValueOrDefault();
                if (!(num == __pbn__success_chance) || !nullable.HasValue)
                {
                    __pbn__success_chance = value;
                    OnPropertyChanged("success_chance");
                }
            }
        }

        public bool ShouldSerializesuccess_chance()
        {
            return __pbn__success_chance.HasValue;
        }

        /// <summary>
        /// Clears presence without notifying listeners; success_chance then reads 0f and tag 8 is
        /// omitted.
        /// </summary>
        public void Resetsuccess_chance()
        {
            __pbn__success_chance = new float?();
        }
    }

    /// <summary>
    /// Command for one sim and interaction that can carry new options and updates in a single
    /// message, with all three identifiers required. Tag 5 is not declared, so data sent under it
    /// goes to the extension store rather than to either list.
    /// </summary>
    [ProtoBuf.ProtoContract()]
    public class InteractionMixerOptionCommands : BRADATOProtoBuf, ProtoBuf.IExtensible
    {
        private ProtoBuf.IExtension __pbn__extensionData;

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        private ulong _sim_id;

        [ProtoBuf.ProtoMember(1, IsRequired = true)]
        public ulong sim_id
        {
            get { return _sim_id; }
            set
            {
                if (_sim_id == value)
                    return;
                _sim_id = value;
                OnPropertyChanged("sim_id");
            }
        }

        private ulong _interaction_id;

        [ProtoBuf.ProtoMember(2, IsRequired = true)]
        public ulong interaction_id
        {
            get { return _interaction_id; }
            set
            {
                if (_interaction_id == value)
                    return;
                _interaction_id = value;
                OnPropertyChanged("interaction_id");
            }
        }

        private uint _server_reference_id;

        [ProtoBuf.ProtoMember(3, IsRequired = true)]
        public uint server_reference_id
        {
            get { return _server_reference_id; }
            set
            {
                if (_server_reference_id == value)
                    return;
                _server_reference_id = value;
                OnPropertyChanged("server_reference_id");
            }
        }

        /// <summary>
        /// Created with the object and getter-only like the other lists. A command may leave either
        /// list empty, and then that tag is simply absent on the wire.
        /// </summary>
        private List<InteractionMixerOptionAdd> _mixer_adds = new List<InteractionMixerOptionAdd>();

        [ProtoBuf.ProtoMember(4)]
        public List<InteractionMixerOptionAdd> mixer_adds
        {
            get { return _mixer_adds; }
        }

        private List<InteractionMixerOptionUpdate> _mixer_updates = new List<InteractionMixerOptionUpdate>();

        /// <summary>
        /// Updates use tag 6, not 5, so peers must agree on that number.
        /// </summary>
        [ProtoBuf.ProtoMember(6)]
        public List<InteractionMixerOptionUpdate> mixer_updates
        {
            get { return _mixer_updates; }
        }
    }

    /// <summary>
    /// Carries only identifiers for the sim, interaction and server reference. All three are
    /// required, so each is written even when it is 0.
    /// </summary>
    [ProtoBuf.ProtoContract()]
    public class InteractionMixerOptionsClear : BRADATOProtoBuf, ProtoBuf.IExtensible
    {
        private ProtoBuf.IExtension __pbn__extensionData;

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        private ulong _sim_id;

        [ProtoBuf.ProtoMember(1, IsRequired = true)]
        public ulong sim_id
        {
            get { return _sim_id; }
            set
            {
                if (_sim_id == value)
                    return;
                _sim_id = value;
                OnPropertyChanged("sim_id");
            }
        }

        private ulong _interaction_id;

        [ProtoBuf.ProtoMember(2, IsRequired = true)]
        public ulong interaction_id
        {
            get { return _interaction_id; }
            set
            {
                if (_interaction_id == value)
                    return;
                _interaction_id = value;
                OnPropertyChanged("interaction_id");
            }
        }

        private uint _server_reference_id;

        [ProtoBuf.ProtoMember(3, IsRequired = true)]
        public uint server_reference_id
        {
            get { return _server_reference_id; }
            set
            {
                if (_server_reference_id == value)
                    return;
                _server_reference_id = value;
                OnPropertyChanged("server_reference_id");
            }
        }
    }

    /// <summary>
    /// Holds a single required sim_id, encoded as a fixed-size value.
    /// </summary>
    [ProtoBuf.ProtoContract()]
    public class InteractionMixerLock : BRADATOProtoBuf, ProtoBuf.IExtensible
    {
        private ProtoBuf.IExtension __pbn__extensionData;

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        private ulong _sim_id;

        /// <summary>
        /// DataFormat.FixedSize encodes this ulong as eight bytes (fixed64) instead of a varint,
        /// unlike sim_id in most messages here. A peer expecting a varint under tag 1 cannot read
        /// it. A small id such as 5 costs 8 bytes instead of 1, while a large id never exceeds 8
        /// bytes, where a varint can take up to 10.
        /// </summary>
        [ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = ProtoBuf.DataFormat.FixedSize)]
        public ulong sim_id
        {
            get { return _sim_id; }
            set
            {
                if (_sim_id == value)
                    return;
                _sim_id = value;
                OnPropertyChanged("sim_id");
            }
        }
    }

    /// <summary>
    /// Quick-time mixer update for one sim. sim_id is fixed-size as in InteractionMixerLock and
    /// mixer_id is required; object_id, server_reference_id and display_name are optional.
    /// </summary>
    [ProtoBuf.ProtoContract()]
    public class InteractionQuickTimeMixerUpdate : BRADATOProtoBuf, ProtoBuf.IExtensible
    {
        private ProtoBuf.IExtension __pbn__extensionData;

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        private ulong _sim_id;

        [ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = ProtoBuf.DataFormat.FixedSize)]
        public ulong sim_id
        {
            get { return _sim_id; }
            set
            {
                if (_sim_id == value)
                    return;
                _sim_id = value;
                OnPropertyChanged("sim_id");
            }
        }

        private ulong _mixer_id;

        /// <summary>
        /// Declared as a required ulong here, while the option messages declare their mixer_id as
        /// uint.
        /// </summary>
        [ProtoBuf.ProtoMember(2, IsRequired = true)]
        public ulong mixer_id
        {
            get { return _mixer_id; }
            set
            {
                if (_mixer_id == value)
                    return;
                _mixer_id = value;
                OnPropertyChanged("mixer_id");
            }
        }

        private ulong? __pbn__object_id;

        /// <summary>
        /// Optional under tag 3; an unset value reads 0 and is not written, and Resetobject_id
        /// returns the field to that state.
        /// </summary>
        [ProtoBuf.ProtoMember(3)]
        public ulong object_id
        {
            get { return __pbn__object_id.GetValueOrDefault(); }
            set
            {
                ulong? nullable = value;
                ulong num = nullable.GetValueOrDefault();
                if (!(num == __pbn__object_id) || !nullable.HasValue)
                {
                    __pbn__object_id = value;
                    OnPropertyChanged("object_id");
                }
            }
        }

        public bool ShouldSerializeobject_id()
        {
            return __pbn__object_id.HasValue;
        }

        public void Resetobject_id()
        {
            __pbn__object_id = new ulong?();
        }

        private uint? __pbn__server_reference_id;

        /// <summary>
        /// Optional here, although server_reference_id is required in the command and clear
        /// messages. An unset value reads 0 and is left off the wire.
        /// </summary>
        [ProtoBuf.ProtoMember(4)]
        public uint server_reference_id
        {
            get { return __pbn__server_reference_id.GetValueOrDefault(); }
            set
            {
                uint? nullable = value;
                uint num = nullable.GetValueOrDefault();
                if (!(num == __pbn__server_reference_id) || !nullable.HasValue)
                {
                    __pbn__server_reference_id = value;
                    OnPropertyChanged("server_reference_id");
                }
            }
        }

        public bool ShouldSerializeserver_reference_id()
        {
            return __pbn__server_reference_id.HasValue;
        }

        public void Resetserver_reference_id()
        {
            __pbn__server_reference_id = new uint?();
        }

        private LocalizedString _display_name;

        /// <summary>
        /// Left off the wire while it is null; change detection relies on LocalizedString's Equals.
        /// </summary>
        [ProtoBuf.ProtoMember(5)]
        public LocalizedString display_name
        {
            get { return _display_name; }
            set
            {
                if (object.Equals(_display_name, value))
                    return;
                _display_name = value;
                OnPropertyChanged("display_name");
            }
        }
    }

    /// <summary>
    /// Queue view addition: one required InteractionsAdd plus any number of option batches, each
    /// batch tied to its own interaction_id.
    /// </summary>
    [ProtoBuf.ProtoContract()]
    public class InteractionQueueViewAdd : BRADATOProtoBuf, ProtoBuf.IExtensible
    {
        private ProtoBuf.IExtension __pbn__extensionData;

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        private InteractionsAdd _interactions;

        [ProtoBuf.ProtoMember(1, IsRequired = true)]
        public InteractionsAdd interactions
        {
            get { return _interactions; }
            set
            {
                // Change detection goes through InteractionsAdd's Equals, so assigning an instance
                // that compares equal keeps the old one and does not notify.
                if (object.Equals(_interactions, value))
                    return;
                _interactions = value;
                OnPropertyChanged("interactions");
            }
        }

        /// <summary>
        /// Getter-only and never null, like the other lists; batches are appended in place and an
        /// empty list is not written.
        /// </summary>
        private List<InteractionMixerOptionsAdd> _mixer_options = new List<InteractionMixerOptionsAdd>();

        [ProtoBuf.ProtoMember(2)]
        public List<InteractionMixerOptionsAdd> mixer_options
        {
            get { return _mixer_options; }
        }
    }

    /// <summary>
    /// Names a sim and the ids to remove for it; only sim_id is required.
    /// </summary>
    [ProtoBuf.ProtoContract()]
    public class InteractionsRemove : BRADATOProtoBuf, ProtoBuf.IExtensible
    {
        private ProtoBuf.IExtension __pbn__extensionData;

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        private ulong _sim_id;

        [ProtoBuf.ProtoMember(1, IsRequired = true)]
        public ulong sim_id
        {
            get { return _sim_id; }
            set
            {
                if (_sim_id == value)
                    return;
                _sim_id = value;
                OnPropertyChanged("sim_id");
            }
        }

        /// <summary>
        /// This member is an array, unlike the List members elsewhere: it starts null and has a
        /// setter. object.Equals on two arrays compares references, so assigning a new array with
        /// the same ids still notifies, and changing elements in place notifies nothing.
        /// </summary>
        private ulong[] _interaction_ids;

        [ProtoBuf.ProtoMember(2)]
        public ulong[] interaction_ids
        {
            get { return _interaction_ids; }
            set
            {
                if (object.Equals(_interaction_ids, value))
                    return;
                _interaction_ids = value;
                OnPropertyChanged("interaction_ids");
            }
        }
    }

    /// <summary>
    /// Holds only the required sim_id, with no id list of the kind InteractionsRemove carries.
    /// </summary>
    [ProtoBuf.ProtoContract()]
    public class InteractionsRemoveAll : BRADATOProtoBuf, ProtoBuf.IExtensible
    {
        private ProtoBuf.IExtension __pbn__extensionData;

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        private ulong _sim_id;

        [ProtoBuf.ProtoMember(1, IsRequired = true)]
        public ulong sim_id
        {
            get { return _sim_id; }
            set
            {
                if (_sim_id == value)
                    return;
                _sim_id = value;
                OnPropertyChanged("sim_id");
            }
        }
    }

    /// <summary>
    /// Names the sim, the id being replaced and the full new Interaction, and all three are
    /// required.
    /// </summary>
    [ProtoBuf.ProtoContract()]
    public class InteractionReplace : BRADATOProtoBuf, ProtoBuf.IExtensible
    {
        private ProtoBuf.IExtension __pbn__extensionData;

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        private ulong _sim_id;

        [ProtoBuf.ProtoMember(1, IsRequired = true)]
        public ulong sim_id
        {
            get { return _sim_id; }
            set
            {
                if (_sim_id == value)
                    return;
                _sim_id = value;
                OnPropertyChanged("sim_id");
            }
        }

        private ulong _old_interaction_id;

        [ProtoBuf.ProtoMember(2, IsRequired = true)]
        public ulong old_interaction_id
        {
            get { return _old_interaction_id; }
            set
            {
                if (_old_interaction_id == value)
                    return;
                _old_interaction_id = value;
                OnPropertyChanged("old_interaction_id");
            }
        }

        private Interaction _new_interaction;

        /// <summary>
        /// Null until assigned. The setter compares through object.Equals, so an Interaction that
        /// compares equal to the current one is not stored and raises no notification.
        /// </summary>
        [ProtoBuf.ProtoMember(3, IsRequired = true)]
        public Interaction new_interaction
        {
            get { return _new_interaction; }
            set
            {
                if (object.Equals(_new_interaction, value))
                    return;
                _new_interaction = value;
                OnPropertyChanged("new_interaction");
            }
        }
    }
}
