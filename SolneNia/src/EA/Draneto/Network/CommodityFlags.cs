/*
 * Defines protobuf-net message contracts that each carry a small set of values: flags, parent and
 * actor data, audio effects, state-machine parameters, focus scores, outfits, parts and a
 * thumbnail key. Every property keeps its value in a private backing field, and its setter returns
 * early on an equal value, otherwise stores it and calls OnPropertyChanged with the property's
 * wire name. Required members are always written. Optional scalars use nullable backing fields,
 * and protobuf-net decides whether to write them through the matching ShouldSerialize method.
 * Repeated members are get-only lists that callers and the deserializer fill in place. Each type
 * implements IExtensible, so fields it does not recognise survive a read and write round trip.
 */
using EA.Draneto.Persistence;
#pragma warning disable CS0108
#pragma warning disable CS1591

using global::System;
using global::System.ComponentModel;
using global::ProtoBuf;

namespace EA.Draneto.Network
{
    #region Messages

    /// <summary>
    /// The only member is required, so protobuf-net writes it even when it is false; this message
    /// has no unset state.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute()]
    public class SetInteractable : global::SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Holds wire fields that match no member of this class, so protobuf-net can write them
        /// back out when the object is serialized again.
        /// </summary>
        private global::ProtoBuf.IExtension __pbn__extensionData;
        /// <summary>
        /// This is an explicit interface implementation, so it is reached only through IExtensible
        /// and is not part of the class's public surface.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        private bool _interactable = default;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public bool interactable
        {
            get => _interactable;
            set
            {
                // Because of the early return, OnPropertyChanged fires only on a real change:
                // setting true twice in a row notifies once.
                if (_interactable == value) return;
                _interactable = value;
                OnPropertyChanged("interactable");
            }
        }

    }

    /// <summary>
    /// Both members are required, so each is written even when it is 0. Setting both raises two
    /// separate notifications, in the order the properties are assigned.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute()]
    public class SetParentType : global::SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        private uint _parent_type = default;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public uint parent_type
        {
            get => _parent_type;
            set
            {
                if (_parent_type == value) return;
                _parent_type = value;
                OnPropertyChanged("parent_type");
            }
        }

        /// <summary>
        /// Tag 2 holds a full 64-bit unsigned value, kept apart from the 32-bit parent_type at tag
        /// 1.
        /// </summary>
        private ulong _parent_location = default;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
        public ulong parent_location
        {
            get => _parent_location;
            set
            {
                if (_parent_location == value) return;
                _parent_location = value;
                OnPropertyChanged("parent_location");
            }
        }

    }

    /// <summary>
    /// The message holds only a repeated list of effect entries and has no scalar members of its
    /// own.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute()]
    public class SetAudioEffects : global::SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// The list is readonly and created up front, so it is never null. Adding or removing items
        /// goes through no setter and raises no OnPropertyChanged. An empty list writes nothing for
        /// tag 1.
        /// </summary>
        private readonly global::System.Collections.Generic.List<SetAudioEffects.AudioEffect> _audio_effects = new global::System.Collections.Generic.List<SetAudioEffects.AudioEffect>();
        [global::ProtoBuf.ProtoMemberAttribute(1)]
        public global::System.Collections.Generic.List<SetAudioEffects.AudioEffect> audio_effects => _audio_effects;

        /// <summary>
        /// Each entry has two required 64-bit members and one optional track_flags value.
        /// </summary>
        [global::ProtoBuf.ProtoContractAttribute()]
        public class AudioEffect : global::SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
        {
            private global::ProtoBuf.IExtension __pbn__extensionData;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

            private ulong _key = default;
            [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
            public ulong key
            {
                get => _key;
                set
                {
                    if (_key == value) return;
                    _key = value;
                    OnPropertyChanged("key");
                }
            }

            private ulong _effect_id = default;
            [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
            public ulong effect_id
            {
                get => _effect_id;
                set
                {
                    if (_effect_id == value) return;
                    _effect_id = value;
                    OnPropertyChanged("effect_id");
                }
            }

            private uint? __pbn__track_flags;
            [global::ProtoBuf.ProtoMemberAttribute(3)]
            public uint track_flags
            {
                // When the field is unset, the getter returns 0, so reading alone cannot tell
                // unset from a stored 0. Use ShouldSerializetrack_flags to check presence.
                get => __pbn__track_flags ?? default;
                set
                {
                    // This compares the backing field, so assigning 0 while the field is unset
                    // stores it and 0 is written.
                    if (__pbn__track_flags == value) return;
                    __pbn__track_flags = value;
                    OnPropertyChanged("track_flags");
                }
            }
            /// <summary>
            /// protobuf-net finds this method by its name and calls it before writing tag 3. It
            /// returns true once a value has been assigned or read, even if that value is 0.
            /// </summary>
            public bool ShouldSerializetrack_flags() => __pbn__track_flags != null;
            /// <summary>
            /// Reset makes the value absent again but calls no OnPropertyChanged. The getter can go
            /// from 5 to 0 with no notification.
            /// </summary>
            public void Resettrack_flags() => __pbn__track_flags = null;

        }

    }

    [global::ProtoBuf.ProtoContractAttribute()]
    public class SetActorType : global::SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        private uint _actor_type = default;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public uint actor_type
        {
            get => _actor_type;
            set
            {
                if (_actor_type == value) return;
                _actor_type = value;
                OnPropertyChanged("actor_type");
            }
        }

    }

    /// <summary>
    /// Pairs a required 32-bit type with an optional array of 32-bit values. A null array writes
    /// nothing for tag 2.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute()]
    public class SetActorData : global::SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        private uint _type = default;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public uint type
        {
            get => _type;
            set
            {
                if (_type == value) return;
                _type = value;
                OnPropertyChanged("type");
            }
        }

        private uint[] _data;
        [global::ProtoBuf.ProtoMemberAttribute(2)]
        public uint[] data
        {
            get => _data;
            set
            {
                // object.Equals compares arrays by reference. Assigning a new array {1,2} over an
                // existing {1,2} still stores it and notifies. Changing elements inside the
                // current array raises no notification at all.
                if (object.Equals(_data, value)) return;
                _data = value;
                OnPropertyChanged("data");
            }
        }

    }

    /// <summary>
    /// Each parameter pairs a string key with up to three optional typed values. Nothing here stops
    /// more than one value being set on the same entry, and all that are set get written.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute()]
    public class SetActorStateMachineParams : global::SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        private readonly global::System.Collections.Generic.List<SetActorStateMachineParams.ActorStateMachineParam> _asm_params = new global::System.Collections.Generic.List<SetActorStateMachineParams.ActorStateMachineParam>();
        [global::ProtoBuf.ProtoMemberAttribute(1)]
        public global::System.Collections.Generic.List<SetActorStateMachineParams.ActorStateMachineParam> asm_params => _asm_params;

        [global::ProtoBuf.ProtoContractAttribute()]
        public class ActorStateMachineParam : global::SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
        {
            private global::ProtoBuf.IExtension __pbn__extensionData;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

            private string _param_key = default;
            [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
            public string param_key
            {
                get => _param_key;
                set
                {
                    // The comparison is ordinal, so "Speed" and "speed" count as different.
                    // Changing only the case of the key stores the new key and notifies.
                    if (string.Equals(_param_key, value, global::System.StringComparison.Ordinal)) return;
                    _param_key = value;
                    OnPropertyChanged("param_key");
                }
            }

            /// <summary>
            /// Null means absent. This is kept apart from an empty string, which counts as present.
            /// </summary>
            private string __pbn__param_value_string;
            [global::ProtoBuf.ProtoMemberAttribute(2)]
            [global::System.ComponentModel.DefaultValue("")]
            public string param_value_string
            {
                // The getter turns null into "", matching the DefaultValue attribute, so callers
                // never get null back. Presence can only be checked through
                // ShouldSerializeparam_value_string.
                get => __pbn__param_value_string ?? "";
                set
                {
                    // This compares the raw backing field. Assigning "" to an unset value therefore
                    // marks it present, and it is written as an empty string. Assigning null makes
                    // it absent again.
                    if (string.Equals(__pbn__param_value_string, value, global::System.StringComparison.Ordinal)) return;
                    __pbn__param_value_string = value;
                    OnPropertyChanged("param_value_string");
                }
            }
            /// <summary>
            /// This tests the backing field, not the getter, so a stored "" is written while an
            /// unset value is not.
            /// </summary>
            public bool ShouldSerializeparam_value_string() => __pbn__param_value_string != null;
            public void Resetparam_value_string() => __pbn__param_value_string = null;

            /// <summary>
            /// Optional 64-bit value at tag 3. Like the string, its presence is tracked by the null
            /// state of the backing field.
            /// </summary>
            private ulong? __pbn__param_value_int;
            [global::ProtoBuf.ProtoMemberAttribute(3)]
            public ulong param_value_int
            {
                get => __pbn__param_value_int ?? default;
                set
                {
                    // Same as track_flags: assigning 0 while unset stores the value.
                    if (__pbn__param_value_int == value) return;
                    __pbn__param_value_int = value;
                    OnPropertyChanged("param_value_int");
                }
            }
            /// <summary>
            /// Same presence rule as param_value_string: true after any assignment, including 0.
            /// Resetparam_value_int clears it without a notification.
            /// </summary>
            public bool ShouldSerializeparam_value_int() => __pbn__param_value_int != null;
            public void Resetparam_value_int() => __pbn__param_value_int = null;

            /// <summary>
            /// Optional flag at tag 4. A nullable bool is needed so that "false" and "not given"
            /// stay distinct on the wire.
            /// </summary>
            private bool? __pbn__param_value_bool;
            [global::ProtoBuf.ProtoMemberAttribute(4)]
            public bool param_value_bool
            {
                get => __pbn__param_value_bool ?? default;
                set
                {
                    // Assigning false while unset stores the value, so false is written.
                    if (__pbn__param_value_bool == value) return;
                    __pbn__param_value_bool = value;
                    OnPropertyChanged("param_value_bool");
                }
            }
            /// <summary>
            /// This returns true after false has been assigned, so false is written. Only
            /// Resetparam_value_bool or a fresh instance makes it absent.
            /// </summary>
            public bool ShouldSerializeparam_value_bool() => __pbn__param_value_bool != null;
            public void Resetparam_value_bool() => __pbn__param_value_bool = null;

        }

    }

    /// <summary>
    /// Holds an optional global score entry plus a list of entries keyed by species. Both use the
    /// same FocusScoreEntry shape.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute()]
    public class SetFocusScore : global::SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// This starts null, and a null sub-message is left out when the message is written.
        /// </summary>
        private SetFocusScore.FocusScoreEntry _global_score;
        [global::ProtoBuf.ProtoMemberAttribute(1)]
        public SetFocusScore.FocusScoreEntry global_score
        {
            get => _global_score;
            set
            {
                // object.Equals returns true when both sides are the same reference or both are
                // null. Otherwise it calls the instance's Equals, so assigning null over null
                // returns early.
                if (object.Equals(_global_score, value)) return;
                _global_score = value;
                OnPropertyChanged("global_score");
            }
        }

        private readonly global::System.Collections.Generic.List<SetFocusScore.SpecificFocusScoreEntry> _specific_scores = new global::System.Collections.Generic.List<SetFocusScore.SpecificFocusScoreEntry>();
        [global::ProtoBuf.ProtoMemberAttribute(2)]
        public global::System.Collections.Generic.List<SetFocusScore.SpecificFocusScoreEntry> specific_scores => _specific_scores;

        /// <summary>
        /// Stores a required base value and a list of multipliers. No arithmetic on them happens in
        /// this type.
        /// </summary>
        [global::ProtoBuf.ProtoContractAttribute()]
        public class FocusScoreEntry : global::SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
        {
            private global::ProtoBuf.IExtension __pbn__extensionData;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

            private double _base = default;
            [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
            public double @base
            {
                get => _base;
                set
                {
                    // Under double equality, NaN never equals itself, so assigning NaN over NaN
                    // still stores it and notifies. 0.0 and -0.0 compare equal, so switching the
                    // sign of zero is skipped and the old sign is kept.
                    if (_base == value) return;
                    _base = value;
                    OnPropertyChanged("base");
                }
            }

            /// <summary>
            /// Created empty and never replaced, so callers add multiplier entries to it directly.
            /// </summary>
            private readonly global::System.Collections.Generic.List<SetFocusScore.FocusScoreEntry.FocusScoreEntryMultiplier> _multipliers = new global::System.Collections.Generic.List<SetFocusScore.FocusScoreEntry.FocusScoreEntryMultiplier>();
            [global::ProtoBuf.ProtoMemberAttribute(2)]
            public global::System.Collections.Generic.List<SetFocusScore.FocusScoreEntry.FocusScoreEntryMultiplier> multipliers => _multipliers;

            /// <summary>
            /// Tag numbers 1 and 10 define the wire layout, and tags 2 to 9 are unused. Renumbering
            /// either member would make existing encoded data decode wrongly.
            /// </summary>
            [global::ProtoBuf.ProtoContractAttribute()]
            public class FocusScoreEntryMultiplier : global::SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
            {
                private global::ProtoBuf.IExtension __pbn__extensionData;
                global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

                /// <summary>
                /// trait_id is optional. When unset it reads as 0; assigning 0 while unset stores
                /// it.
                /// </summary>
                private ulong? __pbn__trait_id;
                [global::ProtoBuf.ProtoMemberAttribute(1)]
                public ulong trait_id
                {
                    get => __pbn__trait_id ?? default;
                    set
                    {
                        if (__pbn__trait_id == value) return;
                        __pbn__trait_id = value;
                        OnPropertyChanged("trait_id");
                    }
                }
                public bool ShouldSerializetrait_id() => __pbn__trait_id != null;
                public void Resettrait_id() => __pbn__trait_id = null;

                private double _multiplier = default;
                [global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = true)]
                public double multiplier
                {
                    get => _multiplier;
                    set
                    {
                        // Has the same NaN and signed-zero behavior as base: repeated NaN
                        // assignments notify each time, and -0.0 over 0.0 does not.
                        if (_multiplier == value) return;
                        _multiplier = value;
                        OnPropertyChanged("multiplier");
                    }
                }

            }

        }

        /// <summary>
        /// Species is required at tag 1 and its score is required at tag 10, matching the tag gap
        /// used by the multiplier entry.
        /// </summary>
        [global::ProtoBuf.ProtoContractAttribute()]
        public class SpecificFocusScoreEntry : global::SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
        {
            private global::ProtoBuf.IExtension __pbn__extensionData;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

            private uint _species = default;
            [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
            public uint species
            {
                get => _species;
                set
                {
                    if (_species == value) return;
                    _species = value;
                    OnPropertyChanged("species");
                }
            }

            /// <summary>
            /// This starts null. Unlike the list members, no instance is created here, so callers
            /// assign a FocusScoreEntry before filling its multipliers.
            /// </summary>
            private SetFocusScore.FocusScoreEntry _score;
            [global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = true)]
            public SetFocusScore.FocusScoreEntry score
            {
                get => _score;
                set
                {
                    if (object.Equals(_score, value)) return;
                    _score = value;
                    OnPropertyChanged("score");
                }
            }

        }

    }

    /// <summary>
    /// A single required flag, written even when it is false.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute()]
    public class SetSimActive : global::SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        private bool _sim_active = default;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public bool sim_active
        {
            get => _sim_active;
            set
            {
                if (_sim_active == value) return;
                _sim_active = value;
                OnPropertyChanged("sim_active");
            }
        }

    }

    /// <summary>
    /// Wraps one required outfit list. The setter compares with object.Equals before storing it.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute()]
    public class SetSimOutfits : global::SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        private DRASANEX.Draneto.Persistence.OutfitList _outfits;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public DRASANEX.Draneto.Persistence.OutfitList outfits
        {
            get => _outfits;
            set
            {
                if (object.Equals(_outfits, value)) return;
                _outfits = value;
                OnPropertyChanged("outfits");
            }
        }

    }

    /// <summary>
    /// Carries only a repeated list of PartData at tag 1. The list is created empty and filled in
    /// place.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute()]
    public class PartDataListMessage : global::SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// There is no setter, so the list can't be swapped out. Deserialization and callers both
        /// add items to this same instance, and no notification fires.
        /// </summary>
        private readonly global::System.Collections.Generic.List<PartData> _parts = new global::System.Collections.Generic.List<PartData>();
        [global::ProtoBuf.ProtoMemberAttribute(1)]
        public global::System.Collections.Generic.List<PartData> parts => _parts;

    }

    /// <summary>
    /// A single required ResourceKey member at tag 1, with the same compare-then-notify setter as
    /// the other reference-typed members.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute()]
    public class SetThumbnail : global::SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// This starts at the default value of ResourceKey until a key is assigned or read from the
        /// wire.
        /// </summary>
        private ResourceKey _key;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public ResourceKey key
        {
            get => _key;
            set
            {
                if (object.Equals(_key, value)) return;
                _key = value;
                OnPropertyChanged("key");
            }
        }

    }

    #endregion

}

#pragma warning restore CS0108
#pragma warning restore CS1591
