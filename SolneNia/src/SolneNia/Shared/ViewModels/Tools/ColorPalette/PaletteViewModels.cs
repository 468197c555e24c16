using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Windows.Media;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using MahApps.Metro.Controls;
using MahApps.Metro.Controls.Dialogs;
using SolneNia.Data.IO.Package;
using SolneNia.Data.IO.Tags;
using SolneNia.Data.IO.Util;
using SolneNia.Logging;
using SolneNia.ViewModels;
using SolneNia.ViewModels.Generic;
using Serilog.Events;

namespace SolneNia.Shared.ViewModels.Tools.ColorPalette;

/// <summary>
/// View model for one palette swatch: its name, up to three colors stored as hex strings, and its
/// tags. Edits are written straight into Model and flag the owning palette through NeedsSave.
/// </summary>
public class PaletteSwatchViewModel : ViewModelBase, ISwatchEditor, ISwatchColors, IDisposable
{
    public PaletteSwatchViewModel(PaletteViewModel parent, PaletteSwatch model)
    {
        Model = model;
        // Held weakly, so a swatch does not keep its palette alive. Palette returns null once the
        // palette has been collected.
        this.parent = new WeakReference(parent);

        // Wrapped before the handler is attached. From then on every add, remove or move rebuilds
        // Model.Tags.
        Tags = new ObservableCollection<PaletteTagViewModel>(Model.Tags.Select(x => new PaletteTagViewModel(this, x)));
        Tags.CollectionChanged += Tags_CollectionChanged;
    }

    #region Commands

    /// <summary>
    /// Command to clear the color swatch for primary color.
    /// </summary>
    public ICommand ClearColorA => Palette?.ClearColorA;

    /// <summary>
    /// Command to clear the color swatch for secondary color.
    /// </summary>
    public ICommand ClearColorB => Palette?.ClearColorB;

    /// <summary>
    /// Command to clear the color swatch for tertiary color.
    /// </summary>
    public ICommand ClearColorC => Palette?.ClearColorC;

    #endregion Commands

    #region Backing Fields

    private readonly WeakReference parent;

    private ObservableCollection<PaletteTagViewModel> bag_Tags;

    private PaletteSwatch bag_Model;

    private PaletteTagViewModel bag_SelectedTag;
    #endregion Backing Fields

    #region Properties

    /// <summary>
    /// Gets or sets the data model for the current palette color swatch.
    /// </summary>
    public PaletteSwatch Model
    {
        get => bag_Model;
        set
        {
            if (Equals(bag_Model, value))
            {
                return;
            }

            bag_Model = value;
            IsChanged = true;
            OnPropertyChanged(nameof(Name));
            OnPropertyChanged(nameof(ColorA));
            OnPropertyChanged(nameof(SwatchColors));
            // Also raised under the explicit interface member's name, so bindings made through
            // ISwatchColors refresh too.
            OnPropertyChanged("SolneNia.ISwatchColors.SwatchColors");
            OnPropertyChanged(nameof(HasColorA));
            OnPropertyChanged(nameof(ColorB));
            OnPropertyChanged(nameof(HasColorB));
            OnPropertyChanged(nameof(ColorC));
            OnPropertyChanged(nameof(HasColorC));
            OnPropertyChanged(nameof(Model));
        }
    }

    /// <summary>
    /// Gets the palette view model for this palette color swatch.
    /// </summary>
    public PaletteViewModel Palette => parent?.Target as PaletteViewModel;

    /// <summary>
    /// Gets whether or not this palette color swatch has tags.
    /// </summary>
    public bool HasTags => Tags.Any();

    /// <summary>
    /// Gets or sets the collection of color swatch tags.
    /// </summary>
    public ObservableCollection<PaletteTagViewModel> Tags
    {
        get => bag_Tags;
        set
        {
            if (Equals(bag_Tags, value))
            {
                return;
            }

            bag_Tags = value;
            IsChanged = true;
            OnPropertyChanged(nameof(HasTags));
            OnPropertyChanged(nameof(Tags));
        }
    }

