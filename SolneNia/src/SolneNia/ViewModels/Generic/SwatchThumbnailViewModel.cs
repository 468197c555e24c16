/*
 * Thumbnail choices under a swatch parent. Selection lives in the parent's SelectedThumbnail, so
 * selecting one thumbnail replaces the previous choice for that swatch. The constructor subscribes
 * to language changes so the LocalizedText binding refreshes, and Dispose removes that
 * subscription.
 */
using SolneNia.Data.IO.BuyBuild;
using SolneNia.ViewModels.Warehouse;
using System;

namespace SolneNia.ViewModels.Generic;

public abstract class SwatchThumbnailViewModel : Sims4CustomContent, ISelectableItem
{
    protected SwatchThumbnailViewModel(Sims4SwatchContent other) : base(other)
    {
        Localization.LanguageChanged += LocalizationOnLanguageChanged;
    }

    public Sims4SwatchContent? Swatch => Parent as Sims4SwatchContent;
    public ISwatchResource? SwatchResource => Swatch?.SwatchResource;

    public bool IsSelected
    {
        get => Swatch?.SelectedThumbnail == this;
        set
        {
            var oldValue = IsSelected;
            if (oldValue == value) return;
            // The null-forgiving operator assumes Parent is a Sims4SwatchContent; otherwise this
            // throws.
            Swatch!.SelectedThumbnail = this;
            IsChanged = true;
            OnPropertyChanged(nameof(IsSelected));
        }
    }

    public abstract string LocalizedText { get; }

    private void LocalizationOnLanguageChanged(object? sender, EventArgs event_args)
    {
        OnPropertyChanged(nameof(LocalizedText));
    }

    public override void Dispose()
    {
        base.Dispose();
        // Removes the constructor's handler so a disposed thumbnail stops receiving language
        // notifications.
        Localization.LanguageChanged -= LocalizationOnLanguageChanged;
    }
}
