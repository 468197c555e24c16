/*
 * Defines a saved settings message of 48 gameplay options and the enums they use, serialized with
 * protobuf-net by field tag. Callers read and assign the public properties, and each changing
 * assignment calls OnPropertyChanged from the BRADATOProtoBuf base. When writing, protobuf-net
 * consults the ShouldSerialize methods to decide which tags to emit. Fields read from a save whose
 * tags this class does not declare are held in the extension slot, so they can be written back
 * out. The class's only state is one nullable backing field per setting plus that slot, and the
 * members need no particular call order.
 */
using System.ComponentModel;
using ProtoBuf;

namespace EA.Draneto.Persistence
{
  /// <summary>
  /// Every setting follows one pattern. A nullable backing field where null means "not set". A
  /// getter that falls back to the default. A setter that stores and notifies only when the stored
  /// value changes. A ShouldSerialize method so that only explicitly set values are written, and a
  /// Reset method that returns the setting to unset. A save without a given field therefore loads
  /// with that setting at its default.
  /// </summary>
  [ProtoContract]
  public class GameplayOptions : SolneNia.Shared.BRADATOProtoBuf, IExtensible
  {
    /// <summary>
    /// Storage behind IExtensible for fields whose tags no property here declares. It stays null
    /// until GetExtensionObject is called with createIfMissing true. A message whose data holds
    /// only known tags therefore carries no extension object.
    /// </summary>
    private IExtension __pbn__extensionData;

    /// <summary>
    /// Enum members are written as their integer values, so renumbering a member changes what
    /// existing saves decode to, and new members need new numbers. UNDEFINED is 4 and is not the
    /// default: an unset autonomy_level reads as FULL (3).
    /// </summary>
    [ProtoContract]
    public enum AutonomyLevel
    {
      OFF = 0,
      LIMITED = 1,
      MEDIUM = 2,
      FULL = 3,
      UNDEFINED = 4,
    }

    /// <summary>
    /// lunar_cycle_length falls back to FULL_LENGTH (2), not to the zero member TWO_DAY. For that
    /// reason its getter names the value explicitly instead of using ?? default the way
    /// season_length does.
    /// </summary>
    [ProtoContract]
    public enum LunarCycleLength
    {
      TWO_DAY = 0,
      FOUR_DAY = 1,
      FULL_LENGTH = 2,
      DOUBLE_LENGTH = 3,
      TRIPLE_LENGTH = 4,
    }

    /// <summary>
    /// NO_LUNAR_PHASE_LOCK is 8, the last member, and is the unset value of lunar_phase_lock. The
    /// zero member NEW_MOON is a real phase, so the enum's default value cannot stand in for the
    /// unset case.
    /// </summary>
    [ProtoContract]
    public enum LunarPhaseLocked
    {
      NEW_MOON = 0,
      WAXING_CRESCENT = 1,
      FIRST_QUARTER = 2,
      WAXING_GIBBOUS = 3,
      FULL_MOON = 4,
      WANING_GIBBOUS = 5,
      THIRD_QUARTER = 6,
      WANING_CRESCENT = 7,
      NO_LUNAR_PHASE_LOCK = 8,
    }

    /// <summary>
    /// NORMAL_SEASON is 0, which lets season_length fall back to default and still agree with its
    /// DefaultValue attribute. Giving a different member the value 0 would silently change that
    /// fallback while the attribute kept naming NORMAL_SEASON.
    /// </summary>
    [ProtoContract]
    public enum SeasonLength
    {
      NORMAL_SEASON = 0,
      LONG_SEASON = 1,
      VERY_LONG_SEASON = 2,
    }

    /// <summary>
    /// The zero member SUMMER is what initial_season reports when unset, because its getter uses ??
    /// default. Reordering or renumbering the members would change both saved meanings and that
    /// fallback.
    /// </summary>
    [ProtoContract]
    public enum SeasonType
    {
      SUMMER = 0,
      FALL = 1,
      WINTER = 2,
      SPRING = 3,
    }

    /// <summary>
    /// Three states rather than a bool. allow_aging defaults to ENABLED (1), while aging_enabled
    /// and unplayed_aging_enabled are separate booleans with their own storage and tags.
    /// </summary>
    [ProtoContract]
    public enum SimAgeEnabled
    {
      DISABLED = 0,
      ENABLED = 1,
      FOR_ACTIVE_FAMILY = 2,
    }

    /// <summary>
    /// UNKNOWN is 3 and is not the default: an unset sim_life_span reads as NORMAL (1), so the zero
    /// member SHORT is never the fallback.
    /// </summary>
    [ProtoContract]
    public enum SimLifeSpan
    {
      SHORT = 0,
      NORMAL = 1,
      LONG = 2,
      UNKNOWN = 3,
    }

    /// <summary>
    /// Shared by rain_options and snow_options, each with its own backing field, so the two can
    /// hold different values. WEATHER_ENABLED is 0 and is what both report when unset.
    /// </summary>
    [ProtoContract]
    public enum WeatherOption
    {
      WEATHER_ENABLED = 0,
      DISABLE_STORMS = 1,
      WEATHER_DISABLED = 2,
    }

