using SolneNia.Data.IO.BuyBuild;
using SolneNia.ViewModels.BuildBuy;

namespace SolneNia.ViewModels
{
    /// <summary>
    /// A swatch of an object (one of its catalog resources), the object content's form of the
    /// build/buy swatch, with its object definition, model prefix and textures.
    /// </summary>
    public class ObjectSwatchItem : BuyBuildSwatchContent
    {
        public ObjectSwatchItem(ObjectCatalogResource resource, ObjectCustomContentViewModel parent) : base(parent, resource)
        {
        }
    }
}
