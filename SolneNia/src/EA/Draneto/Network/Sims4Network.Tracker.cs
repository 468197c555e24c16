/*
 * Declares protobuf-net message contracts for persisted component data: event progress with its
 * nested counters, a name and description pair, a stored sim reference, pregnancy state,
 * permission ids and trait ids. Every type derives from BRADATOProtoBuf, and its setters call
 * OnPropertyChanged only when the stored value actually changes. Scalar fields keep a nullable
 * backing field, so protobuf-net writes a field only when the matching ShouldSerializeX finds it
 * set, while the getters hide the null behind a default. Each top-level type nests an Extensions
 * class that reads or appends it as an extension field of PersistenceMaster.PersistableData, under
 * its own number from 21013 to 21018. These payloads therefore travel inside that outer message
 * rather than as fields declared on it.
 */
using static EA.Draneto.Persistence.PersistenceMaster;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using SolneNia.Shared;

namespace EA.Draneto.Network
{
    #region EDT

    /// <summary>
    /// Top-level event payload: three id arrays plus one nested EventDataObject. Its Extensions
    /// helpers store it under extension field 21013.
    /// </summary>
    [ProtoBuf.ProtoContractAttribute()]
    public class PersistableEventDataTracker : BRADATOProtoBuf, ProtoBuf.IExtensible
    {

        /// <summary>
        /// Holds any fields protobuf-net met while reading that match no member here. It is created
        /// lazily through GetExtensionObject and written back out on serialization, so unknown data
        /// survives a read-modify-write cycle.
        /// </summary>
        private ProtoBuf.IExtension __pbn__extensionData;
        /// <summary>
        /// Explicit IExtensible implementation. When createIfMissing is false and nothing was
        /// stored yet, the result is null instead of a new object.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            // The field is passed by ref so the helper can assign a freshly created extension
            // object into it on first use.
            return ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        /// <summary>
        /// Null until assigned, which the serializer treats as field 1 being absent.
        /// </summary>
        private ulong[] _milestones_completed;
        [ProtoBuf.ProtoMemberAttribute(1)]
        public ulong[] milestones_completed
        {
            get => _milestones_completed;
            set
            {
                // object.Equals on arrays compares references. A different array with identical
                // contents still counts as a change and notifies, while reassigning the same
                // instance after editing its elements returns early with no notification.
                if (object.Equals(_milestones_completed, value)) return;

                _milestones_completed = value;
                OnPropertyChanged();
            }
        }

