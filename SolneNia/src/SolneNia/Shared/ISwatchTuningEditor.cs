/*
 * Bindable editor for a swatch's tuning reference. It has commands to set, clear or customize the
 * tuning, or apply it to all swatches, plus Can flags for the last three.
 */
using System.Windows.Input;
using SolneNia.TuningEditor.Data;

namespace SolneNia.Shared
{
    public interface ISwatchTuningEditor : System.ComponentModel.INotifyPropertyChanged
    {
        TuningReference Tuning { get; }
        ICommand SetTuningCommand { get; set; }
        ICommand ClearTuningCommand { get; set; }
        ICommand CustomizeTuningCommand { get; set; }
        ICommand ApplyTuningToAllSwatchesCommand { get; set; }
        bool CanClearTuning { get; }
        bool CanCustomizeTuning { get; }
        bool CanApplyTuningToAllSwatches { get; }
    }
}
