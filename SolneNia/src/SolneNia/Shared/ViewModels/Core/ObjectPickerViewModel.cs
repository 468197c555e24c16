/*
 * Exposes the base asset picker under an object-specific type and adds no behavior of its own.
 */
using SolneNia.Shared.ViewModels.Core;
using SolneNia.ViewModels;

namespace SolneNia.Shared.ViewModels.Core;

public class ObjectPickerViewModel : AssetPickerViewModel
{
    public ObjectPickerViewModel(IWindow window, ICatalogItem[] items)
        :base(window, items)
    {

    }
}
