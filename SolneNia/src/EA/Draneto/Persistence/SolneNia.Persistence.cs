/*
 * Defines protobuf-net contracts for save data. Each top-level class is a message attached to a
 * PersistableData message as an extension under its own field number. Scalar members other than
 * the id array keep a nullable backing field, so a value never assigned or read can be told apart
 * from one equal to the getter's fallback. The ShouldSerialize methods report that presence to
 * protobuf-net, and the Reset methods clear it. Setters skip equal values; otherwise they store
 * the value and call OnPropertyChanged with the member name. Each class keeps fields it does not
 * know in its extension data.
 */
using EA.Draneto.Persistence;
using ProtoBuf;
using SolneNia.Shared;
using System;
using System.Collections.Generic;
using DRASANEX.Draneto.Persistence;
using static EA.Draneto.Persistence.PersistenceMaster;

namespace EA.Draneto.Persistence {
    /// <summary>
    /// Holds the notebook entries as one repeated field; it is stored on PersistableData under
    /// extension number 21035 by the nested Extensions class.
    /// </summary>
    [ProtoContract]
    public class PersistableNotebookTracker : BRADATOProtoBuf, IExtensible {
        /// <summary>
        /// protobuf-net keeps fields with unknown numbers here when reading, so a read-then-write
        /// cycle writes them back instead of dropping them.
        /// </summary>
        private IExtension __pbn__extensionData;

        /// <summary>
        /// This list is getter-only and created up front, so protobuf-net adds read entries to it.
        /// An empty list writes nothing, so empty and absent look the same after a reload.
        /// </summary>
        [ProtoMember(1)]
        public List<NotebookEntryData> notebook_entries { get; } = new List<NotebookEntryData>();

        /// <summary>
        /// This hands protobuf-net the extension store, creating it lazily on the same field when
        /// createIfMissing is true.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);


        #region Nested classes

        /// <summary>
        /// Describes one notebook entry, including its nested sub-entries in field 5; field
        /// numbers, not declaration order, decide the wire layout.
        /// </summary>
        [ProtoContract(Name = @"NotebookEntryData")]
        public class NotebookEntryData : BRADATOProtoBuf, IExtensible {
            private IExtension __pbn__extensionData;
            /// <summary>
            /// The backing fields in this class are null until a setter runs or a save supplies a
            /// value, and that null is what the ShouldSerialize methods test.
            /// </summary>
            private global::System.Nullable<ulong> __pbn__object_recipe_id;
            /// <summary>
            /// This backing array for object_entry_ids has no nullable wrapper and no
            /// ShouldSerialize method; it stays null until assigned or read.
            /// </summary>
            private ulong[] cpp;
            private global::System.Nullable<ulong> __pbn__tuning_reference_id;
            private global::System.Nullable<bool> __pbn__new_entry;

            /// <summary>
            /// Sub-entries are written as nested messages under field 5 in list order.
            /// </summary>
            [ProtoMember(5)]
            public List<NotebookSubEntryData> object_sub_entries { get; } = new List<NotebookSubEntryData>();

            /// <summary>
            /// FixedSize writes this value as an 8-byte fixed64 rather than a varint, so changing
            /// the format would stop existing saves from reading back the same value.
            /// </summary>
            [ProtoMember(1, DataFormat = DataFormat.FixedSize)]
            public ulong object_recipe_id {
                get { return __pbn__object_recipe_id ?? 0UL; }
                set {
                    var e = this;
                    // This compares the backing field, not the getter. Assigning 0 while the field
                    // is unset stores it, so ShouldSerializeobject_recipe_id turns true and it is
                    // written.
                    if ( __pbn__object_recipe_id == value) {
                        return;
                    }

                    __pbn__object_recipe_id = value;
                    e.OnPropertyChanged(@"object_recipe_id");
                }
            }