    /// <summary>
    /// Gets or sets the selected color swatch tag.
    /// </summary>
    public PaletteTagViewModel SelectedTag
    {
        get => bag_SelectedTag;
        set
        {
            if (Equals(bag_SelectedTag, value))
            {
                return;
            }

            bag_SelectedTag = value;
            IsChanged = true;
            OnPropertyChanged(nameof(SelectedTag));
        }
    }

    #region Colors

    #region Primary

    /// <summary>
    /// Gets or sets the current palette color swatch name.
    /// </summary>
    public string Name
    {
        get => Model.Name;
        set
        {
            if (string.Equals(Name, value, StringComparison.Ordinal))
            {
                return;
            }

            Model.Name = value;
            // Model is updated first, then the palette is flagged as unsaved. The same order is
            // used in the color setters.
            Palette.NeedsSave();
            IsChanged = true;
            OnPropertyChanged(nameof(Name));
        }
    }

    /// <summary>
    /// Gets the list of colors in the current color palette.
    /// </summary>
    public Color[] SwatchColors =>
        new[] { ColorA, ColorB, ColorC }.Where(x => x.A > 0).ToArray();

    #endregion Primary

    #region Color A

    /// <summary>
    /// Gets or sets the primary color of the current color palette.
    /// </summary>
    public Color ColorA
    {
        get => GetColor(Model.ColorA);
        set
        {
            if (ColorA == value)
            {
                return;
            }

            // Stored as an 8-digit ARGB hex string. An alpha of zero makes the color vanish from
            // SwatchColors.
            Model.ColorA = SetColor(value);
            Palette.NeedsSave();
            IsChanged = true;
            OnPropertyChanged(nameof(SwatchColors));
            OnPropertyChanged("SolneNia.ISwatchColors.SwatchColors");
            OnPropertyChanged(nameof(HasColorA));
            OnPropertyChanged(nameof(ColorA));
        }
    }

    /// <summary>
    /// Gets whether or not the Color A is set to a non-transparent value.
    /// </summary>
    public bool HasColorA => ColorA.A > 0;

    #endregion Color A

    #region Color B
    /// <summary>
    /// Gets or sets the active Color B
    /// </summary>
    public Color ColorB
    {
        get => GetColor(Model.ColorB);
        set
        {
            if (ColorB == value)
            {
                return;
            }

            Model.ColorB = SetColor(value);
            Palette.NeedsSave();
            IsChanged = true;
            OnPropertyChanged(nameof(SwatchColors));
            OnPropertyChanged("SolneNia.ISwatchColors.SwatchColors");
            OnPropertyChanged(nameof(HasColorB));
            OnPropertyChanged(nameof(ColorB));
        }
    }

    /// <summary>
    /// Gets whether or not the Color B is set to a non-transparent value.
    /// </summary>
    public bool HasColorB => ColorB.A > 0;
    #endregion Color B

    #region Color C

    /// <summary>
    /// Gets or sets the active Color C
    /// </summary>
    public Color ColorC
    {
        get => GetColor(Model.ColorC);
        set
        {
            if (ColorC == value)
            {
                return;
            }

            Model.ColorC = SetColor(value);
            Palette.NeedsSave();
            IsChanged = true;
            OnPropertyChanged(nameof(SwatchColors));
            OnPropertyChanged("SolneNia.ISwatchColors.SwatchColors");
            OnPropertyChanged(nameof(HasColorC));
            OnPropertyChanged(nameof(ColorC));
        }
    }

    /// <summary>
    /// Gets whether or not the Color C is set to a non-transparent value.
    /// </summary>
    public bool HasColorC => ColorC.A > 0;

    #endregion Color C

    #endregion Colors

    /// <summary>
    /// Gets the object that raises property change notifications for this swatch.
    /// </summary>
    public INotifyPropertyChanged ChangeSource => this;
    #endregion Properties

