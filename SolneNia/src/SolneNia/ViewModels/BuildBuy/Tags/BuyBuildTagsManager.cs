/*
 * Lists the swatch resources of one type in a package and holds the tag editor categories shown
 * for them. Swatches are read fresh from LocalPackage on each enumeration: every resource of
 * TypeId is fetched as Type, and only ISwatchResource results are kept. A CollectionChanged
 * handler hooks each added TagEditorCategory to OnTagChanged and unhooks it on removal, so
 * category tag edits come out through this object's single TagChanged event. Choosing a swatch
 * calls DefaultExpanded on every category and recomputes the checked-first ordering in
 * AvailableCategories. Dispose tears this down in an order that keeps the handler running until
 * the last category is gone.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.Package;

namespace SolneNia.ViewModels.BuildBuy.Tags;

public class BuyBuildTagsManager : ViewModelBase, IDisposable, ITagManager {
    private ISwatchResource _selectedSwatch;
    private ObservableCollection<ITagEditorCategory> categories;
    private IDBPFPackage _localPackage;
    private IWindow _window;

    /// <summary>
    /// The handler is attached before any category exists, so every category added later gets its
    /// TagChanged forwarded.
    /// </summary>
    public BuyBuildTagsManager(IWindow window, uint typeId, IDBPFPackage localPackage, Type type) {
        Window = window;
        TypeId = typeId;
        Type = type;
        LocalPackage = localPackage;
        categories = new ObservableCollection<ITagEditorCategory>();
        categories.CollectionChanged += CategoriesOnCollectionChanged;
    }

    /// <summary>
    /// Each disposable category is disposed and then removed one at a time while the handler is
    /// still attached, so each removal unhooks its TagChanged; the handler is detached only
    /// afterwards.
    /// </summary>
    public virtual void Dispose() {
        if (Window != null) {
            Window = null;
        }

        LocalPackage = null;
        _selectedSwatch = null;

        if (categories != null) {
            // ToArray takes a snapshot, because removing items from the live collection while
            // enumerating it would throw.
            foreach (IDisposable disposable in categories.OfType<IDisposable>().ToArray()) {
                disposable.Dispose();
                categories.Remove((ITagEditorCategory)disposable);
            }

            categories.CollectionChanged -= CategoriesOnCollectionChanged;
            categories = null;
        }
    }

    public IEnumerable<ISwatchResource> Swatches {
        // LocalPackage must be set, since it is dereferenced on every enumeration, including after
        // Dispose has cleared it.
        get { return LocalPackage.FindAllByType(TypeId).Select(x => LocalPackage.FetchResource(Type, x, false)).OfType<ISwatchResource>(); }
    }

    public IList<ITagEditorCategory> Categories {
        get => categories;
    }

    public Type Type { get; }

    public IEnumerable<ITagEditorCategory> AvailableCategories {
        get {
            // Math.Min(1, n) turns any number of checked tags into 1 and none into 0, so
            // categories with a checked tag come first; the sort is stable. For example, checked
            // counts 0, 3, 1 give keys 0, 1, 1 and the order second, third, first.
            return categories.OrderByDescending(y => Math.Min(1, y.Tags.Count(x => x.IsChecked)));
        }
    }

    public uint TypeId { get; }

    public IDBPFPackage LocalPackage {
        get => _localPackage;
        set {
            if (Equals(_localPackage, value))
                return;
            _localPackage = value;
            IsChanged = true;
            // Swatches is raised because its contents depend entirely on the package.
            OnPropertyChanged(nameof(Swatches));
            OnPropertyChanged(nameof(LocalPackage));
        }
    }

    public ISwatchResource SelectedSwatch {
        get => _selectedSwatch;
        set {
            if (Equals(_selectedSwatch, value))
                return;
            _selectedSwatch = value;
            IsChanged = true;
            // DefaultExpanded runs on every category each time the selection actually changes.
            foreach (ITagEditorCategory category in categories) {
                category.DefaultExpanded();
            }

            OnPropertyChanged(nameof(SelectedSwatch));
            // AvailableCategories is raised so bound views re-sort the categories for the new
            // swatch.
            OnPropertyChanged(nameof(AvailableCategories));
        }
    }

    public IWindow Window {
        get => _window;
        set {
            if (Equals(_window, value))
                return;
            _window = value;
            IsChanged = true;
            OnPropertyChanged(nameof(Window));
        }
    }

    private void CategoriesOnCollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs notifyCollectionChangedEventArgs) {
        if (notifyCollectionChangedEventArgs.NewItems != null) {
            // OfType filters for TagEditorCategory, so any other ITagEditorCategory implementation
            // in the list is neither hooked nor unhooked.
            foreach (TagEditorCategory category in notifyCollectionChangedEventArgs.NewItems.OfType<TagEditorCategory>()) {
                category.TagChanged += OnTagChanged;
            }
        }

        if (notifyCollectionChangedEventArgs.OldItems != null) {
            foreach (TagEditorCategory category in notifyCollectionChangedEventArgs.OldItems.OfType<TagEditorCategory>()) {
                category.TagChanged -= OnTagChanged;
            }
        }
    }

    public event EventHandler<UpdateCatalogEventArgs> TagChanged;

    protected virtual void OnTagChanged(object sender, UpdateCatalogEventArgs e) {
        // The original category is passed on as the sender, not this manager.
        TagChanged?.Invoke(sender, e);
    }
}