            /// <summary>
            /// This is true once a setter has stored a value, the fallback included, or a value was
            /// read from a save.
            /// </summary>
            public bool ShouldSerializeobject_recipe_id() => __pbn__object_recipe_id != null;
            /// <summary>
            /// After a reset the getter yields 0 again and the field is left out of the next write.
            /// </summary>
            public void Resetobject_recipe_id() => __pbn__object_recipe_id = null;

            /// <summary>
            /// The getter hands out the stored array itself, which can be null when nothing was set
            /// or read.
            /// </summary>
            [ProtoMember(2, DataFormat = DataFormat.FixedSize)]
            public ulong[] object_entry_ids {
                get => cpp;
                set {
                    var e = this;
                    // object.Equals on arrays compares references, so assigning a new array with
                    // the same ids still counts as a change and calls OnPropertyChanged.
                    if (object.Equals(cpp, value)) {
                        return;
                    }

                    cpp = value;
                    e.OnPropertyChanged(@"object_entry_ids");
                }
            }

            /// <summary>
            /// Follows the same pattern as object_recipe_id: fixed64 on the wire, 0 when unset, and
            /// written only once the backing field holds a value.
            /// </summary>
            [ProtoMember(3, DataFormat = DataFormat.FixedSize)]
            public ulong tuning_reference_id {
                get { return __pbn__tuning_reference_id ?? 0UL; }
                set {
                    var e = this;
                    if ( __pbn__tuning_reference_id == value) {
                        return;
                    }

                    __pbn__tuning_reference_id = value;
                    e.OnPropertyChanged(@"tuning_reference_id");
                }
            }

            public bool ShouldSerializetuning_reference_id() => __pbn__tuning_reference_id != null;
            public void Resettuning_reference_id() => __pbn__tuning_reference_id = null;

            /// <summary>
            /// The getter fallback and DefaultValue both say true. An entry read from a save that
            /// lacks field 4 reports new_entry as true, not false.
            /// </summary>
            [ProtoMember(4, IsRequired = false)]
            [global::System.ComponentModel.DefaultValue(true)]
            public bool new_entry {
                get { return __pbn__new_entry ?? true; }
                set {
                    var e = this;
                    // The getter reports true when the field is unset, but assigning true to a
                    // fresh entry still stores it and marks it for writing, as assigning false
                    // does.
                    if ( __pbn__new_entry == value) {
                        return;
                    }

                    __pbn__new_entry = value;
                    e.OnPropertyChanged(@"new_entry");
                }
            }
            /// <summary>
            /// With the field unset this returns false, so a fresh entry that nobody touched writes
            /// no field 4 and reloads as true through the getter fallback.
            /// </summary>
            public bool ShouldSerializenew_entry() => __pbn__new_entry != null;
            public void Resetnew_entry() => __pbn__new_entry = null;

            IExtension IExtensible.GetExtensionObject(bool createIfMissing) => ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        /// <summary>
        /// Describes a sub-entry by id, with its own new flag; unlike new_entry, this flag falls
        /// back to false.
        /// </summary>
        [ProtoContract(Name = @"NotebookSubEntryData")]
        public class NotebookSubEntryData : BRADATOProtoBuf, IExtensible {
            private IExtension __pbn__extensionData;
            private global::System.Nullable<ulong> __pbn__sub_entry_id;
            private global::System.Nullable<bool> __pbn__new_sub_entry;

            [ProtoMember(1, DataFormat = DataFormat.FixedSize)]
            public ulong sub_entry_id {
                get { return __pbn__sub_entry_id ?? 0UL; }
                set {
                    var e = this;
                    if ( __pbn__sub_entry_id == value) {
                        return;
                    }

                    __pbn__sub_entry_id = value;
                    e.OnPropertyChanged(@"sub_entry_id");
                }
            }

            public bool ShouldSerializesub_entry_id() => __pbn__sub_entry_id != null;
            public void Resetsub_entry_id() => __pbn__sub_entry_id = null;