    #region Methods

    /// <summary>
    /// Event triggered when the Tags collection changes.
    /// </summary>
    private void Tags_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
        // Replaces Model.Tags with a new list in the view order. Tags are never patched in place.
        Model.Tags = Tags.Select(x => x.Model).ToList();
        Palette.NeedsSave();
    }

    /// <summary>
    /// Update the palette color string.
    /// </summary>
    /// <param name="value">Color value to set.</param>
    public string SetColor(Color value) => value.ToArgb().ToString("X8");

    /// <summary>
    /// Gets the display color from the palette color string.
    /// </summary>
    /// <param name="color">Color value to get.</param>
    public Color GetColor(string color)
    {
        // Stays 0 for null, blank or unparsable input. That gives alpha 0, which SwatchColors
        // treats as no color.
        var value = 0;
        if (!string.IsNullOrWhiteSpace(color))
        {
            try
            {
                // A leading '#' is accepted. Parsing as unsigned and then reinterpreting keeps
                // values with alpha of 0x80 or more from overflowing int. For example, "#80FF0000"
                // becomes 0x80FF0000, a half-transparent red.
                value = unchecked((int)Convert.ToUInt32(color.Replace("#", ""), 16));
            }
            catch (Exception ex)
            {
                // Bad input, such as non-hex text or more than 8 digits, is logged and swallowed
                // rather than thrown to the binding.
                BRADATOLog.Instance.Log(ex);
            }
        }
        return Color.FromArgb(value);
    }

    /// <summary>
    /// Triggers when a property is changed.
    /// </summary>
    /// <param name="propertyName">Name of the property that was changed.</param>
    public override void OnPropertyChanged(string propertyName)
    {
        base.OnPropertyChanged(propertyName);
        // Mirrors the tag chosen here into the manager by matching TagValue. It sets null when
        // there is no match, and leaves the manager untouched when the selection is cleared.
        if (propertyName == nameof(SelectedTag))
        {
            if (SelectedTag != null)
            {
                Tag foundTag = Palette.Manager.TagList.FirstOrDefault(x => x.TagValue == SelectedTag?.Model.Value);
                Palette.Manager.SelectedTag = foundTag;
            }
        }

    }



    #endregion Methods

    /// <summary>
    /// Only detaches the Tags handler. The tag view models themselves are left as they are.
    /// </summary>
    public void Dispose()
    {
        if (Tags != null)
        {
            Tags.CollectionChanged -= Tags_CollectionChanged;
        }
    }

    /// <summary>
    /// Gets the ISwatchColors.SwatchColors
    /// </summary>
    List<Color> ISwatchColors.SwatchColors
    {
        // Builds a new list on every read. Assignments through the interface are ignored.
        get => SwatchColors.ToList();
        set
        {
        }
    }
}

/// <summary>
/// View model for one swatch tag. It splits the tag value's text into a category and a display name
/// at the first underscore.
/// </summary>
public class PaletteTagViewModel : ViewModelBase
{
    /// <summary>
    /// Weak, so a tag does not keep its swatch alive. Swatch returns null after collection.
    /// </summary>
    private readonly WeakReference wr;

    private PaletteTag bag_Model;

    #region Commands

    /// <summary>
    /// Command to remove a color swatch tag.
    /// </summary>
    public ICommand RemoveTagCommand => Swatch.Palette.Manager.RemoveTagCommand;

    #endregion Commands

    public PaletteTagViewModel(PaletteSwatchViewModel parent, PaletteTag model)
    {
        wr = new WeakReference(parent);
        Model = model;
    }

    #region Properties

    /// <summary>
    /// Gets or sets the palette color swatch tag data model.
    /// </summary>
    public PaletteTag Model
    {
        get => bag_Model;
        set
        {
            if (Equals(bag_Model, value))
            {
                return;
            }

            bag_Model = value;
            IsChanged = true;
            OnPropertyChanged(nameof(Category));
            OnPropertyChanged(nameof(Model));
        }
    }

