/*
 * Supplies animation clip metadata by reading the shared AppModel game file table on each access.
 */
using SolneNia.Data.FileDb.Models;
using SolneNia.Shared;

namespace SolneNia.ViewModels.Animation;
public class FiletableAnimationListProvider : IAnimationListProvider {
    public IEnumerable<ClipContentMetadata> AnimationItems => AppModel.Instance.GameFileTable.AnimationItems;
}
