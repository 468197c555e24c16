namespace SolneNia.Data.IO.BuyBuild
{
    /// <summary>
    /// A build catalog resource that shows one material variant of its model, which the build
    /// feature's model prototypes read and renumber when they clone it.
    /// </summary>
    public interface IBuyBuildCatalogVariantResource
    {
        uint MaterialVariant { get; set; }
    }
}
