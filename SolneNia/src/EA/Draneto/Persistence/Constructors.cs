/*
 * Holds protobuf-net message classes for saved venue, open-street director, conditional layer,
 * ambient source and interaction state. Each class keeps its values in private backing fields and
 * exposes them through setters that return early on an unchanged value and otherwise call
 * OnPropertyChanged, inherited from BRADATOProtoBuf, with the property name. Most scalar fields
 * are nullable so that a paired ShouldSerialize method can tell protobuf-net whether a value was
 * ever set, and a Reset method clears it. The messages nest: TransitioningInteraction wraps an
 * InteractionSaveData, and SuperInteractionSaveState holds lists of InteractionSaveData plus one
 * TransitioningInteraction.
 */
using System.Collections.Generic;
using EA.Draneto.Network;
using ProtoBuf;
using SolneNia.Shared;

// ReSharper disable once CheckNamespace
namespace EA.Draneto.Persistence
{
    /// <summary>
    /// Only the ProtoMember numbers define the wire layout, so renaming a property here is
    /// harmless, but changing a number breaks reading data that was written earlier.
    /// </summary>
    [ProtoContract]
    public class VenueData : BRADATOProtoBuf, IExtensible
    {
        /// <summary>
        /// protobuf-net stores fields with unknown tag numbers in this object when it reads a
        /// message, and it writes them out again on serialize, so newer data can pass through this
        /// class unchanged.
        /// </summary>
        private IExtension _extensionData;
        private ulong? _background_situation_id;
        private ulong? _special_event_id;
        private ZoneDirectorData _zone_director;
        private PersistableCivicPolicyProviderData _civic_policy_data;
        private VenueBusinessData _business_data;

        /// <summary>
        /// The explicit interface implementation keeps the extension hook off the public surface,
        /// and it is repeated in every class in this file.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref _extensionData, createIfMissing);

        /// <summary>
        /// FixedSize writes this ulong as a fixed 8-byte value instead of a varint, so a value with
        /// its top bit set takes 8 bytes rather than 10.
        /// </summary>
        [ProtoMember(1, DataFormat = DataFormat.FixedSize)]
        public ulong background_situation_id {
            // An unset field reads as 0, so a getter cannot tell unset from a stored 0;
            // ShouldSerializebackground_situation_id is the only way to see the difference.
            get => _background_situation_id.GetValueOrDefault();
            set {
                // The comparison reads the backing field, so an unset value differs from 0.
                // Assigning 0 to an unset field stores it, so ShouldSerialize turns true and 0 is
                // written, also after Reset. The same rule applies to every nullable-backed
                // property in this file.
                if (_background_situation_id == value) return;
                _background_situation_id = value;
                OnPropertyChanged("background_situation_id");
            }
        }
        /// <summary>
        /// protobuf-net calls this by naming convention before writing field 1, and it skips the
        /// field while the backing value is null.
        /// </summary>
        public bool ShouldSerializebackground_situation_id() => _background_situation_id.HasValue;
        /// <summary>
        /// After this call the getter returns 0 and the field is omitted on the next write.
        /// OnPropertyChanged is not raised here, unlike in the setter.
        /// </summary>
        public void Resetbackground_situation_id() => _background_situation_id = null;

        [ProtoMember(2, DataFormat = DataFormat.FixedSize)]
        public ulong special_event_id {
            get => _special_event_id.GetValueOrDefault();
            set {
                if (_special_event_id == value) return;
                _special_event_id = value;
                OnPropertyChanged("special_event_id");
            }
        }
        public bool ShouldSerializespecial_event_id() => _special_event_id.HasValue;
        public void Resetspecial_event_id() => _special_event_id = null;

        /// <summary>
        /// Message-typed members have no ShouldSerialize pair, and a null reference is written as
        /// no field at all.
        /// </summary>
        [ProtoMember(3)]
        public ZoneDirectorData zone_director {
            get => _zone_director;
            set {
                // Static object.Equals is true when both values are null or are the same
                // reference; otherwise the decision is left to the Equals of the nested type.
                if (Equals(_zone_director, value)) return;
                _zone_director = value;
                OnPropertyChanged("zone_director");
            }
        }

        [ProtoMember(4)]
        public PersistableCivicPolicyProviderData civic_provider_data {
            get => _civic_policy_data;
            set {
                if (Equals(_civic_policy_data, value)) return;
                _civic_policy_data = value;
                OnPropertyChanged("civic_provider_data");
            }
        }

        [ProtoMember(5)]
        public VenueBusinessData business_data {
            get => _business_data;
            set {
                if (Equals(_business_data, value)) return;
                _business_data = value;
                OnPropertyChanged("business_data");
            }
        }
    }

