/*
 * Base for clone-list filters that each hold one typed value and an optional localization key,
 * while subclasses decide in Filter whether a catalog item passes. Changing Value or NameKey sets
 * IsChanged and raises notifications for that property and for DisplayName, because the label is
 * derived from both.
 */
using SolneNia.ViewModels;

namespace SolneNia.Shared.ViewModels.Core;

public abstract class CloneListFilter<T> : ViewModelBase, ICloneListFilter
{
    T value;
    string name_key;

    public abstract bool Filter(ICatalogItem item);


    public virtual IBitmap Icon => null;

    public virtual string DisplayName
    {
        get
        {
            // A non-empty key takes priority, and only without one does the value's own text
            // become the label.
            if (!string.IsNullOrEmpty(NameKey))
                return Localization.Get(NameKey);
            return Value.ToString();
        }
    }

    public T Value
    {
        get => value;
        set
        {
            // Setting an equal value returns here, so it raises nothing and leaves IsChanged
            // untouched.
            if (Equals(this.value, value))
                return;
            this.value = value;
            IsChanged = true;
            OnPropertyChanged(nameof(DisplayName));
            OnPropertyChanged();
        }
    }

    public string NameKey
    {
        get => name_key;
        set
        {
            if (string.Equals(name_key, value, StringComparison.Ordinal))
                return;
            name_key = value;
            IsChanged = true;
            OnPropertyChanged(nameof(DisplayName));
            OnPropertyChanged();
        }
    }

    public CloneListFilter(T value, string name_key = null)
    {
        // Assignment goes through the setters, so IsChanged ends up set whenever either argument
        // differs from its default.
        Value = value;
        NameKey = name_key;
    }
}
