using System.Collections.Generic;
using System.Linq;
using SolneNia.Shared;

namespace SolneNia.TuningEditor.Data
{
    /// <summary>
    /// The game's CAS parts, as the tuning editor's CAS part picker lists them.
    /// </summary>
    public class CASPartRepository : ICASPartRepository
    {
        public IEnumerable<CASPartReference> FindAll()
        {
            return AppModel.Instance.GameFileTable.CASItems.Select(x => new CASPartReference
            {
                Name = x.Name,
                Instance = ((ulong)x.Instance).ToString()
            });
        }
    }
}
