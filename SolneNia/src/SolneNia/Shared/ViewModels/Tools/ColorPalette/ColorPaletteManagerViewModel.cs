/*
 * Backs a color palette editor. It loads saved palettes from the palettes folder, lets the user
 * add, copy, delete and save palettes, edits each swatch's three colors and its tags, and moves
 * swatch data between the selected palette and the open package. The constructor builds every
 * command as a closure over SelectedPalette and its SelectedSwatch, so a command acts on whatever
 * is selected when it runs, guarded by RequirePalette or RequireSwatch. Applying a palette runs
 * ApplyPaletteToSwatch on a worker task inside a BeginBatchSwatching/EndBatchSwatching bracket,
 * then settles the package swatches the palette did not match.
 */
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.CAS;
using SolneNia.Data.IO.Tags;
using SolneNia.Data.IO.Util;
using SolneNia.ViewModels;
using SolneNia.ViewModels.Generic;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using System.Windows.Media;

namespace SolneNia.Shared.ViewModels.Tools.ColorPalette
{
    public class ColorPaletteManagerViewModel : ViewModelBase
    {
        /// <summary>
        /// Prefixes matched against TagValue names. Building TagList requires the part of the name
        /// before the first underscore to equal an entry, while package import only requires the
        /// name to start with one. As a public field it raises no change notification.
        /// </summary>
        public string[] CategoryFilter = new string[] { "Color", "HairColor", "EyeColor", "NoseColor", "Archetype" };
        /// <summary>
        /// Used for alerts, confirmations, exception display, and for running the package's
        /// add-swatch command on the UI thread. It stays null when the parameterless constructor is
        /// used.
        /// </summary>
        private readonly IWindow window;
        private string busy_text;

        /// <summary>
        /// What the busy indicator shows while IsBusy is set.
        /// </summary>
        public string BusyText
        {
            get => busy_text;
            set => Set(ref busy_text, value);
        }

