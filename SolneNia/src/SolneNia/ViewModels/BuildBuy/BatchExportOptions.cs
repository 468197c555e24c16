namespace SolneNia.ViewModels.BuildBuy;

/// <summary>
/// What a swatch's batch export covers and whether it asks for a folder.
/// </summary>
public class BatchExportOptions {
    public bool PromptForFolder { get; set; }
    public bool AllSwatches { get; set; }
    public bool IncludeSwatchThumbnails { get; set; }
    public bool IncludeCatalogThumbnails { get; set; }
    public bool IncludeMeshes { get; set; }
    public bool IncludeSwatchTextures { get; set; }
}
