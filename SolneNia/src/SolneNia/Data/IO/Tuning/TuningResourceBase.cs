/*
 * Base for XML tuning resources. It exposes the root element's attributes s, i, c, m and n as
 * properties that read and rewrite the raw Data bytes. It also keeps a static registry mapping
 * tuning type names to 32-bit resource type IDs. Every property read reparses Data through
 * Document, and every write goes through SetRootAttribute, which serializes the changed document
 * back into Data. The static constructor fills the registry before first use, and GetTypeId
 * consults it, falling back to FNV.Hash32 of the name.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using SolneNia.Data.Util;
using SolneNia.Data.IO.Core;
using System.ComponentModel;
using System.Collections.Generic;
using SolneNia.Data.IO.BuyBuild;
using System.Text.Json.Serialization;
using SolneNia.Logging;

namespace SolneNia.Data.IO.Tuning;

public abstract class TuningResourceBase : XmlResource, IDisplayName
{
  protected TuningResourceBase(IResourceKey key) : base(key)
  {
  }

  protected TuningResourceBase(uint type) : this(new ResourceKey(type)) { }

  /// <summary>
  /// Registers each known tuning type. An ID of 0 means the ID is computed as FNV.Hash32 of the
  /// name. A given file extension also becomes a lookup key: "tuning" and "tun" both map to
  /// 0x03B33DDF, while the reverse lookup for that ID yields "tun".
  /// </summary>
  static TuningResourceBase() {
    _add_inst_tuning("tuning", 0x03B33DDF, "tuning", "tun", false, "module_tuning_manager");
    _add_inst_tuning("posture", 0xAD6FDF1F);
    _add_inst_tuning("slot_type", 0x69A5DAA4);
    _add_inst_tuning("static_commodity", 0x51077643, "static_commodities", "scommodity");
    _add_inst_tuning("relationship_bit", 0x0904DF10, null, "relbit");
    _add_inst_tuning("object_state", 0x5B02819E);
    _add_inst_tuning("recipe", 0xEB97F823);
    _add_inst_tuning("game_ruleset", 0xE1477E18);
    _add_inst_tuning("statistic", 0x339BC5BD);
    _add_inst_tuning("mood", 0xBA7B60B8);
    _add_inst_tuning("buff", 0x6017E896);
    _add_inst_tuning("trait", 0xCB5FDDC7);
    _add_inst_tuning("slot_type_set", 0x3F163505);
    _add_inst_tuning("pie_menu_category", 0x03E9D964, "pie_menu_categories");
    _add_inst_tuning("aspiration", 0x28B64675);
    _add_inst_tuning("aspiration_category", 0xE350DBD8, "aspiration_categories");
    _add_inst_tuning("aspiration_track", 0xC020FCAD);
    _add_inst_tuning("objective", 0x0069453E);
    _add_inst_tuning("tutorial", 0xE04A24A3);
    _add_inst_tuning("tutorial_tip", 0x8FB3E0B1);
    _add_inst_tuning("career", 0x73996BEB);
    _add_inst_tuning("snippet", 0x7DF2169C);
    _add_inst_tuning("interaction", 0xE882D22F, null, null, false, "affordance_manager");
    _add_inst_tuning("achievement", 0x78559E9E);
    _add_inst_tuning("achievement_category", 0x2451C101, "achievement_categories");
    _add_inst_tuning("achievement_reward", 0x2F334E48);
    _add_inst_tuning("achievement_collection", 0x04D2B465);
    _add_inst_tuning("service_npc", 0x9CC21262);
    _add_inst_tuning("venue", 0xE6BBD7DE);
    _add_inst_tuning("reward", 0x6FA49828);
    _add_inst_tuning("test_based_score", 0x4F739CEE);
    _add_inst_tuning("maxis_lot", 0x03666059);
    _add_inst_tuning("lot_tuning", 0xD8800D66);
    _add_inst_tuning("region", 0x51E7A18D);
    _add_inst_tuning("walk_by", 0x3FD6243E);
    _add_inst_tuning("object", 0xB61DE6B4, null, null, false, "definition_manager");
    _add_inst_tuning("animation", 0xEE17C6AD);
    _add_inst_tuning("balloon", 0xEC6A8FC6);
    _add_inst_tuning("action", 0x0C772E27);
    _add_inst_tuning("object_part", 0x7147A350);
    _add_inst_tuning("situation", 0xFBC3AEEB);
    _add_inst_tuning("situation_job", 0x9C07855F);
    _add_inst_tuning("situation_goal", 0x598F28E7);
    _add_inst_tuning("situation_goal_set", 0x9DF2F1F2);
    _add_inst_tuning("strategy", 0x6224C9D6);
    _add_inst_tuning("sim_filter", 0x6E0DDA9F);
    _add_inst_tuning("topic", 0x738E6C56);
    _add_inst_tuning("sim_template", 0x0CA4C78B);
    _add_inst_tuning("subroot", 0xB7FF8F95);
    _add_inst_tuning("social_group", 0x2E47A104);
    _add_inst_tuning("tag_set", 0x49395302);
    _add_inst_tuning("template_chooser", 0x48C2D5ED);
    _add_inst_tuning("zone_director", 0xF958A092);
    _add_inst_tuning("role_state", 0x0E4D15FB);
    _add_inst_tuning("career_level", 0x2C70ADF8);
    _add_inst_tuning("career_track", 0x48C75CE3);
    _add_inst_tuning("career_event", 0x94420322);
    _add_inst_tuning("broadcaster", 0xDEBAFB73);
    _add_inst_tuning("away_action", 0xAFADAC48);
    _add_inst_tuning("royalty", 0x37EF2EE7);
    _add_inst_tuning("notebook_entry", 0x9902FA76);
    _add_inst_tuning("detective_clue", 0x537449F6);
    _add_inst_tuning("bucks_perk", 0xEC3DA10E);
    _add_inst_tuning("story_progression_action", 0xBE04173A, null, "spaction");
    _add_inst_tuning("club_seed", 0x2F59B437);
    _add_inst_tuning("club_interaction_group", 0xFA0FFA34);
    _add_inst_tuning("drama_node", 0x2553F435);
    _add_inst_tuning("ensemble", 0xB9881120);
    _add_inst_tuning("business", 0x75D807F3);

    _add_inst_tuning("street", 0xF6E4CB00, require_reference: true);
    _add_inst_tuning("open_street_director", 0x4B6FDEC4);
    _add_inst_tuning("zone_modifier", 0x3C1D8799);
    _add_inst_tuning("user_interface_info", 0xB8BF1A63);

    _add_inst_tuning("call_to_action", 0xF537B2E0);
    _add_inst_tuning("sickness", 0xC3FBD8DE, "sicknesses");
    _add_inst_tuning("breed", 0x341D3F25);
    _add_inst_tuning("cas_menu_item", 0x0CBA50F4);
    _add_inst_tuning("cas_menu", 0x935A83C2);
    _add_inst_tuning("relationship_lock", 0xAE34E673);
    _add_inst_tuning("household_milestone", 0x3972E6F3);
    _add_inst_tuning("conditional_layer", 0x9183DC91, require_reference: true);
    _add_inst_tuning("season", 0xC98DD45E, require_reference: true);
    _add_inst_tuning("holiday_definition", 0x0E316F6D, require_reference: true);
    _add_inst_tuning("holiday_tradition", 0x3FCD2486, require_reference: true);
    _add_inst_tuning("weather_event", 0x5806F5BA, require_reference: true);
    _add_inst_tuning("weather_forecast", 0x497F3271, require_reference: true);
    _add_inst_tuning("lot_decoration", 0xFE2DB1AB);
    _add_inst_tuning("lot_decoration_preset", 0xDE1EF8FB);
    _add_inst_tuning("career_gig", 0xCCDB0EDD);
    _add_inst_tuning("headline", 0xF401205D, require_reference: true);
    _add_inst_tuning("rabbit_hole", 0xB16AD2FA, require_reference: true);
    _add_inst_tuning("narrative", 0x3E753C39, require_reference: true);
    _add_inst_tuning("spell", 0x1F3413D9, require_reference: true);
    _add_inst_tuning("cas_stories_question", 0x03246B9D, require_reference: true);
    _add_inst_tuning("cas_stories_answer", 0x80F12D17, require_reference: true);
    _add_inst_tuning("cas_stories_trait_chooser", 0x8DAD1549, require_reference: true);
    _add_inst_tuning("university_course_data", 0x291CAFBE, require_reference: true);
    _add_inst_tuning("university_major", 0x2758B34B, require_reference: true);
    _add_inst_tuning("university", 0xD958D5B1, "universities", require_reference: true);
    _add_inst_tuning("university_course_schedule", 0x988C2AF5, require_reference: true);
    _add_inst_tuning("sim_info_fixup", 0xE2581892, require_reference: true);
    _add_inst_tuning("cas_preference_category", 0xCE04FC4B, require_reference: true);
    _add_inst_tuning("cas_preference_item", 0xEC68FD22, require_reference: true);
    _add_inst_tuning("story_arc", 0x602B1DAD, require_reference: true);
    _add_inst_tuning("story_chapter", 0x4A864A3A, require_reference: true);
    _add_inst_tuning("lunar_cycle", 0x55493B18, "lunar_cycle", require_reference: true);
    _add_inst_tuning("clan", 0xDEBEE6A5);
    _add_inst_tuning("clan_value", 0x998ED0AB, require_reference: true);
    _add_inst_tuning("whim", 0x749A0636, require_reference: true);
    _add_inst_tuning("developmental_milestone", 0xC5224F94, require_reference: true);
    // Registered with 0, so its ID is FNV.Hash32("tdesc_debug").
    _add_inst_tuning("tdesc_debug", 0);
    _add_inst_tuning("account_reward", 0xBB0F19D8, require_reference: true);
    _add_inst_tuning("small_business_seed", 0xB22EA24D, require_reference: true);
    _add_inst_tuning("small_business_binary", 0x057424DD, require_reference: true);

    // Client tuning names are registered after the instance tuning, each with an ID of 0, so each
    // gets a hashed ID.
    _add_client_tuning();
  }

  [JsonIgnore]
  [Browsable(false)]
  public Exception CurrentError {
    get => _currentError;
    set {
      // Equals(object, object) skips the assignment when the same exception is set again, or null
      // is set while already null.
      if (Equals(value, _currentError)) return;
      _currentError = value;
    }
  }

  public override IResourceKey Key => base.Key;

  [JsonIgnore]
  [Browsable(false)]
  public XDocument Document => Data?.Length > 0 ? XDocument.Load(new MemoryStream(Data)) : null;

  [JsonIgnore]
  [Browsable(false)]
  public XElement Root => (XElement)Document?.FirstNode;

  public ulong? TuningId {
    // The tuning ID is the key's instance; the "s" root attribute holds the same number as text.
    get => Key.Instance;
    set {
      if (TuningId == value) return;
      // Writes the attribute first, then the key; a null value sets the key instance to 0.
      SetRootAttribute("s", value.ToString());
      Key.Instance = value.GetValueOrDefault();
      OnPropertyChanged(nameof(TuningId));
      IsChanged = true;
    }
  }

  public string TuningType {
    get => GetRootAttribute("i");
    set {
      if (string.Equals(TuningType, value, StringComparison.Ordinal)) return;
      SetRootAttribute("i", value);
      // Raises "Type" as well as TuningType, so listeners bound to either name refresh.
      OnPropertyChanged("Type");
      IsChanged = true;
      OnPropertyChanged(nameof(TuningType));
    }
  }

  public string Class {
    get => GetRootAttribute("c");
    set {
      if (string.Equals(Class, value, StringComparison.Ordinal)) return;
      SetRootAttribute("c", value);
      OnPropertyChanged(nameof(Class));
      IsChanged = true;
    }
  }

  public string Module {
    get => GetRootAttribute("m");
    set {
      if (string.Equals(Module, value, StringComparison.Ordinal)) return;
      SetRootAttribute("m", value);
      OnPropertyChanged(nameof(Module));
      IsChanged = true;
    }
  }

  [JsonIgnore]
  public string Name {
    get => GetRootAttribute("n");
    set {
      if (string.Equals(Name, value, StringComparison.Ordinal)) return;
      SetRootAttribute("n", value);
      OnPropertyChanged(nameof(Name));
      OnPropertyChanged(nameof(DisplayName));

      // Names containing a colon get a derived ID: the 64-bit FNV hash of the name OR 2^63, so the
      // top bit is always set and the ID is at least 0x8000000000000000. Assigning TuningId also
      // rewrites the "s" attribute and the key instance.
      if (value != null && value.Contains(":")) {
        TuningId = FNV.Hash64(value) | 9223372036854775808;
      }
      IsChanged = true;
    }
  }

  public PackID PackID {
    // The pack ID is stored in the low 16 bits of the key group and read as a signed short; the
    // high 16 bits are not part of it.
    get => (PackID)(short)Key.Group;
    set {
      if (PackID == value) return;
      // XOR with the low bits clears them, leaving Group & 0xFFFF0000; for example, 0x12345678
      // becomes 0x12340000, and OR-ing pack 0x0041 then gives 0x12340041.
      Key.Group = (uint)((int)Key.Group ^ ((int)Key.Group & 0xFFFF));
      // The ushort cast zero-extends, so a negative pack value such as -1 sets only 0xFFFF and
      // leaves the upper half intact.
      Key.Group |= (ushort)(short)value;
      IsChanged = true;
      OnPropertyChanged(nameof(PackID));
    }
  }

  [JsonIgnore]
  [Browsable(false)]
  public string DisplayName => Name;

  /// <summary>
  /// Mirrors a change to the key's Instance into the "s" attribute and raises TuningId; other key
  /// properties are ignored.
  /// </summary>
  private void OnKeyOnPropertyChanged(object sender, PropertyChangedEventArgs args) {
    switch (args.PropertyName) {
      case "Instance":
      SetRootAttribute("s", Key.Instance);
      OnPropertyChanged(nameof(TuningId));
      break;
    }
  }

  protected string GetRootAttribute(string name) {
    try {
      // Reads from the first root-level element. It throws when Data is empty (Document is null)
      // or has no element, and the catch turns that into a logged error.
      var val = Document.Elements().First().Attribute((XName)name)?.Value;
      CurrentError = null;
      return val;
    } catch (Exception e) {
      BRADATOLog.Instance.Log(e);
      CurrentError = e;
      // On failure, the exception message is returned as the attribute value and kept in
      // CurrentError, so setters that compare against the getter compare against that message. A
      // successful read clears CurrentError.
      return e.Message;
    }
  }

  /// <summary>
  /// Changes one root attribute and re-serializes the whole document into Data, and does nothing
  /// when Data is empty or has no root element. A non-null value is stored via ToString, adding the
  /// attribute if it is absent; a null value removes the existing attribute.
  /// </summary>
  protected void SetRootAttribute(string name, object value) {
    var xdoc = Document;
    if (Document == null) return;
    var xelem = xdoc.Elements().FirstOrDefault() as XElement;
    if (xelem == null) return;
    var att = xelem.Attribute(name);
    if (att == null && value != null) {
      att = new XAttribute((XName)name, value != null ? value.ToString() : null);
      xelem.Add(att);
    } else if (value != null) {
      att.Value = value != null ? value.ToString() : null;
    } else {
      att.Remove();
    }
    // Saving replaces Data with the serialized document; without this step the edit would exist
    // only in the temporary XDocument.
    using (var ms = new MemoryStream()) {
      xdoc.Save(ms);
      ms.Position = 0;
      Data = ms.ToArray();
    }
  }

  private static void _add_client_tuning() {
    _add_inst_tuning("Telemetry_MemoryUsageTelemetrySettings", 0);
    _add_inst_tuning("Telemetry_Tuning", 0);
    _add_inst_tuning("Automation", 0);
    _add_inst_tuning("BuildBuy", 0);
    _add_inst_tuning("cascameratuning", 0);
    _add_inst_tuning("casocculttuning", 0);
    _add_inst_tuning("casmodifiertuning", 0);
    _add_inst_tuning("castuning", 0);
    _add_inst_tuning("casthumbnailparttuning", 0);
    _add_inst_tuning("casoccultskintonetuning", 0);
    _add_inst_tuning("caslighting", 0);
    _add_inst_tuning("guidance_tip", 0);
    _add_inst_tuning("Thumbnail", 0);
    _add_inst_tuning("business_rule", 0);
    _add_inst_tuning("simlighting", 0);
    _add_inst_tuning("camera", 0);
    _add_inst_tuning("pubertytuning", 0);
    _add_inst_tuning("client_tutorial", 0);
    _add_inst_tuning("NativeBuildBuy", 0);
    _add_inst_tuning("Native_SeasonsWeather", 0);
    _add_inst_tuning("RegionSort", 0);
    _add_inst_tuning("Renderer_CensorTuning", 0);
    _add_inst_tuning("Renderer_FadeTuning", 0);
    _add_inst_tuning("Renderer_GlobalDofSettings", 0);
    _add_inst_tuning("Renderer_GlobalHighlightSettings", 0);
    _add_inst_tuning("Renderer_GlobalLightSettings", 0);
    _add_inst_tuning("Renderer_GlobalShadowSettings", 0);
    _add_inst_tuning("Renderer_GlobalSsaoSettings", 0);
    _add_inst_tuning("Renderer_GlobalVolLightScatteringSettings", 0);
    _add_inst_tuning("thriftstoretuning", 0);
    _add_inst_tuning("HsvTweakerSettings", 0);
    _add_inst_tuning("tagtuning", 0);
    _add_inst_tuning("tagstraitgroupmetadata", 0);
    _add_inst_tuning("tagsmetadata", 0);
    _add_inst_tuning("tagcategoriesmetadata", 0);
    _add_inst_tuning("Video_GlobalTuning", 0);
    _add_inst_tuning("Video_Playlist", 0);
    _add_inst_tuning("cas_preference_group", 0);
    _add_inst_tuning("thumbnailProp", 0);
  }

  private static void _add_inst_tuning(string name, uint resource_type = 0, string type_name_plural = null, string file_extension = null, bool use_guid_for_ref = false, string manager_name = null, bool? require_reference = null) {
    // The fields start null, so the first call creates both dictionaries.
    if (lookup_name == null)
      lookup_name = new Dictionary<uint, string>();
    if (lookup_id == null)
      lookup_id = new Dictionary<string, uint>();
    // 0 stands for no fixed ID, so the ID becomes FNV.Hash32 of the name.
    if (resource_type == 0)
      resource_type = FNV.Hash32(name);
    // Indexer assignment lets a later registration of the same name or ID overwrite an earlier one
    // instead of throwing.
    lookup_name[resource_type] = name;
    lookup_id[name] = resource_type;
    if (!string.IsNullOrEmpty(file_extension)) {
      // The extension replaces the name as the reverse lookup for this ID and becomes a second
      // forward key.
      lookup_name[resource_type] = file_extension;
      lookup_id[file_extension] = resource_type;
    }
  }

  /// <summary>
  /// Returns the registered ID for a tuning name or extension; a null or blank name means "tuning",
  /// which gives 0x03B33DDF.
  /// </summary>
  public static uint GetTypeId(string name) {
    if (string.IsNullOrWhiteSpace(name)) name = "tuning";
    if (!lookup_id.TryGetValue(name, out var id)) {
      // Unregistered names are logged as errors and hashed the same way registration hashes 0-ID
      // names, so the result equals what registering the name with 0 would have produced.
      BRADATOLog.Instance.Log(LogLevel.Error, $"Unknown tuning type {name}. Type ID will not be correct");
      id = FNV.Hash32(name);
    }
    return id;
  }

  private Exception _currentError;

  /// <summary>
  /// Reverse map from type ID to name, or to file extension when one was given.
  /// </summary>
  private static Dictionary<uint, string> lookup_name;

  /// <summary>
  /// Forward map from both names and file extensions to type ID.
  /// </summary>
  private static Dictionary<string, uint> lookup_id;
}