            /// <summary>
            /// This member has no DefaultValue attribute, and its getter yields false when unset;
            /// presence is still tracked only by the nullable field.
            /// </summary>
            [ProtoMember(2)]
            public bool new_sub_entry {
                get { return __pbn__new_sub_entry ?? false; }
                set {
                    var e = this;
                    if ( __pbn__new_sub_entry == value) {
                        return;
                    }

                    __pbn__new_sub_entry = value;
                    e.OnPropertyChanged(@"new_sub_entry");
                }
            }

            public bool ShouldSerializenew_sub_entry() => __pbn__new_sub_entry != null;
            public void Resetnew_sub_entry() => __pbn__new_sub_entry = null;

            IExtension IExtensible.GetExtensionObject(bool createIfMissing) => ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }


        /// <summary>
        /// These helpers tie the tracker to PersistableData extension field 21035; reading and
        /// writing have to use the same number for the data to round-trip.
        /// </summary>
        public static class Extensions {
            /// <summary>
            /// A null obj returns null without touching protobuf-net; otherwise the value is taken
            /// from field 21035 of obj's extension data.
            /// </summary>
            public static PersistableNotebookTracker Getpersistable_data(PersistableData obj) => obj == null ? null : ProtoBuf.Extensible.GetValue<PersistableNotebookTracker>(obj, 21035);
            /// <summary>
            /// AppendValue adds the value under field 21035 rather than replacing an earlier one,
            /// so calling this twice on one obj leaves two occurrences.
            /// </summary>
            public static void Setpersistable_data(PersistableData obj, PersistableNotebookTracker value) => ProtoBuf.Extensible.AppendValue(obj, 21035, value);
        }

        #endregion
    }

    /// <summary>
    /// Persists a single int under field 1 and attaches to PersistableData as extension 21037.
    /// </summary>
    [ProtoContract]
    public class PersistableRetailComponent : BRADATOProtoBuf, IExtensible {
        private IExtension __pbn__extensionData;
        private global::System.Nullable<int> __pbn__cached_value;

        [ProtoMember(1)]
        public int cached_value {
            // default(int) is 0, so an unset value and a stored 0 read the same here; only
            // ShouldSerializecached_value tells them apart.
            get { return __pbn__cached_value ?? default(int); }
            set {
                var e = this;
                if ( __pbn__cached_value == value) {
                    return;
                }

                __pbn__cached_value = value;
                e.OnPropertyChanged(@"cached_value");
            }
        }

        public bool ShouldSerializecached_value() => __pbn__cached_value != null;
        public void Resetcached_value() => __pbn__cached_value = null;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        #region Nested classes
        public static class Extensions {
            public static PersistableRetailComponent Getpersistable_data(PersistableData obj) => (obj is null) ? null : ProtoBuf.Extensible.GetValue<PersistableRetailComponent>(obj, 21037);
            public static void Setpersistable_data(PersistableData obj, PersistableRetailComponent value) => ProtoBuf.Extensible.AppendValue(obj, 21037, value);

        }
        #endregion
    }

    /// <summary>
    /// Holds a repeated list of LockData messages and attaches to PersistableData as extension
    /// 21038.
    /// </summary>
    [ProtoContract]
    public class PersistablePortalLockingComponent : BRADATOProtoBuf, IExtensible {
        private IExtension __pbn__extensionData;

        /// <summary>
        /// As with the notebook list, entries read from a save are added to this pre-created list,
        /// and an empty list writes no field.
        /// </summary>
        [ProtoMember(1)]
        public List<LockData> lock_data { get; } = new List<LockData>();

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        #region Nested classes
        public static class Extensions {
            public static PersistablePortalLockingComponent Getpersistable_data(PersistableData obj) => (obj is null) ? null : ProtoBuf.Extensible.GetValue<PersistablePortalLockingComponent>(obj, 21038);
            public static void Setpersistable_data(PersistableData obj, PersistablePortalLockingComponent value) => ProtoBuf.Extensible.AppendValue(obj, 21038, value);

        }
        #endregion
    }

