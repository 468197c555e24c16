// IBuyBuildCatalogVariantResource: a build catalog resource that shows one material variant of
// its model, which the build feature's model prototypes read and renumber when they clone it.
namespace SolneNia.Data.IO.BuyBuild
{
    public interface IBuyBuildCatalogVariantResource
    {
        uint MaterialVariant { get; set; }
    }
}