    /// <summary>
    /// Gets the palette color swatch for this color swatch tag.
    /// </summary>
    public PaletteSwatchViewModel Swatch => wr?.Target as PaletteSwatchViewModel;

    /// <summary>
    /// Gets the category for this palette color swatch tag.
    /// </summary>
    public string Category => Model.Value.ToString().Split('_').First();
    #endregion Properties

    #region Methods

    public override string ToString()
    {
        var rv = Model.Value.ToString();
        var category = Category + "_";
        // Values without an underscore fail this test and are shown unchanged. For example,
        // "Color_Red" displays as "Red".
        if (rv.StartsWith(category))
        {
            rv = rv.Replace(category, "");
        }

        return rv;
    }
    #endregion Methods
}

/// <summary>
/// View model for one palette file. It owns the swatch view models, tracks unsaved changes in
/// HasChanges, and writes the model as JSON under a file name built from Name.
/// </summary>
public class PaletteViewModel : ViewModelBase, ISwatchCollection, IDisposable
{
    public PaletteViewModel(ColorPaletteManagerViewModel parent, Palette model)
    {
        Model = model;
        this.parent = new WeakReference(parent);

        Swatches = new ObservableCollection<PaletteSwatchViewModel>();
        foreach (var swatch in Model.Swatches)
        {
            Swatches.Add(new PaletteSwatchViewModel(this, swatch));
        }
        // Null when the palette has no swatches.
        SelectedSwatch = Swatches.FirstOrDefault();
        // Attached after the initial fill, so loading does not flag the palette as needing a save.
        Swatches.CollectionChanged += Swatches_CollectionChanged;
        // Remembers the file the palette was loaded under. After a rename, Save uses it to remove
        // the old file.
        CurrentFilename = Filename;
        // The setters above all raise IsChanged, so it is reset once construction is done.
        IsChanged = false;
    }

    #region Commands

    /// <summary>
    /// Command to add a color swatch to a palette.
    /// </summary>
    public ICommand AddSwatchCommand => Manager?.AddSwatchCommand;

    /// <summary>
    /// Command to remove a color swatch from a palette.
    /// </summary>
    public ICommand RemoveSwatchCommand => Manager?.RemoveSwatchCommand;

    /// <summary>
    /// Command to clear the color swatch for primary color.
    /// </summary>
    public ICommand ClearColorA => Manager?.ClearColorA;

    /// <summary>
    /// Command to clear the color swatch for secondary color.
    /// </summary>
    public ICommand ClearColorB => Manager?.ClearColorB;

    /// <summary>
    /// Command to clear the color swatch for tertiary color.
    /// </summary>
    public ICommand ClearColorC => Manager?.ClearColorC;

    #endregion Commands

    #region Backing Fields

    private readonly WeakReference parent;
    private bool bag_HasChanges;

    private Palette bag_Model;

    private ObservableCollection<PaletteSwatchViewModel> bag_Swatches;

    private PaletteSwatchViewModel bag_SelectedSwatch;

    /// <summary>
    /// List of characters used for invalid palette names.
    /// </summary>
    public static char[] InvalidFilenameCharacters =
    {
        '\\', '/', ':', '*', '?', '"', '<', '>', '|'
    };

    private string bag_CurrentFilename;
    #endregion Backing Fields

    #region Properties

    /// <summary>
    /// Gets or sets the data model of the current color palette.
    /// </summary>
    public Palette Model
    {
        get => bag_Model;
        set
        {
            if (Equals(bag_Model, value))
            {
                return;
            }

            bag_Model = value;
            IsChanged = true;
            OnPropertyChanged(nameof(Creator));
            OnPropertyChanged(nameof(Description));
            OnPropertyChanged(nameof(Filename));
            OnPropertyChanged(nameof(Name));
            OnPropertyChanged(nameof(NameIsValid));
            OnPropertyChanged(nameof(Model));
        }
    }

