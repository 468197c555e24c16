/*
 * Defines two protobuf-net message contracts, GigInfo and AuditionUpdate, plus the nested
 * ObjectiveChain, each deriving from BRADATOProtoBuf and implementing IExtensible. Every scalar is
 * held in a nullable backing field, so "never set" can be told apart from "set to the default".
 * The ShouldSerialize and Reset methods read and clear that state, and protobuf-net calls
 * ShouldSerialize to decide whether a field is written. Each setter calls OnPropertyChanged with
 * the property name only when the stored value actually changes. AuditionUpdate holds one GigInfo
 * and an IconInfo, so a whole GigInfo travels as a sub-message inside it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using SolneNia.Shared;
using ProtoBuf;

namespace EA.Draneto.Network
{
    /// <summary>
    /// Message with 27 fields whose ProtoMember numbers run 1 to 27 without gaps or repeats. The
    /// numbers, not the property names, identify fields on the wire, so renumbering a member makes
    /// existing serialized data read into the wrong property.
    /// </summary>
    [ProtoContract]
    public class GigInfo : BRADATOProtoBuf, IExtensible
    {
        /// <summary>
        /// Holds fields read from the wire that match no ProtoMember here, so protobuf-net can
        /// write them back out when the object is serialized again. It starts null and is only
        /// filled on request.
        /// </summary>
        private IExtension __pbn__extensionData;

        /// <summary>
        /// A null backing field means "not set". The public getter turns null into the type's
        /// default, and ShouldSerialize reports false, so the field is left out of the output.
        /// </summary>
        private ulong? __pbn__gig_type;

        private LocalizedString __pbn__gig_name;

        private ulong? __pbn__gig_time;

        private ResourceKey __pbn__gig_icon;

        private uint? __pbn__min_pay;

        private uint? __pbn__max_pay;

        private ulong? __pbn__audition_time;

        private LocalizedString __pbn__gig_description;

        private ulong? __pbn__aspiration_id;

        private ulong? __pbn__customer_id;

        private LocalizedString __pbn__tip_title;

        private IconInfo __pbn__tip_icon;

        private ulong[] __pbn__additional_objectives;

        private LocalizedString __pbn__career_panel_info_text;

        private ulong[] __pbn__client_preferences;

        private ulong[] __pbn__known_client_preferences;

        private string __pbn__client_hh_name;

        private ulong? __pbn__client_lot_id;

        private int? __pbn__budget_spent;

        private uint? __pbn__gig_budget;

        private bool? __pbn__use_level_restriction;

        private int? __pbn__level_restriction;

        private int? __pbn__tile_restriction;

        private ulong? __pbn__gig_end_time;

        private ulong? __pbn__gig_uid;

        private bool? __pbn__hide_inactive_objectives;

        /// <summary>
        /// Hands protobuf-net the unknown-field store. With createIfMissing false and nothing
        /// stored it returns null; with true it creates the store in the ref field on first use.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        /// <summary>
        /// Worked example: on a new GigInfo the getter returns 0 and ShouldSerializegig_type is
        /// false, so tag 1 is not written. After gig_type = 5 it is written as 5. After
        /// Resetgig_type the getter returns 0 again and nothing is written.
        /// </summary>
        [ProtoMember(1)]
        public ulong gig_type
        {
            get
            {
                return __pbn__gig_type.GetValueOrDefault();
            }
            set
            {
                GigInfo gigInfo = this;
                // This compares the backing field, not the getter. Assigning 0 to an unset field
                // therefore stores it, raises a notification and it is serialized. Every nullable
                // scalar below works the same way.
                if (__pbn__gig_type != value)
                {
                    __pbn__gig_type = value;
                    gigInfo.OnPropertyChanged("gig_type");
                }
            }
        }

        /// <summary>
        /// protobuf-net looks this method up by name ("ShouldSerialize" plus the property name).
        /// The answer depends only on HasValue, so a stored 0 is still written.
        /// </summary>
        public bool ShouldSerializegig_type()
        {
            return __pbn__gig_type.HasValue;
        }

        /// <summary>
        /// Reset clears the backing field directly and, unlike the setter, calls no
        /// OnPropertyChanged, so listeners are not told that the value fell back to its default.
        /// </summary>
        public void Resetgig_type()
        {
            __pbn__gig_type = null;
        }

        /// <summary>
        /// Reference-typed members such as this have no ShouldSerialize or Reset pair. A null
        /// reference means "absent", and object.Equals decides whether a change is notified, which
        /// uses the type's own Equals override if it has one.
        /// </summary>
        [ProtoMember(2)]
        public LocalizedString gig_name
        {
            get
            {
                return __pbn__gig_name;
            }
            set
            {
                GigInfo gigInfo = this;
                if (!object.Equals(__pbn__gig_name, value))
                {
                    __pbn__gig_name = value;
                    gigInfo.OnPropertyChanged("gig_name");
                }
            }
        }

        [ProtoMember(3)]
        public ulong gig_time
        {
            get
            {
                return __pbn__gig_time.GetValueOrDefault();
            }
            set
            {
                GigInfo gigInfo = this;
                if (__pbn__gig_time != value)
                {
                    __pbn__gig_time = value;
                    gigInfo.OnPropertyChanged("gig_time");
                }
            }
        }

        public bool ShouldSerializegig_time()
        {
            return __pbn__gig_time.HasValue;
        }

        public void Resetgig_time()
        {
            __pbn__gig_time = null;
        }

        /// <summary>
        /// Same pattern as gig_name. Assigning null over a stored key notifies and clears it, and
        /// assigning the same instance again does nothing.
        /// </summary>
        [ProtoMember(4)]
        public ResourceKey gig_icon
        {
            get
            {
                return __pbn__gig_icon;
            }
            set
            {
                GigInfo gigInfo = this;
                if (!object.Equals(__pbn__gig_icon, value))
                {
                    __pbn__gig_icon = value;
                    gigInfo.OnPropertyChanged("gig_icon");
                }
            }
        }

        /// <summary>
        /// Nothing here keeps min_pay at or below max_pay. Each of the two is stored, notified and
        /// serialized on its own, so any check on the pair has to happen where the values are set
        /// or read.
        /// </summary>
        [ProtoMember(5)]
        public uint min_pay
        {
            get
            {
                return __pbn__min_pay.GetValueOrDefault();
            }
            set
            {
                GigInfo gigInfo = this;
                if (__pbn__min_pay != value)
                {
                    __pbn__min_pay = value;
                    gigInfo.OnPropertyChanged("min_pay");
                }
            }
        }

        public bool ShouldSerializemin_pay()
        {
            return __pbn__min_pay.HasValue;
        }

        public void Resetmin_pay()
        {
            __pbn__min_pay = null;
        }

        [ProtoMember(6)]
        public uint max_pay
        {
            get
            {
                return __pbn__max_pay.GetValueOrDefault();
            }
            set
            {
                GigInfo gigInfo = this;
                if (__pbn__max_pay != value)
                {
                    __pbn__max_pay = value;
                    gigInfo.OnPropertyChanged("max_pay");
                }
            }
        }

        public bool ShouldSerializemax_pay()
        {
            return __pbn__max_pay.HasValue;
        }

        public void Resetmax_pay()
        {
            __pbn__max_pay = null;
        }

        /// <summary>
        /// Unsigned 64-bit like gig_time and gig_end_time. The getter reports 0 when unset, which
        /// cannot be told apart from a stored 0 without calling ShouldSerializeaudition_time.
        /// </summary>
        [ProtoMember(7)]
        public ulong audition_time
        {
            get
            {
                return __pbn__audition_time.GetValueOrDefault();
            }
            set
            {
                GigInfo gigInfo = this;
                if (__pbn__audition_time != value)
                {
                    __pbn__audition_time = value;
                    gigInfo.OnPropertyChanged("audition_time");
                }
            }
        }

        public bool ShouldSerializeaudition_time()
        {
            return __pbn__audition_time.HasValue;
        }

        public void Resetaudition_time()
        {
            __pbn__audition_time = null;
        }

        [ProtoMember(8)]
        public LocalizedString gig_description
        {
            get
            {
                return __pbn__gig_description;
            }
            set
            {
                GigInfo gigInfo = this;
                if (!object.Equals(__pbn__gig_description, value))
                {
                    __pbn__gig_description = value;
                    gigInfo.OnPropertyChanged("gig_description");
                }
            }
        }

        [ProtoMember(9)]
        public ulong aspiration_id
        {
            get
            {
                return __pbn__aspiration_id.GetValueOrDefault();
            }
            set
            {
                GigInfo gigInfo = this;
                if (__pbn__aspiration_id != value)
                {
                    __pbn__aspiration_id = value;
                    gigInfo.OnPropertyChanged("aspiration_id");
                }
            }
        }

        public bool ShouldSerializeaspiration_id()
        {
            return __pbn__aspiration_id.HasValue;
        }

        public void Resetaspiration_id()
        {
            __pbn__aspiration_id = null;
        }

        /// <summary>
        /// customer_id and aspiration_id share the nullable pattern. Assigning 0 to an unset one
        /// makes it serialized, while Reset takes it back out.
        /// </summary>
        [ProtoMember(10)]
        public ulong customer_id
        {
            get
            {
                return __pbn__customer_id.GetValueOrDefault();
            }
            set
            {
                GigInfo gigInfo = this;
                if (__pbn__customer_id != value)
                {
                    __pbn__customer_id = value;
                    gigInfo.OnPropertyChanged("customer_id");
                }
            }
        }

        public bool ShouldSerializecustomer_id()
        {
            return __pbn__customer_id.HasValue;
        }

        public void Resetcustomer_id()
        {
            __pbn__customer_id = null;
        }

        [ProtoMember(11)]
        public LocalizedString tip_title
        {
            get
            {
                return __pbn__tip_title;
            }
            set
            {
                GigInfo gigInfo = this;
                if (!object.Equals(__pbn__tip_title, value))
                {
                    __pbn__tip_title = value;
                    gigInfo.OnPropertyChanged("tip_title");
                }
            }
        }

        [ProtoMember(12)]
        public IconInfo tip_icon
        {
            get
            {
                return __pbn__tip_icon;
            }
            set
            {
                GigInfo gigInfo = this;
                if (!object.Equals(__pbn__tip_icon, value))
                {
                    __pbn__tip_icon = value;
                    gigInfo.OnPropertyChanged("tip_icon");
                }
            }
        }

        /// <summary>
        /// For arrays, object.Equals compares references. Assigning a new array with the same
        /// contents still notifies, and changing elements of the stored array in place notifies
        /// nothing. The getter returns the stored array itself, so callers can change it directly.
        /// </summary>
        [ProtoMember(13)]
        public ulong[] additional_objectives
        {
            get
            {
                return __pbn__additional_objectives;
            }
            set
            {
                GigInfo gigInfo = this;
                if (!object.Equals(__pbn__additional_objectives, value))
                {
                    __pbn__additional_objectives = value;
                    gigInfo.OnPropertyChanged("additional_objectives");
                }
            }
        }

        [ProtoMember(14)]
        public LocalizedString career_panel_info_text
        {
            get
            {
                return __pbn__career_panel_info_text;
            }
            set
            {
                GigInfo gigInfo = this;
                if (!object.Equals(__pbn__career_panel_info_text, value))
                {
                    __pbn__career_panel_info_text = value;
                    gigInfo.OnPropertyChanged("career_panel_info_text");
                }
            }
        }

        /// <summary>
        /// client_preferences and known_client_preferences are independent arrays. Nothing here
        /// requires either to be a subset of the other or to be non-null.
        /// </summary>
        [ProtoMember(15)]
        public ulong[] client_preferences
        {
            get
            {
                return __pbn__client_preferences;
            }
            set
            {
                GigInfo gigInfo = this;
                if (!object.Equals(__pbn__client_preferences, value))
                {
                    __pbn__client_preferences = value;
                    gigInfo.OnPropertyChanged("client_preferences");
                }
            }
        }

        [ProtoMember(16)]
        public ulong[] known_client_preferences
        {
            get
            {
                return __pbn__known_client_preferences;
            }
            set
            {
                GigInfo gigInfo = this;
                if (!object.Equals(__pbn__known_client_preferences, value))
                {
                    __pbn__known_client_preferences = value;
                    gigInfo.OnPropertyChanged("known_client_preferences");
                }
            }
        }

        /// <summary>
        /// The setter here compares the raw backing field, not the getter. Assigning "" to an unset
        /// name stores it, notifies and makes ShouldSerialize return true, even though the getter
        /// returned "" before as well.
        /// </summary>
        [ProtoMember(17)]
        [DefaultValue("")]
        public string client_hh_name
        {
            // Callers never see null from the getter, even though the backing field may be null.
            // The only way to tell an unset name from an empty one is
            // ShouldSerializeclient_hh_name.
            get
            {
                return __pbn__client_hh_name ?? "";
            }
            set
            {
                GigInfo gigInfo = this;
                // Ordinal comparison, so names differing only in case or culture-equivalent forms
                // count as changes and raise a notification.
                if (!string.Equals(__pbn__client_hh_name, value, StringComparison.Ordinal))
                {
                    __pbn__client_hh_name = value;
                    gigInfo.OnPropertyChanged("client_hh_name");
                }
            }
        }

        /// <summary>
        /// Example: new object gives false; after client_hh_name = "" it gives true and an empty
        /// string is written; after Resetclient_hh_name it gives false again.
        /// </summary>
        public bool ShouldSerializeclient_hh_name()
        {
            return __pbn__client_hh_name != null;
        }

        public void Resetclient_hh_name()
        {
            __pbn__client_hh_name = null;
        }

        [ProtoMember(18)]
        public ulong client_lot_id
        {
            get
            {
                return __pbn__client_lot_id.GetValueOrDefault();
            }
            set
            {
                GigInfo gigInfo = this;
                if (__pbn__client_lot_id != value)
                {
                    __pbn__client_lot_id = value;
                    gigInfo.OnPropertyChanged("client_lot_id");
                }
            }
        }

        public bool ShouldSerializeclient_lot_id()
        {
            return __pbn__client_lot_id.HasValue;
        }

        public void Resetclient_lot_id()
        {
            __pbn__client_lot_id = null;
        }

        /// <summary>
        /// Signed, unlike gig_budget, which is uint. Negative spent values are representable, and
        /// nothing here compares budget_spent against gig_budget.
        /// </summary>
        [ProtoMember(19)]
        public int budget_spent
        {
            get
            {
                return __pbn__budget_spent.GetValueOrDefault();
            }
            set
            {
                GigInfo gigInfo = this;
                if (__pbn__budget_spent != value)
                {
                    __pbn__budget_spent = value;
                    gigInfo.OnPropertyChanged("budget_spent");
                }
            }
        }

        public bool ShouldSerializebudget_spent()
        {
            return __pbn__budget_spent.HasValue;
        }

        public void Resetbudget_spent()
        {
            __pbn__budget_spent = null;
        }

        [ProtoMember(20)]
        public uint gig_budget
        {
            get
            {
                return __pbn__gig_budget.GetValueOrDefault();
            }
            set
            {
                GigInfo gigInfo = this;
                if (__pbn__gig_budget != value)
                {
                    __pbn__gig_budget = value;
                    gigInfo.OnPropertyChanged("gig_budget");
                }
            }
        }

        public bool ShouldSerializegig_budget()
        {
            return __pbn__gig_budget.HasValue;
        }

        public void Resetgig_budget()
        {
            __pbn__gig_budget = null;
        }

        /// <summary>
        /// Example: unset reads as false and is not written. Assigning false stores false, so the
        /// field is then written even though the getter's result did not change.
        /// </summary>
        [ProtoMember(21)]
        public bool use_level_restriction
        {
            get
            {
                return __pbn__use_level_restriction.GetValueOrDefault();
            }
            set
            {
                GigInfo gigInfo = this;
                if (__pbn__use_level_restriction != value)
                {
                    __pbn__use_level_restriction = value;
                    gigInfo.OnPropertyChanged("use_level_restriction");
                }
            }
        }

        public bool ShouldSerializeuse_level_restriction()
        {
            return __pbn__use_level_restriction.HasValue;
        }

        public void Resetuse_level_restriction()
        {
            __pbn__use_level_restriction = null;
        }

        /// <summary>
        /// level_restriction is stored and serialized regardless of use_level_restriction. The two
        /// fields are not linked in this class.
        /// </summary>
        [ProtoMember(22)]
        public int level_restriction
        {
            get
            {
                return __pbn__level_restriction.GetValueOrDefault();
            }
            set
            {
                GigInfo gigInfo = this;
                if (__pbn__level_restriction != value)
                {
                    __pbn__level_restriction = value;
                    gigInfo.OnPropertyChanged("level_restriction");
                }
            }
        }

        public bool ShouldSerializelevel_restriction()
        {
            return __pbn__level_restriction.HasValue;
        }

        public void Resetlevel_restriction()
        {
            __pbn__level_restriction = null;
        }

        /// <summary>
        /// The -1 fallback in the getter matches the DefaultValue attribute, so code that reads an
        /// unset value and code that relies on the attribute both see -1 rather than 0.
        /// </summary>
        [ProtoMember(23)]
        [DefaultValue(-1)]
        public int tile_restriction
        {
            get
            {
                return __pbn__tile_restriction ?? (-1);
            }
            set
            {
                GigInfo gigInfo = this;
                // The getter falls back to -1; assigning -1 or 0 to an unset field stores it, so it
                // is serialized.
                if (__pbn__tile_restriction != value)
                {
                    __pbn__tile_restriction = value;
                    gigInfo.OnPropertyChanged("tile_restriction");
                }
            }
        }

        /// <summary>
        /// Example: unset gives false with getter -1; after tile_restriction = -1 it gives true and
        /// -1 is written; after Resettile_restriction it is unset again and the getter still
        /// returns -1.
        /// </summary>
        public bool ShouldSerializetile_restriction()
        {
            return __pbn__tile_restriction.HasValue;
        }

        public void Resettile_restriction()
        {
            __pbn__tile_restriction = null;
        }

        [ProtoMember(24)]
        public ulong gig_end_time
        {
            get
            {
                return __pbn__gig_end_time.GetValueOrDefault();
            }
            set
            {
                GigInfo gigInfo = this;
                if (__pbn__gig_end_time != value)
                {
                    __pbn__gig_end_time = value;
                    gigInfo.OnPropertyChanged("gig_end_time");
                }
            }
        }

        public bool ShouldSerializegig_end_time()
        {
            return __pbn__gig_end_time.HasValue;
        }

        public void Resetgig_end_time()
        {
            __pbn__gig_end_time = null;
        }

        /// <summary>
        /// Reads 0 when unset. A real identifier of 0 can only be told from "no identifier" through
        /// ShouldSerializegig_uid.
        /// </summary>
        [ProtoMember(25)]
        public ulong gig_uid
        {
            get
            {
                return __pbn__gig_uid.GetValueOrDefault();
            }
            set
            {
                GigInfo gigInfo = this;
                if (__pbn__gig_uid != value)
                {
                    __pbn__gig_uid = value;
                    gigInfo.OnPropertyChanged("gig_uid");
                }
            }
        }

        public bool ShouldSerializegig_uid()
        {
            return __pbn__gig_uid.HasValue;
        }

        public void Resetgig_uid()
        {
            __pbn__gig_uid = null;
        }

        /// <summary>
        /// Follows the bool pattern of use_level_restriction: false when unset, and written once
        /// any value, false included, has been assigned.
        /// </summary>
        [ProtoMember(26)]
        public bool hide_inactive_objectives
        {
            get
            {
                return __pbn__hide_inactive_objectives.GetValueOrDefault();
            }
            set
            {
                GigInfo gigInfo = this;
                if (__pbn__hide_inactive_objectives != value)
                {
                    __pbn__hide_inactive_objectives = value;
                    gigInfo.OnPropertyChanged("hide_inactive_objectives");
                }
            }
        }

        public bool ShouldSerializehide_inactive_objectives()
        {
            return __pbn__hide_inactive_objectives.HasValue;
        }

        public void Resethide_inactive_objectives()
        {
            __pbn__hide_inactive_objectives = null;
        }

        /// <summary>
        /// Get-only and created with the object, so it is never null and protobuf-net fills this
        /// same list when reading. Adding or removing chains raises no OnPropertyChanged, unlike
        /// every other member here. An empty list writes no entries.
        /// </summary>
        [ProtoMember(27)]
        public List<ObjectiveChain> chained_objectives { get; } = new List<ObjectiveChain>();


        /// <summary>
        /// Repeated element of chained_objectives, with one array of objective ids per chain. It
        /// carries its own unknown-field store, so each chain can round-trip fields it does not
        /// declare.
        /// </summary>
        [ProtoContract]
        public class ObjectiveChain : BRADATOProtoBuf, IExtensible
        {
            private IExtension __pbn__extensionData;

            private ulong[] __pbn__objectives;

            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            {
                return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
            }

            [ProtoMember(1)]
            public ulong[] objectives
            {
                get
                {
                    return __pbn__objectives;
                }
                set
                {
                    ObjectiveChain objectiveChain = this;
                    // Reference comparison on the array, as for the GigInfo array members. A
                    // replaced array with equal contents still notifies, and in-place edits do
                    // not.
                    if (!object.Equals(__pbn__objectives, value))
                    {
                        __pbn__objectives = value;
                        objectiveChain.OnPropertyChanged("objectives");
                    }
                }
            }
        }
    }

    /// <summary>
    /// Update message carrying a GigInfo as a nested sub-message in field 1 and an IconInfo in
    /// field 2. Both are references, so either may be null, and then it is absent from the output.
    /// </summary>
    [ProtoContract]
    public class AuditionUpdate : BRADATOProtoBuf, IExtensible
    {
        private IExtension __pbn__extensionData;

        /// <summary>
        /// Holds the GigInfo instance that was passed in, so later changes to that GigInfo show up
        /// here. They raise notifications on the GigInfo, not on this AuditionUpdate.
        /// </summary>
        private GigInfo __pbn__audition_info;

        private IconInfo __pbn__recommended_task;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        [ProtoMember(1)]
        public GigInfo audition_info
        {
            get
            {
                return __pbn__audition_info;
            }
            set
            {
                AuditionUpdate auditionUpdate = this;
                // Notifies only when a different object, by object.Equals, is assigned. Changing
                // properties of the current audition_info in place does not raise "audition_info"
                // here.
                if (!object.Equals(__pbn__audition_info, value))
                {
                    __pbn__audition_info = value;
                    auditionUpdate.OnPropertyChanged("audition_info");
                }
            }
        }

        [ProtoMember(2)]
        public IconInfo recommended_task
        {
            get
            {
                return __pbn__recommended_task;
            }
            set
            {
                AuditionUpdate auditionUpdate = this;
                // Same rule as audition_info. Assigning null removes field 2 from the serialized
                // output and notifies once, if a value was set before.
                if (!object.Equals(__pbn__recommended_task, value))
                {
                    __pbn__recommended_task = value;
                    auditionUpdate.OnPropertyChanged("recommended_task");
                }
            }
        }
    }
}
