using System.Collections.Generic;
using System.Linq;
using SolneNia.Shared;

namespace SolneNia.TuningEditor.Data
{
    /// <summary>
    /// The game's object definitions, as the tuning editor's definition picker lists them.
    /// </summary>
    public class DefinitionRepository : IDefinitionRepository
    {
        public IEnumerable<DefinitionReference> FindAll()
        {
            return AppModel.Instance.GameFileTable.ObjectItems.Select(x => new DefinitionReference
            {
                Name = x.ObjectName,
                Instance = ((ulong)x.Instance).ToString()
            });
        }
    }
}
