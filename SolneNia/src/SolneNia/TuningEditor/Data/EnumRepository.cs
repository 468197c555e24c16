using System.Collections.Generic;
using System.Xml.Linq;
using SolneNia.TuningEditor.Models;

namespace SolneNia.TuningEditor.Data
{
    /// <summary>
    /// The enum values of the tuning descriptions, by enum type: every EnumItem (name and value)
    /// found under a TunableEnum of that type in any loaded description, so an enum field offers
    /// its values wherever its type is described.
    /// </summary>
    public class EnumRepository : IEnumRepository
    {
        private Dictionary<string, Dictionary<string, string>> map;

        /// <summary>
        /// Read from the descriptions on first use.
        /// </summary>
        public Dictionary<string, Dictionary<string, string>> Map => map ??= Load(TuningEditorData.TDescSource.Repository);

        private static Dictionary<string, Dictionary<string, string>> Load(TDescRepository repository)
        {
            var result = new Dictionary<string, Dictionary<string, string>>();
            if (repository == null)
                return result;
            foreach (TDescRepository.Entry entry in repository.LoadedClasses)
            {
                foreach (XElement tunable in repository.Get(entry.Name).Descendants("TunableEnum"))
                {
                    string type = tunable.Attribute("type")?.Value;
                    if (type == null)
                        continue;
                    if (!result.TryGetValue(type, out var items))
                        result[type] = items = new Dictionary<string, string>();
                    foreach (XElement item in tunable.Elements("EnumItem"))
                        items.TryAdd(item.Attribute("name")?.Value ?? string.Empty, item.Attribute("enum_value")?.Value);
                }
            }
            return result;
        }
    }
}
