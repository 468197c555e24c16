/*
 * Catalog filter that matches items by their MeshGroups value; any negative value matches every
 * item, and the label defaults to the number's text.
 */
using SolneNia.Shared.ViewModels.Core;
using SolneNia.ViewModels;

namespace SolneNia.Shared
{
    public class MeshGroupFilterViewModel : CloneListFilter<int>
    {
        public MeshGroupFilterViewModel(int a, string s = null) : base(a, s ?? a.ToString())
        {
        }

        public override bool Filter(ICatalogItem item)
        {
            return Value < 0 || item.MeshGroups == Value;
        }
    }
}
