/*
 * Declares protobuf-net message contracts. Operation pairs a required Type code with an optional
 * byte payload, an optional MessageTypes context, an optional fixed32 channel mask and repeated
 * OperationChannel entries. OperationList carries many Operations, ObjectCreate nests a required
 * OperationList beside a required def_id, and ObjectReplace holds one optional ID. Every setter
 * returns early when the new value equals the stored one; otherwise it stores the value and then
 * calls OnPropertyChanged with the property name. Optional scalars live in nullable fields whose
 * ShouldSerialize methods let protobuf-net write them only once set, and whose Reset methods clear
 * them without a notification.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006, CA1822
namespace EA.Draneto.Network
{

    /// <summary>
    /// The numbers in the ProtoMember attributes are the wire tags, so changing one breaks
    /// agreement with any peer or stored data that uses the old tag.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class Operation : SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Holds fields read from the wire that match no member of this class, so protobuf-net can
        /// write them back when the object is serialized again.
        /// </summary>
        private global::ProtoBuf.IExtension __pbn__extensionData;
        /// <summary>
        /// Passes the field by reference so the library can create the extension store on first
        /// need when createIfMissing is true, and leave it null otherwise.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// IsRequired makes protobuf-net write tag 1 even when it holds the initial value, so every
        /// serialized Operation carries a type.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public Operation.Type type {
            get => __pbn__type;
            set {
                // Plain enum comparison, so assigning the current type again is a no-op and raises
                // no notification.
                if (__pbn__type == value)
                    return;
                this.__pbn__type = value;
                // Called after the store, so the new value is already in place when
                // OnPropertyChanged runs.
                OnPropertyChanged(nameof(type));
            }
        }
        /// <summary>
        /// Starts at OBJECT_DELETE (1), the lowest member, so a freshly built Operation serializes
        /// as that type until type is assigned.
        /// </summary>
        private Operation.Type __pbn__type = Operation.Type.OBJECT_DELETE;

        [global::ProtoBuf.ProtoMember(2)]
        public byte[] data {
            get => __pbn__data;
            set {
                // Object.Equals on arrays compares references. Assigning the same array instance
                // returns early, while a different array with identical bytes is stored and raises
                // a notification. Editing the stored array in place raises nothing.
                if (global::System.Object.Equals(data, value))
                    return;
                this.__pbn__data = value;
                OnPropertyChanged(nameof(data));
            }
        }
        /// <summary>
        /// Null means absent; an empty non-null array still makes this true, so the tag is written
        /// with zero length.
        /// </summary>
        public bool ShouldSerializedata() => __pbn__data != null;
        /// <summary>
        /// Clears the payload directly, bypassing the setter, so OnPropertyChanged is not called.
        /// </summary>
        public void Resetdata() => __pbn__data = null;
        private byte[] __pbn__data;

        [global::ProtoBuf.ProtoMember(3)]
        [global::System.ComponentModel.DefaultValue(MessageTypes.MSG_INVALID)]
        public MessageTypes data_context {
            // While the backing field is null the getter yields default(MessageTypes), so callers
            // cannot tell unset from an explicit default without ShouldSerializedata_context.
            get => __pbn__data_context ?? default;
            set {
                // The comparison reads the backing field. Assigning default(MessageTypes) while the
                // field is unset stores it, so the field is written.
                if (__pbn__data_context == value)
                    return;
                this.__pbn__data_context = value;
                OnPropertyChanged(nameof(data_context));
            }
        }
        /// <summary>
        /// protobuf-net calls this to decide whether tag 3 is written, and an explicitly stored
        /// default value makes it true.
        /// </summary>
        public bool ShouldSerializedata_context() => __pbn__data_context != null;
        /// <summary>
        /// Returns the field to the unset state so tag 3 is omitted again, and the getter then
        /// reports default(MessageTypes).
        /// </summary>
        public void Resetdata_context() => __pbn__data_context = default(MessageTypes?);
        private MessageTypes? __pbn__data_context;

        /// <summary>
        /// FixedSize encodes the mask as fixed32, always four bytes on the wire. As a varint,
        /// 0xFFFFFFFF would take five bytes, while 1 would take one.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public uint primary_channel_mask_override {
            // An unset override reads as 0, the same as an explicit zero; only
            // ShouldSerializeprimary_channel_mask_override tells them apart.
            get => __pbn__primary_channel_mask_override ?? default;
            set {
                // The comparison reads the backing field, so assigning 0 to an unset override
                // stores it and the field is written.
                if (__pbn__primary_channel_mask_override == value)
                    return;
                this.__pbn__primary_channel_mask_override = value;
                OnPropertyChanged(nameof(primary_channel_mask_override));
            }
        }
        /// <summary>
        /// Any stored value, including 0, puts tag 4 on the wire.
        /// </summary>
        public bool ShouldSerializeprimary_channel_mask_override() => __pbn__primary_channel_mask_override != null;
        /// <summary>
        /// Drops the override without a notification; afterwards the getter reports 0 and the tag
        /// is omitted.
        /// </summary>
        public void Resetprimary_channel_mask_override() => __pbn__primary_channel_mask_override = default(uint?);
        private uint? __pbn__primary_channel_mask_override;

        /// <summary>
        /// Repeated tag 5, with each OperationChannel written as its own entry in list order and
        /// nothing written for an empty list. The list is created with the object and has no
        /// setter, so deserialization and callers add to this instance. Adding or removing entries
        /// calls no OnPropertyChanged.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5)]
        public global::System.Collections.Generic.List<OperationChannel> additional_channels { get; } = new global::System.Collections.Generic.List<OperationChannel>();

        /// <summary>
        /// Member values are the numbers sent in tag 1. The numbering has gaps, such as 6, 13 and
        /// 109, and whole unused runs like 238 to 249, so existing members must keep their values.
        /// </summary>
        [global::ProtoBuf.ProtoContract()]
        public enum Type
        {
            /// <summary>
            /// Also the initial value of Operation.type.
            /// </summary>
            OBJECT_DELETE = 1,
            SET_TRANSFORM = 2,
            SET_LOCATION = 3,
            SET_MODEL = 4,
            SET_RIG = 5,
            ROUTE_CANCEL = 7,
            SET_FOOTPRINT = 8,
            ROUTE_UPDATE = 9,
            FOCUS = 10,
            FOCUS_NON_BLOCKING = 11,
            SET_SCALE = 12,
            SET_SLOT = 14,
            SET_ACTOR_DATA = 15,
            UI_UPDATE = 16,
            SET_INTERACTABLE = 17,
            SOUND_STOP = 18,
            SET_SORT_ORDER = 19,
            VFX_STOP = 20,
            SET_SIM_ACTIVE = 21,
            SET_SIM_OUTFIT = 22,
            SET_TINT = 23,
            SET_OPACITY = 24,
            SET_GEOMETRY_STATE = 25,
            SET_VISIBILITY = 26,
            SET_MATERIAL_STATE = 27,
            ARB_INITIAL_UPDATE = 28,
            SET_AUDIO_EFFECTS = 29,
            SET_VOICE_PITCH = 30,
            SET_SKIN_TONE = 31,
            OBJECT_REPLACE = 32,
            SET_SIM_GAMEPLAY_FILTER_FX = 33,
            ARB = 34,
            FOLLOW_ROUTE = 35,
            SOUND_START = 36,
            VFX_START = 37,
            ENABLE_PENDING_HEADLINE = 38,
            DISABLE_PENDING_HEADLINE = 39,
            SOCIAL_GROUP_UPDATE = 40,
            OBJECT_CREATE = 41,
            SOCIAL_GROUP_CREATE = 42,
            SIM_INFO_CREATE = 43,
            SOCIAL_GROUP_DELETE = 44,
            SIM_INFO_DELETE = 45,
            LOOT_PLUMBBOB = 46,
            LOOT_PIP = 47,
            SET_VOICE_ACTOR = 48,
            SET_PHYSIQUE = 49,
            CLIENT_CREATE = 50,
            CLIENT_DELETE = 51,
            SET_THUMBNAIL = 52,
            ADD_BALLOON = 53,
            RESLOT_PLUMBBOB = 54,
            SET_FACIAL_ATTRIBUTES = 55,
            SET_ACTIVE_RESOURCES = 56,
            SET_UI_OBJECT_METADATA = 57,
            SET_PARENT_TYPE = 58,
            SIM_COMMODITY_UPDATE = 59,
            SITUATION_START = 60,
            SITUATION_END = 61,
            SITUATION_SIM_JOB_CHANGED = 62,
            SITUATION_SCORE_UPDATED = 63,
            VIDEO_SET_PLAYLIST = 64,
            SET_LIGHT_DIMMER = 65,
            SET_CENSOR_STATE = 66,
            FADE_OPACITY = 67,
            PARTY_CREATE = 68,
            PARTY_UPDATE = 69,
            PARTY_DELETE = 70,
            SET_MONEY = 71,
            SET_PAINTING = 72,
            HOUSEHOLD_CREATE = 73,
            HOUSEHOLD_DELETE = 74,
            SET_OBJECT_DEF_STATE_INDEX = 75,
            SET_VALUE = 76,
            SET_SIM_AGE = 77,
            SET_SIM_AGE_PROGRESS = 78,
            SET_SIM_GENDER = 79,
            OBJECT_RESET = 80,
            PARTY_KICKOUT = 81,
            PARTY_TURN_UPDATE = 82,
            SET_SIM_CURRENT_SKILL_ID = 83,
            CHANGE_SIM_OUTFIT = 84,
            SET_SIM_DEATH_TYPE = 85,
            SET_GAME_TIME = 86,
            SET_CAREER = 87,
            SET_TRAITS = 88,
            SET_SIM_SLEEP = 89,
            SET_ACCOUNT_ID = 90,
            SET_IS_NPC = 91,
            SITUATION_GOALS_UPDATE = 92,
            SITUATION_LEVEL_UPDATE = 93,
            SITUATION_SIM_JOINED = 94,
            SITUATION_SIM_LEFT = 95,
            INTERACTION_PROGRESS_UPDATE = 96,
            SET_SIM_GENETIC_DATA = 97,
            SET_PRIMARY_ASPIRATION = 98,
            SET_CURRENT_WHIMS = 99,
            SET_WHIM_COMPLETE = 100,
            SET_WHIM_BUCKS = 101,
            SET_PREGNANCY_PROGRESS = 102,
            TRAVEL_BRING_TO_ZONE = 103,
            TRAVEL_SWITCH_TO_ZONE = 104,
            UPDATE_FOOTPRINT_STATUS = 105,
            COLLECTION_HOUSEHOLD_UPDATE = 106,
            SET_FIRST_NAME = 107,
            SET_LAST_NAME = 108,
            SET_RELATED_OBJECTS = 110,
            PRELOAD_SIM_OUTFIT = 111,
            SIM_SKILL_PROGRESS = 112,
            SIM_UPDATE = 113,
            SIM_INTERACTION_QUEUE_VIEW_ADD = 114,
            SIM_INTERACTIONS_ADD = 115,
            SIM_INTERACTIONS_UPDATE = 116,
            SIM_INTERACTIONS_REMOVE = 117,
            SIM_INTERACTIONS_REMOVE_ALL = 118,
            SIM_SERVER_RESPONSE_FAILED = 119,
            SELECTABLE_SIMS_UPDATE = 120,
            SIM_RELATIONSHIP_UPDATE = 121,
            SIM_REL_HANDSHAKE_UPDATE = 122,
            SIM_SIMOLEANS_UPDATE = 123,
            SIM_INTERACTION_MOVE = 124,
            SIM_INTERACTION_REPLACE = 125,
            SIM_INTERACTION_QUICK_TIME_MIXER_UPDATE = 126,
            SIM_INTERACTION_START = 127,
            SIM_INTERACTION_END = 128,
            SIM_INTERACTION_LIABILITY_UPDATE = 129,
            SIM_CRAFTING_LIABILITY_UPDATE = 130,
            PIE_MENU_CATEGORIES_STATIC_DATA_LIST = 131,
            SIM_SKILL_UPDATE = 132,
            SIM_BUFF_UPDATE = 133,
            UI_DIALOG_SHOW = 134,
            SIM_INTERACTION_TURN_START = 135,
            SIM_MOOD_UPDATE = 136,
            SIM_ASPIRATION_TRACKER_UPDATE = 137,
            SIM_GOALS_STATUS_UPDATE = 138,
            INVENTORY_UPDATE = 139,
            SIM_INVENTORY_ITEM_UPDATE = 140,
            SHOW_OBJECT_INVENTORY = 141,
            PHONE_MENU_CREATE = 142,
            UI_PHONE_RING = 143,
            OBJECT_AUDIO_PLAYLIST_SKIP_TO_NEXT = 144,
            ACCT_ACHIEVEMENT_TRACKER_UPDATE = 145,
            ACCT_GOALS_STATUS_UPDATE = 146,
            SIM_GENDER_PREFERENCE_UPDATE = 147,
            TUTORIAL_TRIGGER = 148,
            TUTORIAL_VIEWED_LIST = 149,
            SIM_MEMORY_TRIGGER_UPDATE = 150,
            SELECT_CAREER_UI = 151,
            CAREER_SITUATION_ENABLE = 152,
            SIM_COLLECTIBLE_ITEM_UPDATE = 153,
            OBJECT_IS_INTERACTABLE = 154,
            PIE_MENU_CREATE = 155,
            INVENTORY_COUNT_UPDATE = 156,
            TRAVEL_MENU_INFO = 157,
            TRAVEL_MENU_SHOW = 158,
            SIM_COMMODITY_PROGRESS_UPDATE = 159,
            SOCIAL_CONTEXT_UPDATE = 160,
            SET_AT_WORK_INFO = 161,
            SIM_SATISFACTION_REWARDS = 162,
            SET_FULL_NAME_KEY = 163,
            SIM_TRANSFER_REQUEST = 164,
            SET_WALLS_UP_OR_DOWN = 165,
            UI_NOTIFICATION_SHOW = 166,
            SET_CAN_LIVE_DRAG = 167,
            LIVE_DRAG_START = 168,
            LIVE_DRAG_END = 169,
            LIVE_DRAG_CANCEL = 170,
            SET_SINGED = 171,
            INVENTORY_ITEM_UPDATE = 172,
            SET_PHONE_SILENCE = 173,
            LIFE_EVENT_SEND = 174,
            OPEN_INVENTORY = 175,
            SET_BABY_SKIN_TONE = 176,
            MSG_SIM_PERSONALITY_ASSIGNMENT = 177,
            SET_AWAY_ACTION = 178,
            SET_LIGHT_COLOR = 179,
            UI_LIGHT_COLOR_SHOW = 180,
            SET_VOICE_EFFECT = 181,
            SIM_RELATIONSHIP_DELETE = 182,
            SET_OBJECT_DEFINITION_ID = 183,
            SIM_RELATIVE_LOT_LOCATION = 184,
            TUTORIAL_TIP_SATISFY = 185,
            FOCUS_CAMERA = 186,
            SET_SIM_AGE_PROGRESS_TOOLTIP_DATA = 187,
            TRAVEL_VIEW_HOUSEHOLDS_INFO = 188,
            SET_IS_GHOST = 189,
            TRAVEL_GROUP_CREATE = 190,
            TRAVEL_GROUP_DELETE = 191,
            SET_GRUBBY = 192,
            SET_OWNER_ID = 193,
            SET_BUILDBUY_USE_FLAGS = 194,
            SIM_BUFF_CLEAR_ALL = 195,
            MOVE_HOUSEHOLD_INTO_LOT_FROM_GALLERY = 196,
            TRAVEL_GROUP_LIST = 197,
            SET_SIM_HEADLINE = 198,
            SHOW_FAMILY_TREE = 199,
            BUILD_BUY_LOCK_UNLOCK = 200,
            SET_MULTICOLOR = 201,
            VFX_SET_STATE = 202,
            START_ENSEMBLE = 203,
            UPDATE_ENSEMBLE = 204,
            END_ENSEMBLE = 205,
            SET_DISPLAY_NUMBER = 206,
            SET_VFX_MASK = 207,
            SET_OVERRIDE_DIALOG_PITCH = 208,
            INIT_CAMERA_SHAKE = 209,
            SET_CALL_TO_ACTION = 210,
            PLUMBBOB_OVERRIDE_KEY = 211,
            SIM_COMMODITY_LIST_UPDATE = 212,
            SIM_SKILL_DELETE = 213,
            MSG_INCREMENT_COMMUNITY_COLLECTABLE_COUNT = 214,
            COMPOSITE_THUMBNAIL = 215,
            SET_LINKED_SIMS = 216,
            SET_VISIBILITY_FLAGS = 217,
            FOCUS_CAMERA_ON_LOT = 218,
            OVERRIDE_WALLS_UP = 219,
            TIMED_ASPIRATIONS_UPDATE = 220,
            DISPLAY_HEADLINE = 221,
            COMPOSITE_IMAGES = 222,
            SET_ACTOR_TYPE = 223,
            SPLIT_HOUSEHOLD_DIALOG = 224,
            SET_LOAN = 225,
            SEND_UI_MESSAGE = 226,
            SET_DYED = 227,
            SHOW_BILLS_DIALOG = 228,
            SET_ACTOR_STATE_MACHINE_PARAMS = 229,
            UPDATE_FIND_CAREER_INTERACTION_AVAILABILITY = 230,
            SET_EXCLUDE_VFX_MASK = 231,
            SET_TRAIT_AT_RISK_STATE = 232,
            TOGGLE_SIM_INFO_PANEL = 233,
            REQUEST_OBJECT_THUMBNAIL = 234,
            SET_PACKED_PRONOUNS = 235,
            TRAIT_APPEARANCE_UPDATE = 236,
            BOUND_OBJECT_UPDATE = 237,
            SET_OCCULT_TYPES = 250,
            SET_CURRENT_OCCULT_TYPES = 251,
            NOTEBOOK_VIEW = 252,
            END_OF_WORKDAY = 253,
            SET_MANNEQUIN_DATA = 254,
            RETAIL_SUMMARY_DIALOG = 255,
            INTERROGATION_PROGRESS_UPDATE = 256,
            BREAK_THROUGH_MESSAGE = 257,
            SET_MANNEQUIN_POSE = 258,
            SET_FADEABLE_PART_OPACITY = 259,
            FADE_FADEABLE_PART_OPACITY = 260,
            CUSTOMIZABLE_OBJECT_DATA_LIST = 261,
            TAKE_PHOTO = 262,
            MAKE_MEMORY_FROM_PHOTO = 263,
            SITUATION_TIME_UPDATE = 264,
            SET_STANDIN_MODEL = 265,
            SITUATION_CALLBACK_RESPONSE = 266,
            SET_BUCK_FUNDS = 267,
            SET_RETAIL_FUNDS = 268,
            SET_RETAIL_DAILY_ITEMS_SOLD = 269,
            SET_RETAIL_DAILY_OUTGOING_COSTS = 270,
            SET_RETAIL_DAILY_NET_PROFIT = 271,
            SET_RETAIL_STORE_OPEN = 272,
            RETAIL_BALANCE_TRANSFER_DIALOG = 273,
            PURCHASE_INTENT_UPDATE = 274,
            SET_AURA = 275,
            SET_LIGHT_MATERIAl_STATES = 276,
            HOVERTIP_CREATED = 277,
            SET_PROCEDURAL_ANIMATION_DATA = 278,
            PROCEDURAL_CONTROL_ROTATE = 279,
            SET_SKIN_TONE_VAL_SHIFT = 280,
            SET_SIM_ATTACHMENT = 281,
            DEVELOPMENTAL_MILESTONE_UPDATE = 282,
            ALL_DEVELOPMENTAL_MILESTONES_UPDATE = 283,
            SET_MESSY = 284,
            UPDATE_SKEWER_THUMBNAIL = 285,
            /// <summary>
            /// The value jumps from 285 to 290 here; nothing in this enum uses 286 to 289.
            /// </summary>
            SET_HAUNTED_LIGHT = 290,
            /// <summary>
            /// From here on, members are grouped in blocks starting at round numbers such as 300,
            /// 400, 500, 600 and 700, with unused values between the blocks.
            /// </summary>
            START_CLUB_GATHERING = 300,
            UPDATE_CLUB_GATHERING = 301,
            END_CLUB_GATHERING = 302,
            SEND_CLUB_INFO = 303,
            SEND_CLUB_BUILDING_INFO = 304,
            SEND_CLUB_MEMBERSHIP_CRITERIA_VALIDATION = 305,
            SEND_CLUB_VALIDATION = 306,
            ASK_ABOUT_CLUBS_DIALOG = 307,
            SEND_CLUB_INTERACTION_RULE_STATUS = 308,
            SHOW_CLUB_INFO_UI = 309,
            SOCIAL_GROUP_TARGET_UPDATE = 310,
            DYNAMIC_SIGN_VIEW = 320,
            OBJECT_RELATIONSHIP_UPDATE = 321,
            DISPLAY_CAREER_TOOLTIP = 322,
            UPDATE_FLIPBOOK = 350,
            SET_SPECIES = 400,
            SET_CUSTOM_TEXTURE = 401,
            SET_PELT_LAYERS = 402,
            SET_FOCUS_SCORE = 403,
            SET_SCRATCHED_OVERLAY = 404,
            SET_BREED_NAME = 405,
            SET_BREED_NAME_KEY = 406,
            SET_PLAYER_PROTECTED_STATUS = 407,
            SET_PLAYED_STATUS = 408,
            SET_HOUSEHOLD_NAME = 409,
            SET_HOUSEHOLD_DESCRIPTION = 410,
            SET_HOUSEHOLD_HOME_ZONE_ID = 411,
            SET_HOUSEHOLD_HIDDEN = 412,
            SITUATION_METER_UPDATE = 413,
            SITUATION_ICON_UPDATE = 414,
            VET_CLINIC_DATA_UPDATE = 415,
            SET_HOUSEHOLD_SIMS = 416,
            RESTAURANT_SHOW_MENU = 500,
            BUSINESS_CUSTOMER_ADD = 501,
            BUSINESS_CUSTOMER_REMOVE = 502,
            BUSINESS_CUSTOMER_REVIEW_EVENT = 503,
            BUSINESS_SUMMARY_DIALOG = 504,
            SET_BUSINESS_DATA = 505,
            BUSINESS_OPEN_UPDATE = 506,
            BUSINESS_FUNDS_UPDATE = 507,
            BUSINESS_PROFIT_UPDATE = 508,
            RESTAURANT_DATA_UPDATE = 509,
            REVIEW_DATA_UPDATE = 510,
            BUSINESS_DAILY_ITEMS_SOLD_UPDATE = 511,
            BUSINESS_DAILY_OUTGOING_COSTS_UPDATE = 512,
            BUSINESS_DAILY_CUSTOMERS_SERVED_UPDATE = 513,
            BUSINESS_MARKUP_DATA_UPDATE = 514,
            BUSINESS_ADVERTISEMENT_DATA_UPDATE = 515,
            BUSINESS_EMPLOYEE_MIN_REQUIREMENT_UPDATE = 516,
            RANKED_STATISTIC_PROGRESS = 517,
            HOUSEHOLD_UPDATE = 519,
            LIFE_SKILL_UPDATE = 520,
            LIFE_SKILL_DELETE = 521,
            SIM_ALERT_UPDATE = 522,
            HEARTBEAT = 523,
            AWARENESS_CONFIGURE_AWARENESS = 600,
            AWARENESS_CONFIGURE_NOTICEABLE = 601,
            SEASON_WEATHER_INTERPOLATIONS = 700,
            MSG_CALENDAR = 701,
            MSG_CALENDAR_UPDATE = 702,
            SEASON_UPDATE = 703,
            HOLIDAY_INFO = 704,
            UI_WEATHER_UPDATE = 705,
            UI_WEATHER_FORECAST_UPDATE = 706,
            CALENDAR_ALERT = 707,
            SET_LOT_DECORATIONS = 708,
            ACTIVE_HOLIDAY_INFO = 709,
            RANKED_STATISTIC_RANK_CHANGED = 710,
            SET_ALLOW_FAME = 711,
            SET_ALLOW_REPUTATION = 712,
            UPDATE_PREP_TASKS = 713,
            AUDITION_UPDATE = 714,
            PREFERENCES_UPDATE = 715,
            SET_TAN_LEVEL = 800,
            BOOK_VIEW = 900,
            UNIVERSITY_ENROLLMENT_WIZARD = 950,
            ORGANIZATION_UPDATE = 955,
            ORGANIZATION_EVENT_UPDATE = 956,
            OWNED_UNIVERSITY_HOUSING_LOAD = 975,
            TRAVEL_LIVE_TO_NHD_TO_LIVE = 976,
            COMMUNITY_POLICY_BOARD = 1000,
            COMMUNITY_POLICY_ADD_POLICY = 1001,
            CIVIC_POLICY_PANEL_UPDATE = 1002,
            SET_PINWHEEL_SPIN_SPEED = 1003,
            TOGGLE_CUSTOM_CAMERA = 1100,
            UPDATE_GIG_BUDGET = 1110,
            REQUEST_LIVE_EVENTS = 1150,
            OPEN_TUTORIAL = 1160,
            SET_VOICE_SUFFIX_OVERRIDES = 1200,
            SET_FIRST_NAME_KEY = 1201,
            SET_LAST_NAME_KEY = 1202,
            CANCEL_FOCUS_CAMERA = 1203,
            NOTIFY_NOTEBOOK_ENTRY_DISCOVERED = 1204,
            SCENARIO_GOALS_UPDATE = 1205,
            SCENARIO_END = 1206,
            MOON_PHASE_UPDATE = 1207,
            UI_LUNAR_EFFECT_TOOLTIP_UPDATE = 1208,
            MOON_FORECAST_UPDATE = 1209,
            CLAN_MEMBERSHIP_UPDATE = 1210,
            CLAN_UPDATE = 1211,
            SCENARIO_OUTCOME_DATA = 1212,
            SHOW_SOCIAL_MEDIA_DIALOG = 1213,
            SEND_PHONE_NOTIFICATION = 1214,
            TOGGLE_PHONE_BADGE = 1215,
            OPEN_INVENTORY_WITH_FILTERS = 1216,
            SET_DISABLED_SLOTS = 1217,
            GUIDANCE_TIP_RESULT = 1218,
            SET_PUZZLE = 1219,
            SHOW_LIFETIME_MILESTONES_PANEL = 1220,
            HORSE_VALUE_UPDATE = 1221,
            SHOW_HORSE_COMPETITION_SELECTOR = 1222,
            SHOW_HORSE_COMPETITION_RESULTS = 1223,
            REQUEST_DAYS_PLAYED = 1225,
            REQUEST_COMPLETED_PIVOTAL_MOMENTS = 1226,
            PIVOTAL_COMPLETED = 1227,
            REQUEST_PIVOTAL_MOMENTS_LIVE_CHANGES = 1228,
            SITUATION_SHOW_OUTCOME = 1229,
            SWITCH_ACTIVE_HOUSEHOLD_CONTROL = 1235,
            RENTAL_UNIT_DATA_UPDATE = 1236,
            SHOW_RENTAL_UNIT_MANAGEMENT = 1237,
            TENANT_APPLICATION_PANEL_UPDATE = 1238,
            SHOW_MATCHMAKING_DIALOG = 1239,
            GET_ACCOUNT_DATA_FOR_CURRENT_USER = 1258,
            SET_ACCOUNT_DATA_FOR_CURRENT_USER = 1259,
            REQUEST_LIVE_QUEST_EVENTS_DATA = 1260,
            QUEST_GOAL_COMPLETE = 1261,
            QUEST_COMPLETE = 1262,
            SET_GHOST_COLOR = 1263,
            SET_PACKED_PRONOUNS_KEY = 1264,
            SET_UNFINISHED_BUSINESS_ASPIRATION = 1265,
            SIM_UNFINISHED_BUSINESS_ASPIRATION_TRACKER_UPDATE = 1266,
            GENERATE_MEMORIAL_PHOTO = 1267,
            REINCARNATION_COUNT_UPDATE = 1268,
            TRIGGER_UI_FLYAWAY = 1269,
            GET_GROUPS_FOR_EXPERIMENTS = 1270,
            SMALL_BUSINESS_DATA_UPDATE = 1271,
            SIM_BUSINESS_DELETE = 1272,
            UPDATE_BUSINESS_PRESETS = 1273,
            SET_PARTS_CUSTOM_TATTOOS = 1274,
            SET_BUSINESS_NAME_DESCRIPTION_KEY = 1275,
            SET_NPC_BUSINESS_DATA = 1276,
            /// <summary>
            /// Highest value, 1277. Enum values go out as varints, so 1 to 127 take one byte, and
            /// 128 up to 16383, which covers every member here, take two.
            /// </summary>
            SET_HOUSEHOLD_INVENTORY_REWARDS = 1277,
        }

    }

    /// <summary>
    /// Wraps a sequence of Operations as repeated tag 1 so they can travel as one message, as
    /// ObjectCreate does.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class OperationList : SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Keeps unrecognized tags from the wire for re-serialization, as in Operation.
        /// </summary>
        private global::ProtoBuf.IExtension __pbn__extensionData;

        /// <summary>
        /// Same lazy extension-store pattern as Operation, with the field passed by reference.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        /// <summary>
        /// A get-only list filled in place on deserialization. Entries keep wire order, an empty
        /// list writes no tag 1, and changes to the list raise no notification.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1)]
        public global::System.Collections.Generic.List<Operation> operations { get; } = new global::System.Collections.Generic.List<Operation>();
    }

    /// <summary>
    /// Creation payload: an optional array of component numbers, a required nested OperationList, a
    /// required def_id and two optional flags.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class ObjectCreate : SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Unknown tags from the wire are kept here and written back on serialization.
        /// </summary>
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// Whole-array property: replacing the array goes through the setter, but editing elements
        /// of the stored array raises no notification.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1)]
        public uint[] components {
            get => __pbn__components;
            set {
                // Reference comparison, as with Operation.data, so only the same array instance
                // counts as unchanged.
                if (global::System.Object.Equals(components, value))
                    return;
                this.__pbn__components = value;
                OnPropertyChanged(nameof(components));
            }
        }
        private uint[] __pbn__components;

        /// <summary>
        /// Required tag 2; the nested OperationList is written as a length-delimited sub-message
        /// holding its own operations.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public OperationList operation_list {
            get => __pbn__operation_list;
            set {
                // Returns early when Object.Equals reports the two lists equal, which includes
                // both being null.
                if (global::System.Object.Equals(operation_list, value))
                    return;
                this.__pbn__operation_list = value;
                OnPropertyChanged(nameof(operation_list));
            }
        }
        private OperationList __pbn__operation_list;

        /// <summary>
        /// Required, so def_id is written even when it is 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public ulong def_id {
            get => __pbn__def_id;
            set {
                // Value comparison on ulong, so re-assigning the same ID raises no notification.
                if (__pbn__def_id == value)
                    return;
                this.__pbn__def_id = value;
                OnPropertyChanged(nameof(def_id));
            }
        }
        /// <summary>
        /// Starts at 0, so an ObjectCreate built without setting def_id still sends tag 3 with the
        /// value 0.
        /// </summary>
        private ulong __pbn__def_id = default;

        /// <summary>
        /// DefaultValue(true) matches the getter's fallback for an unset field.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4)]
        [global::System.ComponentModel.DefaultValue(true)]
        public bool visible_to_automation {
            get => __pbn__visible_to_automation ?? true;
            set {
                // The getter reports true while unset; assigning true or false at that point stores
                // it, and it is then written.
                if (__pbn__visible_to_automation == value)
                    return;
                this.__pbn__visible_to_automation = value;
                OnPropertyChanged(nameof(visible_to_automation));
            }
        }
        /// <summary>
        /// True once any value, true or false, has been stored through the setter.
        /// </summary>
        public bool ShouldSerializevisible_to_automation() => __pbn__visible_to_automation != null;
        /// <summary>
        /// Back to unset: the getter reports true again, tag 4 is omitted, and no notification is
        /// raised.
        /// </summary>
        public void Resetvisible_to_automation() => __pbn__visible_to_automation = default(bool?);
        private bool? __pbn__visible_to_automation;

        [global::ProtoBuf.ProtoMember(5)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool notify_on_load {
            // An unset flag reads as false, the same as an explicit false.
            get => __pbn__notify_on_load ?? default;
            set {
                // Assigning false to an unset flag stores it, so the field is written.
                if (__pbn__notify_on_load == value)
                    return;
                this.__pbn__notify_on_load = value;
                OnPropertyChanged(nameof(notify_on_load));
            }
        }
        /// <summary>
        /// Any stored value, including false, puts tag 5 on the wire.
        /// </summary>
        public bool ShouldSerializenotify_on_load() => __pbn__notify_on_load != null;
        /// <summary>
        /// Clears the flag without a notification, so it reads as false and is omitted again.
        /// </summary>
        public void Resetnotify_on_load() => __pbn__notify_on_load = default(bool?);
        private bool? __pbn__notify_on_load;

    }
    /// <summary>
    /// Carries a single optional replacement ID. It is left out of the output until a value has
    /// been stored.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class ObjectReplace : SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Holds unknown wire tags so they survive a read followed by a write.
        /// </summary>
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// FixedSize writes the ID as fixed64, always eight bytes. As a varint, a value using the
        /// top bit would take ten bytes, and small values fewer.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong replacement_id {
            // An unset ID reads as 0, the same as an explicit 0; only
            // ShouldSerializereplacement_id tells them apart.
            get => __pbn__replacement_id ?? default;
            set {
                // The comparison reads the nullable field, so assigning 0 while unset stores it
                // and notifies.
                if (__pbn__replacement_id == value)
                    return;
                this.__pbn__replacement_id = value;
                OnPropertyChanged(nameof(replacement_id));
            }
        }
        /// <summary>
        /// True for any stored ID, 0 included, which is what puts tag 1 on the wire.
        /// </summary>
        public bool ShouldSerializereplacement_id() => __pbn__replacement_id != null;
        /// <summary>
        /// Clears the ID without a notification, so it is left out of the output again.
        /// </summary>
        public void Resetreplacement_id() => __pbn__replacement_id = default(ulong?);
        private ulong? __pbn__replacement_id;

    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006, CA1822
