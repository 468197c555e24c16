using System.Linq;
using SolneNia.Data;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.CAS;
using SolneNia.Data.IO.Package;
using SolneNia.Shared.ViewModels.BuildBuy;
using SolneNia.ViewModels;
using SolneNia.ViewModels.BuildBuy;
using SolneNia.ViewModels.CAS;
using SolneNia.ViewModels.Warehouse;

namespace SolneNia.Shared
{
    /// <summary>
    /// Creates the content editor of a package (the document's content view, a mod's preview, a
    /// picked item's clone): the standalone view model of a swatch prototype, chosen by its catalog
    /// resource's kind in the order the mod manager names them; null when no editor fits.
    /// </summary>
    public class StudioContentViewModelFactory
    {
        public static readonly StudioContentViewModelFactory Instance = new StudioContentViewModelFactory();

        /// <summary>
        /// The editor of the package's first swatch prototype; an object's catalog resource goes first.
        /// </summary>
        public IStudioView CreateStudioView(IWindow window, IResourceProvider globalFiles, IDBPFPackage package)
        {
            var resource = package.FindByTypes(WarehouseResourceViewModelBase.SwatchResourceTypes)
                .Select(x => package.FetchResource(WarehouseResourceClassMap.Instance.GetResourceType(x.Type), x))
                .OfType<ISwatchResource>()
                .OrderBy(x => x is ObjectCatalogResource ? 0 : 1)
                .FirstOrDefault();
            return resource == null ? null : CreateStudioView(window, globalFiles, package, resource);
        }

        /// <summary>
        /// The editor of the prototype the resource belongs to, by the resource's kind.
        /// </summary>
        public IStudioView CreateStudioView(IWindow window, IResourceProvider globalFiles, IDBPFPackage package, ISwatchResource resource)
        {
            var id = resource.PrototypeId;
            switch (resource)
            {
                case ObjectCatalogResource: return new ObjectCustomContentViewModel(window, globalFiles, package, id);
                case FloorResource: return new FloorStandalone(window, globalFiles, package, id);
                case WallResource: return new WallPatternStandalone(window, globalFiles, package, id);
                case FoundationResource: return new FoundationStandalone(window, globalFiles, package, id);
                case StairsResource: return new StairsStandalone(window, globalFiles, package, id);
                case SpandrelResource: return new SpandrelStandalone(window, globalFiles, package, id);
                case FriezeResource: return new FriezeStandalone(window, globalFiles, package, id);
                case ColumnResource: return new ColumnStandalone(window, globalFiles, package, id);
                case FenceResource: return new FenceStandalone(window, globalFiles, package, id);
                case TerrainPaintResource: return new TerrainPaintStandalone(window, globalFiles, package, id);
                case CASPartResource: return new CASStandalone(window, globalFiles, package, id);
                default: return null;
            }
        }
    }
}
