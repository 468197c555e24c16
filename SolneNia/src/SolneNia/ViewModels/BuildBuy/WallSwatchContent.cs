/*
 * Models one wall swatch and builds its texture list from the wall pattern's materials and
 * corners. WallEntries wraps each wall material and sorts it by height. InitTextures turns each
 * entry's diffuse, normal and specular maps into WallTextures and then appends the corner
 * textures. WallTextures, CornerTextures and WallEntries are built on first read and cached.
 * Changing SelectedWallEntry drops the WallTextures cache so the textures of the new entry are
 * shown. SelectedTexture switches between the corner and wall selections according to the parent's
 * CornerMode. Import and export run inside the window's loading callback and post their follow-up
 * back through BeginInvoke.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.Images;
using SolneNia.Data.IO.Material;
using SolneNia.Resources;
using SolneNia.ViewModels.Generic;

namespace SolneNia.ViewModels.BuildBuy;

public class WallSwatchContent : BuyBuildSwatchContent, IGenerateThumbnails {
    private WallCornerTexture selected_corner_texture;
    private WallEntry selected_wall_entry;
    private WallTexture selected_wall_texture;
    private ObservableCollection<WallCornerTexture> wall_corner_textures;
    private ObservableCollection<WallTexture> wall_textures;
    private ObservableCollection<WallEntry> wallEntries;
    private BatchExportOptions batch_export_options;

    public WallSwatchContent(BuyBuildSims4CustomContent parent, ISwatchResource swatchResource)
        : base(parent, swatchResource) {
        // By default a batch export prompts for a folder and writes only this swatch's textures,
        // without thumbnails or meshes.
        BatchExportOptions = new BatchExportOptions {
            PromptForFolder = true,
            AllSwatches = false,
            IncludeSwatchThumbnails = false,
            IncludeCatalogThumbnails = false,
            IncludeMeshes = false,
            IncludeSwatchTextures = true
        };
    }

    /// <summary>
    /// The cast throws if the swatch resource is not a WallResource.
    /// </summary>
    public WallResource WallPattern => (WallResource)SwatchResource;

    public ObservableCollection<WallTexture> WallTextures {
        get {
            // The list is cached until the SelectedWallEntry setter clears it, and it holds only
            // the textures of the entry that was selected when it was built.
            return wall_textures ??= new ObservableCollection<WallTexture>(
                Textures.OfType<WallTexture>()
                    .Where(x => x.WallEntry == SelectedWallEntry));
        }
    }

    public WallTexture SelectedWallTexture {
        get {
            // If the remembered texture is missing from the list, as after switching entries, it
            // falls back to the first texture, or to null if the entry has none.
            if (selected_wall_texture == null || !WallTextures.Contains(selected_wall_texture)) {
                selected_wall_texture = WallTextures.FirstOrDefault();
            }

            return selected_wall_texture;
        }
        set {
            if (Equals(selected_wall_texture, value))
                return;
            selected_wall_texture = value;
            IsChanged = true;
            OnPropertyChanged(nameof(SelectedTexture));
            OnPropertyChanged(nameof(SelectedWallTexture));
        }
    }

    public ObservableCollection<WallCornerTexture> CornerTextures {
        get {
            return wall_corner_textures ??= new ObservableCollection<WallCornerTexture>(Textures
                .OfType<WallCornerTexture>());
        }
    }

    public WallCornerTexture SelectedCornerTexture {
        get {
            // Only a null value is replaced, so a corner choice persists across entry changes.
            if (selected_corner_texture == null) {
                selected_corner_texture = CornerTextures.FirstOrDefault();
            }

            return selected_corner_texture;
        }
        set {
            if (Equals(selected_corner_texture, value))
                return;
            selected_corner_texture = value;
            IsChanged = true;
            OnPropertyChanged(nameof(SelectedTexture));
            OnPropertyChanged(nameof(SelectedCornerTexture));
        }
    }

    public ObservableCollection<WallEntry> WallEntries {
        // It is built once, and each WallEntry wraps one material and points back to this content.
        // Ordering by Height sets the order of both the entry list and the textures built from it.
        get => wallEntries ??= new ObservableCollection<WallEntry>(WallPattern.WallMaterials
            .Select(x => new WallEntry(this, x))
            .OrderBy(x => x.Height));
    }

    public WallEntry SelectedWallEntry {
        get {
            if (selected_wall_entry == null) {
                selected_wall_entry = WallEntries.FirstOrDefault();
            }

            return selected_wall_entry;
        }
        set {
            // Notifications are raised only on a real change. Clearing wall_textures makes the
            // next read rebuild the list, and the SelectedWallTexture getter then re-picks the
            // first texture.
            if (selected_wall_entry != value) {
                selected_wall_entry = value;
                wall_textures = null;
                OnPropertyChanged(nameof(WallTextures));
                OnPropertyChanged(nameof(SelectedWallEntry));
                OnPropertyChanged(nameof(SelectedWallTexture));
                OnPropertyChanged(nameof(SelectedTexture));
            }

            // IsChanged and HasMultipleTextures are raised even when the same entry is assigned
            // again.
            IsChanged = true;
            OnPropertyChanged(nameof(HasMultipleTextures));
        }
    }

    public bool HasMultipleTextures => WallTextures.Count > 1;
    public override Sims4SwatchTextureBase SelectedTexture => WallRoot.CornerMode ? SelectedCornerTexture : SelectedWallTexture;
    public WallPatternStandalone WallRoot => (WallPatternStandalone)Parent;

    public BatchExportOptions BatchExportOptions {
        get => batch_export_options;
        set {
            if (Equals(batch_export_options, value))
                return;
            batch_export_options = value;
            IsChanged = true;
            OnPropertyChanged(nameof(BatchExportOptions));
        }
    }

    /// <summary>
    /// CornerTextures is built from Textures, so Union adds no second copy of those instances, and
    /// only diffuse maps are exported.
    /// </summary>
    public override System.Collections.Generic.IEnumerable<ISims4ShaderTexture> ExportTextures => Textures
        .OfType<Sims4SwatchTextureBase>()
        .Union(CornerTextures)
        .Where(wt => wt.ShaderField == ShaderField.DiffuseMap);

    public IBitmap GenerateThumbnail(Sims4SwatchTextureBase wt) {
        IBitmap bitmap = wt.Image.Bitmap;
        // The bitmap's height is passed as both tile dimensions, so the thumbnail is a square
        // whose side is the source height.
        return bitmap.Tile(bitmap.Height, bitmap.Height);
    }

    /// <summary>
    /// Only diffuse maps of height-3 wall entries qualify, and corner textures never do.
    /// </summary>
    public bool ShouldGenerateThumbnail(Sims4SwatchTextureBase texture) => texture is WallTexture { ShaderField: ShaderField.DiffuseMap, Height: 3 };

    protected override void InitTextures() {
        Textures = new System.Collections.Generic.List<Sims4SwatchTextureBase>();

        // An entry contributes up to three textures, in the order diffuse, normal, specular; null
        // maps are skipped, as are entries with no material definition.
        foreach (WallEntry entry in WallEntries) {
            if (entry.MaterialDefinition != null) {
                if (entry.MaterialDefinition.Material.DiffuseMap != null) {
                    Textures.Add(new WallTexture(entry, entry.MaterialDefinition.Material.DiffuseMap));
                }

                if (entry.MaterialDefinition.Material.NormalMap != null) {
                    Textures.Add(new WallTexture(entry, entry.MaterialDefinition.Material.NormalMap));
                }

                if (entry.MaterialDefinition.Material.SpecularMap != null) {
                    Textures.Add(new WallTexture(entry, entry.MaterialDefinition.Material.SpecularMap));
                }
            }
        }

        // Corner textures follow all wall textures, ordered by wall height.
        Textures.AddRange(WallPattern.WallCorners.OrderBy(x => x.WallHeight)
            .SelectMany(x => WallCornerTexture.Create(this, x)));
    }

    protected override void ExecuteImportTexture(object parameter) {
        // The file picker runs on the calling thread, while the import runs in the loading
        // callback and OnTextureImported is posted back through BeginInvoke.
        IFilePickerResult ofd = Window.GetOpenFilepath(FilePickerOptions.TextureFilePicker());
        if (ofd.Result) {
            Window.BeginLoading(Strings.generic_loading, () => {
                SelectedTexture.Import(ofd.FileName);
                Window.BeginInvoke(new Action(OnTextureImported));
            });
        }
    }

    protected override void ExecuteExportTexture() {
        IFilePickerResult sfd = Window.GetSaveFilepath(FilePickerOptions.TextureFilePicker());
        if (sfd.Result) {
            Window.BeginLoading(Strings.generic_loading, () => {
                SelectedTexture.Export(sfd.FileName);
                // After a successful export, the written file is shown to the user.
                Window.BeginInvoke(new Action(() => Util.UserFileUtil.ShowFile(sfd.FileName)));
            });
        }
    }

    public override void OnTextureImported() {
        base.OnTextureImported();
        // The preview is re-rendered only when the selected wall texture is a diffuse map.
        if (SelectedWallTexture.ShaderField == ShaderField.DiffuseMap) {
            WallRoot.Preview.RenderWall(this);
        }
    }
}
