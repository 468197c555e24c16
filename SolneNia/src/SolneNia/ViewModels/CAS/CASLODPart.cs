/*
 * Wraps one geometry key of an LOD: the geometry is looked up through the root on each access, and
 * the counts and regions are derived from it. GetRegions finds which entries of the root's region
 * map list this key, and CASLODItem uses that to build its states and pick the selected parts.
 */
namespace SolneNia.ViewModels.CAS
{
    using System.Collections.Generic;
    using System.Linq;
    using SolneNia.Data;
    using SolneNia.Data.IO.CAS;
    using SolneNia.Data.IO.CAS.Geometry;
    using SolneNia.Data.IO.Core;
    using SolneNia.Data.IO.Package;
    using SolneNia.ViewModels.Generic;

    public class CASLODPart : Sims4CustomContent
    {
        public CASLODPart(IResourceProvider remoteSource, IDBPFPackage localPackage, CASLODItem parent, IResourceKey geom_key)
            : base(parent.Window, remoteSource, localPackage, parent)
        {
            this.GeometryKey = geom_key;
        }

        public CASLODItem LOD => (CASLODItem)this.Parent;

        public CASStandalone CASRoot
            => (CASStandalone)this.Root;

        public IResourceKey GeometryKey { get; }

        /// <summary>
        /// True only when the local package holds an entry for this key.
        /// </summary>
        public bool IsLocal => this.LocalSource.Find(this.GeometryKey) != null;

        public GeometryResource Geometry => this.CASRoot.FindResource<GeometryResource>(this.GeometryKey);

        public RegionMap RegionMap
            => this.CASRoot.RegionMap;

        public IEnumerable<CASPartRegion> Regions
        {
            get
            {
                RegionMap rmap = this.RegionMap;
                return this.GetRegions(rmap);
            }
        }

        public int PolygonCount
        {
            get
            {
                // Counts three indices per triangle, so 300 indices give 100 polygons.
                return this.Geometry.Indices.Count / 3;
            }
        }

        public int VertexCount
        {
            get
            {
                return this.Geometry.Vertices.Count;
            }
        }

        public IEnumerable<CASPartRegion> GetRegions(RegionMap rmap)
        {
            var part = this;

            // Yields nothing when the map or the geometry is missing, or when the map has no
            // entries.
            if (rmap == null || part.Geometry == null)
            {
                yield break;
            }

            if (!rmap.Entries.Any())
            {
                yield break;
            }

            float min_layer = rmap.Entries.Min(x => x.Layer);

            foreach (RegionMapEntry item in rmap.Entries)
            {
                // For hair parts, only entries at the lowest layer plus any HairHatA entries
                // count; with layers 1 and 5, for example, a HairHatB entry at layer 5 is skipped.
                if (part.CASRoot.IsHair && item.Layer != min_layer && item.RegionType != CASPartRegion.HairHatA)
                {
                    continue;
                }

                // An entry counts only when its model list contains this geometry key; a region
                // listed in several matching entries is yielded once per entry.
                if (!item.Models.Select(x => x).Any(x => x.Equals(part.GeometryKey)))
                {
                    continue;
                }

                yield return item.RegionType;
            }
        }
    }
}