        /// <summary>
        /// Leaves window, Palettes, TagList and every command null, so nothing that reads them can
        /// run on an instance built this way.
        /// </summary>
        public ColorPaletteManagerViewModel() {}
        public ColorPaletteManagerViewModel(IWindow window)
        {
            this.window = window;

            PaletteName = kDefaultPaletteName;

            Palettes = new ObservableCollection<PaletteViewModel>();
            // Files are read synchronously, so a missing folder or a file that fails to parse
            // throws out of the constructor.
            foreach (var palette in LoadPalettes())
                Palettes.Add(new PaletteViewModel(this, palette));

            // Null when no palette file exists; the last step of the constructor then creates and
            // selects one.
            SelectedPalette = Palettes.FirstOrDefault();

            AddPaletteCommand = new GenericUserCommand(
                action: () =>
                {
                    // With is_new set, ConfirmPaletteName replaces PaletteName with the first
                    // default-based name no palette uses, and it returns true.
                    if (!ConfirmPaletteName(is_new: true))
                        return;
                    var palette = new Palette()
                    {
                        Name = PaletteName,
                        Creator = AppModel.Instance.Settings.CreatorName,
                    };
                    // The new palette exists only in memory until SavePaletteCommand writes it.
                    var item = new PaletteViewModel(this, palette);
                    Palettes.Add(item);
                    SelectedPalette = item;
                });
            DuplicatePaletteCommand = new GenericUserCommand(
                canExecute: RequirePalette,
                action: () =>
                {
                    if (!ConfirmPaletteName(is_new: true))
                        return;
                    var palette = SelectedPalette.Model.Copy();
                    // The copy takes the unique default-based name chosen above, and NeedsSave is
                    // called on it, which AddPaletteCommand does not do.
                    palette.Name = PaletteName;
                    var item = new PaletteViewModel(this, palette);
                    Palettes.Add(item);
                    SelectedPalette = item;
                    item.NeedsSave();
                });
            RemovePaletteCommand = new GenericUserCommand(
                canExecute: RequirePalette,
                action: () =>
                {
                    if (!ConfirmDeletePalette())
                        return;

                    // A palette that was never saved has no file, so only the list entry goes. If
                    // Bin.Throw fails, the error is shown and the palette is still removed from
                    // the list.
                    if (File.Exists(SelectedPalette.Filename))
                    {
                        try
                        {
                            Bin.Throw(SelectedPalette.Filename);
                        }
                        catch (Exception ex)
                        {
                            window.ShowException(ex);
                        }
                    }

                    // The index is clamped so the next neighbour gets selected. Removing C from
                    // [A,B,C] leaves index 2 with Count 2, so it drops to 1 and B is selected.
                    // Removing the only palette gives -1, ElementAtOrDefault returns null, and
                    // SelectedPalette becomes null.
                    var index = Palettes.IndexOf(SelectedPalette);
                    Palettes.Remove(SelectedPalette);
                    if (index >= Palettes.Count)
                        index = Palettes.Count - 1;
                    SelectedPalette = Palettes.ElementAtOrDefault(index);
                });
            AddSwatchCommand = new GenericUserCommand(
                canExecute: RequirePalette,
                action: () =>
                {
                    // A new swatch starts as a copy of the selected swatch, or, when no swatch is
                    // selected, as a fresh one with ColorA set.
                    var model = SelectedPalette.SelectedSwatch?.Model?.Copy();
                    if (model == null)
                    {
                        model = new PaletteSwatch();
                        model.ColorA = "#FF000000"; // examples have alpha 00 for some reason?
                    }

                    var swatch = model;
                    var swatchVM = new PaletteSwatchViewModel(SelectedPalette, swatch);
                    SelectedPalette.Swatches.Add(swatchVM);
                    SelectedPalette.SelectedSwatch = swatchVM;
                });
            DuplicateSwatchCommand = new GenericUserCommand(
                canExecute: RequireSwatch,
                action: () =>
                {
                    // The copy is appended but not selected, unlike with AddSwatchCommand.
                    SelectedPalette.Swatches.Add(new PaletteSwatchViewModel(SelectedPalette, SelectedPalette.SelectedSwatch.Model.Copy()));
                });
            RemoveSwatchCommand = new GenericUserCommand(
                canExecute: RequireSwatch,
                action: () =>
                {
                    SelectedPalette.Swatches.Remove(SelectedPalette.SelectedSwatch);
                });
            CreatePaletteFromPackageCommand = new GenericUserCommand(
                canExecute: RequirePalette,
                action: () =>
                {
                    var svm = AppModel.Instance.CurrentDocument?.StudioViewModel as CatalogSims4CustomContent;
                    // Needs an open document whose studio view model is CatalogSims4CustomContent,
                    // supports swatching and has at least one swatch.
                    if (svm == null || svm.Swatches.Any() != true || !svm.SupportsSwatching)
                    {
                        window.Alert(Resources.Strings.tools_color_palette_package_required);
                        return;
                    }

                    // If the user declines, the imported swatches are appended after the existing
                    // ones.
                    if (SelectedPalette.Swatches.Any() && window.Confirm(Resources.Strings.tools_color_palette_remove_existing_text, Resources.Strings.tools_color_palette_remove_existing_title))
                        SelectedPalette.Swatches.Clear();

                    // Builds one key per package swatch from its resource colors, each shown as
                    // eight hex digits and joined by commas, such as "FF112233,FF445566". A
                    // repeated key means two swatches share colors. This only warns and the import
                    // continues.
                    var swatch_colors = svm.Swatches.Select(x => string.Join(",", x.SwatchResource.SwatchColors.Select(y => y.ToArgb().ToString("X8")))).ToArray();
                    if (swatch_colors.Distinct().Count() < swatch_colors.Count())
                        window.Alert(Resources.Strings.tools_color_palette_duplicate_warning);

                    // make a copy of the tag list for easier iteration
                    var tag_list = svm.Swatches.Select(x => x.Tags.ToArray()).ToArray();

                    var palette = SelectedPalette;
                    var model = palette.Model;
                    foreach (var swatch in svm.Swatches)
                    {
                        var colors = new PaletteSwatch();
                        // The thumbnail color's ARGB integer is stored as eight uppercase hex
                        // digits, so opaque red becomes "FFFF0000". ApplyPaletteToSwatch later
                        // compares these values.
                        colors.ColorA = swatch.SwatchThumbnailColors.ColorA.ToArgb().ToString("X8");
                        colors.ColorB = swatch.SwatchThumbnailColors.ColorB.ToArgb().ToString("X8");
                        colors.ColorC = swatch.SwatchThumbnailColors.ColorC.ToArgb().ToString("X8");
                        colors.Tags.Clear();
                        // Keeps tags whose value name starts with a CategoryFilter entry, and
                        // drops any tag that every package swatch carries. With three swatches, a
                        // tag found on all three is dropped and one found on two is kept. A
                        // package with one swatch therefore imports no tags.
                        colors.Tags.AddRange(swatch.Tags
                            .Where(x => CategoryFilter.Any(y => x.TagValue.ToString().StartsWith(y)))
                            .Where(x => !tag_list.All(y => y.Any(z => z.TagValue == x.TagValue)))
                            .Select(x => new PaletteTag()
                            {
                                Category = x.Category,
                                Value = x.TagValue,
                            })
                        );
                        // The swatch always goes into the model's list. The check below only
                        // decides whether a view model for it joins palette.Swatches.
                        model.Swatches.Add(colors);

                        // A match needs identical hex strings for ColorA, ColorB and ColorC on an
                        // existing swatch.
                        if (!SelectedPalette.Swatches.Any(x => x.Model.ColorA == colors.ColorA && x.Model.ColorB == colors.ColorB && x.Model.ColorC == colors.ColorC))
                            palette.Swatches.Add(new PaletteSwatchViewModel(palette, colors));
                    }
                });
            ApplyPaletteToPackageCommand = new GenericUserCommand(
                canExecute: RequirePalette,
                action: async () =>
                {
                    var cvm = AppModel.Instance.CurrentDocument?.StudioViewModel as CatalogSims4CustomContent;
                    // Unlike creation, applying does not require the package to already have
                    // swatches.
                    if (cvm == null || cvm.SupportsSwatching != true)
                    {
                        window.Alert(Resources.Strings.tools_color_palette_package_required);
                        return;
                    }

                    try
                    {
                        IsBusy = true;
                        BusyText = Resources.Strings.generic_loading;

                        // Paired with EndBatchSwatching in the finally block, so the package
                        // leaves batch mode even when applying throws.
                        cvm.BeginBatchSwatching();

                        var applied_swatches = new List<Sims4SwatchContent>();

                        // ApplyPaletteToSwatch runs on a pool thread and fills applied_swatches.
                        // The list is only read after the await completes.
                        await Task.Factory.StartNew(new Action(() => ApplyPaletteToSwatch(cvm, applied_swatches)));

                        // Oddballs are package swatches that no palette swatch matched or created.
                        // With 5 package swatches and 3 palette matches, 2 remain and the plural
                        // prompt shows the count. Confirming keeps them after the matched ones.
                        // Declining, or having none, passes them to RemoveSwatches.
                        var oddball_swatches = cvm.Swatches.Where(x => !applied_swatches.Contains(x)).ToArray();
                        var delete_oddball_swatches = true;
                        if (oddball_swatches.Length > 1)
                        {
                            if (this.window.Confirm(string.Format(Resources.Strings.tools_color_palette_oddballs_warning, oddball_swatches.Length), Resources.Strings.tools_color_palette_oddbal_warning_title))
                            {
                                applied_swatches.AddRange(oddball_swatches);
                                delete_oddball_swatches = false;
                            }
                        }
                        else if (oddball_swatches.Length == 1)
                        {
                            if (this.window.Confirm(Resources.Strings.tools_color_palette_oddball_warning, Resources.Strings.tools_color_palette_oddbal_warning_title))
                            {
                                applied_swatches.AddRange(oddball_swatches);
                                delete_oddball_swatches = false;
                            }
                        }
                        if (delete_oddball_swatches)
                            cvm.RemoveSwatches(oddball_swatches);

                        // The order handed over is palette order first, then any kept oddballs.
                        // The package selection is then reset to its first swatch.
                        cvm.SetSwatches(applied_swatches);
                        cvm.SelectedSwatch = cvm.Swatches.FirstOrDefault();
                    }
                    finally
                    {
                        cvm.EndBatchSwatching();

                        // Cleared in finally so the busy indicator never stays up after a failure.
                        BusyText = "";
                        IsBusy = false;
                    }
                });
            ClearColorA = new GenericUserCommand(
                canExecute: RequireSwatch,
                action: () => SelectedPalette.SelectedSwatch.ColorA = Color.FromArgb(0, 0, 0, 0));
            ClearColorB = new GenericUserCommand(
                canExecute: RequireSwatch,
                action: () => SelectedPalette.SelectedSwatch.ColorB = Color.FromArgb(0, 0, 0, 0));
            ClearColorC = new GenericUserCommand(
                canExecute: RequireSwatch,
                action: () => SelectedPalette.SelectedSwatch.ColorC = Color.FromArgb(0, 0, 0, 0));
            AddTagCommand = new GenericUserCommand(
                canExecute: RequireSwatch,
                action: () =>
                {
                    var swatch = SelectedPalette.SelectedSwatch;
                    // Does nothing if the swatch already has a tag with the same value, so a
                    // swatch never holds the same tag value twice.
                    if (!swatch.Tags.Any(x => x.Model.Value == SelectedTag.TagValue))
                    {
                        var model = new PaletteTag()
                        {
                            Category = SelectedTag.Category,
                            Value = SelectedTag.TagValue,
                        };
                        swatch.Tags.Add(new PaletteTagViewModel(swatch, model));
                    }
                });
            RemoveTagCommand = new GenericUserCommand(
                action: o =>
                {
                    // Takes the tag passed as the command parameter, or else the selected swatch's
                    // selected tag. With neither, nothing happens.
                    var tag = o as PaletteTagViewModel ?? SelectedPalette?.SelectedSwatch?.SelectedTag;
                    if (tag != null)
                        tag.Swatch.Tags.Remove(tag);
                });

            TagList = new ObservableCollection<Tag>();
            // Longest category names come first, so StartsWith picks the most specific category
            // when one name is a prefix of another. With "Ab" and "Abc", the value "Abc_1" gets
            // "Abc".
            var cats = typeof(TagCategory).GetEnumValues().OfType<TagCategory>().OrderByDescending(x => x.ToString().Length);
            foreach (var tv in typeof(TagValue).GetEnumValues().OfType<TagValue>().OrderBy(x => x.ToString()))
            {
                // Only values whose first underscore-separated segment exactly equals a filter
                // entry are listed, sorted by name. When no category prefix matches, cat is the
                // enum's default value.
                if (!CategoryFilter.Contains(tv.ToString().Split('_').First()))
                    continue;

                var cat = cats.FirstOrDefault(x => tv.ToString().StartsWith(x.ToString()));
                TagList.Add(new Tag(cat, tv));
            }
            SelectedTag = TagList.FirstOrDefault();

            SavePaletteCommand = new GenericUserCommand(
                canExecute: o => (o ?? SelectedPalette) != null,
                action: o =>
                {
                    var pvm = o as PaletteViewModel ?? SelectedPalette;
                    // Nothing is written for an invalid name. The alert lists the characters that
                    // are not allowed, separated by spaces.
                    if (!pvm.NameIsValid)
                    {
                        window.Alert(string.Format(Resources.Strings.tools_color_palette_invalid_filename, string.Join(" ", PaletteViewModel.InvalidFilenameCharacters)));
                        return;
                    }
                    // Another palette whose current file is this palette's target file would be
                    // overwritten. On confirmation it is dropped from the list before saving, and
                    // declining cancels the save.
                    var duplicate_palette = Palettes.FirstOrDefault(x => x != pvm && x.CurrentFilename == pvm.Filename);
                    if (duplicate_palette != null)
                    {
                        if (!window.Confirm(string.Format(Resources.Strings.tools_color_palette_overwrite_warning, pvm.Name), Resources.Strings.tools_color_palette))
                            return;
                        Palettes.Remove(duplicate_palette);
                    }
                    pvm.Save();
                });

            // Guarantees at least one palette exists and is selected after construction. It runs
            // last, after TagList is built.
            if (!Palettes.Any())
                AddPaletteCommand.Execute(null);
        }

