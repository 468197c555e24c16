/*
 * Game-pack filter entries, each with a pack icon and a label. GetPacks yields an "all" entry
 * using -1, followed by one entry per pack in the order PackIDSorter returns, each keyed after its
 * enum value.
 */
using SolneNia.Core;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Util;
using SolneNia.ViewModels;

namespace SolneNia.Shared.ViewModels.Core;

public class GamePackChoiceViewModel(PackID pack_id, string name = null) : CloneListFilter<PackID>(pack_id, name)
{
    public override IBitmap Icon => PackIconCache.GetIcon(AppModel.Instance.GameFiles, Value);
    public override string DisplayName {
        get
        {
            // Without a key, the label is the enum name's text after its last underscore, passed
            // through SplitCamelCase.
            if (string.IsNullOrEmpty(NameKey))
                return Value.ToString().Split('_').LastOrDefault().SplitCamelCase();
            else
                return Localization.Get(NameKey);
        }
    }

    public static IEnumerable<GamePackChoiceViewModel> GetPacks()
    {
        var vals = PackIDSorter.GetPackIDsSorted();
        var placeholder = (PackID)(-1);
        yield return new GamePackChoiceViewModel(placeholder, "clone_filter_all");
        foreach (var id in vals)
            yield return new GamePackChoiceViewModel(id, $"{nameof(PackID)}_{id}");
    }

    public override bool Filter(ICatalogItem item)
    {
        // The -1 placeholder accepts every item whatever its PackID.
        if (Value == (PackID)(-1))
            return true;
        return item.PackID == Value;
    }

    public static PackID[] ValidPackIds = Enum.GetValues(typeof(PackID)).Cast<PackID>().ToArray();
}