    /// <summary>
    /// Field numbers are not in declaration order here: loaded_layer_guids uses 7 and situations
    /// uses 6. Only the numbers matter on the wire.
    /// </summary>
    [ProtoContract]
    public class OpenStreetDirectorData : BRADATOProtoBuf, IExtensible
    {
        private IExtension _extensionData;
        private ResourceKey _resource_key;
        /// <summary>
        /// Array properties compare by reference, so assigning a new array with identical contents
        /// still counts as a change and raises OnPropertyChanged.
        /// </summary>
        private ulong[] _created_objects;
        private ulong[] _situation_ids;
        private byte[] _custom_data;
        private ulong[] _loaded_layers;
        private ulong[] _loaded_layer_guids;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref _extensionData, createIfMissing);

        [ProtoMember(1)]
        public ResourceKey resource_key {
            get => _resource_key;
            set {
                if (Equals(_resource_key, value)) return;
                _resource_key = value;
                OnPropertyChanged("resource_key");
            }
        }

        /// <summary>
        /// FixedSize applies to each element, so every id is written as 8 bytes whatever its size.
        /// </summary>
        [ProtoMember(2, DataFormat = DataFormat.FixedSize)]
        public ulong[] created_objects {
            get => _created_objects;
            set {
                if (Equals(_created_objects, value)) return;
                _created_objects = value;
                OnPropertyChanged("created_objects");
            }
        }

        /// <summary>
        /// situation_ids has no FixedSize, so its elements are varints, unlike created_objects and
        /// loaded_layers. A value of 300 takes 2 bytes.
        /// </summary>
        [ProtoMember(3)]
        public ulong[] situation_ids {
            get => _situation_ids;
            set {
                if (Equals(_situation_ids, value)) return;
                _situation_ids = value;
                OnPropertyChanged("situation_ids");
            }
        }

        [ProtoMember(4)]
        public byte[] custom_data {
            get => _custom_data;
            set {
                // The check reads through the getter rather than the field. Since the getter
                // returns _custom_data, the result is the same reference comparison used
                // elsewhere.
                if (Equals(custom_data, value)) return;
                _custom_data = value;
                OnPropertyChanged("custom_data");
            }
        }
        /// <summary>
        /// For a byte array, null means absent. An empty array is non-null, so ShouldSerialize
        /// returns true and the field is still written with zero length.
        /// </summary>
        public bool ShouldSerializecustom_data() => _custom_data != null;
        public void Resetcustom_data() => _custom_data = null;

        [ProtoMember(5, DataFormat = DataFormat.FixedSize)]
        public ulong[] loaded_layers {
            get => _loaded_layers;
            set {
                if (Equals(_loaded_layers, value)) return;
                _loaded_layers = value;
                OnPropertyChanged("loaded_layers");
            }
        }

        /// <summary>
        /// Field 7 is declared after field 5, and field 6 is the situations list below.
        /// </summary>
        [ProtoMember(7, DataFormat = DataFormat.FixedSize)]
        public ulong[] loaded_layer_guids {
            get => _loaded_layer_guids;
            set {
                if (Equals(_loaded_layer_guids, value)) return;
                _loaded_layer_guids = value;
                OnPropertyChanged("loaded_layer_guids");
            }
        }

