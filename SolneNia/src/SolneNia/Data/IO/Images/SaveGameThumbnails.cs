using SolneNia.Data.IO.Core;
using SolneNia.Data.Util;

namespace SolneNia.Data.IO.Images;

/// <summary>
/// A memorial's picture.
/// </summary>
public class MemorialThumbnail(IResourceKey key) : CatalogThumbnail(key)
{
    /// <summary>
    /// Unverified: no file of the tree gives this type id; this is the FNV hash of the name, as the
    /// tree's unknown types take theirs.
    /// </summary>
    public static uint Type = FNV.Hash32("MemorialThumbnail");

    public MemorialThumbnail() : this(new ResourceKey(Type))
    {
    }
}

/// <summary>
/// A saved household's picture.
/// </summary>
public class SaveGameHouseholdThumbnail(IResourceKey key) : CatalogThumbnail(key)
{
    /// <summary>
    /// Unverified: no file of the tree gives this type id; this is the FNV hash of the name, as the
    /// tree's unknown types take theirs.
    /// </summary>
    public static uint Type = FNV.Hash32("SaveGameHouseholdThumbnail");

    public SaveGameHouseholdThumbnail() : this(new ResourceKey(Type))
    {
    }
}

/// <summary>
/// A saved sim's custom texture.
/// </summary>
public class SaveGameSimCustomTexture(IResourceKey key) : CatalogThumbnail(key)
{
    /// <summary>
    /// Unverified: no file of the tree gives this type id; this is the FNV hash of the name, as the
    /// tree's unknown types take theirs.
    /// </summary>
    public static uint Type = FNV.Hash32("SaveGameSimCustomTexture");

    public SaveGameSimCustomTexture() : this(new ResourceKey(Type))
    {
    }
}

/// <summary>
/// A save game's custom texture.
/// </summary>
public class SaveGameCustomTexture(IResourceKey key) : CatalogThumbnail(key)
{
    /// <summary>
    /// Unverified: no file of the tree gives this type id; this is the FNV hash of the name, as the
    /// tree's unknown types take theirs.
    /// </summary>
    public static uint Type = FNV.Hash32("SaveGameCustomTexture");

    public SaveGameCustomTexture() : this(new ResourceKey(Type))
    {
    }
}

/// <summary>
/// A saved lot level's picture.
/// </summary>
public class SaveGameLotLevelThumbnail(IResourceKey key) : CatalogThumbnail(key)
{
    /// <summary>
    /// Unverified: no file of the tree gives this type id; this is the FNV hash of the name, as the
    /// tree's unknown types take theirs.
    /// </summary>
    public static uint Type = FNV.Hash32("SaveGameLotLevelThumbnail");

    public SaveGameLotLevelThumbnail() : this(new ResourceKey(Type))
    {
    }
}

/// <summary>
/// The mask of a saved lot level's picture.
/// </summary>
public class SaveGameLotLevelThumbnailMask(IResourceKey key) : CatalogThumbnail(key)
{
    /// <summary>
    /// Unverified: no file of the tree gives this type id; this is the FNV hash of the name, as the
    /// tree's unknown types take theirs.
    /// </summary>
    public static uint Type = FNV.Hash32("SaveGameLotLevelThumbnailMask");

    public SaveGameLotLevelThumbnailMask() : this(new ResourceKey(Type))
    {
    }
}

/// <summary>
/// A mannequin outfit's picture.
/// </summary>
public class SimMannequinOutfitThumbnail(IResourceKey key) : CatalogThumbnail(key)
{
    /// <summary>
    /// Unverified: no file of the tree gives this type id; this is the FNV hash of the name, as the
    /// tree's unknown types take theirs.
    /// </summary>
    public static uint Type = FNV.Hash32("SimMannequinOutfitThumbnail");

    public SimMannequinOutfitThumbnail() : this(new ResourceKey(Type))
    {
    }
}
