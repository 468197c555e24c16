/*
 * Declares the settings contract, which holds the game and documents paths, an SDX flag, UI
 * settings and Save. It also declares enums for texture compression options and for popup
 * categories, visibility and types.
 */
namespace SolneNia;

public interface ISettings
{
    string SimsDocumentsPath { get; set; }

    string GamePath { get; set; }

    bool LoadSDX { get; set; }

    UISettings UISettings { get; }

    void Save();
}

public enum CompressOption
{
    None = 0,
    Uncompressed = 1,
    Luminance = 2
}

public enum PopupCategory
{
    Unknown,
    Confirm,
    Alert
}

public enum PopupOption
{
    Show,
    Hide
}

public enum PopupType
{
    /// <summary>
    /// None is the zero default, so an uninitialized PopupType names no popup.
    /// </summary>
    None,
    Confirm_ApplyAllSwatches,
    Alert_ApplyAllSwatchesDone,
    Alert_DeprecatedCheatCode,
    Confirm_BatchFixBackupSpace,
    Confirm_ClearThumbnailCache,
    Alert_ClearThumbnailCacheDone,
    Confirm_DeletePackageMyCC,
    Confirm_CreateEmptyPackage
}
