/*
 * Asset picker that adds a CASTraits flag; changing it marks the picker as changed and raises
 * PropertyChanged, while setting the same value does nothing.
 */
using SolneNia.Data;
using SolneNia.ViewModels;
using SolneNia.ViewModels.BuildBuy;

namespace SolneNia.Shared.ViewModels.Core;

public class AnimationPickerViewModel : AssetPickerViewModel
{
    private bool casTraits = false;

    public AnimationPickerViewModel(
        IWindow window,
        ICatalogItem[] items)
        : base(window, items)
    { }

    public bool CASTraits
    {
        get => casTraits;
        set
        {
            if (casTraits == value)
                return;

            casTraits = value;

            IsChanged = true;
            OnPropertyChanged(nameof(CASTraits));
        }
    }
}