    /// <summary>
    /// Implemented explicitly, so the method is reachable only through an IExtensible reference.
    /// The field is passed by ref so Extensible.GetExtensionObject can create the object and store
    /// it in __pbn__extensionData on first use; later calls reuse the same object.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing); }

    /// <summary>
    /// Null means never assigned, or cleared by Resetautonomy_level. Any non-null value counts as
    /// explicitly chosen, including FULL.
    /// </summary>
    private AutonomyLevel? __pbn__autonomy_level;

    /// <summary>
    /// The DefaultValue attribute and the ?? fallback in the getter are separate literals that both
    /// say FULL. A change to one needs the same change to the other, or the attribute would
    /// describe a value the getter never returns when unset.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1), DefaultValue(AutonomyLevel.FULL)]
    public AutonomyLevel autonomy_level
    {
      // Reading never changes state. An unset field stays null after a get, so merely reading a
      // setting does not cause it to be written on the next save.
      get => __pbn__autonomy_level ?? AutonomyLevel.FULL;
      // The comparison uses the backing field, not the effective value. On an unset instance,
      // assigning FULL stores it, so it is written on save. The name passed to OnPropertyChanged
      // comes from nameof, so a rename keeps the notification in step.
      set { if (__pbn__autonomy_level == value) return; __pbn__autonomy_level = value; OnPropertyChanged(nameof(autonomy_level)); }
    }
    /// <summary>
    /// Tests the backing field, not the effective value. Example: a fresh instance assigned FULL
    /// has a non-null field, so this returns true and tag 1 is written even though it holds the
    /// default.
    /// </summary>
    public bool ShouldSerializeautonomy_level() => __pbn__autonomy_level != null;
    /// <summary>
    /// Sets the field straight to null without going through the setter, so OnPropertyChanged is
    /// not called even when the effective value changes. Example: after assigning OFF, this makes
    /// the getter return FULL with no notification.
    /// </summary>
    public void Resetautonomy_level() => __pbn__autonomy_level = null;

    /// <summary>
    /// Same pattern with a bool: null, true and false are three distinct stored states, although
    /// the getter exposes only two of them.
    /// </summary>
    private bool? __pbn__selected_sim_autonomy_enabled;

    [global::ProtoBuf.ProtoMember(2), DefaultValue(true)]
    public bool selected_sim_autonomy_enabled
    {
      get => __pbn__selected_sim_autonomy_enabled ?? true;
      set { if (__pbn__selected_sim_autonomy_enabled == value) return; __pbn__selected_sim_autonomy_enabled = value; OnPropertyChanged(nameof(selected_sim_autonomy_enabled)); }
    }
    /// <summary>
    /// A stored true is written even though it equals the default; only a null field is left out of
    /// the output.
    /// </summary>
    public bool ShouldSerializeselected_sim_autonomy_enabled() => __pbn__selected_sim_autonomy_enabled != null;
    public void Resetselected_sim_autonomy_enabled() => __pbn__selected_sim_autonomy_enabled = null;

    private SimLifeSpan? __pbn__sim_life_span;

    [global::ProtoBuf.ProtoMember(3), DefaultValue(SimLifeSpan.NORMAL)]
    public SimLifeSpan sim_life_span
    {
      // Falls back to NORMAL (1), not to the zero member SHORT, which is why this getter names the
      // value instead of using ?? default.
      get => __pbn__sim_life_span ?? SimLifeSpan.NORMAL;
      set { if (__pbn__sim_life_span == value) return; __pbn__sim_life_span = value; OnPropertyChanged(nameof(sim_life_span)); }
    }
    public bool ShouldSerializesim_life_span() => __pbn__sim_life_span != null;
    public void Resetsim_life_span() => __pbn__sim_life_span = null;

    /// <summary>
    /// Independent of allow_aging. This flag and the SimAgeEnabled value are stored, reset and
    /// written separately, and nothing in this class keeps them consistent with each other.
    /// </summary>
    private bool? __pbn__aging_enabled;

    [global::ProtoBuf.ProtoMember(4), DefaultValue(true)]
    public bool aging_enabled
    {
      get => __pbn__aging_enabled ?? true;
      set { if (__pbn__aging_enabled == value) return; __pbn__aging_enabled = value; OnPropertyChanged(nameof(aging_enabled)); }
    }
    public bool ShouldSerializeaging_enabled() => __pbn__aging_enabled != null;
    public void Resetaging_enabled() => __pbn__aging_enabled = null;

    /// <summary>
    /// lessons_enabled (tag 5) and reset_lessons (tag 7) have separate fields. Assigning or
    /// resetting one never touches the other.
    /// </summary>
    private bool? __pbn__lessons_enabled;

    [global::ProtoBuf.ProtoMember(5), DefaultValue(true)]
    public bool lessons_enabled
    {
      get => __pbn__lessons_enabled ?? true;
      set { if (__pbn__lessons_enabled == value) return; __pbn__lessons_enabled = value; OnPropertyChanged(nameof(lessons_enabled)); }
    }
    public bool ShouldSerializelessons_enabled() => __pbn__lessons_enabled != null;
    public void Resetlessons_enabled() => __pbn__lessons_enabled = null;

    private bool? __pbn__tutorial_situation_enabled;

