/*
 * Holds the settable collection of selected warehouse resources.
 */
using System.Collections.Generic;

namespace SolneNia.ViewModels.Warehouse
{
    public interface IWarehouseResourceList
    {
        IEnumerable<WarehouseResourceViewModelBase> SelectedResources { get; set; }
    }
}
