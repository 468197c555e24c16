// DevCategoryFlags: bits of a catalog entry's DevCategoryFlags (CTProduct) that the object editor
// sets. HideFromStore is the bit the object picker prefers when it keeps one swatch of a
// prototype (ObjectFeatureViewModel) and that OBJItem leaves out of its debug bits.
namespace SolneNia.Data.IO.BuyBuild
{
    public static class DevCategoryFlags
    {
        public const uint HideFromStore = 0x20;
    }
}
