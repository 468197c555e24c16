/*
 * Declares protobuf-net message classes, each deriving from BRADATOProtoBuf and implementing
 * IExtensible, whose fields carry ids, counts, flags, localized strings, icons and nested rows.
 * Each property setter compares the new value with its backing field and calls the inherited
 * OnPropertyChanged only when the stored value actually changes. Optional scalars live in nullable
 * fields whose null means absent: the getter reports the type default, ShouldSerializeX tells
 * protobuf-net whether to write the field, and ResetX makes it absent again. Required members use
 * plain fields and are always written. Collections are get-only lists that decoding fills in
 * place, and the dialog types nest rows inside jobs inside dialogs.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using DRASANEX.Draneto.Network;

namespace EA.Draneto.Network
{
    /// <summary>
    /// Carries an optional fixed-width zone_id and a required daily_items_sold count; the count is
    /// written even when it is 0, because its plain uint field has no absent state.
    /// </summary>
    [ProtoContract()]
    public class BusinessDailyItemsSoldUpdate : SolneNia.Shared.BRADATOProtoBuf, IExtensible
    {
        private ulong? __pbn__zone_id;
        private uint __pbn__daily_items_sold;
        /// <summary>
        /// Holds fields whose numbers this contract does not declare; GetExtensionObject creates it
        /// only when createIfMissing is true, so such fields can be kept through a decode and
        /// re-encode.
        /// </summary>
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing); }
        /// <summary>
        /// FixedSize writes zone_id as fixed64, always 8 bytes; a varint would take 1 byte for 5
        /// but 10 bytes for any value at or above 2^63.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong zone_id
        {
            get { return __pbn__zone_id.GetValueOrDefault(); }
            // The comparison reads the backing field, so on an unset field assigning 0 stores it:
            // ShouldSerializezone_id turns true and 0 is written.
            set { var __pbn__prop__value = this; if (__pbn__zone_id == value) return; __pbn__zone_id = value; __pbn__prop__value.OnPropertyChanged("zone_id"); }
        }
        /// <summary>
        /// protobuf-net calls this to decide whether to write field 1: it is true once any value, 0
        /// included, has been assigned, and false before that or after Resetzone_id.
        /// </summary>
        public bool ShouldSerializezone_id() => __pbn__zone_id != null;
        /// <summary>
        /// Clears presence without calling OnPropertyChanged, so a getter that read 7 reads 0
        /// afterwards and no listener is told.
        /// </summary>
        public void Resetzone_id() => this.__pbn__zone_id = null;
        /// <summary>
        /// With IsRequired and a plain backing field there is no ShouldSerialize method, so field 2
        /// is written on every encode.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public uint daily_items_sold
        {
            get { return __pbn__daily_items_sold; }
            // The backing field starts at 0, so assigning 0 to a fresh instance matches it,
            // returns early and raises no notification.
            set { var __pbn__prop__value = this; if (__pbn__daily_items_sold == value) return; __pbn__daily_items_sold = value; __pbn__prop__value.OnPropertyChanged("daily_items_sold"); }
        }
    }

    /// <summary>
    /// Same layout as the items-sold update, with daily_outgoing_costs as the required count in
    /// field 2.
    /// </summary>
    [ProtoContract()]
    public class BusinessDailyCostsUpdate : SolneNia.Shared.BRADATOProtoBuf, IExtensible
    {
        private ulong? __pbn__zone_id;
        private uint __pbn__daily_outgoing_costs;
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing); }
        /// <summary>
        /// Fixed64 encoding as in the items-sold update; the two classes agree on field 1's wire
        /// form.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong zone_id
        {
            get { return __pbn__zone_id.GetValueOrDefault(); }
            set { var __pbn__prop__value = this; if (__pbn__zone_id == value) return; __pbn__zone_id = value; __pbn__prop__value.OnPropertyChanged("zone_id"); }
        }
        public bool ShouldSerializezone_id() => __pbn__zone_id != null;
        public void Resetzone_id() => this.__pbn__zone_id = null;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public uint daily_outgoing_costs
        {
            get { return __pbn__daily_outgoing_costs; }
            // Assigning the value already held returns before OnPropertyChanged, so listeners see
            // only real changes.
            set { var __pbn__prop__value = this; if (__pbn__daily_outgoing_costs == value) return; __pbn__daily_outgoing_costs = value; __pbn__prop__value.OnPropertyChanged("daily_outgoing_costs"); }
        }
    }

    /// <summary>
    /// Gathers one SetBusinessData, two row lists and a set of optional display flags plus a custom
    /// background string and tooltip.
    /// </summary>
    [ProtoContract()]
    public class BusinessSummaryDialog : SolneNia.Shared.BRADATOProtoBuf, IExtensible
    {
        /// <summary>
        /// Reference-typed members have no ShouldSerialize method; protobuf-net leaves a null
        /// reference out when writing.
        /// </summary>
        private SetBusinessData __pbn__business_data;
        private bool? __pbn__is_global_overview;
        private bool? __pbn__hide_review_stars;
        private bool? __pbn__show_sim_bubble;
        private bool? __pbn__show_staff_report;
        private bool? __pbn__show_custom_stats_container;
        private string __pbn__stats_custom_background;
        private LocalizedString __pbn__stats_custom_tooltip;
        private bool? __pbn__default_highlight_finances_help;
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing); }
        [global::ProtoBuf.ProtoMember(1)]
        public SetBusinessData business_data
        {
            get { return __pbn__business_data; }
            // object.Equals is true for two nulls, so assigning null to an unset field raises
            // nothing; for two instances it defers to the type's own Equals.
            set { var __pbn__prop__value = this; if (object.Equals(__pbn__business_data, value)) return; __pbn__business_data = value; __pbn__prop__value.OnPropertyChanged("business_data"); }
        }
        [global::ProtoBuf.ProtoMember(2)]
        public List<BusinessSummaryEntry> lines_entries { get; } = new List<BusinessSummaryEntry>();
        [global::ProtoBuf.ProtoMember(3)]
        public List<ManageEmployeeRowData> employees { get; } = new List<ManageEmployeeRowData>();
        [global::ProtoBuf.ProtoMember(4)]
        public bool is_global_overview
        {
            get { return __pbn__is_global_overview.GetValueOrDefault(); }
            // As with the other optional flags, assigning false to an unset flag stores it, so it
            // is written.
            set { var __pbn__prop__value = this; if (__pbn__is_global_overview == value) return; __pbn__is_global_overview = value; __pbn__prop__value.OnPropertyChanged("is_global_overview"); }
        }
        /// <summary>
        /// Lets an explicit false be told apart from an unset flag, though both read as false
        /// through the getter.
        /// </summary>
        public bool ShouldSerializeis_global_overview() => __pbn__is_global_overview != null;
        /// <summary>
        /// Resetting raises no OnPropertyChanged, unlike assigning a value.
        /// </summary>
        public void Resetis_global_overview() => this.__pbn__is_global_overview = null;
        [global::ProtoBuf.ProtoMember(5)]
        public bool hide_review_stars
        {
            get { return __pbn__hide_review_stars.GetValueOrDefault(); }
            set { var __pbn__prop__value = this; if (__pbn__hide_review_stars == value) return; __pbn__hide_review_stars = value; __pbn__prop__value.OnPropertyChanged("hide_review_stars"); }
        }
        public bool ShouldSerializehide_review_stars() => __pbn__hide_review_stars != null;
        /// <summary>
        /// Each flag below follows this pattern: field numbers 5 to 8 and 11 are written only after
        /// an assignment.
        /// </summary>
        public void Resethide_review_stars() => this.__pbn__hide_review_stars = null;
        [global::ProtoBuf.ProtoMember(6)]
        public bool show_sim_bubble
        {
            get { return __pbn__show_sim_bubble.GetValueOrDefault(); }
            set { var __pbn__prop__value = this; if (__pbn__show_sim_bubble == value) return; __pbn__show_sim_bubble = value; __pbn__prop__value.OnPropertyChanged("show_sim_bubble"); }
        }
        public bool ShouldSerializeshow_sim_bubble() => __pbn__show_sim_bubble != null;
        public void Resetshow_sim_bubble() => this.__pbn__show_sim_bubble = null;
        [global::ProtoBuf.ProtoMember(7)]
        public bool show_staff_report
        {
            get { return __pbn__show_staff_report.GetValueOrDefault(); }
            set { var __pbn__prop__value = this; if (__pbn__show_staff_report == value) return; __pbn__show_staff_report = value; __pbn__prop__value.OnPropertyChanged("show_staff_report"); }
        }
        public bool ShouldSerializeshow_staff_report() => __pbn__show_staff_report != null;
        public void Resetshow_staff_report() => this.__pbn__show_staff_report = null;
        [global::ProtoBuf.ProtoMember(8)]
        public bool show_custom_stats_container
        {
            get { return __pbn__show_custom_stats_container.GetValueOrDefault(); }
            set { var __pbn__prop__value = this; if (__pbn__show_custom_stats_container == value) return; __pbn__show_custom_stats_container = value; __pbn__prop__value.OnPropertyChanged("show_custom_stats_container"); }
        }
        public bool ShouldSerializeshow_custom_stats_container() => __pbn__show_custom_stats_container != null;
        public void Resetshow_custom_stats_container() => this.__pbn__show_custom_stats_container = null;
        /// <summary>
        /// Presence is kept in the backing field, apart from the "" that the getter reports when
        /// unset.
        /// </summary>
        [global::ProtoBuf.ProtoMember(9)]
        [global::System.ComponentModel.DefaultValue("")]
        public string stats_custom_background
        {
            get { return __pbn__stats_custom_background ?? ""; }
            // Ordinal comparison tells null from "": assigning "" to an unset field stores it, so
            // ShouldSerialize turns true, while assigning null clears presence like
            // Resetstats_custom_background but also raises OnPropertyChanged.
            set { var __pbn__prop__value = this; if (string.Equals(__pbn__stats_custom_background, value, StringComparison.Ordinal)) return; __pbn__stats_custom_background = value; __pbn__prop__value.OnPropertyChanged("stats_custom_background"); }
        }
        public bool ShouldSerializestats_custom_background() => __pbn__stats_custom_background != null;
        public void Resetstats_custom_background() => this.__pbn__stats_custom_background = null;
        /// <summary>
        /// No ShouldSerialize method here; the tooltip is written whenever the reference is not
        /// null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10)]
        public LocalizedString stats_custom_tooltip
        {
            get { return __pbn__stats_custom_tooltip; }
            set { var __pbn__prop__value = this; if (object.Equals(__pbn__stats_custom_tooltip, value)) return; __pbn__stats_custom_tooltip = value; __pbn__prop__value.OnPropertyChanged("stats_custom_tooltip"); }
        }
        [global::ProtoBuf.ProtoMember(11)]
        public bool default_highlight_finances_help
        {
            // The getter reports false for both unset and explicit false; only
            // ShouldSerializedefault_highlight_finances_help separates them.
            get { return __pbn__default_highlight_finances_help.GetValueOrDefault(); }
            set { var __pbn__prop__value = this; if (__pbn__default_highlight_finances_help == value) return; __pbn__default_highlight_finances_help = value; __pbn__prop__value.OnPropertyChanged("default_highlight_finances_help"); }
        }
        public bool ShouldSerializedefault_highlight_finances_help() => __pbn__default_highlight_finances_help != null;
        public void Resetdefault_highlight_finances_help() => this.__pbn__default_highlight_finances_help = null;
    }

    /// <summary>
    /// Pairs an optional fixed-width sim_id with a LocalizedString name, a ResourceKey icon and an
    /// optional boolean; only sim_id and is_event_positive track presence through nullable fields.
    /// </summary>
    [ProtoContract()]
    public class BusinessCustomerReviewEvent : SolneNia.Shared.BRADATOProtoBuf, IExtensible
    {
        private ulong? __pbn__sim_id;
        private LocalizedString __pbn__event_name;
        private ResourceKey __pbn__event_icon;
        private bool? __pbn__is_event_positive;
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing); }
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong sim_id
        {
            get { return __pbn__sim_id.GetValueOrDefault(); }
            set { var __pbn__prop__value = this; if (__pbn__sim_id == value) return; __pbn__sim_id = value; __pbn__prop__value.OnPropertyChanged("sim_id"); }
        }
        public bool ShouldSerializesim_id() => __pbn__sim_id != null;
        public void Resetsim_id() => this.__pbn__sim_id = null;
        [global::ProtoBuf.ProtoMember(2)]
        public LocalizedString event_name
        {
            get { return __pbn__event_name; }
            set { var __pbn__prop__value = this; if (object.Equals(__pbn__event_name, value)) return; __pbn__event_name = value; __pbn__prop__value.OnPropertyChanged("event_name"); }
        }
        [global::ProtoBuf.ProtoMember(3)]
        public ResourceKey event_icon
        {
            get { return __pbn__event_icon; }
            // A distinct icon instance that its type's Equals treats as equal is not stored and
            // raises nothing, so the old reference is kept.
            set { var __pbn__prop__value = this; if (object.Equals(__pbn__event_icon, value)) return; __pbn__event_icon = value; __pbn__prop__value.OnPropertyChanged("event_icon"); }
        }
        [global::ProtoBuf.ProtoMember(4)]
        public bool is_event_positive
        {
            get { return __pbn__is_event_positive.GetValueOrDefault(); }
            // Assigning false to an unset flag stores it, so ShouldSerializeis_event_positive
            // turns true and false is written.
            set { var __pbn__prop__value = this; if (__pbn__is_event_positive == value) return; __pbn__is_event_positive = value; __pbn__prop__value.OnPropertyChanged("is_event_positive"); }
        }
        public bool ShouldSerializeis_event_positive() => __pbn__is_event_positive != null;
        public void Resetis_event_positive() => this.__pbn__is_event_positive = null;
    }

    /// <summary>
    /// Holds one required fixed-width hiring_sim_id and a list of per-job data.
    /// </summary>
    [ProtoContract()]
    public class ManageEmployeesDialog : SolneNia.Shared.BRADATOProtoBuf, IExtensible
    {
        private ulong __pbn__hiring_sim_id;
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing); }
        /// <summary>
        /// Required and fixed-width, so every encoding carries field 1 as 8 bytes, 0 included.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong hiring_sim_id
        {
            get { return __pbn__hiring_sim_id; }
            set { var __pbn__prop__value = this; if (__pbn__hiring_sim_id == value) return; __pbn__hiring_sim_id = value; __pbn__prop__value.OnPropertyChanged("hiring_sim_id"); }
        }
        [global::ProtoBuf.ProtoMember(2)]
        public List<ManageEmployeeJobData> jobs { get; } = new List<ManageEmployeeJobData>();
    }

    /// <summary>
    /// Groups two row lists with optional slot counts, an optional job_type number, a localized
    /// name and an IconInfo icon.
    /// </summary>
    [ProtoContract()]
    public class ManageEmployeeJobData : SolneNia.Shared.BRADATOProtoBuf, IExtensible
    {
        private uint? __pbn__open_slots;
        private uint? __pbn__locked_slots;
        private uint? __pbn__job_type;
        private LocalizedString __pbn__job_name;
        private IconInfo __pbn__job_icon;
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing); }
        [global::ProtoBuf.ProtoMember(1)]
        public List<ManageEmployeeRowData> employees { get; } = new List<ManageEmployeeRowData>();
        [global::ProtoBuf.ProtoMember(2)]
        public List<ManageEmployeeRowData> available_sims { get; } = new List<ManageEmployeeRowData>();
        [global::ProtoBuf.ProtoMember(3)]
        public uint open_slots
        {
            // Reads 0 both when unset and when 0 was assigned; ShouldSerializeopen_slots separates
            // the two.
            get { return __pbn__open_slots.GetValueOrDefault(); }
            set { var __pbn__prop__value = this; if (__pbn__open_slots == value) return; __pbn__open_slots = value; __pbn__prop__value.OnPropertyChanged("open_slots"); }
        }
        public bool ShouldSerializeopen_slots() => __pbn__open_slots != null;
        public void Resetopen_slots() => this.__pbn__open_slots = null;
        [global::ProtoBuf.ProtoMember(4)]
        public uint locked_slots
        {
            get { return __pbn__locked_slots.GetValueOrDefault(); }
            set { var __pbn__prop__value = this; if (__pbn__locked_slots == value) return; __pbn__locked_slots = value; __pbn__prop__value.OnPropertyChanged("locked_slots"); }
        }
        public bool ShouldSerializelocked_slots() => __pbn__locked_slots != null;
        public void Resetlocked_slots() => this.__pbn__locked_slots = null;
        [global::ProtoBuf.ProtoMember(5)]
        public uint job_type
        {
            get { return __pbn__job_type.GetValueOrDefault(); }
            set { var __pbn__prop__value = this; if (__pbn__job_type == value) return; __pbn__job_type = value; __pbn__prop__value.OnPropertyChanged("job_type"); }
        }
        /// <summary>
        /// Presence is separate from value, so job_type 0 is written only if it was assigned.
        /// </summary>
        public bool ShouldSerializejob_type() => __pbn__job_type != null;
        public void Resetjob_type() => this.__pbn__job_type = null;
        [global::ProtoBuf.ProtoMember(6)]
        public LocalizedString job_name
        {
            get { return __pbn__job_name; }
            set { var __pbn__prop__value = this; if (object.Equals(__pbn__job_name, value)) return; __pbn__job_name = value; __pbn__prop__value.OnPropertyChanged("job_name"); }
        }
        [global::ProtoBuf.ProtoMember(7)]
        public IconInfo job_icon
        {
            get { return __pbn__job_icon; }
            set { var __pbn__prop__value = this; if (object.Equals(__pbn__job_icon, value)) return; __pbn__job_icon = value; __pbn__prop__value.OnPropertyChanged("job_icon"); }
        }
    }

    /// <summary>
    /// Describes one row keyed by a required fixed-width sim_id, with an optional pay, a
    /// satisfaction string, skill entries and optional current and max career levels.
    /// </summary>
    [ProtoContract()]
    public class ManageEmployeeRowData : SolneNia.Shared.BRADATOProtoBuf, IExtensible
    {
        private ulong __pbn__sim_id;
        private LocalizedString __pbn__satisfaction_string;
        private uint? __pbn__pay;
        private uint? __pbn__current_career_level;
        private uint? __pbn__max_career_level;
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing); }
        /// <summary>
        /// Unlike the optional sim_id in the review event, this id has no absent state and is
        /// always written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong sim_id
        {
            get { return __pbn__sim_id; }
            set { var __pbn__prop__value = this; if (__pbn__sim_id == value) return; __pbn__sim_id = value; __pbn__prop__value.OnPropertyChanged("sim_id"); }
        }
        [global::ProtoBuf.ProtoMember(2)]
        public LocalizedString satisfaction_string
        {
            get { return __pbn__satisfaction_string; }
            set { var __pbn__prop__value = this; if (object.Equals(__pbn__satisfaction_string, value)) return; __pbn__satisfaction_string = value; __pbn__prop__value.OnPropertyChanged("satisfaction_string"); }
        }
        [global::ProtoBuf.ProtoMember(3)]
        public uint pay
        {
            get { return __pbn__pay.GetValueOrDefault(); }
            set { var __pbn__prop__value = this; if (__pbn__pay == value) return; __pbn__pay = value; __pbn__prop__value.OnPropertyChanged("pay"); }
        }
        /// <summary>
        /// pay is written only after an assignment, so a row with pay never set and a row with pay
        /// 0 both read 0 but encode differently.
        /// </summary>
        public bool ShouldSerializepay() => __pbn__pay != null;
        public void Resetpay() => this.__pbn__pay = null;
        [global::ProtoBuf.ProtoMember(4)]
        public List<ManageEmployeeSkillData> skill_data { get; } = new List<ManageEmployeeSkillData>();
        [global::ProtoBuf.ProtoMember(5)]
        public uint current_career_level
        {
            get { return __pbn__current_career_level.GetValueOrDefault(); }
            set { var __pbn__prop__value = this; if (__pbn__current_career_level == value) return; __pbn__current_career_level = value; __pbn__prop__value.OnPropertyChanged("current_career_level"); }
        }
        public bool ShouldSerializecurrent_career_level() => __pbn__current_career_level != null;
        public void Resetcurrent_career_level() => this.__pbn__current_career_level = null;
        [global::ProtoBuf.ProtoMember(6)]
        public uint max_career_level
        {
            get { return __pbn__max_career_level.GetValueOrDefault(); }
            set { var __pbn__prop__value = this; if (__pbn__max_career_level == value) return; __pbn__max_career_level = value; __pbn__prop__value.OnPropertyChanged("max_career_level"); }
        }
        /// <summary>
        /// No rule ties max_career_level to current_career_level here; each is set and written on
        /// its own.
        /// </summary>
        public bool ShouldSerializemax_career_level() => __pbn__max_career_level != null;
        public void Resetmax_career_level() => this.__pbn__max_career_level = null;
    }

    /// <summary>
    /// Pairs an optional bucket number with an optional float total.
    /// </summary>
    [ProtoContract()]
    public class BusinessBuffBucketTotal : SolneNia.Shared.BRADATOProtoBuf, IExtensible
    {
        private uint? __pbn__buff_bucket;
        private float? __pbn__buff_bucket_total;
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing); }
        [global::ProtoBuf.ProtoMember(1)]
        public uint buff_bucket
        {
            get { return __pbn__buff_bucket.GetValueOrDefault(); }
            set { var __pbn__prop__value = this; if (__pbn__buff_bucket == value) return; __pbn__buff_bucket = value; __pbn__prop__value.OnPropertyChanged("buff_bucket"); }
        }
        public bool ShouldSerializebuff_bucket() => __pbn__buff_bucket != null;
        public void Resetbuff_bucket() => this.__pbn__buff_bucket = null;
        [global::ProtoBuf.ProtoMember(2)]
        public float buff_bucket_total
        {
            // Reads 0f when unset.
            get { return __pbn__buff_bucket_total.GetValueOrDefault(); }
            // The lifted == is false whenever either side is NaN, so assigning NaN stores it and
            // notifies every time; -0f equals 0f, so assigning -0f over 0f returns early and keeps
            // 0f.
            set { var __pbn__prop__value = this; if (__pbn__buff_bucket_total == value) return; __pbn__buff_bucket_total = value; __pbn__prop__value.OnPropertyChanged("buff_bucket_total"); }
        }
        public bool ShouldSerializebuff_bucket_total() => __pbn__buff_bucket_total != null;
        /// <summary>
        /// Resetting removes field 2 from the encoding and sets the getter back to 0f without
        /// notification.
        /// </summary>
        public void Resetbuff_bucket_total() => this.__pbn__buff_bucket_total = null;
    }

    /// <summary>
    /// Carries optional quality, dining spot count and advertising numbers plus a uint array in
    /// field 2.
    /// </summary>
    [ProtoContract()]
    public class RestaurantSaveData : SolneNia.Shared.BRADATOProtoBuf, IExtensible
    {
        private uint? __pbn__ingredient_quality_enum;
        /// <summary>
        /// Starts null, and nothing creates it, so callers must check profit_per_meal_queue before
        /// indexing.
        /// </summary>
        private uint[] __pbn__profit_per_meal_queue;
        private uint? __pbn__dining_spot_count;
        private uint? __pbn__advertising_type;
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing); }
        [global::ProtoBuf.ProtoMember(1)]
        public uint ingredient_quality_enum
        {
            get { return __pbn__ingredient_quality_enum.GetValueOrDefault(); }
            set { var __pbn__prop__value = this; if (__pbn__ingredient_quality_enum == value) return; __pbn__ingredient_quality_enum = value; __pbn__prop__value.OnPropertyChanged("ingredient_quality_enum"); }
        }
        public bool ShouldSerializeingredient_quality_enum() => __pbn__ingredient_quality_enum != null;
        public void Resetingredient_quality_enum() => this.__pbn__ingredient_quality_enum = null;
        /// <summary>
        /// No ShouldSerialize method; a null array writes nothing for field 2.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2)]
        public uint[] profit_per_meal_queue
        {
            get { return __pbn__profit_per_meal_queue; }
            // Arrays compare by reference under object.Equals, so a new array with the same
            // contents still notifies, and changing elements of the stored array in place raises
            // nothing.
            set { var __pbn__prop__value = this; if (object.Equals(__pbn__profit_per_meal_queue, value)) return; __pbn__profit_per_meal_queue = value; __pbn__prop__value.OnPropertyChanged("profit_per_meal_queue"); }
        }
        [global::ProtoBuf.ProtoMember(3)]
        public uint dining_spot_count
        {
            get { return __pbn__dining_spot_count.GetValueOrDefault(); }
            set { var __pbn__prop__value = this; if (__pbn__dining_spot_count == value) return; __pbn__dining_spot_count = value; __pbn__prop__value.OnPropertyChanged("dining_spot_count"); }
        }
        public bool ShouldSerializedining_spot_count() => __pbn__dining_spot_count != null;
        public void Resetdining_spot_count() => this.__pbn__dining_spot_count = null;
        [global::ProtoBuf.ProtoMember(4)]
        public uint advertising_type
        {
            get { return __pbn__advertising_type.GetValueOrDefault(); }
            // Assigning 0 to an unset field stores it, so advertising_type 0 is then written.
            set { var __pbn__prop__value = this; if (__pbn__advertising_type == value) return; __pbn__advertising_type = value; __pbn__prop__value.OnPropertyChanged("advertising_type"); }
        }
        public bool ShouldSerializeadvertising_type() => __pbn__advertising_type != null;
        public void Resetadvertising_type() => this.__pbn__advertising_type = null;
    }
}
