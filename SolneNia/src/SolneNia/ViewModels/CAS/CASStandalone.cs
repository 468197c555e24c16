using SolneNia.Core;
using SolneNia.Data;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.CAS;
using SolneNia.Data.IO.CAS.Geometry;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Package;
using SolneNia.Logging;
using SolneNia.Shared;
using SolneNia.ViewModels.CAS.Categorization;
using SolneNia.ViewModels.Generic;
using SolneNia.ViewModels.Thumbnails;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SolneNia.ViewModels.CAS
{
    /// <summary>
    /// The studio content of a standalone CAS item, beside the other *Standalone classes over
    /// CatalogSims4CustomContent: its swatches are the CAS parts of one prototype in the package,
    /// with the selected part's LODs, region map, regional states, categorisation, thumbnails and
    /// the mannequin that previews it.
    /// </summary>
    public class CASStandalone : CatalogSims4CustomContent, IDisposable
    {
        private List<CASLODItem> lods;
        private CASLodState selected_state;
        private bool? is_ea_prototype;

        public CASStandalone(IWindow window, IResourceProvider remoteSource, IDBPFPackage localPackage, ulong prototype_id)
            : base(window, remoteSource, localPackage, prototype_id, typeof(CASPartResource))
        {
            Categorization = new CASCategorizationManagerViewModel(window) { LocalPackage = localPackage };
            Mannequin = new CASMannequin();
            Categorization.SelectedSwatch = PartResource;
        }

        public CASSwatch SelectedCASSwatch => SelectedSwatch as CASSwatch;

        /// <summary>
        /// The part of the selected swatch (the first swatch's before one is selected).
        /// </summary>
        public CASPartResource PartResource => (CASPartResource)(SelectedSwatch ?? Swatches.FirstOrDefault())?.SwatchResource;

        public CASCategorizationManagerViewModel Categorization { get; }

        public IMannequin Mannequin { get; }

        /// <summary>
        /// The part's levels of detail, built once from the part.
        /// </summary>
        public IEnumerable<CASLODItem> Lods =>
            lods ??= PartResource?.Lods.Select(x => new CASLODItem(RemoteSource, LocalPackage, this, x)).ToList() ?? new List<CASLODItem>();

        public RegionMap RegionMap => PartResource == null || PartResource.RegionMap.Type == 0 ? null : FindResource<RegionMap>(PartResource.RegionMap);

        public bool IsHair => PartResource?.BodyType == BodyType.Hair;

        /// <summary>
        /// The regional state the LODs show; the first state of the first LOD until one is chosen.
        /// </summary>
        public CASLodState SelectedState
        {
            get => selected_state ??= Lods.FirstOrDefault()?.States.FirstOrDefault();
            set => Set(ref selected_state, value);
        }

        public override bool UsesEAPrototype
        {
            get
            {
                // As the build/buy content reads it: cached, a failed lookup counts as false.
                if (is_ea_prototype == null)
                {
                    try
                    {
                        is_ea_prototype = AppModel.Instance.GameFileTable.IsGamePrototype(CASPartResource.Type, PartResource.PrototypeId);
                    }
                    catch (Exception x)
                    {
                        BRADATOLog.Instance.Log(x);
                        is_ea_prototype = false;
                    }
                }

                return is_ea_prototype.GetValueOrDefault();
            }
        }

        public override uint CatalogNameKey => PartResource?.PartTitleKey ?? 0;

        public override uint CatalogDescKey => PartResource?.PartDescriptionKey ?? 0;

        /// <summary>
        /// The categorisation edits the selected part.
        /// </summary>
        public override void OnSelectedSwatchChanged()
        {
            base.OnSelectedSwatchChanged();
            Categorization.SelectedSwatch = SelectedCASSwatch?.CASPart;
        }

        public override CatalogThumbnailManager CreateThumbnailManager() => new CASThumbnailManager(this);

        public override Sims4SwatchContent CreateSwatch(ISwatchResource resource)
        {
            return new CASSwatch(RemoteSource, LocalPackage, this, (CASPartResource)resource);
        }

        /// <summary>
        /// A new swatch is the selected part copied as a new variant with its colours.
        /// </summary>
        protected override ISwatchResource CreateSwatchData()
        {
            var part = SelectedCASSwatch.CASPart;
            return CloneEngine.AddAdditionalTexture((DBPFPackage)LocalPackage, part, part.SwatchColors.ToArray(), out _);
        }

        /// <summary>
        /// Copies the meshes the part uses (each LOD's geometries, and its region map) from the
        /// game files into the package, so they can be edited; what the package holds stays.
        /// </summary>
        public void IncludeMesh()
        {
            foreach (var key in Lods.SelectMany(x => x.Parts).Select(x => x.GeometryKey).Where(x => LocalPackage.FindKey(x) == null))
            {
                var geometry = FindResource<GeometryResource>(key);
                if (geometry != null)
                    LocalPackage.Add(geometry, DBPFCompressionType.Zlib);
            }

            if (RegionMap is RegionMap region_map && LocalPackage.FindKey(region_map.Key) == null)
                LocalPackage.Add(region_map, DBPFCompressionType.Zlib);
        }

        public override void Dispose()
        {
            base.Dispose();
            Categorization.Dispose();
            Mannequin.Dispose();
        }
    }
}
