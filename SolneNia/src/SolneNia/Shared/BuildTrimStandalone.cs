/*
 * Build/buy trim content: the standalone item wraps each swatch resource in a trim swatch view.
 * That view loads its trim resource from the local package by the swatch's trim key. Its material
 * list adds the trim's materials for the swatch's variant to those of the base swatch.
 */
using SolneNia.Data;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Core.Geometry;
using SolneNia.Data.IO.Material;
using SolneNia.Data.IO.Package;
using SolneNia.ViewModels.BuildBuy;
using SolneNia.ViewModels.Generic;
using System.Collections.Generic;
using System.Linq;

namespace SolneNia.Shared
{
    public class BuildTrimStandalone<T> : BuyBuildSims4CustomContent<T> where T : PackedResource, IBuildTrim, new()
    {
        public BuildTrimStandalone(IWindow window, IResourceProvider r, IDBPFPackage p, ulong prototype_id) : base(window, r, p, prototype_id)
        {
        }
        public override Sims4SwatchContent CreateSwatch(ISwatchResource resource)
        {
            return new BuildTrimSwatchContent(RemoteSource, LocalPackage, this, resource);
        }
    }
    public class BuildTrimSwatchContent : BuyBuildSwatchContent, IMesh
    {
        public BuildTrimSwatchContent(IResourceProvider remoteSource, IDBPFPackage localPackage, BuyBuildSims4CustomContent parent, ISwatchResource swatchResource) : base(remoteSource, localPackage, parent, swatchResource)
        {
        }
        public IBuildTrim TrimSwatchResource => SwatchResource as IBuildTrim;
        /// <summary>
        /// Null when the trim key is not found in the local source.
        /// </summary>
        public override TrimResource Trim => LocalSource.Find(TrimSwatchResource.TrimKey)?.Data<TrimResource>();

        public override IEnumerable<MaterialDefinition> MaterialDefinitions
        {
            get
            {
                var defs = new List<MaterialDefinition>(base.MaterialDefinitions);
                if (TrimMaterials != null)
                {
                    // Only trim entries whose VariantId equals this swatch's MaterialVariantId are
                    // added; an entry with no material, no resource, or a resource that is not a
                    // MaterialDefinition adds a null.
                    defs.AddRange(TrimMaterials.SelectMany(x => x.Entries.Where(a => a.VariantId == MaterialVariantId)).Select(x => x?.Material?.Resource as MaterialDefinition));
                }
                return defs;
            }
        }
    }
}
