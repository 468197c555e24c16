/*
 * Swatch-level custom content view model that extends ISims4CustomContent. It ties a swatch
 * resource to its textures, material definitions, tags and thumbnails within a catalog root, and
 * exposes commands for importing, exporting and blanking textures. The blank texture action
 * follows the command pattern: CanExecuteBlankTexture and ExecuteBlankTexture both take a command
 * context object.
 */
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.Images;
using SolneNia.Data.IO.Material;
using SolneNia.Data.IO.Package;
using SolneNia.Data.IO.Tags;
using SolneNia.ViewModels.Thumbnails;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Input;

namespace SolneNia.ViewModels.Generic
{
    public interface ISims4SwatchContent : ISims4CustomContent
    {
        ICommand BlankTextureCommand { get; set; }
        CatalogSims4CustomContent CatalogRoot { get; }
        CatalogThumbnailManager CatalogThumbnailManager { get; }
        Sims4SwatchTextureBase DefaultTexture { get; }
        ICommand ExportTextureCommand { get; }
        IEnumerable<ISims4ShaderTexture> ExportTextures { get; }
        bool HasMultipleSwatchThumbnailTypes { get; }
        ICommand ImportTextureCommand { get; }
        int Index { get; }
        IEnumerable<MaterialDefinition> MaterialDefinitions { get; }
        PackIconManager PackIconManager { get; }
        Sims4SwatchTextureBase SelectedTexture { get; set; }
        SwatchThumbnailViewModel SelectedThumbnail { get; set; }
        bool ShowSwatchNumbers { get; }
        ISwatchResource SwatchResource { get; }
        SwatchThumbnailColorsViewModel SwatchThumbnailColors { get; set; }
        SwatchThumbailImageViewModel SwatchThumbnailImage { get; set; }
        ObservableCollection<SwatchThumbnailViewModel> SwatchThumbnails { get; }
        IEnumerable<Tag> Tags { get; }
        /// <summary>
        /// Textures is a mutable List, while ExportTextures is only an enumerable of shader
        /// textures.
        /// </summary>
        List<Sims4SwatchTextureBase> Textures { get; }

        bool CanExecuteBlankTexture(object context);
        /// <summary>
        /// Declared here directly because the interface does not extend IDisposable, so a using
        /// statement cannot take this interface type.
        /// </summary>
        void Dispose();
        void ExecuteBlankTexture(object context);
        string MaterialName(int index);
        void OnRefocus();
        void RefreshIndex();
        void ReloadTextures();
        void RemoveShaders();
    }
}
