/*
 * An asset picker with an extra list of filters for mesh group counts and a selected filter.
 */
using System.Collections.Generic;

namespace SolneNia.Shared.ViewModels.Core
{
    public interface IPickerMeshGroupCounts : IAssetPickerViewModel
    {
        IEnumerable<ICloneListFilter> MeshGroupCounts { get; }
        ICloneListFilter SelectedMeshGroupCount { get; set; }
    }
}
