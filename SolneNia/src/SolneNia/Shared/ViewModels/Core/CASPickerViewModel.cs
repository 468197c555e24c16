/*
 * Narrows the base picker's items by three chosen filters. The constructor fills each list from
 * its filter source and selects its first entry, and these assignments go through the setters, so
 * they also set IsChanged and raise notifications. Each change of a selection then raises
 * FilteredItems, so readers re-query the override at the end. That override applies the three
 * selections on top of the base filters.
 */
using SolneNia.ViewModels;

namespace SolneNia.Shared.ViewModels.Core;

/// <summary>
/// CAS picker: adds age, gender and body type filters to the base filters. Each list starts on its
/// "all" entry.
/// </summary>
public class CASPickerViewModel : AssetPickerViewModel
{
    /// <summary>
    /// The list fields hold materialized arrays; a selection field left null lets every item
    /// through.
    /// </summary>
    private IEnumerable<ICloneListFilter> ages;
    private ICloneListFilter selected_age;
    private IEnumerable<ICloneListFilter> genders;
    private ICloneListFilter selected_gender;
    private IEnumerable<ICloneListFilter> body_types;
    private ICloneListFilter selected_body_type;

    public CASPickerViewModel(IWindow window, ICatalogItem[] items) :
        base(window, items)
    {
        // ToArray fills each list once, so the first entry selected is one of the listed
        // instances. First throws if a filter source yields nothing.
        Ages = AgeGenderFilterViewModel.AgeFilters().ToArray<ICloneListFilter>();
        SelectedAge = Ages.First();
        Genders = AgeGenderFilterViewModel.GenderFilters().ToArray<ICloneListFilter>();
        SelectedGender = Genders.First();
        BodyTypes = BodyTypeFilter.All().ToArray<ICloneListFilter>();
        SelectedBodyType = BodyTypes.First();
    }

    public IEnumerable<ICloneListFilter> Ages
    {
        get => ages;
        set
        {
            // The static Equals skips notification when the same list, or an equal one, is
            // assigned again.
            if (Equals(ages, value)) return;
            ages = value;
            IsChanged = true;
            OnPropertyChanged(nameof(Ages));
        }
    }

    public ICloneListFilter SelectedAge
    {
        get => selected_age;
        set
        {
            // A selection setter raises FilteredItems before its own name, so the item list
            // refreshes on each filter change. The list setters do not raise it, because replacing
            // the choices leaves the selection as it was.
            if (Equals(selected_age, value)) return;
            selected_age = value;
            IsChanged = true;
            OnPropertyChanged(nameof(FilteredItems));
            OnPropertyChanged(nameof(SelectedAge));
        }
    }

    public IEnumerable<ICloneListFilter> Genders
    {
        get => genders;
        set
        {
            if (Equals(genders, value)) return;
            genders = value;
            IsChanged = true;
            OnPropertyChanged(nameof(Genders));
        }
    }

    public ICloneListFilter SelectedGender
    {
        get => selected_gender;
        set
        {
            if (Equals(selected_gender, value)) return;
            selected_gender = value;
            IsChanged = true;
            OnPropertyChanged(nameof(FilteredItems));
            OnPropertyChanged(nameof(SelectedGender));
        }
    }

    public IEnumerable<ICloneListFilter> BodyTypes
    {
        get => body_types;
        set
        {
            if (Equals(body_types, value)) return;
            body_types = value;
            IsChanged = true;
            OnPropertyChanged(nameof(BodyTypes));
        }
    }

    public ICloneListFilter SelectedBodyType
    {
        get => selected_body_type;
        set
        {
            if (Equals(selected_body_type, value)) return;
            selected_body_type = value;
            IsChanged = true;
            OnPropertyChanged(nameof(FilteredItems));
            OnPropertyChanged(nameof(SelectedBodyType));
        }
    }

    /// <summary>
    /// The CAS filters run after the base filters; a filter not yet set lets every item through.
    /// </summary>
    public override IEnumerable<ICatalogItem> FilteredItems =>
        base.FilteredItems.Where(x =>
            (SelectedAge?.Filter(x) ?? true)
            && (SelectedGender?.Filter(x) ?? true)
            && (SelectedBodyType?.Filter(x) ?? true));
}