        private ulong[] _objectives_completed;
        [ProtoBuf.ProtoMemberAttribute(2)]
        public ulong[] objectives_completed
        {
            get => _objectives_completed;
            set
            {
                if (object.Equals(_objectives_completed, value)) return;

                _objectives_completed = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Null means field 3 is absent. Reading it gives null, not an empty EventDataObject.
        /// </summary>
        private EventDataObject _data;
        [ProtoBuf.ProtoMemberAttribute(3)]
        public EventDataObject data
        {
            get => _data;
            set
            {
                // object.Equals is true when both values are null or the same instance, and
                // otherwise defers to the instance's own Equals. Whether a new but equal-looking
                // object notifies therefore depends on what EventDataObject inherits.
                if (object.Equals(_data, value)) return;

                _data = value;
                OnPropertyChanged();
            }
        }

        private ulong[] _unlocked_hidden_aspiration_tracks;
        [ProtoBuf.ProtoMemberAttribute(4)]
        public ulong[] unlocked_hidden_aspiration_tracks
        {
            get => _unlocked_hidden_aspiration_tracks;
            set
            {
                if (object.Equals(_unlocked_hidden_aspiration_tracks, value)) return;

                _unlocked_hidden_aspiration_tracks = value;
                OnPropertyChanged();
            }
        }
        /// <summary>
        /// Static helpers that move this tracker in and out of a PersistableData message as
        /// extension field 21013. The helpers of the other types in this file use 21014 through
        /// 21018, so each payload keeps a distinct number on the same holder.
        /// </summary>
        public static class Extensions
        {
            public static PersistableEventDataTracker Getpersistable_data(global::EA.Draneto.Persistence.PersistenceMaster.PersistableData obj)
            {
                if (obj == null) return null;
                // A null holder yields null instead of throwing. Otherwise GetValue decodes field
                // 21013, or returns null when that field was never written.
                return ProtoBuf.Extensible.GetValue<PersistableEventDataTracker>(obj, 21013);
            }
            public static void Setpersistable_data(global::EA.Draneto.Persistence.PersistenceMaster.PersistableData obj, PersistableEventDataTracker value)
            {
                // AppendValue adds a further occurrence of field 21013 rather than replacing an
                // existing one, so calling this twice on one holder writes the payload twice.
                ProtoBuf.Extensible.AppendValue(obj, 21013, value);
            }
        }
    }
    /// <summary>
    /// Groups event counters by category. Most categories are repeated sub-messages held in
    /// get-only lists, which protobuf-net fills by adding to the existing list during
    /// deserialization.
    /// </summary>
    [ProtoBuf.ProtoContractAttribute()]
    public class EventDataObject : BRADATOProtoBuf, ProtoBuf.IExtensible
    {

        private ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        /// <summary>
        /// The lists start empty and can't be replaced, only edited. Adding or removing entries
        /// never goes through OnPropertyChanged.
        /// </summary>
        [ProtoBuf.ProtoMemberAttribute(1)]
        public System.Collections.Generic.List<EventData_SituationData> situation_data { get; } = new System.Collections.Generic.List<EventData_SituationData>();

        /// <summary>
        /// objective_data, simoleon_data and time_data all use EventData_EnumToAmount. Which
        /// category an entry belongs to is known only from the list it sits in, not from the entry
        /// itself.
        /// </summary>
        [ProtoBuf.ProtoMemberAttribute(2)]
        public System.Collections.Generic.List<EventData_EnumToAmount> objective_data { get; } = new System.Collections.Generic.List<EventData_EnumToAmount>();

        [ProtoBuf.ProtoMemberAttribute(3)]
        public System.Collections.Generic.List<EventData_EnumToAmount> simoleon_data { get; } = new System.Collections.Generic.List<EventData_EnumToAmount>();

        [ProtoBuf.ProtoMemberAttribute(4)]
        public System.Collections.Generic.List<EventData_EnumToAmount> time_data { get; } = new System.Collections.Generic.List<EventData_EnumToAmount>();

        [ProtoBuf.ProtoMemberAttribute(5)]
        public System.Collections.Generic.List<EventData_NamedData> interaction_data { get; } = new System.Collections.Generic.List<EventData_NamedData>();

        [ProtoBuf.ProtoMemberAttribute(6)]
        public System.Collections.Generic.List<EventData_RelationshipData> relationship_data { get; } = new System.Collections.Generic.List<EventData_RelationshipData>();

        /// <summary>
        /// travel_data is the only array member here. Unlike its list siblings it starts null and
        /// must be assigned as a whole through the setter's change check.
        /// </summary>
        private ulong[] _travel_data;
        [ProtoBuf.ProtoMemberAttribute(8)]
        public ulong[] travel_data
        {
            get => _travel_data;
            set
            {
                if (object.Equals(_travel_data, value)) return;

                _travel_data = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// tag_data and career_data follow travel_data in field numbering, so their tags are 9 and
        /// 10, not their position in the class.
        /// </summary>
        [ProtoBuf.ProtoMemberAttribute(9)]
        public System.Collections.Generic.List<EventData_TagData> tag_data { get; } = new System.Collections.Generic.List<EventData_TagData>();

        [ProtoBuf.ProtoMemberAttribute(10)]
        public System.Collections.Generic.List<EventData_CareerData> career_data { get; } = new System.Collections.Generic.List<EventData_CareerData>();
    }
    /// <summary>
    /// Pairs a situation name with a list of results, each result carrying its own enum and amount
    /// pairs. This gives a three-level tree under EventDataObject.situation_data.
    /// </summary>
    [ProtoBuf.ProtoContractAttribute()]
    public class EventData_SituationData : BRADATOProtoBuf, ProtoBuf.IExtensible
    {

        private ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        private string __pbn__name;
        [global::ProtoBuf.ProtoMemberAttribute(1), global::System.ComponentModel.DefaultValueAttribute("")]
        public string name
        {
            // An unset name reads as an empty string, so reading name can't tell unset from empty.
            // ShouldSerializename is the way to tell them apart.
            get => __pbn__name ?? "";
            set
            {
                // Ordinal, case-sensitive comparison. Assigning null while a name is stored clears
                // the field and notifies, whereas assigning null to an unset name returns early.
                if (string.Equals(__pbn__name, value, global::System.StringComparison.Ordinal)) return;
                __pbn__name = value;
                OnPropertyChanged();
            }
        }
        /// <summary>
        /// protobuf-net finds this method by the ShouldSerialize-plus-member-name convention and
        /// skips writing field 1 when it returns false.
        /// </summary>
        public bool ShouldSerializename() => __pbn__name != null;
        /// <summary>
        /// Clears the field without raising OnPropertyChanged, unlike assigning null through the
        /// setter.
        /// </summary>
        public void Resetname() => __pbn__name = null;

        /// <summary>
        /// Each entry is one result of the situation, with its own nested enum_quality pairs.
        /// </summary>
        [ProtoBuf.ProtoMemberAttribute(2)]
        public System.Collections.Generic.List<EventData_SituationEnums> results { get; } = new System.Collections.Generic.List<EventData_SituationEnums>();
    }
    /// <summary>
    /// One result of a situation: a result code plus a list of quality pairs keyed by enum.
    /// </summary>
    [ProtoBuf.ProtoContractAttribute()]
    public class EventData_SituationEnums : BRADATOProtoBuf, ProtoBuf.IExtensible
    {

        private ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        private uint? __pbn__result_enum;
        [ProtoBuf.ProtoMemberAttribute(1)]
        public uint result_enum
        {
            // An unset value reads as 0, the same as a stored 0. Only ShouldSerializeresult_enum
            // distinguishes them.
            get => __pbn__result_enum.GetValueOrDefault();
            set
            {
                // Compares the backing field, so setting 0 on an unset value stores it and it is
                // written.
                if (__pbn__result_enum == value) return;
                __pbn__result_enum = value;
                OnPropertyChanged();
            }
        }
        public bool ShouldSerializeresult_enum() => __pbn__result_enum != null;
        /// <summary>
        /// Returns the field to unset so it is omitted on the next write. No change notification is
        /// raised.
        /// </summary>
        public void Resetresult_enum() => __pbn__result_enum = null;

        [ProtoBuf.ProtoMemberAttribute(2)]
        public System.Collections.Generic.List<EventData_EnumToAmount> enum_quality { get; } = new System.Collections.Generic.List<EventData_EnumToAmount>();
    }
    /// <summary>
    /// Same shape as EventData_RelationshipData and EventData_NamedData apart from the key: here a
    /// tag code owns a list of enum and amount pairs.
    /// </summary>
    [ProtoBuf.ProtoContractAttribute()]
    public class EventData_TagData : BRADATOProtoBuf, ProtoBuf.IExtensible
    {

        private ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        private uint? __pbn__tag_enum;
        [ProtoBuf.ProtoMemberAttribute(1)]
        public uint tag_enum
        {
            get => __pbn__tag_enum.GetValueOrDefault();
            set
            {
                // Lifted == on uint? is false while the field is null, so the first assignment
                // always stores and notifies.
                if (__pbn__tag_enum == value) return;
                __pbn__tag_enum = value;
                OnPropertyChanged();
            }
        }
        public bool ShouldSerializetag_enum() => __pbn__tag_enum != null;
        public void Resettag_enum() => __pbn__tag_enum = null;

        [ProtoBuf.ProtoMemberAttribute(2)]
        public System.Collections.Generic.List<EventData_EnumToAmount> enums { get; } = new System.Collections.Generic.List<EventData_EnumToAmount>();
    }
    /// <summary>
    /// Keys a list of enum and amount pairs by a numeric relationship id.
    /// </summary>
    [ProtoBuf.ProtoContractAttribute()]
    public class EventData_RelationshipData : BRADATOProtoBuf, ProtoBuf.IExtensible
    {

        private ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        private uint? __pbn__relationship_id;
        [ProtoBuf.ProtoMemberAttribute(1)]
        public uint relationship_id
        {
            get => __pbn__relationship_id.GetValueOrDefault();
            set
            {
                // As with the other numeric setters, assigning 0 to an unset id stores it; the
                // value is 0 either way when read.
                if (__pbn__relationship_id == value) return;
                __pbn__relationship_id = value;
                OnPropertyChanged();
            }
        }
        /// <summary>
        /// True once any id, including 0, has been assigned, until Resetrelationship_id runs.
        /// </summary>
        public bool ShouldSerializerelationship_id() => __pbn__relationship_id != null;
        public void Resetrelationship_id() => __pbn__relationship_id = null;

        [ProtoBuf.ProtoMemberAttribute(2)]
        public System.Collections.Generic.List<EventData_EnumToAmount> enums { get; } = new System.Collections.Generic.List<EventData_EnumToAmount>();
    }
    /// <summary>
    /// A career name with time and money totals. Unlike the other EventData types it has no nested
    /// list, only three optional scalars.
    /// </summary>
    [ProtoBuf.ProtoContractAttribute()]
    public class EventData_CareerData : BRADATOProtoBuf, ProtoBuf.IExtensible
    {

        private ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        private string __pbn__name;
        [global::ProtoBuf.ProtoMemberAttribute(1), global::System.ComponentModel.DefaultValueAttribute("")]
        public string name
        {
            get => __pbn__name ?? "";
            set
            {
                if (string.Equals(__pbn__name, value, global::System.StringComparison.Ordinal)) return;
                __pbn__name = value;
                OnPropertyChanged();
            }
        }
        public bool ShouldSerializename() => __pbn__name != null;
        public void Resetname() => __pbn__name = null;

        private ulong? __pbn__time;
        [ProtoBuf.ProtoMemberAttribute(2)]
        public ulong time
        {
            // Unsigned 64-bit; an unset time reads as 0.
            get => __pbn__time.GetValueOrDefault();
            set
            {
                if (__pbn__time == value) return;
                __pbn__time = value;
                OnPropertyChanged();
            }
        }
        public bool ShouldSerializetime() => __pbn__time != null;
        public void Resettime() => __pbn__time = null;

        private ulong? __pbn__money;
        [ProtoBuf.ProtoMemberAttribute(3)]
        public ulong money
        {
            // money is unsigned, unlike EventData_EnumToAmount.amount, so it can't hold a negative
            // total.
            get => __pbn__money.GetValueOrDefault();
            set
            {
                if (__pbn__money == value) return;
                __pbn__money = value;
                OnPropertyChanged();
            }
        }
        public bool ShouldSerializemoney() => __pbn__money != null;
        public void Resetmoney() => __pbn__money = null;
    }
    /// <summary>
    /// Used for EventDataObject.interaction_data: a name keyed to enum and amount pairs.
    /// </summary>
    [ProtoBuf.ProtoContractAttribute()]
    public class EventData_NamedData : BRADATOProtoBuf, ProtoBuf.IExtensible
    {

        private ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        private string __pbn__name;
        [global::ProtoBuf.ProtoMemberAttribute(1), global::System.ComponentModel.DefaultValueAttribute("")]
        public string name
        {
            get => __pbn__name ?? "";
            set
            {
                if (string.Equals(__pbn__name, value, global::System.StringComparison.Ordinal)) return;
                __pbn__name = value;
                OnPropertyChanged();
            }
        }
        public bool ShouldSerializename() => __pbn__name != null;
        public void Resetname() => __pbn__name = null;

        [ProtoBuf.ProtoMemberAttribute(2)]
        public System.Collections.Generic.List<EventData_EnumToAmount> enums { get; } = new System.Collections.Generic.List<EventData_EnumToAmount>();
    }
    /// <summary>
    /// Leaf pair used by every counter list in this file: a uint key and a signed 64-bit amount.
    /// </summary>
    [ProtoBuf.ProtoContractAttribute()]
    public class EventData_EnumToAmount : BRADATOProtoBuf, ProtoBuf.IExtensible
    {

        private ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        /// <summary>
        /// The @ only escapes the C# keyword. The reflected member name is plain enum, which is why
        /// ShouldSerializeenum and Resetenum match it.
        /// </summary>
        private uint? __pbn__enum;
        [global::ProtoBuf.ProtoMemberAttribute(1)]
        public uint @enum
        {
            get => __pbn__enum.GetValueOrDefault();
            set
            {
                if (__pbn__enum == value) return;
                __pbn__enum = value;
                OnPropertyChanged();
            }
        }
        public bool ShouldSerializeenum() => __pbn__enum != null;
        public void Resetenum() => __pbn__enum = null;

        /// <summary>
        /// Signed, so amounts can be negative. For example, assigning -3 stores it, and
        /// ShouldSerializeamount then reports true.
        /// </summary>
        private long? __pbn__amount;
        [global::ProtoBuf.ProtoMemberAttribute(2)]
        public long amount
        {
            get => __pbn__amount.GetValueOrDefault();
            set
            {
                if (__pbn__amount == value) return;
                __pbn__amount = value;
                OnPropertyChanged();
            }
        }
        public bool ShouldSerializeamount() => __pbn__amount != null;
        public void Resetamount() => __pbn__amount = null;
    }
    #endregion
    /// <summary>
    /// Two optional strings, carried as extension field 21014 of PersistableData.
    /// </summary>
    [ProtoBuf.ProtoContractAttribute()]
    public class PersistableNameComponent : BRADATOProtoBuf, ProtoBuf.IExtensible
    {

        private ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        private string __pbn__name;
        [global::ProtoBuf.ProtoMemberAttribute(1), global::System.ComponentModel.DefaultValueAttribute("")]
        public string name
        {
            get => __pbn__name ?? "";
            set
            {
                if (string.Equals(__pbn__name, value, global::System.StringComparison.Ordinal)) return;
                __pbn__name = value;
                OnPropertyChanged();
            }
        }
        public bool ShouldSerializename() => __pbn__name != null;
        public void Resetname() => __pbn__name = null;

        private string __pbn__description;
        [global::ProtoBuf.ProtoMemberAttribute(2), global::System.ComponentModel.DefaultValueAttribute("")]
        public string description
        {
            // Same unset-reads-empty rule as name; the two strings are tracked independently.
            get => __pbn__description ?? "";
            set
            {
                if (string.Equals(__pbn__description, value, global::System.StringComparison.Ordinal)) return;
                __pbn__description = value;
                OnPropertyChanged();
            }
        }
        public bool ShouldSerializedescription() => __pbn__description != null;
        public void Resetdescription() => __pbn__description = null;

        /// <summary>
        /// Extension helpers for field 21014; they follow the same null-holder and append rules as
        /// the tracker helpers above.
        /// </summary>
        public static class Extensions
        {
            public static global::EA.Draneto.Network.PersistableNameComponent Getpersistable_data(global::EA.Draneto.Persistence.PersistenceMaster.PersistableData obj)
            {
                if (obj == null) return null;
                // Null when the holder has no field 21014.
                return ProtoBuf.Extensible.GetValue<global::EA.Draneto.Network.PersistableNameComponent>(obj, 21014);
            }
            public static void Setpersistable_data(global::EA.Draneto.Persistence.PersistenceMaster.PersistableData obj, PersistableNameComponent value)
            {
                // Appends another occurrence of field 21014 on each call.
                ProtoBuf.Extensible.AppendValue(obj, 21014, value);
            }
        }
    }
    /// <summary>
    /// A sim id plus a nested SimInfoNameData message, carried as extension field 21015.
    /// </summary>
    [ProtoBuf.ProtoContractAttribute()]
    public class PersistableStoredSimInfoComponent : BRADATOProtoBuf, ProtoBuf.IExtensible
    {

        private ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        private ulong? __pbn__sim_id;
        /// <summary>
        /// FixedSize writes the id as an eight-byte fixed64 instead of a varint. An id of 5 takes 8
        /// bytes rather than 1, while an id with its top bit set takes 8 rather than 10. Any reader
        /// must use the same encoding.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong sim_id
        {
            get => __pbn__sim_id.GetValueOrDefault();
            set
            {
                if (__pbn__sim_id == value) return;
                __pbn__sim_id = value;
                OnPropertyChanged();
            }
        }
        public bool ShouldSerializesim_id() => __pbn__sim_id != null;
        public void Resetsim_id() => __pbn__sim_id = null;

        private EA.Draneto.Persistence.SimInfoNameData __pbn__sim_info_name_data;
        [global::ProtoBuf.ProtoMemberAttribute(2)]
        public EA.Draneto.Persistence.SimInfoNameData sim_info_name_data
        {
            get => __pbn__sim_info_name_data;
            set
            {
                // As with the tracker's data member, equality here falls back to SimInfoNameData's
                // own Equals when the instances differ.
                if (object.Equals(__pbn__sim_info_name_data, value)) return;

                __pbn__sim_info_name_data = value;
                OnPropertyChanged();
            }
        }
        public static class Extensions
        {
            public static global::EA.Draneto.Network.PersistableStoredSimInfoComponent Getpersistable_data(global::EA.Draneto.Persistence.PersistenceMaster.PersistableData obj)
            {
                if (obj == null) return null;
                // Null when the holder is null or field 21015 is absent.
                return ProtoBuf.Extensible.GetValue<global::EA.Draneto.Network.PersistableStoredSimInfoComponent>(obj, 21015);
            }
            public static void Setpersistable_data(global::EA.Draneto.Persistence.PersistenceMaster.PersistableData obj, PersistableStoredSimInfoComponent value)
            {
                ProtoBuf.Extensible.AppendValue(obj, 21015, value);
            }
        }
    }
    /// <summary>
    /// A float seed plus parent ids, carried as extension field 21016.
    /// </summary>
    [ProtoBuf.ProtoContractAttribute()]
    public class PersistablePregnancyTracker : BRADATOProtoBuf, ProtoBuf.IExtensible
    {

        private ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        private float? __pbn__seed;
        [global::ProtoBuf.ProtoMemberAttribute(1)]
        public float seed
        {
            // An unset seed reads as 0.0f.
            get => __pbn__seed.GetValueOrDefault();
            set
            {
                // Float comparison: NaN never equals itself, so assigning NaN stores and notifies
                // on every call. Meanwhile 0.0f and -0.0f compare equal, so switching between them
                // is ignored once one is stored.
                if (__pbn__seed == value) return;
                __pbn__seed = value;
                OnPropertyChanged();
            }
        }
        public bool ShouldSerializeseed() => __pbn__seed != null;
        public void Resetseed() => __pbn__seed = null;

        private ulong[] _parent_ids;
        /// <summary>
        /// FixedSize applies to each element, so every parent id costs eight bytes regardless of
        /// its magnitude.
        /// </summary>
        [ProtoBuf.ProtoMemberAttribute(2, DataFormat = ProtoBuf.DataFormat.FixedSize)]
        public ulong[] parent_ids
        {
            get => _parent_ids;
            set
            {
                if (object.Equals(_parent_ids, value)) return;

                _parent_ids = value;
                OnPropertyChanged();
            }
        }
        public static class Extensions
        {
            public static global::EA.Draneto.Network.PersistablePregnancyTracker Getpersistable_data(global::EA.Draneto.Persistence.PersistenceMaster.PersistableData obj)
            {
                if (obj == null) return null;
                // Null when the holder is null or field 21016 is absent.
                return ProtoBuf.Extensible.GetValue<global::EA.Draneto.Network.PersistablePregnancyTracker>(obj, 21016);
            }
            public static void Setpersistable_data(global::EA.Draneto.Persistence.PersistenceMaster.PersistableData obj, PersistablePregnancyTracker value)
            {
                ProtoBuf.Extensible.AppendValue(obj, 21016, value);
            }
        }
    }
    /// <summary>
    /// A single array of enabled permission ids, carried as extension field 21017.
    /// </summary>
    [ProtoBuf.ProtoContractAttribute()]
    public class PersistableSimPermissions : BRADATOProtoBuf, ProtoBuf.IExtensible
    {

        private ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        private ulong[] _enabled_permissions;
        [ProtoBuf.ProtoMemberAttribute(1)]
        public ulong[] enabled_permissions
        {
            get => _enabled_permissions;
            set
            {
                // Reference comparison as with the other arrays: editing the stored array in place
                // raises no notification.
                if (object.Equals(_enabled_permissions, value)) return;

                _enabled_permissions = value;
                OnPropertyChanged();
            }
        }

        public static class Extensions
        {
            public static global::EA.Draneto.Network.PersistableSimPermissions Getpersistable_data(global::EA.Draneto.Persistence.PersistenceMaster.PersistableData obj)
            {
                if (obj == null) return null;
                // Null when the holder is null or field 21017 is absent.
                return ProtoBuf.Extensible.GetValue<global::EA.Draneto.Network.PersistableSimPermissions>(obj, 21017);
            }
            public static void Setpersistable_data(global::EA.Draneto.Persistence.PersistenceMaster.PersistableData obj, PersistableSimPermissions value)
            {
                ProtoBuf.Extensible.AppendValue(obj, 21017, value);
            }
        }
    }
    /// <summary>
    /// A single array of trait ids, carried as extension field 21018.
    /// </summary>
    [ProtoBuf.ProtoContractAttribute()]
    public class PersistableTraitTracker : BRADATOProtoBuf, ProtoBuf.IExtensible
    {

        private ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        /// <summary>
        /// Unlike the ulong id arrays elsewhere in this file, trait ids are 32-bit.
        /// </summary>
        private uint[] _trait_ids;
        [ProtoBuf.ProtoMemberAttribute(1)]
        public uint[] trait_ids
        {
            get => _trait_ids;
            set
            {
                if (object.Equals(_trait_ids, value)) return;

                _trait_ids = value;
                OnPropertyChanged();
            }
        }
        public static class Extensions
        {
            public static global::EA.Draneto.Network.PersistableTraitTracker Getpersistable_data(global::EA.Draneto.Persistence.PersistenceMaster.PersistableData obj)
            {
                if (obj == null) return null;
                // Null when the holder is null or field 21018 is absent.
                return ProtoBuf.Extensible.GetValue<global::EA.Draneto.Network.PersistableTraitTracker>(obj, 21018);
            }
            public static void Setpersistable_data(global::EA.Draneto.Persistence.PersistenceMaster.PersistableData obj, PersistableTraitTracker value)
            {
                // Appends another occurrence of field 21018 on each call, so assign once per
                // holder to avoid writing the trait list twice.
                ProtoBuf.Extensible.AppendValue(obj, 21018, value);
            }
        }
    }
}