    [global::ProtoBuf.ProtoMember(6), DefaultValue(true)]
    public bool tutorial_situation_enabled
    {
      get => __pbn__tutorial_situation_enabled ?? true;
      set { if (__pbn__tutorial_situation_enabled == value) return; __pbn__tutorial_situation_enabled = value; OnPropertyChanged(nameof(tutorial_situation_enabled)); }
    }
    public bool ShouldSerializetutorial_situation_enabled() => __pbn__tutorial_situation_enabled != null;
    public void Resettutorial_situation_enabled() => __pbn__tutorial_situation_enabled = null;

    private bool? __pbn__reset_lessons;

    [global::ProtoBuf.ProtoMember(7), DefaultValue(false)]
    public bool reset_lessons
    {
      // Unlike most flags here, this one is false when unset. Assigning false to an unset instance
      // still stores it.
      get => __pbn__reset_lessons ?? false;
      set { if (__pbn__reset_lessons == value) return; __pbn__reset_lessons = value; OnPropertyChanged(nameof(reset_lessons)); }
    }
    /// <summary>
    /// As with every ShouldSerialize method here, a stored false is still written. A save can
    /// therefore record that the flag was explicitly cleared, which a later load restores as a
    /// non-null field.
    /// </summary>
    public bool ShouldSerializereset_lessons() => __pbn__reset_lessons != null;
    public void Resetreset_lessons() => __pbn__reset_lessons = null;

    private SimAgeEnabled? __pbn__allow_aging;

    [global::ProtoBuf.ProtoMember(8), DefaultValue(SimAgeEnabled.ENABLED)]
    public SimAgeEnabled allow_aging
    {
      get => __pbn__allow_aging ?? SimAgeEnabled.ENABLED;
      set { if (__pbn__allow_aging == value) return; __pbn__allow_aging = value; OnPropertyChanged(nameof(allow_aging)); }
    }
    public bool ShouldSerializeallow_aging() => __pbn__allow_aging != null;
    public void Resetallow_aging() => __pbn__allow_aging = null;

    /// <summary>
    /// An unset field and a stored true read the same through the getter, but only the stored one
    /// is written on save.
    /// </summary>
    private bool? __pbn__unplayed_aging_enabled;

    [global::ProtoBuf.ProtoMember(9), DefaultValue(true)]
    public bool unplayed_aging_enabled
    {
      get => __pbn__unplayed_aging_enabled ?? true;
      set { if (__pbn__unplayed_aging_enabled == value) return; __pbn__unplayed_aging_enabled = value; OnPropertyChanged(nameof(unplayed_aging_enabled)); }
    }
    public bool ShouldSerializeunplayed_aging_enabled() => __pbn__unplayed_aging_enabled != null;
    public void Resetunplayed_aging_enabled() => __pbn__unplayed_aging_enabled = null;

    private bool? __pbn__npc_population_enabled;

    [global::ProtoBuf.ProtoMember(10), DefaultValue(true)]
    public bool npc_population_enabled
    {
      get => __pbn__npc_population_enabled ?? true;
      set { if (__pbn__npc_population_enabled == value) return; __pbn__npc_population_enabled = value; OnPropertyChanged(nameof(npc_population_enabled)); }
    }
    public bool ShouldSerializenpc_population_enabled() => __pbn__npc_population_enabled != null;
    public void Resetnpc_population_enabled() => __pbn__npc_population_enabled = null;

    /// <summary>
    /// Unsigned, so a negative count cannot be stored. Zero and any value up to uint.MaxValue are
    /// accepted, because the setter does no range check.
    /// </summary>
    private uint? __pbn__max_player_population;

    /// <summary>
    /// The attribute uses 50u so its type matches the uint property, while the getter's 50 is
    /// converted to uint by the compiler. The two numbers must stay equal.
    /// </summary>
    [global::ProtoBuf.ProtoMember(11), DefaultValue(50u)]
    public uint max_player_population
    {
      get => __pbn__max_player_population ?? 50;
      // Example: with the field holding 50, assigning 50 returns early with no notification. With
      // the field null, assigning 50 stores it and notifies, because the comparison is against
      // null, not against the default.
      set { if (__pbn__max_player_population == value) return; __pbn__max_player_population = value; OnPropertyChanged(nameof(max_player_population)); }
    }
    public bool ShouldSerializemax_player_population() => __pbn__max_player_population != null;
    public void Resetmax_player_population() => __pbn__max_player_population = null;

    private bool? __pbn__show_wants;

    /// <summary>
    /// Tag 28 sits between tags 11 and 12 in the class. The tag, not the declaration order,
    /// identifies the field in saved data, so members may be moved within the class, but a tag must
    /// never be changed or reused.
    /// </summary>
    [global::ProtoBuf.ProtoMember(28), DefaultValue(true)]
    public bool show_wants
    {
      get => __pbn__show_wants ?? true;
      set { if (__pbn__show_wants == value) return; __pbn__show_wants = value; OnPropertyChanged(nameof(show_wants)); }
    }
    public bool ShouldSerializeshow_wants() => __pbn__show_wants != null;
    public void Resetshow_wants() => __pbn__show_wants = null;

    private SeasonLength? __pbn__season_length;

