using System.Collections.Generic;
using System.Threading.Tasks;

namespace SolneNia.ViewModels.Warehouse
{
    /// <summary>
    /// Asynchronously exports warehouse resources from a window, given the selected resource or a
    /// selection, with batch and show-explorer flags.
    /// </summary>
    public interface IResourcePorter
    {
        Task ExportResources(IWindow window, bool show_explorer, bool batch, WarehouseResourceViewModelBase selected_resource, IEnumerable<WarehouseResourceViewModelBase> selected_resources);
    }
}
