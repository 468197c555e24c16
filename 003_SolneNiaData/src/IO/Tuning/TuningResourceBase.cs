/*
 * Base for XML tuning resources that keeps the key's instance id in step with the root element's s
 * attribute and exposes the root's n attribute as Name. Data holds the XML bytes, and Document and
 * Root parse a fresh XDocument from those bytes on each access. SetRootAttribute edits a parsed
 * copy and writes it back through Data. Assigning a Name that contains a colon derives a new
 * TuningId, which updates both s and Key.Instance. A static table maps tuning type names and
 * extensions to resource type ids for GetTypeId.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Newtonsoft.Json;
using SolneNia.Data.IO.Core;
using SolneNia.Data.Util;
using SolneNia.Logging;
namespace SolneNia.Data.IO.Tuning
{
    public abstract class TuningResourceBase : XmlResource, IDisplayName
    {
        /// <summary>
        /// This is the reverse table, from type id to name. When an extension is registered it
        /// replaces the name, so 0x03B33DDF maps to tun.
        /// </summary>
        private static Dictionary<uint, string> lookup_name;
        /// <summary>
        /// This is the forward table read by GetTypeId. For a type it holds both the name and, if
        /// one is given, the extension.
        /// </summary>
        private static Dictionary<string, uint> lookup_id;
        /// <summary>
        /// Holds the last error from reading a root attribute; the next successful read clears it.
        /// </summary>
        private Exception _currentError;

        protected TuningResourceBase(IResourceKey key) : base(key)
        {
        }

        /// <summary>
        /// The Key setter subscribes this handler to the current key. When that key's Instance
        /// changes, the new value is written to the root s attribute and TuningId listeners are
        /// notified.
        /// </summary>
        private void OnKeyOnPropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            switch (args.PropertyName)
            {
                case "Instance":
                    SetRootAttribute("s", Key.Instance);
                    OnPropertyChanged("TuningId");
                    break;
            }
        }

        [JsonIgnore]
        [Browsable(false)]
        public Exception CurrentError
        {
            get
            {
                return _currentError;
            }
            set
            {
                // Returning early on equal values stops each successful read from raising
                // CurrentError again, because GetRootAttribute sets it to null every time.
                if (Object.Equals(value, _currentError)) return;
                _currentError = value;
                OnPropertyChanged("CurrentError");
            }
        }

        /// <summary>
        /// Parses the whole document through Root on every call, and a missing attribute yields
        /// null. With no data, Root is null and the Attribute call throws; malformed XML throws as
        /// well. In either case the catch logs the error, stores it and returns its Message in
        /// place of a value, so Name shows error text rather than null.
        /// </summary>
        protected string GetRootAttribute(string name)
        {
            try
            {
                var el = (XElement) Root;
                var attrib = el.Attribute(name);
                var result = attrib?.Value;
                CurrentError = null;
                return result;
            }
            catch (Exception ex)
            {
                BRADATOLog.Instance.Log(ex);
                CurrentError = ex;
                return ex.Message;
            }
        }

        /// <summary>
        /// Edits the first element of a freshly parsed document and saves it back to Data, which is
        /// the only way the edit reaches the stored bytes. A null value removes the attribute, and
        /// any other value is stored as its ToString text. With no data or no element, nothing is
        /// written.
        /// </summary>
        protected void SetRootAttribute(string name, object value)
        {
            try
            {
                var doc = Document;
                if (Document == null) return;
                // The first element is used here, while Root takes the first node, so the two
                // agree only when the root element is the document's first node.
                var root = doc.Elements().FirstOrDefault();
                if (root == null)
                {
                    return;
                }

                var atr = root.Attribute(name);
                if (atr == null && value != null)
                {
                    atr = new XAttribute(XName.Get(name), value != null ? value.ToString() : null);
                    root.Add(atr);
                }
                else
                {
                    if (value != null)
                    {
                        atr.Value = value != null ? value.ToString() : null;
                    }
                    else
                    {
                        atr?.Remove();
                    }
                }

                // Assigning Data goes through XmlResource's setter, which re-encodes the saved
                // bytes as UTF-8 without a byte order mark and raises XmlText.
                using (var strm = new MemoryStream())
                {
                    doc.Save(strm);
                    strm.Position = 0;
                    Data = strm.ToArray();
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        protected TuningResourceBase(uint type) : this(new ResourceKey(type))
        {
        }


        public override IResourceKey Key
        {
            get
            {
                return base.Key;
            }
            set
            {
                // Detaching from the old key first prevents a replaced key's Instance changes from
                // rewriting this resource's s attribute.
                if (base.Key != null) base.Key.PropertyChanged -= OnKeyOnPropertyChanged;
                if (value != null) value.PropertyChanged += OnKeyOnPropertyChanged;
                base.Key = value;
                OnPropertyChanged("TuningId");
            }
        }

        [JsonIgnore]
        [Browsable(false)]
        public XDocument Document
        {
            get
            {
                try
                {
                    // Each access returns a new XDocument, so changes made to it are lost unless
                    // written back through Data. Null or empty data gives null, and malformed XML
                    // throws.
                    var result = Data != null && Data.Length > 0 ? XDocument.Load(new MemoryStream(Data)) : null;
                    return result;
                }
                catch (Exception)
                {
                    throw;
                }
            }
        }

        [JsonIgnore]
        [Browsable(false)]
        public XElement Root
        {
            get
            {
                var xdoc = Document;
                if (xdoc == null) return null;
                // The cast throws InvalidCastException when the document's first node is a comment
                // or another node that is not an element.
                return (XElement) xdoc.FirstNode;
            }
        }

        public ulong? TuningId
        {
            get
            {
                // Reads the key rather than the XML, so Key must be non-null.
                return Key.Instance;
            }
            set
            {
                // A null value formats as an empty string, so s is kept but emptied while
                // Key.Instance becomes 0. The attribute is written before the key changes; if the
                // key then reports an Instance change, the handler writes s again from
                // Key.Instance.
                SetRootAttribute("s", value.ToString());
                Key.Instance = (ulong) (value ?? 0);
                OnPropertyChanged("TuningId");
            }
        }

        public string Name
        {
            get
            {
                return GetRootAttribute("n");
            }
            set
            {
                SetRootAttribute("n", value);
                OnPropertyChanged("Name");
                OnPropertyChanged("DisplayName");
                // Only a name containing a colon derives an id: the FNV.Hash64 of the whole name
                // with the top bit set, so such ids are always at least 0x8000000000000000. A name
                // without a colon leaves TuningId unchanged.
                if (value != null && value.Contains(":"))
                {
                    TuningId = FNV.Hash64(value) | 0x8000000000000000UL;
                }
            }
        }

        [JsonIgnore]
        [Browsable(false)]
        public string DisplayName
        {
            get
            {
                // Behaves exactly like Name, including returning error text when the root cannot
                // be read.
                return Name;
            }
        }

        /// <summary>
        /// Runs once before the class is first used, so both tables are filled before GetTypeId can
        /// run.
        /// </summary>
        static TuningResourceBase()
        {
            _add_inst_tuning("tuning", 0x03B33DDF, "tuning", "tun", false, "module_tuning_manager");
            _add_inst_tuning("posture", 0xAD6FDF1F, null, null, false, null);
            _add_inst_tuning("slot_type", 0x69A5DAA4, null, null, false, null);
            _add_inst_tuning("static_commodity", 0x51077643, "static_commodities", "scommodity", false, null);
            _add_inst_tuning("relationship_bit", 0x0904DF10, null, "relbit", false, null);
            _add_inst_tuning("object_state", 0x5B02819E, null, null, false, null);
            _add_inst_tuning("recipe", 0xEB97F823, null, null, false, null);
            _add_inst_tuning("game_ruleset", 0xE1477E18, null, null, false, null);
            _add_inst_tuning("statistic", 0x339BC5BD, null, null, false, null);
            _add_inst_tuning("mood", 0xBA7B60B8, null, null, false, null);
            _add_inst_tuning("buff", 0x6017E896, null, null, false, null);
            _add_inst_tuning("trait", 0xCB5FDDC7, null, null, false, null);
            _add_inst_tuning("slot_type_set", 0x3F163505, null, null, false, null);
            _add_inst_tuning("pie_menu_category", 0x03E9D964, "pie_menu_categories", null, false, null);
            _add_inst_tuning("aspiration", 0x28B64675, null, null, false, null);
            _add_inst_tuning("aspiration_category", 0xE350DBD8, "aspiration_categories", null, false, null);
            _add_inst_tuning("aspiration_track", 0xC020FCAD, null, null, false, null);
            _add_inst_tuning("objective", 0x0069453E, null, null, false, null);
            _add_inst_tuning("tutorial", 0xE04A24A3, null, null, false, null);
            _add_inst_tuning("tutorial_tip", 0x8FB3E0B1, null, null, false, null);
            _add_inst_tuning("career", 0x73996BEB, null, null, false, null);
            _add_inst_tuning("snippet", 0x7DF2169C, null, null, false, null);
            _add_inst_tuning("interaction", 0xE882D22F, null, null, false, "affordance_manager");
            _add_inst_tuning("achievement", 0x78559E9E, null, null, false, null);
            _add_inst_tuning("achievement_category", 0x2451C101, "achievement_categories", null, false, null);
            _add_inst_tuning("achievement_reward", 0x2F334E48, null, null, false, null);
            _add_inst_tuning("achievement_collection", 0x04D2B465, null, null, false, null);
            _add_inst_tuning("service_npc", 0x9CC21262, null, null, false, null);
            _add_inst_tuning("venue", 0xE6BBD7DE, null, null, false, null);
            _add_inst_tuning("reward", 0x6FA49828, null, null, false, null);
            _add_inst_tuning("test_based_score", 0x4F739CEE, null, null, false, null);
            _add_inst_tuning("maxis_lot", 0x03666059, null, null, false, null);
            _add_inst_tuning("lot_tuning", 0xD8800D66, null, null, false, null);
            _add_inst_tuning("region", 0x51E7A18D, null, null, false, null);
            _add_inst_tuning("walk_by", 0x3FD6243E, null, null, false, null);
            _add_inst_tuning("object", 0xB61DE6B4, null, null, false, "definition_manager");
            _add_inst_tuning("animation", 0xEE17C6AD, null, null, false, null);
            _add_inst_tuning("balloon", 0xEC6A8FC6, null, null, false, null);
            _add_inst_tuning("action", 0x0C772E27, null, null, false, null);
            _add_inst_tuning("object_part", 0x7147A350, null, null, false, null);
            _add_inst_tuning("situation", 0xFBC3AEEB, null, null, false, null);
            _add_inst_tuning("situation_job", 0x9C07855F, null, null, false, null);
            _add_inst_tuning("situation_goal", 0x598F28E7, null, null, false, null);
            _add_inst_tuning("situation_goal_set", 0x9DF2F1F2, null, null, false, null);
            _add_inst_tuning("strategy", 0x6224C9D6, null, null, false, null);
            _add_inst_tuning("sim_filter", 0x6E0DDA9F, null, null, false, null);
            _add_inst_tuning("topic", 0x738E6C56, null, null, false, null);
            _add_inst_tuning("sim_template", 0x0CA4C78B, null, null, false, null);
            _add_inst_tuning("subroot", 0xB7FF8F95, null, null, false, null);
            _add_inst_tuning("social_group", 0x2E47A104, null, null, false, null);
            _add_inst_tuning("tag_set", 0x49395302, null, null, false, null);
            _add_inst_tuning("template_chooser", 0x48C2D5ED, null, null, false, null);
            _add_inst_tuning("zone_director", 0xF958A092, null, null, false, null);
            _add_inst_tuning("role_state", 0x0E4D15FB, null, null, false, null);
            _add_inst_tuning("career_level", 0x2C70ADF8, null, null, false, null);
            _add_inst_tuning("career_track", 0x48C75CE3, null, null, false, null);
            _add_inst_tuning("career_event", 0x94420322, null, null, false, null);
            _add_inst_tuning("broadcaster", 0xDEBAFB73, null, null, false, null);
            _add_inst_tuning("away_action", 0xAFADAC48, null, null, false, null);
            _add_inst_tuning("royalty", 0x37EF2EE7, null, null, false, null);
            _add_inst_tuning("notebook_entry", 0x9902FA76, null, null, false, null);
            _add_inst_tuning("detective_clue", 0x537449F6, null, null, false, null);
            _add_inst_tuning("bucks_perk", 0xEC3DA10E, null, null, false, null);
            _add_inst_tuning("story_progression_action", 0xBE04173A, null, "spaction", false, null);
            _add_inst_tuning("club_seed", 0x2F59B437, null, null, false, null);
            _add_inst_tuning("club_interaction_group", 0xFA0FFA34, null, null, false, null);
            _add_inst_tuning("drama_node", 0x2553F435, null, null, false, null);
            _add_inst_tuning("ensemble", 0xB9881120, null, null, false, null);
            _add_inst_tuning("business", 0x75D807F3, null, null, false, null);
            _add_inst_tuning("tdesc_debug", 0, null, null, false, null);
        }

        /// <summary>
        /// Records the name and the id in both directions; only name, resource_type and
        /// file_extension reach the tables. A repeated name or id overwrites the earlier entry.
        /// </summary>
        private static void _add_inst_tuning(string name, uint resource_type = 0, string type_name_plural = null,
            string file_extension = null, bool use_guid_for_ref = false, string manager_name = null)
        {
            // The tables are created lazily on first registration, because the static fields start
            // unset.
            if (lookup_name == null) lookup_name = new Dictionary<uint, string>();
            if (lookup_id == null) lookup_id = new Dictionary<string, uint>();
            lookup_name[resource_type] = name;
            lookup_id[name] = resource_type;
            // For example, static_commodity with scommodity leaves lookup_id holding both names
            // and sets lookup_name[0x51077643] to scommodity.
            if (!string.IsNullOrEmpty(file_extension))
            {
                lookup_name[resource_type] = file_extension;
                lookup_id[file_extension] = resource_type;
            }
        }

        /// <summary>
        /// Any unknown name falls back to the tuning id. For example, GetTypeId("buff") gives
        /// 0x6017E896 and GetTypeId("xyz") gives 0x03B33DDF. A null name makes ContainsKey throw.
        /// </summary>
        public static uint GetTypeId(string name)
        {
            return lookup_id.ContainsKey(name) ? lookup_id[name] : lookup_id["tuning"];
        }
    }
}