        /// <summary>
        /// Read from resources on every access, so it follows the current resource culture.
        /// </summary>
        private string kDefaultPaletteName => Resources.Strings.tools_color_palette_default_palette_name;

        private string _paletteName;
        /// <summary>
        /// Every setter below skips equal values and otherwise sets IsChanged before notifying.
        /// PaletteName compares ordinally.
        /// </summary>
        public string PaletteName { get => _paletteName; set { if (string.Equals(_paletteName, value, StringComparison.Ordinal)) return; _paletteName = value; IsChanged = true; OnPropertyChanged(nameof(PaletteName)); } }
        private ObservableCollection<PaletteViewModel> _palettes;
        public ObservableCollection<PaletteViewModel> Palettes { get => _palettes; set { if (Equals(_palettes, value)) return; _palettes = value; IsChanged = true; OnPropertyChanged(nameof(Palettes)); } }
        private PaletteViewModel _selectedPalette;
        public PaletteViewModel SelectedPalette { get => _selectedPalette; set { if (Equals(_selectedPalette, value)) return; _selectedPalette = value; IsChanged = true; OnPropertyChanged(nameof(SelectedPalette)); } }
        private ICommand _addPaletteCommand;
        public ICommand AddPaletteCommand { get => _addPaletteCommand; set { if (Equals(_addPaletteCommand, value)) return; _addPaletteCommand = value; IsChanged = true; OnPropertyChanged(nameof(AddPaletteCommand)); } }
        private ICommand _duplicatePaletteCommand;
        public ICommand DuplicatePaletteCommand { get => _duplicatePaletteCommand; set { if (Equals(_duplicatePaletteCommand, value)) return; _duplicatePaletteCommand = value; IsChanged = true; OnPropertyChanged(nameof(DuplicatePaletteCommand)); } }
        private ICommand _removePaletteCommand;
        public ICommand RemovePaletteCommand { get => _removePaletteCommand; set { if (Equals(_removePaletteCommand, value)) return; _removePaletteCommand = value; IsChanged = true; OnPropertyChanged(nameof(RemovePaletteCommand)); } }
        private ICommand _addSwatchCommand;
        public ICommand AddSwatchCommand { get => _addSwatchCommand; set { if (Equals(_addSwatchCommand, value)) return; _addSwatchCommand = value; IsChanged = true; OnPropertyChanged(nameof(AddSwatchCommand)); } }
        private ICommand _removeSwatchCommand;
        public ICommand RemoveSwatchCommand { get => _removeSwatchCommand; set { if (Equals(_removeSwatchCommand, value)) return; _removeSwatchCommand = value; IsChanged = true; OnPropertyChanged(nameof(RemoveSwatchCommand)); } }
        private ICommand _duplicateSwatchCommand;
        public ICommand DuplicateSwatchCommand { get => _duplicateSwatchCommand; set { if (Equals(_duplicateSwatchCommand, value)) return; _duplicateSwatchCommand = value; IsChanged = true; OnPropertyChanged(nameof(DuplicateSwatchCommand)); } }
        private ICommand _applyPaletteToPackageCommand;
        public ICommand ApplyPaletteToPackageCommand { get => _applyPaletteToPackageCommand; set { if (Equals(_applyPaletteToPackageCommand, value)) return; _applyPaletteToPackageCommand = value; IsChanged = true; OnPropertyChanged(nameof(ApplyPaletteToPackageCommand)); } }
        private ICommand _createPaletteFromPackageCommand;
        public ICommand CreatePaletteFromPackageCommand { get => _createPaletteFromPackageCommand; set { if (Equals(_createPaletteFromPackageCommand, value)) return; _createPaletteFromPackageCommand = value; IsChanged = true; OnPropertyChanged(nameof(CreatePaletteFromPackageCommand)); } }
        private ICommand _clearColorA;
        public ICommand ClearColorA { get => _clearColorA; set { if (Equals(_clearColorA, value)) return; _clearColorA = value; IsChanged = true; OnPropertyChanged(nameof(ClearColorA)); } }
        private ICommand _clearColorB;
        public ICommand ClearColorB { get => _clearColorB; set { if (Equals(_clearColorB, value)) return; _clearColorB = value; IsChanged = true; OnPropertyChanged(nameof(ClearColorB)); } }
        private ICommand _clearColorC;
        public ICommand ClearColorC { get => _clearColorC; set { if (Equals(_clearColorC, value)) return; _clearColorC = value; IsChanged = true; OnPropertyChanged(nameof(ClearColorC)); } }
        private ICommand _addTagCommand;
        public ICommand AddTagCommand { get => _addTagCommand; set { if (Equals(_addTagCommand, value)) return; _addTagCommand = value; IsChanged = true; OnPropertyChanged(nameof(AddTagCommand)); } }
        private ICommand _removeTagCommand;
        public ICommand RemoveTagCommand { get => _removeTagCommand; set { if (Equals(_removeTagCommand, value)) return; _removeTagCommand = value; IsChanged = true; OnPropertyChanged(nameof(RemoveTagCommand)); } }
        private ICommand _savePaletteCommand;
        public ICommand SavePaletteCommand { get => _savePaletteCommand; set { if (Equals(_savePaletteCommand, value)) return; _savePaletteCommand = value; IsChanged = true; OnPropertyChanged(nameof(SavePaletteCommand)); } }

