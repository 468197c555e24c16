/*
 * Holds three boolean preferences. Each setter ignores an assignment of the current value;
 * otherwise it stores the value, sets the inherited IsChanged flag and then calls
 * OnPropertyChanged.
 */
namespace SolneNia;

using ViewModels;

public class TuningPreferences : ViewModelBase, ITuningPreferences
{
    private bool includeClassNamesInComments;

    public bool IncludeClassNamesInComments
    {
        get => includeClassNamesInComments;
        set
        {
            // The equality check keeps a repeated assignment of the same value from marking the
            // preferences as changed or calling OnPropertyChanged.
            if (includeClassNamesInComments == value)
                return;
            includeClassNamesInComments = value;
            IsChanged = true;
            OnPropertyChanged();
        }
    }

    private bool extractUseEANaming;

    public bool ExtractUseEANaming
    {
        get => extractUseEANaming;
        set
        {
            if (extractUseEANaming == value)
                return;
            extractUseEANaming = value;
            IsChanged = true;
            OnPropertyChanged();
        }
    }

    private bool extractUseSubfolders;

    public bool ExtractUseSubfolders
    {
        get => extractUseSubfolders;
        set
        {
            if (extractUseSubfolders == value)
                return;
            extractUseSubfolders = value;
            IsChanged = true;
            OnPropertyChanged();
        }
    }
}
