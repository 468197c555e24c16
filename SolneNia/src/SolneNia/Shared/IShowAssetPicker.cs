/*
 * Holds the current asset picker view model, which can be read and replaced.
 */
using SolneNia.Shared.ViewModels.Core;

namespace SolneNia.Shared
{
    public interface IShowAssetPicker
    {
        public AssetPickerViewModel CurrentPicker { get; set; }
    }
}