        private ObservableCollection<Tag> _tagList;
        public ObservableCollection<Tag> TagList { get => _tagList; set { if (Equals(_tagList, value)) return; _tagList = value; IsChanged = true; OnPropertyChanged(nameof(TagList)); } }
        private Tag _selectedTag;
        public Tag SelectedTag { get => _selectedTag; set { if (Equals(_selectedTag, value)) return; _selectedTag = value; IsChanged = true; OnPropertyChanged(nameof(SelectedTag)); } }



        /// <summary>
        /// For each palette swatch, finds the first package swatch with the same three thumbnail
        /// colors. If none exists, one is created. Its colors are overwritten and its tags replaced
        /// category by category, then it is recorded in applied_swatches. Two palette swatches with
        /// equal colors both resolve to the same package swatch, so it is recorded twice.
        /// </summary>
        private void ApplyPaletteToSwatch(CatalogSims4CustomContent cvm, List<Sims4SwatchContent> applied_swatches)
        {
            foreach (var ps in SelectedPalette.Swatches)
            {
                var swatch = cvm.Swatches.FirstOrDefault(x => x.SwatchThumbnailColors.ColorA == ps.ColorA && x.SwatchThumbnailColors.ColorB == ps.ColorB && x.SwatchThumbnailColors.ColorC == ps.ColorC);
                if (swatch == null)
                {
                    // The package's add command is marshalled to the UI thread through
                    // window.Invoke, because this method runs on a worker task.
                    this.window.Invoke(new Action(() => cvm.AddSwatchCommand.Execute(null)));
                    // Assumes the add command appends the new swatch at the end of the package's
                    // list.
                    swatch = cvm.Swatches.Last();
                }
                swatch.SwatchThumbnailColors.ColorA = ps.ColorA;
                swatch.SwatchThumbnailColors.ColorB = ps.ColorB;
                swatch.SwatchThumbnailColors.ColorC = ps.ColorC;
                if (ps.Tags.Any())
                {
                    // Only categories used by this palette swatch are replaced. Package tags whose
                    // value name starts with one of those category names plus "_" are removed,
                    // tags of other categories stay, and then every palette tag is added.
                    var cats = ps.Tags.Select(x => x.Category).Distinct().ToArray();

                    var resource = swatch.SwatchResource;
                    if (resource is CASPartResource cas)
                    {
                        cas.Tags.RemoveAll(x => cats.Any(y => x.TagValue.ToString().StartsWith(y + "_")));
                        foreach (var tag in ps.Tags)
                        {
                            cas.Tags.Add(new Tag()
                            {
                                Category = tag.Model.Category.GetValueOrDefault(),
                                TagValue = tag.Model.Value.GetValueOrDefault(),
                            });
                        }
                    }
                    // Buy/build entries store only the tag value, so removal matches on the
                    // value's name and the palette tag's category is not written.
                    if (resource is IBuyBuildCatalogResource buybuild)
                    {
                        buybuild.Common.Tags.RemoveAll(x => cats.Any(y => x.Tag.ToString().StartsWith(y + "_")));
                        foreach (var tag in ps.Tags)
                        {
                            buybuild.Common.Tags.Add(new TagEntry()
                            {
                                Tag = tag.Model.Value.GetValueOrDefault(),
                            });
                        }
                    }
                }
                applied_swatches.Add(swatch);
            }
        }

