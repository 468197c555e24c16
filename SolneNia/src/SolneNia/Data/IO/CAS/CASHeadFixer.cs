using SolneNia.Data.IO.CAS.Geometry;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Core.Geometry;

namespace SolneNia.Data.IO.CAS
{
    /// <summary>
    /// Automatic CAS head fixer program
    /// </summary>
    public static class CASHeadFixer
    {
        /// <summary>
        /// UVs are rounded to 4 decimals, so vertices closer than that share one key.
        /// </summary>
        private static readonly int precision = 4;

        private static readonly ulong[] YF = new ulong[]     { 6977 }; // Young Adult Human Female
        private static readonly ulong[] YM = new ulong[]     { 8860 }; // Young Adult Human Male
        private static readonly ulong[] CU = new ulong[]     { 27816 }; // Child Human Unisex
        private static readonly ulong[] PU = new ulong[]     { 132809 }; // Toddler Human Unisex
        private static readonly ulong[] IU = new ulong[]     { 284032 }; // Infant Human Unisex

        /// <summary>
        /// Builds a key from UV sets 1 and 2. Example: (0.123456, 0.5) and (0.25, 0.75) give
        /// "0.1235,0.5:0.25,0.75". Numbers use the current culture, which is consistent within one
        /// run.
        /// </summary>
        private static string ApproximatePosition(Vertex vx)
        {
            double[] cx = vx.UV[1].Select(x => Math.Round(x, precision)).ToArray();
            double[] cy = vx.UV[2].Select(x => Math.Round(x, precision)).ToArray();
            string pos = string.Join(",", cx) + ":" + string.Join(",", cy);
            return pos;
        }

        private static IDictionary<string, Vertex> GenerateBasisMap(IEnumerable<GeometryResource> geoms)
        {
            var dict = new Dictionary<string, Vertex>();
            foreach (GeometryResource geom in geoms)
            {
                foreach (Vertex vx in geom.Vertices)
                {
                    string pos = ApproximatePosition(vx);
                    // The first vertex seen for a key wins, in model order.
                    if (!dict.ContainsKey(pos))
                    {
                        dict[pos] = vx;
                    }
                }
            }
            return dict;
        }

        private static void FixHead(IDictionary<string, Vertex> basis_map, GeometryResource target, bool includeIds, bool includeColors, bool includeNormals)
        {
            // With includeIds, adds an index element to the format so the ids assigned below
            // become part of the vertex layout.
            if (includeIds && !target.VertexFormat.Declarations.Any(x => x.Usage == VertexElementUsage.Index))
            {
                target.VertexFormat.Declarations.Add(new()
                {
                    Format = VertexElementFormat.Uint,
                    Size = 4,
                    Usage = VertexElementUsage.Index,
                });
            }
            foreach (Vertex vt in target.Vertices)
            {
                string pos = ApproximatePosition(vt);
                if (!basis_map.ContainsKey(pos))
                {
                    // An unmatched vertex gets id 0 when includeIds is set. Its colour
                    // and normal are left unchanged.
                    if (includeIds)
                    {
                        vt.Index = new float[] { 0 };
                    }
                    continue;
                }
                Vertex vb = basis_map[pos];
                if (includeIds)
                {
                    // Assigns the basis array itself, so target and basis share one Index
                    // instance.
                    vt.Index = vb.Index;
                }
                if (includeColors)
                {
                    vt.Color = vb.Color;
                }
                if (includeNormals)
                {
                    vt.Normal = vb.Normal;
                }
            }
        }

        private static void FixHead(
            ulong basis_instance,
            IResourceProvider game_source,
            CASPartResource casp,
            IResourceProvider local_source,
            bool includeIds,
            bool includeColors,
            bool includeNormals)
        {
            // First throws if the game source holds no resource of this type for the instance.
            var basis = game_source.FindAll(CASPartResource.Type, instance: basis_instance).First().Data<CASPartResource>();
            // Target LODs are matched to basis LODs by level. Levels with no basis LOD are left
            // untouched.
            foreach (CASPartLod lodType in casp.Lods.OrderBy(x => x.Level))
            {
                var basis_lod = basis.Lods.FirstOrDefault(x => x.Level == lodType.Level);
                if (basis_lod != null)
                {
                    var basis_map = GenerateBasisMap(basis_lod.LodModels.Select(x => game_source.Find(x).Data<GeometryResource>()));
                    foreach (IResourceKey model in lodType.LodModels)
                    {
                        var res = local_source.Find(model);
                        // Models not present in the local source are skipped.
                        if (res != null)
                        {
                            var geom = res.Data<GeometryResource>();
                            FixHead(basis_map, geom, includeIds, includeColors, includeNormals);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Performs the model modifications
        /// </summary>
        /// <param name="basis_instances">The original CASP instances in the game source</param>
        /// <param name="game_source">The game source with the original unmodified data</param>
        /// <param name="casp">Head part whose models are fixed</param>
        /// <param name="local_source">The local source with the target that requires fixing</param>
        /// <param name="includeIds">Restore the index property</param>
        /// <param name="includeColors">Restore the color property</param>
        /// <param name="includeNormals">Restore the normals property</param>
        public static void FixHead(
            ulong[] basis_instances,
            IResourceProvider game_source,
            CASPartResource casp,
            IResourceProvider local_source,
            bool includeIds,
            bool includeColors,
            bool includeNormals)
        {
            // Each pass rewrites every target vertex. With includeIds, a vertex unmatched in a
            // later pass is reset to id 0, even if an earlier pass matched it.
            foreach (ulong basis_instance in basis_instances)
            {
                FixHead(basis_instance, game_source, casp, local_source, includeIds, includeColors, includeNormals);
            }
        }

        /// <summary>
        /// Attempt to automatically determine the age and gender and fix the model with the defaults
        /// </summary>
        /// <param name="casp">Head part containing age and gender flags to check</param>
        /// <param name="game_source">The game source containing original model data</param>
        /// <param name="local_source">The mod source containing the modified model data</param>
        /// <param name="includeIds">Restore the index property</param>
        /// <param name="includeColors">Restore the color property</param>
        /// <param name="includeNormals">Restore the normals property</param>
        public static void FixHead(CASPartResource casp, IResourceProvider game_source, IResourceProvider local_source, bool includeIds, bool includeColors, bool includeNormals)
        {
            // Child, toddler and infant are tested before gender. Any other part, including one
            // with no age flags, falls back to the male basis unless flagged female.
            if (casp.AgeGender.Child)
            {
                FixHead(CU, game_source, casp, local_source, includeIds, includeColors, includeNormals);
            }
            else if (casp.AgeGender.Toddler)
            {
                FixHead(PU, game_source, casp, local_source, includeIds, includeColors, includeNormals);
            }
            else if (casp.AgeGender.Infant)
            {
                FixHead(IU, game_source, casp, local_source, includeIds, includeColors, includeNormals);
            }
            else if (casp.AgeGender.Female)
            {
                FixHead(YF, game_source, casp, local_source, includeIds, includeColors, includeNormals);
            }
            else
            {
                FixHead(YM, game_source, casp, local_source, includeIds, includeColors, includeNormals);
            }
        }
    }
}