    /// <summary>
    /// DefaultValue names NORMAL_SEASON while the getter uses default. They agree only because
    /// NORMAL_SEASON is the enum's zero member.
    /// </summary>
    [global::ProtoBuf.ProtoMember(12), DefaultValue(SeasonLength.NORMAL_SEASON)]
    public SeasonLength season_length
    {
      get => __pbn__season_length ?? default;
      set { if (__pbn__season_length == value) return; __pbn__season_length = value; OnPropertyChanged(nameof(season_length)); }
    }
    public bool ShouldSerializeseason_length() => __pbn__season_length != null;
    public void Resetseason_length() => __pbn__season_length = null;

    /// <summary>
    /// rain_options and snow_options are independent fields of the same enum. Resetting one leaves
    /// the other's stored value, and its tag in the output, in place.
    /// </summary>
    private WeatherOption? __pbn__rain_options;

    [global::ProtoBuf.ProtoMember(13), DefaultValue(WeatherOption.WEATHER_ENABLED)]
    public WeatherOption rain_options
    {
      get => __pbn__rain_options ?? default;
      set { if (__pbn__rain_options == value) return; __pbn__rain_options = value; OnPropertyChanged(nameof(rain_options)); }
    }
    public bool ShouldSerializerain_options() => __pbn__rain_options != null;
    public void Resetrain_options() => __pbn__rain_options = null;

    private WeatherOption? __pbn__snow_options;

    [global::ProtoBuf.ProtoMember(14), DefaultValue(WeatherOption.WEATHER_ENABLED)]
    public WeatherOption snow_options
    {
      get => __pbn__snow_options ?? default;
      set { if (__pbn__snow_options == value) return; __pbn__snow_options = value; OnPropertyChanged(nameof(snow_options)); }
    }
    public bool ShouldSerializesnow_options() => __pbn__snow_options != null;
    public void Resetsnow_options() => __pbn__snow_options = null;

    private bool? __pbn__temperature_effects_enabled;

    [global::ProtoBuf.ProtoMember(15), DefaultValue(true)]
    public bool temperature_effects_enabled
    {
      get => __pbn__temperature_effects_enabled ?? true;
      set { if (__pbn__temperature_effects_enabled == value) return; __pbn__temperature_effects_enabled = value; OnPropertyChanged(nameof(temperature_effects_enabled)); }
    }
    public bool ShouldSerializetemperature_effects_enabled() => __pbn__temperature_effects_enabled != null;
    public void Resettemperature_effects_enabled() => __pbn__temperature_effects_enabled = null;

    private SeasonType? __pbn__initial_season;

    /// <summary>
    /// Unset reads as SUMMER through ?? default, since SUMMER is 0; the attribute names the same
    /// member.
    /// </summary>
    [global::ProtoBuf.ProtoMember(16), DefaultValue(SeasonType.SUMMER)]
    public SeasonType initial_season
    {
      get => __pbn__initial_season ?? default;
      set { if (__pbn__initial_season == value) return; __pbn__initial_season = value; OnPropertyChanged(nameof(initial_season)); }
    }
    public bool ShouldSerializeinitial_season() => __pbn__initial_season != null;
    public void Resetinitial_season() => __pbn__initial_season = null;

    private bool? __pbn__start_all_sims_opted_out_of_fame;

    /// <summary>
    /// One of the flags whose unset value is false. A caller testing the property sees false both
    /// when unset and when explicitly false, and only ShouldSerialize tells the two apart.
    /// </summary>
    [global::ProtoBuf.ProtoMember(17), DefaultValue(false)]
    public bool start_all_sims_opted_out_of_fame
    {
      get => __pbn__start_all_sims_opted_out_of_fame ?? false;
      set { if (__pbn__start_all_sims_opted_out_of_fame == value) return; __pbn__start_all_sims_opted_out_of_fame = value; OnPropertyChanged(nameof(start_all_sims_opted_out_of_fame)); }
    }
    public bool ShouldSerializestart_all_sims_opted_out_of_fame() => __pbn__start_all_sims_opted_out_of_fame != null;
    public void Resetstart_all_sims_opted_out_of_fame() => __pbn__start_all_sims_opted_out_of_fame = null;

    private bool? __pbn__npc_civic_voting_enabled;

    [global::ProtoBuf.ProtoMember(18), DefaultValue(true)]
    public bool npc_civic_voting_enabled
    {
      get => __pbn__npc_civic_voting_enabled ?? true;
      set { if (__pbn__npc_civic_voting_enabled == value) return; __pbn__npc_civic_voting_enabled = value; OnPropertyChanged(nameof(npc_civic_voting_enabled)); }
    }
    public bool ShouldSerializenpc_civic_voting_enabled() => __pbn__npc_civic_voting_enabled != null;
    public void Resetnpc_civic_voting_enabled() => __pbn__npc_civic_voting_enabled = null;

    private bool? __pbn__eco_footprint_gameplay_enabled;

    [global::ProtoBuf.ProtoMember(19), DefaultValue(true)]
    public bool eco_footprint_gameplay_enabled
    {
      get => __pbn__eco_footprint_gameplay_enabled ?? true;
      set { if (__pbn__eco_footprint_gameplay_enabled == value) return; __pbn__eco_footprint_gameplay_enabled = value; OnPropertyChanged(nameof(eco_footprint_gameplay_enabled)); }
    }
    public bool ShouldSerializeeco_footprint_gameplay_enabled() => __pbn__eco_footprint_gameplay_enabled != null;
    public void Reseteco_footprint_gameplay_enabled() => __pbn__eco_footprint_gameplay_enabled = null;