        /// <summary>
        /// This list is getter-only and created with the object, so it is never null and
        /// deserialization adds items into it. Adding or removing items does not call
        /// OnPropertyChanged, and an empty list writes nothing.
        /// </summary>
        [ProtoMember(6)]
        public List<ZoneDirectorSituationData> situations { get; } = new List<ZoneDirectorSituationData>();
    }

    /// <summary>
    /// It pairs a layer hash and an optional conditional layer value with the object ids attached
    /// to them.
    /// </summary>
    [ProtoContract]
    public class ConditionalLayerInfo : BRADATOProtoBuf, IExtensible
    {
        private IExtension _extensionData;
        private ulong? _layer_hash;
        private ulong[] _object_ids;
        private ulong? _conditional_layer;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref _extensionData, createIfMissing);

        /// <summary>
        /// layer_hash is written as a varint, while object_ids in field 2 uses FixedSize. Large
        /// hash values can therefore take up to 10 bytes here.
        /// </summary>
        [ProtoMember(1)]
        public ulong layer_hash {
            get => _layer_hash.GetValueOrDefault();
            set {
                if (_layer_hash == value) return;
                _layer_hash = value;
                OnPropertyChanged("layer_hash");
            }
        }
        public bool ShouldSerializelayer_hash() => _layer_hash.HasValue;
        public void Resetlayer_hash() => _layer_hash = null;

        /// <summary>
        /// A null array and an empty array both produce no field 2 on the wire, so they cannot be
        /// told apart after a round trip.
        /// </summary>
        [ProtoMember(2, DataFormat = DataFormat.FixedSize)]
        public ulong[] object_ids {
            get => _object_ids;
            set {
                if (Equals(_object_ids, value)) return;
                _object_ids = value;
                OnPropertyChanged("object_ids");
            }
        }

        [ProtoMember(3)]
        public ulong conditional_layer {
            get => _conditional_layer.GetValueOrDefault();
            set {
                if (_conditional_layer == value) return;
                _conditional_layer = value;
                OnPropertyChanged("conditional_layer");
            }
        }
        public bool ShouldSerializeconditional_layer() => _conditional_layer.HasValue;
        public void Resetconditional_layer() => _conditional_layer = null;
    }

    /// <summary>
    /// It carries the same situation_ids and situations pairing as OpenStreetDirectorData, under
    /// field numbers 2 and 3.
    /// </summary>
    [ProtoContract]
    public class AmbientSourceData : BRADATOProtoBuf, IExtensible
    {
        private IExtension _extensionData;
        private uint? _source_type;
        private ulong[] _situation_ids;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref _extensionData, createIfMissing);

        /// <summary>
        /// A uint is written as a varint, so small type values such as 5 take a single byte after
        /// the tag.
        /// </summary>
        [ProtoMember(1)]
        public uint source_type {
            get => _source_type.GetValueOrDefault();
            set {
                if (_source_type == value) return;
                _source_type = value;
                OnPropertyChanged("source_type");
            }
        }
        public bool ShouldSerializesource_type() => _source_type.HasValue;
        public void Resetsource_type() => _source_type = null;

        [ProtoMember(2)]
        public ulong[] situation_ids {
            get => _situation_ids;
            set {
                if (Equals(_situation_ids, value)) return;
                _situation_ids = value;
                OnPropertyChanged("situation_ids");
            }
        }

        /// <summary>
        /// This list follows the same rules as the situations list in OpenStreetDirectorData: it is
        /// never null, it is filled in place during reads, and it raises no change notification.
        /// </summary>
        [ProtoMember(3)]
        public List<ZoneDirectorSituationData> situations { get; } = new List<ZoneDirectorSituationData>();
    }

    /// <summary>
    /// interaction is the only field in this file that is not nullable and has no ShouldSerialize
    /// or Reset pair.
    /// </summary>
    [ProtoContract]
    public class InteractionSaveData : BRADATOProtoBuf, IExtensible
    {
        private IExtension _extensionData;
        /// <summary>
        /// It is a plain ulong, so a new instance holds 0 here and cannot record whether the value
        /// was ever assigned.
        /// </summary>
        private ulong _interaction;
        private ulong? _target_id;
        private uint? _source;
        private uint? _priority;
        private uint? _target_part_group_index;
        private ulong? _start_time;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref _extensionData, createIfMissing);

        /// <summary>
        /// IsRequired makes protobuf-net write field 1 on every serialize, including when the value
        /// is 0, since there is no null state that could suppress it.
        /// </summary>
        [ProtoMember(1, IsRequired = true, DataFormat = DataFormat.FixedSize)]
        public ulong interaction {
            get => _interaction;
            set {
                if (_interaction == value) return;
                _interaction = value;
                OnPropertyChanged("interaction");
            }
        }

        /// <summary>
        /// target_id is fixed64 on the wire, while source, priority, target_part_group_index and
        /// start_time are varints.
        /// </summary>
        [ProtoMember(2, DataFormat = DataFormat.FixedSize)]
        public ulong target_id {
            get => _target_id.GetValueOrDefault();
            set {
                if (_target_id == value) return;
                _target_id = value;
                OnPropertyChanged("target_id");
            }
        }
        public bool ShouldSerializetarget_id() => _target_id.HasValue;
        public void Resettarget_id() => _target_id = null;

        /// <summary>
        /// source, priority and target_part_group_index are uints, so a value above 4294967295
        /// cannot be assigned to them without an explicit cast.
        /// </summary>
        [ProtoMember(3)]
        public uint source {
            get => _source.GetValueOrDefault();
            set {
                if (_source == value) return;
                _source = value;
                OnPropertyChanged("source");
            }
        }
        public bool ShouldSerializesource() => _source.HasValue;
        public void Resetsource() => _source = null;

        [ProtoMember(4)]
        public uint priority {
            get => _priority.GetValueOrDefault();
            set {
                if (_priority == value) return;
                _priority = value;
                OnPropertyChanged("priority");
            }
        }
        public bool ShouldSerializepriority() => _priority.HasValue;
        public void Resetpriority() => _priority = null;

        [ProtoMember(5)]
        public uint target_part_group_index {
            get => _target_part_group_index.GetValueOrDefault();
            set {
                if (_target_part_group_index == value) return;
                _target_part_group_index = value;
                OnPropertyChanged("target_part_group_index");
            }
        }
        public bool ShouldSerializetarget_part_group_index() => _target_part_group_index.HasValue;
        public void Resettarget_part_group_index() => _target_part_group_index = null;

        [ProtoMember(6)]
        public ulong start_time {
            get => _start_time.GetValueOrDefault();
            set {
                if (_start_time == value) return;
                _start_time = value;
                OnPropertyChanged("start_time");
            }
        }
        public bool ShouldSerializestart_time() => _start_time.HasValue;
        public void Resetstart_time() => _start_time = null;
    }

    /// <summary>
    /// It extends an InteractionSaveData with four fixed-size posture fields, each of which can be
    /// unset independently.
    /// </summary>
    [ProtoContract]
    public class TransitioningInteraction : BRADATOProtoBuf, IExtensible
    {
        private IExtension _extensionData;
        private InteractionSaveData _base_interaction_data;
        private ulong? _posture_aspect_body;
        private ulong? _posture_carry_left;
        private ulong? _posture_carry_right;
        private ulong? _posture_carry_back;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref _extensionData, createIfMissing);

        /// <summary>
        /// The nested InteractionSaveData is held by reference, so changes made through the
        /// returned object do not go through this setter and raise no notification here.
        /// </summary>
        [ProtoMember(1)]
        public InteractionSaveData base_interaction_data {
            get => _base_interaction_data;
            set {
                if (Equals(_base_interaction_data, value)) return;
                _base_interaction_data = value;
                OnPropertyChanged("base_interaction_data");
            }
        }

        /// <summary>
        /// All four posture fields use FixedSize, so each one that is set costs 8 bytes plus a
        /// one-byte tag.
        /// </summary>
        [ProtoMember(2, DataFormat = DataFormat.FixedSize)]
        public ulong posture_aspect_body {
            get => _posture_aspect_body.GetValueOrDefault();
            set {
                if (_posture_aspect_body == value) return;
                _posture_aspect_body = value;
                OnPropertyChanged("posture_aspect_body");
            }
        }
        public bool ShouldSerializeposture_aspect_body() => _posture_aspect_body.HasValue;
        public void Resetposture_aspect_body() => _posture_aspect_body = null;

        [ProtoMember(3, DataFormat = DataFormat.FixedSize)]
        public ulong posture_carry_left {
            get => _posture_carry_left.GetValueOrDefault();
            set {
                if (_posture_carry_left == value) return;
                _posture_carry_left = value;
                OnPropertyChanged("posture_carry_left");
            }
        }
        public bool ShouldSerializeposture_carry_left() => _posture_carry_left.HasValue;
        public void Resetposture_carry_left() => _posture_carry_left = null;

        [ProtoMember(4, DataFormat = DataFormat.FixedSize)]
        public ulong posture_carry_right {
            get => _posture_carry_right.GetValueOrDefault();
            set {
                if (_posture_carry_right == value) return;
                _posture_carry_right = value;
                OnPropertyChanged("posture_carry_right");
            }
        }
        public bool ShouldSerializeposture_carry_right() => _posture_carry_right.HasValue;
        public void Resetposture_carry_right() => _posture_carry_right = null;

        [ProtoMember(5, DataFormat = DataFormat.FixedSize)]
        public ulong posture_carry_back {
            get => _posture_carry_back.GetValueOrDefault();
            set {
                if (_posture_carry_back == value) return;
                _posture_carry_back = value;
                OnPropertyChanged("posture_carry_back");
            }
        }
        public bool ShouldSerializeposture_carry_back() => _posture_carry_back.HasValue;
        public void Resetposture_carry_back() => _posture_carry_back = null;
    }

    /// <summary>
    /// It groups the active interactions, an optional transitioning one and the queued ones.
    /// interactions and queued_interactions share a type but use separate field numbers.
    /// </summary>
    [ProtoContract]
    public class SuperInteractionSaveState : BRADATOProtoBuf, IExtensible
    {
        private IExtension _extensionData;
        private TransitioningInteraction _transitioning_interaction;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref _extensionData, createIfMissing);

        /// <summary>
        /// Items are stored in list order and read back in the order they appear on the wire.
        /// </summary>
        [ProtoMember(1)]
        public List<InteractionSaveData> interactions { get; } = new List<InteractionSaveData>();

        /// <summary>
        /// When this is null, field 2 is left out entirely, and reading such data leaves the
        /// property null.
        /// </summary>
        [ProtoMember(2)]
        public TransitioningInteraction transitioning_interaction {
            get => _transitioning_interaction;
            set {
                if (Equals(_transitioning_interaction, value)) return;
                _transitioning_interaction = value;
                OnPropertyChanged("transitioning_interaction");
            }
        }

        /// <summary>
        /// This list is distinct from interactions: the same InteractionSaveData type is written
        /// under field 3, so the two lists never mix on read.
        /// </summary>
        [ProtoMember(3)]
        public List<InteractionSaveData> queued_interactions { get; } = new List<InteractionSaveData>();
    }
}
