using SolneNia.Data.IO.Core;
using SolneNia.Data.Util;

namespace SolneNia.Data.IO;

/// <summary>
/// A household's description, indexed by the file table and named in tuning comments. Its layout is
/// not known here, so its bytes are kept as read (BasicResource) and written back unchanged.
/// </summary>
public class HouseholdDescriptionResource : BasicResource, IDisplayName
{
    /// <summary>
    /// Unverified: no file of the tree gives this type id; this is the FNV hash of the name, as the
    /// tree's named tuning types take theirs.
    /// </summary>
    public static uint Type = FNV.Hash32("HouseholdDescription");

    public HouseholdDescriptionResource(IResourceKey key) : base(key)
    {
    }

    public HouseholdDescriptionResource() : this(new ResourceKey(Type))
    {
    }

    /// <summary>
    /// The name the program holds for this key in the name cache, empty when it holds none.
    /// </summary>
    public string DisplayName => BRADATO.ResourceNameCache.Default.GetCache(Key.Type, Key.Instance);
}