    private bool? __pbn__build_eco_effects_enabled;

    [global::ProtoBuf.ProtoMember(20), DefaultValue(true)]
    public bool build_eco_effects_enabled
    {
      get => __pbn__build_eco_effects_enabled ?? true;
      set { if (__pbn__build_eco_effects_enabled == value) return; __pbn__build_eco_effects_enabled = value; OnPropertyChanged(nameof(build_eco_effects_enabled)); }
    }
    public bool ShouldSerializebuild_eco_effects_enabled() => __pbn__build_eco_effects_enabled != null;
    public void Resetbuild_eco_effects_enabled() => __pbn__build_eco_effects_enabled = null;

    private bool? __pbn__icy_conditions_enabled;

    [global::ProtoBuf.ProtoMember(21), DefaultValue(true)]
    public bool icy_conditions_enabled
    {
      get => __pbn__icy_conditions_enabled ?? true;
      set { if (__pbn__icy_conditions_enabled == value) return; __pbn__icy_conditions_enabled = value; OnPropertyChanged(nameof(icy_conditions_enabled)); }
    }
    public bool ShouldSerializeicy_conditions_enabled() => __pbn__icy_conditions_enabled != null;
    public void Reseticy_conditions_enabled() => __pbn__icy_conditions_enabled = null;

    private bool? __pbn__thunder_snow_storms_enabled;

    [global::ProtoBuf.ProtoMember(22), DefaultValue(true)]
    public bool thunder_snow_storms_enabled
    {
      get => __pbn__thunder_snow_storms_enabled ?? true;
      set { if (__pbn__thunder_snow_storms_enabled == value) return; __pbn__thunder_snow_storms_enabled = value; OnPropertyChanged(nameof(thunder_snow_storms_enabled)); }
    }
    public bool ShouldSerializethunder_snow_storms_enabled() => __pbn__thunder_snow_storms_enabled != null;
    public void Resetthunder_snow_storms_enabled() => __pbn__thunder_snow_storms_enabled = null;

    private bool? __pbn__lifestyles_effects_enabled;

    [global::ProtoBuf.ProtoMember(23), DefaultValue(true)]
    public bool lifestyles_effects_enabled
    {
      get => __pbn__lifestyles_effects_enabled ?? true;
      set { if (__pbn__lifestyles_effects_enabled == value) return; __pbn__lifestyles_effects_enabled = value; OnPropertyChanged(nameof(lifestyles_effects_enabled)); }
    }
    public bool ShouldSerializelifestyles_effects_enabled() => __pbn__lifestyles_effects_enabled != null;
    public void Resetlifestyles_effects_enabled() => __pbn__lifestyles_effects_enabled = null;

    private bool? __pbn__dust_system_enabled;

    [global::ProtoBuf.ProtoMember(24), DefaultValue(true)]
    public bool dust_system_enabled
    {
      get => __pbn__dust_system_enabled ?? true;
      set { if (__pbn__dust_system_enabled == value) return; __pbn__dust_system_enabled = value; OnPropertyChanged(nameof(dust_system_enabled)); }
    }
    public bool ShouldSerializedust_system_enabled() => __pbn__dust_system_enabled != null;
    public void Resetdust_system_enabled() => __pbn__dust_system_enabled = null;

    private bool? __pbn__creature_aging_enabled;

    [global::ProtoBuf.ProtoMember(25), DefaultValue(true)]
    public bool creature_aging_enabled
    {
      get => __pbn__creature_aging_enabled ?? true;
      set { if (__pbn__creature_aging_enabled == value) return; __pbn__creature_aging_enabled = value; OnPropertyChanged(nameof(creature_aging_enabled)); }
    }
    public bool ShouldSerializecreature_aging_enabled() => __pbn__creature_aging_enabled != null;
    public void Resetcreature_aging_enabled() => __pbn__creature_aging_enabled = null;

    private bool? __pbn__story_progression_effects_enabled;

    [global::ProtoBuf.ProtoMember(26), DefaultValue(true)]
    public bool story_progression_effects_enabled
    {
      get => __pbn__story_progression_effects_enabled ?? true;
      set { if (__pbn__story_progression_effects_enabled == value) return; __pbn__story_progression_effects_enabled = value; OnPropertyChanged(nameof(story_progression_effects_enabled)); }
    }
    public bool ShouldSerializestory_progression_effects_enabled() => __pbn__story_progression_effects_enabled != null;
    public void Resetstory_progression_effects_enabled() => __pbn__story_progression_effects_enabled = null;

    private bool? __pbn__restrict_npc_werewolves;

    /// <summary>
    /// Default false like start_all_sims_opted_out_of_fame. Assigning false to an unset instance
    /// still stores it and causes tag 27 to be written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(27), DefaultValue(false)]
    public bool restrict_npc_werewolves
    {
      get => __pbn__restrict_npc_werewolves ?? false;
      set { if (__pbn__restrict_npc_werewolves == value) return; __pbn__restrict_npc_werewolves = value; OnPropertyChanged(nameof(restrict_npc_werewolves)); }
    }
    public bool ShouldSerializerestrict_npc_werewolves() => __pbn__restrict_npc_werewolves != null;
    public void Resetrestrict_npc_werewolves() => __pbn__restrict_npc_werewolves = null;

