/*
 * Exposes an observable list of object rigs, a multi-rig flag and the selected rig.
 */
using SolneNia.ViewModels;
using System.Collections.ObjectModel;

namespace SolneNia.Shared.ViewModels.Objects
{
    public interface IRigContentViewModel
    {
        ObservableCollection<ObjectRigViewModel> Rigs { get; }
        bool IsMultiRig { get; }
        ObjectRigViewModel SelectedRig { get; }
    }
}
