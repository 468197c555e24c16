using System.Linq;
using SolneNia.Data;
using SolneNia.Data.IO.Animation;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.CAS;
using SolneNia.Data.IO.Package;
using SolneNia.Shared.ViewModels.BuildBuy;
using SolneNia.ViewModels;
using SolneNia.ViewModels.Animation;
using SolneNia.ViewModels.BuildBuy;
using SolneNia.ViewModels.CAS;
using SolneNia.ViewModels.Warehouse;

namespace SolneNia.Shared
{
    /// <summary>
    /// Creates the content editor of a package (the document's content view, a mod's preview, a
    /// picked item's clone): the standalone view model of a swatch prototype, chosen by its catalog
    /// resource's kind in the order the mod manager names them, or the animation pack of a package
    /// of clips; null when no editor fits.
    /// </summary>
    public class StudioContentViewModelFactory
    {
        public static readonly StudioContentViewModelFactory Instance = new StudioContentViewModelFactory();

        /// <summary>
        /// The editor of the package's first swatch prototype; an object's catalog resource goes first.
        /// A package with no swatch prototype but with clips opens as an animation pack, as My mods
        /// shows it.
        /// </summary>
        public IStudioView CreateStudioView(IWindow window, IResourceProvider globalFiles, IDBPFPackage package)
        {
            var resource = package.FindByTypes(WarehouseResourceViewModelBase.SwatchResourceTypes)
                .Select(x => package.FetchResource(WarehouseResourceClassMap.Instance.GetResourceType(x.Type), x))
                .OfType<ISwatchResource>()
                .OrderBy(x => x is ObjectCatalogResource ? 0 : 1)
                .FirstOrDefault();
            if (resource == null)
                return package.FindAllByType(ClipResource.Type).Any() ? new AnimationPackCustomContent(window, globalFiles, package) : null;
            return CreateStudioView(window, globalFiles, package, resource);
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
                case RoofPatternResource: return new RoofPatternStandalone(window, globalFiles, package, id);
                case FloorResource: return new FloorStandalone(window, globalFiles, package, id);
                case WallResource: return new WallPatternStandalone(window, globalFiles, package, id);
                case FoundationResource: return new FoundationStandalone(window, globalFiles, package, id);
                case PlatformResource: return new PlatformStandalone(window, globalFiles, package, id);
                case StairsResource: return new StairsStandalone(window, globalFiles, package, id);
                case SpandrelResource: return new SpandrelStandalone(window, globalFiles, package, id);
                case FriezeResource: return new FriezeStandalone(window, globalFiles, package, id);
                case ColumnResource: return new ColumnStandalone(window, globalFiles, package, id);
                case FenceResource: return new FenceStandalone(window, globalFiles, package, id);
                case LadderResource: return new LadderStandalone(window, globalFiles, package, id);
                case RailingResource: return new RailingStandalone(window, globalFiles, package, id);
                case PoolTrimResource: return new BuildTrimStandalone<PoolTrimResource>(window, globalFiles, package, id);
                case FountainTrimResource: return new BuildTrimStandalone<FountainTrimResource>(window, globalFiles, package, id);
                case RoofTrimResource: return new BuildTrimStandalone<RoofTrimResource>(window, globalFiles, package, id);
                case DecoTrimResource: return new BuildTrimStandalone<DecoTrimResource>(window, globalFiles, package, id);
                case FloorTrimResource: return new BuildTrimStandalone<FloorTrimResource>(window, globalFiles, package, id);
                case WallTrimResource: return new BuildTrimStandalone<WallTrimResource>(window, globalFiles, package, id);
                case HalfWallTrimResource: return new BuildTrimStandalone<HalfWallTrimResource>(window, globalFiles, package, id);
                case TerrainPaintResource: return new TerrainPaintStandalone(window, globalFiles, package, id);
                case CASPartResource: return new CASStandalone(window, globalFiles, package, id);
                default: return null;
            }
        }
    }
}