    private bool? __pbn__acne_enabled;

    /// <summary>
    /// Tag 29 follows tag 27 here because tag 28 is declared earlier with show_wants.
    /// </summary>
    [global::ProtoBuf.ProtoMember(29), DefaultValue(true)]
    public bool acne_enabled
    {
      get => __pbn__acne_enabled ?? true;
      set { if (__pbn__acne_enabled == value) return; __pbn__acne_enabled = value; OnPropertyChanged(nameof(acne_enabled)); }
    }
    public bool ShouldSerializeacne_enabled() => __pbn__acne_enabled != null;
    public void Resetacne_enabled() => __pbn__acne_enabled = null;

    private LunarCycleLength? __pbn__lunar_cycle_length;

    /// <summary>
    /// Falls back explicitly to FULL_LENGTH (2). Writing ?? default instead would yield TWO_DAY (0)
    /// and disagree with the attribute.
    /// </summary>
    [global::ProtoBuf.ProtoMember(30), DefaultValue(LunarCycleLength.FULL_LENGTH)]
    public LunarCycleLength lunar_cycle_length
    {
      get => __pbn__lunar_cycle_length ?? LunarCycleLength.FULL_LENGTH;
      set { if (__pbn__lunar_cycle_length == value) return; __pbn__lunar_cycle_length = value; OnPropertyChanged(nameof(lunar_cycle_length)); }
    }
    public bool ShouldSerializelunar_cycle_length() => __pbn__lunar_cycle_length != null;
    public void Resetlunar_cycle_length() => __pbn__lunar_cycle_length = null;

    private LunarPhaseLocked? __pbn__lunar_phase_lock;

    [global::ProtoBuf.ProtoMember(31), DefaultValue(LunarPhaseLocked.NO_LUNAR_PHASE_LOCK)]
    public LunarPhaseLocked lunar_phase_lock
    {
      // Unset reads as NO_LUNAR_PHASE_LOCK (8). Resetlunar_phase_lock therefore returns to that
      // value, while assigning NEW_MOON (0) stores a real phase.
      get => __pbn__lunar_phase_lock ?? LunarPhaseLocked.NO_LUNAR_PHASE_LOCK;
      set { if (__pbn__lunar_phase_lock == value) return; __pbn__lunar_phase_lock = value; OnPropertyChanged(nameof(lunar_phase_lock)); }
    }
    public bool ShouldSerializelunar_phase_lock() => __pbn__lunar_phase_lock != null;
    public void Resetlunar_phase_lock() => __pbn__lunar_phase_lock = null;

    private bool? __pbn__disable_lunar_effects;

    /// <summary>
    /// A bool beside the two lunar enums. Its unset value is false, so the getter returns false
    /// until a value is stored.
    /// </summary>
    [global::ProtoBuf.ProtoMember(32), DefaultValue(false)]
    public bool disable_lunar_effects
    {
      get => __pbn__disable_lunar_effects ?? false;
      set { if (__pbn__disable_lunar_effects == value) return; __pbn__disable_lunar_effects = value; OnPropertyChanged(nameof(disable_lunar_effects)); }
    }
    public bool ShouldSerializedisable_lunar_effects() => __pbn__disable_lunar_effects != null;
    public void Resetdisable_lunar_effects() => __pbn__disable_lunar_effects = null;

    private bool? __pbn__npc_relationship_autonomy_enabled;

    /// <summary>
    /// Tag 33 is stored separately from npc_autonomy_friendly_enabled,
    /// npc_autonomy_romantic_enabled and npc_autonomy_breakups_enabled at tags 41 to 43. No setter
    /// here reads or changes another setting.
    /// </summary>
    [global::ProtoBuf.ProtoMember(33), DefaultValue(true)]
    public bool npc_relationship_autonomy_enabled
    {
      get => __pbn__npc_relationship_autonomy_enabled ?? true;
      set { if (__pbn__npc_relationship_autonomy_enabled == value) return; __pbn__npc_relationship_autonomy_enabled = value; OnPropertyChanged(nameof(npc_relationship_autonomy_enabled)); }
    }
    public bool ShouldSerializenpc_relationship_autonomy_enabled() => __pbn__npc_relationship_autonomy_enabled != null;
    public void Resetnpc_relationship_autonomy_enabled() => __pbn__npc_relationship_autonomy_enabled = null;

    private bool? __pbn__self_discovery_enabled;

    [global::ProtoBuf.ProtoMember(34), DefaultValue(true)]
    public bool self_discovery_enabled
    {
      get => __pbn__self_discovery_enabled ?? true;
      set { if (__pbn__self_discovery_enabled == value) return; __pbn__self_discovery_enabled = value; OnPropertyChanged(nameof(self_discovery_enabled)); }
    }
    public bool ShouldSerializeself_discovery_enabled() => __pbn__self_discovery_enabled != null;
    public void Resetself_discovery_enabled() => __pbn__self_discovery_enabled = null;

    private bool? __pbn__career_lay_off_enabled;