    /// <summary>
    /// A list of color swatches in the current palette.
    /// </summary>
    public ObservableCollection<PaletteSwatchViewModel> Swatches
    {
        get => bag_Swatches;
        set
        {
            if (Equals(bag_Swatches, value))
            {
                return;
            }

            bag_Swatches = value;
            IsChanged = true;
            OnPropertyChanged(nameof(CanRemoveSwatch));
            // Raised under the explicit interface names as well, so bindings through
            // ISwatchCollection pick up the replaced collection.
            OnPropertyChanged("SolneNia.ViewModels.Generic.ISwatchCollection.SwatchesChanged");
            OnPropertyChanged("SolneNia.ViewModels.Generic.ISwatchCollection.Swatches");
            OnPropertyChanged(nameof(Swatches));
        }
    }

    /// <summary>
    /// The palette color swatch currently selected.
    /// </summary>
    public PaletteSwatchViewModel SelectedSwatch
    {
        get => bag_SelectedSwatch;
        set
        {
            if (Equals(bag_SelectedSwatch, value))
            {
                return;
            }

            bag_SelectedSwatch = value;
            IsChanged = true;
            OnPropertyChanged("SolneNia.ViewModels.Generic.ISwatchCollection.SelectedSwatch");
            OnPropertyChanged(nameof(SelectedSwatch));
        }
    }

    /// <summary>
    /// Gets the color palette manager.
    /// </summary>
    public ColorPaletteManagerViewModel Manager => parent?.Target as ColorPaletteManagerViewModel;

    /// <summary>
    /// Gets the palette's creator.
    /// </summary>
    public string Creator
    {
        get => Model.Creator;
        set
        {
            if (string.Equals(Creator, value, StringComparison.Ordinal))
            {
                return;
            }

            Model.Creator = value;
            NeedsSave();
            IsChanged = true;
            OnPropertyChanged(nameof(Creator));
        }
    }

    /// <summary>
    /// Gets the palette description.
    /// </summary>
    public string Description
    {
        get => Model.Description;
        set
        {
            if (string.Equals(Description, value, StringComparison.Ordinal))
            {
                return;
            }

            Model.Description = value;
            NeedsSave();
            IsChanged = true;
            OnPropertyChanged(nameof(Description));
        }
    }

    /// <summary>
    /// Whether there are changes to be saved.
    /// </summary>
    public bool HasChanges
    {
        get => bag_HasChanges;
        set
        {
            if (bag_HasChanges == value)
            {
                return;
            }
            bag_HasChanges = value;
            IsChanged = true;
            OnPropertyChanged(nameof(HasChanges));
        }
    }

    /// <summary>
    /// Gets the filename for the color palette.
    /// </summary>
    public string Filename => Path.Combine(AppGlobals.StudioPalettesPath, Model.Name + ".s4spalette");

    /// <summary>
    /// Gets or sets the palette name.
    /// </summary>
    public string Name
    {
        get => Model.Name;
        set
        {
            if (Model.Name != value)
            {
                Model.Name = value;
            }
            IsChanged = true;
            // NameIsValid depends on Name, so it is re-raised with it.
            OnPropertyChanged(nameof(NameIsValid));
            OnPropertyChanged(nameof(Name));
        }
    }

    public string CurrentFilename
    {
        get => bag_CurrentFilename;
        set
        {
            if (string.Equals(bag_CurrentFilename, value, StringComparison.Ordinal))
            {
                return;
            }
            bag_CurrentFilename = value;
            IsChanged = true;
            OnPropertyChanged(nameof(CurrentFilename));
        }
    }