        /// <summary>
        /// Reads every .s4spalette file in the palettes folder as JSON. A file that fails to parse
        /// stops the whole load.
        /// </summary>
        public Palette[] LoadPalettes()
        {
            var files = Directory.EnumerateFiles(AppGlobals.StudioPalettesPath, "*.s4spalette");
            var list = new List<Palette>();
            foreach (var filename in files)
            {
                using (var reader = File.OpenText(filename))
                {
                    var palette = BRADATOJson.DeserializeObject<Palette>(reader.ReadToEnd());
                    var realName = Path.GetFileNameWithoutExtension(filename);
                    // The palette's name is forced to the file name without extension, so the
                    // shown name and the file on disk agree.
                    if (palette.Name != realName)
                        palette.Name = realName;
                    list.Add(palette);
                }
            }
            return list.ToArray();
        }


        private bool RequirePalette() => SelectedPalette != null;
        private bool RequireMultipleSwatches() => RequireSwatch() && SelectedPalette.Swatches.Count > 1;
        /// <summary>
        /// Used by every command that reads SelectedPalette.SelectedSwatch.
        /// </summary>
        private bool RequireSwatch() => RequirePalette() && SelectedPalette.SelectedSwatch != null;
        /// <summary>
        /// The prompt shows the model's Name, which may differ from the view model's current text.
        /// </summary>
        private bool ConfirmDeletePalette() => window.Confirm(string.Format(Resources.Strings.tools_color_palette_delete_warning, SelectedPalette.Model.Name), Resources.Strings.tools_color_palette_delete_palette_title);

        /// <summary>
        /// Blank names fall back to the default. For a new palette, names are tried as "N", "N 1",
        /// "N 2" and so on, where N is the default name. If "N" and "N 1" exist, "N 2" is chosen.
        /// The result is always true.
        /// </summary>
        private bool ConfirmPaletteName(bool is_new = false)
        {
            if (string.IsNullOrWhiteSpace(PaletteName))
                PaletteName = kDefaultPaletteName;
            if (is_new)
            {
                var index = 1;
                var test_name = kDefaultPaletteName;
                while (Palettes.Any(x => x.Name == test_name))
                {
                    test_name = kDefaultPaletteName + ' ' + index;
                    ++index;
                }
                PaletteName = test_name;
            }
            return true;
        }

        static TagCategory[] ExcludedCategories = new TagCategory[] { TagCategory.Uniform };
    }
}