    [global::ProtoBuf.ProtoMember(35), DefaultValue(true)]
    public bool career_lay_off_enabled
    {
      get => __pbn__career_lay_off_enabled ?? true;
      set { if (__pbn__career_lay_off_enabled == value) return; __pbn__career_lay_off_enabled = value; OnPropertyChanged(nameof(career_lay_off_enabled)); }
    }
    public bool ShouldSerializecareer_lay_off_enabled() => __pbn__career_lay_off_enabled != null;
    public void Resetcareer_lay_off_enabled() => __pbn__career_lay_off_enabled = null;

    private bool? __pbn__multi_unit_events_enabled;

    [global::ProtoBuf.ProtoMember(36), DefaultValue(true)]
    public bool multi_unit_events_enabled
    {
      get => __pbn__multi_unit_events_enabled ?? true;
      set { if (__pbn__multi_unit_events_enabled == value) return; __pbn__multi_unit_events_enabled = value; OnPropertyChanged(nameof(multi_unit_events_enabled)); }
    }
    public bool ShouldSerializemulti_unit_events_enabled() => __pbn__multi_unit_events_enabled != null;
    public void Resetmulti_unit_events_enabled() => __pbn__multi_unit_events_enabled = null;

    private bool? __pbn__reset_pivotal_moments;

    /// <summary>
    /// Behaves like reset_lessons: false when unset. A stored value stays, and is written on every
    /// save, until Resetreset_pivotal_moments clears it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(37), DefaultValue(false)]
    public bool reset_pivotal_moments
    {
      get => __pbn__reset_pivotal_moments ?? false;
      set { if (__pbn__reset_pivotal_moments == value) return; __pbn__reset_pivotal_moments = value; OnPropertyChanged(nameof(reset_pivotal_moments)); }
    }
    public bool ShouldSerializereset_pivotal_moments() => __pbn__reset_pivotal_moments != null;
    public void Resetreset_pivotal_moments() => __pbn__reset_pivotal_moments = null;

    private bool? __pbn__pivotal_moments_enabled;

    [global::ProtoBuf.ProtoMember(38), DefaultValue(true)]
    public bool pivotal_moments_enabled
    {
      get => __pbn__pivotal_moments_enabled ?? true;
      set { if (__pbn__pivotal_moments_enabled == value) return; __pbn__pivotal_moments_enabled = value; OnPropertyChanged(nameof(pivotal_moments_enabled)); }
    }
    public bool ShouldSerializepivotal_moments_enabled() => __pbn__pivotal_moments_enabled != null;
    public void Resetpivotal_moments_enabled() => __pbn__pivotal_moments_enabled = null;

    private bool? __pbn__matchmaking_gallery_sims_enabled;

    [global::ProtoBuf.ProtoMember(39), DefaultValue(true)]
    public bool matchmaking_gallery_sims_enabled
    {
      get => __pbn__matchmaking_gallery_sims_enabled ?? true;
      set { if (__pbn__matchmaking_gallery_sims_enabled == value) return; __pbn__matchmaking_gallery_sims_enabled = value; OnPropertyChanged(nameof(matchmaking_gallery_sims_enabled)); }
    }
    public bool ShouldSerializematchmaking_gallery_sims_enabled() => __pbn__matchmaking_gallery_sims_enabled != null;
    public void Resetmatchmaking_gallery_sims_enabled() => __pbn__matchmaking_gallery_sims_enabled = null;

    private bool? __pbn__matchmaking_occult_sims_enabled;

    [global::ProtoBuf.ProtoMember(40), DefaultValue(true)]
    public bool matchmaking_occult_sims_enabled
    {
      get => __pbn__matchmaking_occult_sims_enabled ?? true;
      set { if (__pbn__matchmaking_occult_sims_enabled == value) return; __pbn__matchmaking_occult_sims_enabled = value; OnPropertyChanged(nameof(matchmaking_occult_sims_enabled)); }
    }
    public bool ShouldSerializematchmaking_occult_sims_enabled() => __pbn__matchmaking_occult_sims_enabled != null;
    public void Resetmatchmaking_occult_sims_enabled() => __pbn__matchmaking_occult_sims_enabled = null;

    private bool? __pbn__matchmaking_gallery_sims_favorites_only_enabled;

    /// <summary>
    /// Tag 44 is declared before tags 41 to 43. As with show_wants, only the tag number matters to
    /// saved data.
    /// </summary>
    [global::ProtoBuf.ProtoMember(44), DefaultValue(false)]
    public bool matchmaking_gallery_sims_favorites_only_enabled
    {
      // Unset reads as false, although the two matchmaking flags declared just before it fall back
      // to true.
      get => __pbn__matchmaking_gallery_sims_favorites_only_enabled ?? false;
      set { if (__pbn__matchmaking_gallery_sims_favorites_only_enabled == value) return; __pbn__matchmaking_gallery_sims_favorites_only_enabled = value; OnPropertyChanged(nameof(matchmaking_gallery_sims_favorites_only_enabled)); }
    }
    public bool ShouldSerializematchmaking_gallery_sims_favorites_only_enabled() => __pbn__matchmaking_gallery_sims_favorites_only_enabled != null;
    public void Resetmatchmaking_gallery_sims_favorites_only_enabled() => __pbn__matchmaking_gallery_sims_favorites_only_enabled = null;

    private bool? __pbn__npc_autonomy_friendly_enabled;