    /// <summary>
    /// Gets whether or not the palette has a valid name and can be saved.
    /// </summary>
    public bool NameIsValid
    {
        get
        {
            // Only these nine characters are rejected. Other names pass, and so may be saved.
            foreach (var c in InvalidFilenameCharacters)
            {
                if (Name.Contains(c))
                {
                    return false;
                }
            }
            return true;
        }
    }
    #endregion Properties

    /// <summary>
    /// Whether or not a color swatch can be removed.
    /// </summary>
    public bool CanRemoveSwatch => Swatches.Count > 1;

    #region Methods

    /// <summary>
    /// Event triggered when the palette's color swatch collection changes.
    /// </summary>
    private void Swatches_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
        // Rebuilds Model.Swatches in view order, so reordering in the UI changes the saved order.
        Model.Swatches = Swatches.Select(x => x.Model).ToList();
        NeedsSave();
    }

    /// <summary>
    /// Sets that the color palette should be saved.
    /// </summary>
    public void NeedsSave()
    {
        HasChanges = true;
    }

    /// <summary>
    /// Saves the current color palette.
    /// </summary>
    public void Save()
    {
        // After a rename, the file under the old name is deleted before the new one is written.
        // Without this, both files would remain.
        if (CurrentFilename != Filename && File.Exists(CurrentFilename))
        {
            File.Delete(CurrentFilename);
        }

        // File.CreateText overwrites any existing file with the new name.
        using (var sw = File.CreateText(Filename))
        {
            sw.Write(BRADATOJson.SerializeObject(Model));
            // From here on the current name is the one a later rename will delete.
            CurrentFilename = Filename;
        }

        HasChanges = false;
        IsChanged = false;
    }

    /// <summary>
    /// Triggers when a property is changed.
    /// </summary>
    /// <param name="propertyName">Name of the property that was changed.</param>
    public override void OnPropertyChanged(string propertyName)
    {
        base.OnPropertyChanged(propertyName);
    }

    /// <summary>
    /// Whether or not the current palette can be saved.
    /// </summary>
    public bool CanSave()
    {
        // The name rule is the only condition checked.
        if (!NameIsValid)
        {
            return false;
        }
        return true;
    }
    #endregion Methods

    /// <summary>
    /// Disposes the palette view model.
    /// </summary>
    public void Dispose()
    {
        if (Swatches != null)
        {
            // Detached before Clear. Otherwise Clear would run the handler, empty Model.Swatches
            // and flag the palette as unsaved.
            Swatches.CollectionChanged -= Swatches_CollectionChanged;
            foreach (var swatch in Swatches)
            {
                swatch.Dispose();
            }
            Swatches.Clear();
        }
    }

    /// <summary>
    /// Gets the ISwatchCollection.SelectedSwatch
    /// </summary>
    ISwatchEditor ISwatchCollection.SelectedSwatch
    {
        get => SelectedSwatch;
        set
        {
            if (Equals(SelectedSwatch, value))
            {
                return;
            }

            // The value must be a PaletteSwatchViewModel or null. Any other ISwatchEditor throws
            // on this cast.
            SelectedSwatch = (PaletteSwatchViewModel)value;
            IsChanged = true;
            OnPropertyChanged("SolneNia.ViewModels.Generic.ISwatchCollection.SelectedSwatch");
        }
    }

    /// <summary>
    /// Gets the ISwatchCollection.SwatchesChanged
    /// </summary>
    INotifyCollectionChanged ISwatchCollection.SwatchesChanged => Swatches;
    /// <summary>
    /// Gets the ISwatchCollection.Swatches.
    /// </summary>
    System.Collections.IList ISwatchCollection.Swatches => Swatches;

    /// <summary>
    /// Gets the ISwatchCollection.AddSwatchCommand.
    /// </summary>
    ICommand ISwatchCollection.AddSwatchCommand => AddSwatchCommand;

    /// <summary>
    /// Gets the ISwatchCollection.RemoveSwatchCommand.
    /// </summary>
    ICommand ISwatchCollection.RemoveSwatchCommand => RemoveSwatchCommand;
}
