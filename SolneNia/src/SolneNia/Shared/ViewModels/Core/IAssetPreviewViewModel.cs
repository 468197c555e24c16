/*
 * An asset picker that also exposes a warehouse package and a studio-view preview.
 */
using SolneNia.ViewModels.Warehouse;

namespace SolneNia.Shared.ViewModels.Core
{
    public interface IAssetPreviewViewModel : IAssetPickerViewModel
    {
        WarehousePackageViewModel Warehouse { get; }
        IStudioView Preview { get; }
    }
}