    [global::ProtoBuf.ProtoMember(41), DefaultValue(true)]
    public bool npc_autonomy_friendly_enabled
    {
      get => __pbn__npc_autonomy_friendly_enabled ?? true;
      set { if (__pbn__npc_autonomy_friendly_enabled == value) return; __pbn__npc_autonomy_friendly_enabled = value; OnPropertyChanged(nameof(npc_autonomy_friendly_enabled)); }
    }
    public bool ShouldSerializenpc_autonomy_friendly_enabled() => __pbn__npc_autonomy_friendly_enabled != null;
    public void Resetnpc_autonomy_friendly_enabled() => __pbn__npc_autonomy_friendly_enabled = null;

    private bool? __pbn__npc_autonomy_romantic_enabled;

    [global::ProtoBuf.ProtoMember(42), DefaultValue(true)]
    public bool npc_autonomy_romantic_enabled
    {
      get => __pbn__npc_autonomy_romantic_enabled ?? true;
      set { if (__pbn__npc_autonomy_romantic_enabled == value) return; __pbn__npc_autonomy_romantic_enabled = value; OnPropertyChanged(nameof(npc_autonomy_romantic_enabled)); }
    }
    public bool ShouldSerializenpc_autonomy_romantic_enabled() => __pbn__npc_autonomy_romantic_enabled != null;
    public void Resetnpc_autonomy_romantic_enabled() => __pbn__npc_autonomy_romantic_enabled = null;

    private bool? __pbn__npc_autonomy_breakups_enabled;

    [global::ProtoBuf.ProtoMember(43), DefaultValue(true)]
    public bool npc_autonomy_breakups_enabled
    {
      get => __pbn__npc_autonomy_breakups_enabled ?? true;
      set { if (__pbn__npc_autonomy_breakups_enabled == value) return; __pbn__npc_autonomy_breakups_enabled = value; OnPropertyChanged(nameof(npc_autonomy_breakups_enabled)); }
    }
    public bool ShouldSerializenpc_autonomy_breakups_enabled() => __pbn__npc_autonomy_breakups_enabled != null;
    public void Resetnpc_autonomy_breakups_enabled() => __pbn__npc_autonomy_breakups_enabled = null;

    private bool? __pbn__automatic_death_inventory_handling_enabled;

    /// <summary>
    /// Default false. Unset and an explicit false read the same through the getter, but only the
    /// explicit one is written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(45), DefaultValue(false)]
    public bool automatic_death_inventory_handling_enabled
    {
      get => __pbn__automatic_death_inventory_handling_enabled ?? false;
      set { if (__pbn__automatic_death_inventory_handling_enabled == value) return; __pbn__automatic_death_inventory_handling_enabled = value; OnPropertyChanged(nameof(automatic_death_inventory_handling_enabled)); }
    }
    public bool ShouldSerializeautomatic_death_inventory_handling_enabled() => __pbn__automatic_death_inventory_handling_enabled != null;
    public void Resetautomatic_death_inventory_handling_enabled() => __pbn__automatic_death_inventory_handling_enabled = null;

    private bool? __pbn__heirloom_objects_enabled;

    [global::ProtoBuf.ProtoMember(46), DefaultValue(true)]
    public bool heirloom_objects_enabled
    {
      get => __pbn__heirloom_objects_enabled ?? true;
      set { if (__pbn__heirloom_objects_enabled == value) return; __pbn__heirloom_objects_enabled = value; OnPropertyChanged(nameof(heirloom_objects_enabled)); }
    }
    public bool ShouldSerializeheirloom_objects_enabled() => __pbn__heirloom_objects_enabled != null;
    public void Resetheirloom_objects_enabled() => __pbn__heirloom_objects_enabled = null;

    private bool? __pbn__small_business_events_enabled;

    [global::ProtoBuf.ProtoMember(47), DefaultValue(true)]
    public bool small_business_events_enabled
    {
      get => __pbn__small_business_events_enabled ?? true;
      set { if (__pbn__small_business_events_enabled == value) return; __pbn__small_business_events_enabled = value; OnPropertyChanged(nameof(small_business_events_enabled)); }
    }
    public bool ShouldSerializesmall_business_events_enabled() => __pbn__small_business_events_enabled != null;
    public void Resetsmall_business_events_enabled() => __pbn__small_business_events_enabled = null;

    private bool? __pbn__burglar_enabled;

    /// <summary>
    /// Tag 48 is the highest in the class, and every tag from 1 to 48 is used exactly once. A new
    /// setting therefore needs a tag outside that range.
    /// </summary>
    [global::ProtoBuf.ProtoMember(48), DefaultValue(true)]
    public bool burglar_enabled
    {
      get => __pbn__burglar_enabled ?? true;
      set { if (__pbn__burglar_enabled == value) return; __pbn__burglar_enabled = value; OnPropertyChanged(nameof(burglar_enabled)); }
    }
    public bool ShouldSerializeburglar_enabled() => __pbn__burglar_enabled != null;
    /// <summary>
    /// Clearing the field makes ShouldSerializeburglar_enabled return false, so the next write
    /// omits tag 48 and a later load reads the fallback true.
    /// </summary>
    public void Resetburglar_enabled() => __pbn__burglar_enabled = null;
  }
}