    /// <summary>
    /// Stores two 64-bit values, both fixed64, and attaches to PersistableData as extension 21040.
    /// </summary>
    [ProtoContract]
    public class PersistableParentToSimHeadComponent : BRADATOProtoBuf, IExtensible {
        private IExtension __pbn__extensionData;
        private global::System.Nullable<ulong> __pbn__parent_sim_info_id;
        private global::System.Nullable<ulong> __pbn__bone_hash;

        /// <summary>
        /// An unset id reads as 0 but is not written until a setter stores a value, even when that
        /// value is 0.
        /// </summary>
        [ProtoMember(1, DataFormat = DataFormat.FixedSize)]
        public ulong parent_sim_info_id {
            get { return __pbn__parent_sim_info_id ?? 0UL; }
            set {
                var e = this;
                if ( __pbn__parent_sim_info_id == value) {
                    return;
                }

                __pbn__parent_sim_info_id = value;
                e.OnPropertyChanged(@"parent_sim_info_id");
            }
        }

        public bool ShouldSerializeparent_sim_info_id() => __pbn__parent_sim_info_id != null;
        public void Resetparent_sim_info_id() => __pbn__parent_sim_info_id = null;

        [ProtoMember(2, DataFormat = DataFormat.FixedSize)]
        public ulong bone_hash {
            get { return __pbn__bone_hash ?? 0UL; }
            set {
                var e = this;
                if ( __pbn__bone_hash == value) {
                    return;
                }

                __pbn__bone_hash = value;
                e.OnPropertyChanged(@"bone_hash");
            }
        }

        public bool ShouldSerializebone_hash() => __pbn__bone_hash != null;
        public void Resetbone_hash() => __pbn__bone_hash = null;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        #region Nested classes
        public static class Extensions {
            public static PersistableParentToSimHeadComponent Getpersistable_data(PersistableData obj) => (obj is null) ? null : ProtoBuf.Extensible.GetValue<PersistableParentToSimHeadComponent>(obj, 21040);
            public static void Setpersistable_data(PersistableData obj, PersistableParentToSimHeadComponent value) => ProtoBuf.Extensible.AppendValue(obj, 21040, value);

        }
        #endregion
    }

    /// <summary>
    /// Keeps two separate repeated lists of arcs in fields 2 and 3 and attaches to PersistableData
    /// as extension 21039.
    /// </summary>
    [ProtoContract]
    public class PersistableStoryProgressionTracker : BRADATOProtoBuf, IExtensible {
        private IExtension __pbn__extensionData;

        /// <summary>
        /// Arcs in current_arcs and historical_arcs go to different field numbers, so moving an arc
        /// from one list to the other changes which field it is written under.
        /// </summary>
        [ProtoMember(2)]
        public List<PersistableStoryProgressionArc> current_arcs { get; } = new List<PersistableStoryProgressionArc>();

        [ProtoMember(3)]
        public List<PersistableStoryProgressionArc> historical_arcs { get; } = new List<PersistableStoryProgressionArc>();

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        #region Nested classes
        public static class Extensions {
            public static PersistableStoryProgressionTracker Getpersistable_data(PersistableData obj) => (obj is null) ? null : ProtoBuf.Extensible.GetValue<PersistableStoryProgressionTracker>(obj, 21039);
            public static void Setpersistable_data(PersistableData obj, PersistableStoryProgressionTracker value) => ProtoBuf.Extensible.AppendValue(obj, 21039, value);

        }
        #endregion
    }

    /// <summary>
    /// Stores a text and two 64-bit ids and attaches to PersistableData as extension 21041.
    /// </summary>
    [ProtoContract]
    public class PersistableStolenComponent : BRADATOProtoBuf, IExtensible {
        private IExtension __pbn__extensionData;
        private string __pbn__stolen_from_text;
        private global::System.Nullable<ulong> __pbn__stolen_from_household_id;
        private global::System.Nullable<ulong> __pbn__stolen_from_career_guid;

