namespace SolneNia.Data.IO.BuyBuild
{
    /// <summary>
    /// Bits of a catalog entry's DevCategoryFlags (CTProduct) that the object editor sets.
    /// HideFromStore is the bit the object picker prefers when it keeps one swatch of a prototype
    /// (ObjectFeatureViewModel) and that OBJItem leaves out of its debug bits.
    /// </summary>
    public static class DevCategoryFlags
    {
        // Unverified: no file of the tree gives this bit's meaning; it is read from those two callers.
        public const uint HideFromStore = 0x20;
    }
}