        [ProtoMember(1, IsRequired = false)]
        [global::System.ComponentModel.DefaultValue("")]
        public string stolen_from_text {
            // An unset text reads as an empty string; the ShouldSerialize method below is the only
            // way to tell unset from a stored "".
            get { return __pbn__stolen_from_text ?? ""; }
            set {
                var e = this;
                // This compares the raw field rather than the getter. Assigning "" while unset
                // stores it, raises a change and makes the field serializable. Assigning null
                // clears it again.
                if (string.Equals(__pbn__stolen_from_text, value, global::System.StringComparison.Ordinal)) {
                    return;
                }

                __pbn__stolen_from_text = value;
                e.OnPropertyChanged(@"stolen_from_text");
            }
        }

        public bool ShouldSerializestolen_from_text() => __pbn__stolen_from_text != null;
        public void Resetstolen_from_text() => __pbn__stolen_from_text = null;

        /// <summary>
        /// This id lacks FixedSize, so it is written as a varint. The other ulong ids here use
        /// fixed64, and changing this member's format would change its wire type.
        /// </summary>
        [ProtoMember(2)]
        public ulong stolen_from_household_id {
            get { return __pbn__stolen_from_household_id ?? 0UL; }
            set {
                var e = this;
                if ( __pbn__stolen_from_household_id == value) {
                    return;
                }

                __pbn__stolen_from_household_id = value;
                e.OnPropertyChanged(@"stolen_from_household_id");
            }
        }

        public bool ShouldSerializestolen_from_household_id() => __pbn__stolen_from_household_id != null;
        public void Resetstolen_from_household_id() => __pbn__stolen_from_household_id = null;

        /// <summary>
        /// Unlike the household id, the career id is written as an 8-byte fixed64.
        /// </summary>
        [ProtoMember(3, DataFormat = DataFormat.FixedSize)]
        public ulong stolen_from_career_guid {
            get { return __pbn__stolen_from_career_guid ?? 0UL; }
            set {
                var e = this;
                if ( __pbn__stolen_from_career_guid == value) {
                    return;
                }

                __pbn__stolen_from_career_guid = value;
                e.OnPropertyChanged(@"stolen_from_career_guid");
            }
        }

        public bool ShouldSerializestolen_from_career_guid() => __pbn__stolen_from_career_guid != null;
        public void Resetstolen_from_career_guid() => __pbn__stolen_from_career_guid = null;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        #region Nested classes
        public static class Extensions {
            public static PersistableStolenComponent Getpersistable_data(PersistableData obj) => (obj is null) ? null : ProtoBuf.Extensible.GetValue<PersistableStolenComponent>(obj, 21041);
            public static void Setpersistable_data(PersistableData obj, PersistableStolenComponent value) => ProtoBuf.Extensible.AppendValue(obj, 21041, value);

        }
        #endregion
    }

    /// <summary>
    /// Holds a repeated list of RankedStatistic messages and attaches to PersistableData as
    /// extension 21042.
    /// </summary>
    [ProtoContract]
    public class PersistableRankedStatisticTracker : BRADATOProtoBuf, IExtensible {
        private IExtension __pbn__extensionData;

        /// <summary>
        /// This is filled by appending during a read; an empty list is not written.
        /// </summary>
        [ProtoMember(1)]
        public List<RankedStatistic> ranked_statistics { get; } = new List<RankedStatistic>();

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        #region Nested classes
        public static class Extensions {
            /// <summary>
            /// This returns null for a null obj and otherwise reads extension field 21042;
            /// Setpersistable_data below appends under that same number.
            /// </summary>
            public static PersistableRankedStatisticTracker Getpersistable_data(PersistableData obj) => (obj is null) ? null : ProtoBuf.Extensible.GetValue<PersistableRankedStatisticTracker>(obj, 21042);
            public static void Setpersistable_data(PersistableData obj, PersistableRankedStatisticTracker value) => ProtoBuf.Extensible.AppendValue(obj, 21042, value);

        }
        #endregion
    }
}
